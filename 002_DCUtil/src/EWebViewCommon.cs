/// <summary>
/// Lists web view frame layouts and hide durations, with EWVHideType starting at -1.
/// </summary>
public enum EWVFrameType
{
	None,
	NavigationToolBar, // 0x1
	PopupToolBar, // 0x2
	Dialog, // 0x3
	FullScreen,
}

public enum EWVHideType
{
	None = -1,
	Hide_No,
	Hide_Today,
	Hide_Week,
	Hide_Forever
}
