/// <summary>
/// Effect buff table: one EffectBuffData row per effect buff id.
/// </summary>
public class DCNetEffectBuff : DCConstTable<EffectBuffData>
{
}
