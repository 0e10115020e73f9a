/// <summary>
/// 버프 추가 데미지 조건
/// </summary>
public enum EBuffDamageBonusTerms
{
	None					= 0,
	Stun					= 1,
	/// <summary>
	/// Values are explicit, not sequential: Freeze is 49, and the Element members run 37 to 44.
	/// </summary>
	Freeze					= 49,
	Element_Damage_Fire		= 37,
	Element_Damage_Water	= 38,
	Element_Damage_Ground	= 39,
	Element_Damage_None		= 40,
	Element_Fire			= 41,
	Element_Water			= 42,
	Element_Ground			= 43,
	Element_None			= 44,
}
