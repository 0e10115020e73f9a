/// <summary>
/// Distinguishes two evolution places: DepthPlace is 0, SubMaterialPlace is 1.
/// </summary>
public enum EvolutionPlace
{
	DepthPlace,
	SubMaterialPlace
}
