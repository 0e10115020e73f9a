/// <summary>
/// A dialog button's handler; returning true lets the dialog close.
/// </summary>
public delegate bool DCUIDialogCallback(DCUIDialog _dialog);
