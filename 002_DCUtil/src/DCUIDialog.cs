using UnityEngine;

/// <summary>
/// A dialog element: a message label, a Yes button (OnYes) and an exit button (OnExit). Set fills it
/// when it opens. A button closes the dialog when its callback is null or returns true.
/// </summary>
public class DCUIDialog : DCSceneElement
{
	public UILabel MessageLabel;

	private string m_Message;

	public DCUIDialogCallback YesCallback { get; set; }
	public DCUIDialogCallback ExitCallback { get; set; }
	/// <summary>A scene lock kept with the dialog; its owner's callback destroys it.</summary>
	public GameObject SceneLock { get; set; }

	public string MessageText
	{
		get { return m_Message; }
		set
		{
			m_Message = value;
			if (MessageLabel)
				MessageLabel.text = value;
		}
	}

	/// <summary>Shows the localized text of the string id.</summary>
	public string MessageSID
	{
		set { MessageText = Global.Localization.GetString(value); }
	}

	public override void OnOpenElement(bool _init, DCSceneElementData.OpenType _openType)
	{
		base.OnOpenElement(_init, _openType);
		Set();
	}

	public virtual void Set()
	{
	}

	public void OnYes()
	{
		if (YesCallback == null || YesCallback(this))
			Close();
	}

	public void OnExit()
	{
		if (ExitCallback == null || ExitCallback(this))
			Close();
	}
}
