/// <summary>
/// The character info dialog; the red-dot check names its gear slots.
/// </summary>
public class DCCharInfoDlg
{
	public enum GearSlotIndex
	{
		slot1,
		slot2,
		slot3,
		slot4,
	}
}
