/// <summary>
/// A row of the effect buff table (DCNetEffectBuff): which effect a buff shows, where and for which logic.
/// </summary>
public class EffectBuffData : DCIEffectBuffBase
{
	public int id;
	public EEffectBuffType effect_buff_type;
	public string path;
	public DCEffectExData.ELocType loc_type;
	public EBuffLogic buff_logic;

	public EEffectBuffType GetEffectBuffType() { return effect_buff_type; }
	public string GetPath() { return path; }
	public DCEffectExData.ELocType GetLocType() { return loc_type; }
	public EBuffLogic GetBuffLogic() { return buff_logic; }
}
