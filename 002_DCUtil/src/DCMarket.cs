/// <summary>
/// The market (store) this build is published on, by its EMarket name (a setting).
/// </summary>
public static class DCMarket
{
	public static string Name { get; set; } = EMarket.google_play.ToString();
}
