using System.Collections.Generic;

/// <summary>
/// The notification marks (red dots) of the game's menus, on or off per menu.
/// </summary>
public class DCGameNotification
{
	public enum ENotiType
	{
		charManager,
	}

	private HashSet<ENotiType> m_On = new HashSet<ENotiType>();

	public void Set(ENotiType _type, bool _on)
	{
		if (_on)
			m_On.Add(_type);
		else
			m_On.Remove(_type);
	}

	public bool Get(ENotiType _type)
	{
		return m_On.Contains(_type);
	}
}
