using System;
using System.Collections.Generic;
using System.IO;
using LitJson;

/// <summary>
/// The game's texts by string id, read from the shipped strings file (one language).
/// </summary>
public class DCLocalization
{
	public const string StringsFile = "Resources/strings.json";

	private Dictionary<string, string> m_Strings;

	public DCLocalization()
	{
		m_Strings = JsonMapper.ToObject<Dictionary<string, string>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, StringsFile)));
	}

	/// <summary>The text of _sid; an unknown id returns the id itself.</summary>
	public string GetString(string _sid)
	{
		string text;
		return _sid != null && m_Strings.TryGetValue(_sid, out text) ? text : _sid;
	}

	/// <summary>The text of _sid with its {0}, {1}… filled from _args.</summary>
	public string GetString(string _sid, params object[] _args)
	{
		return string.Format(GetString(_sid), _args);
	}
}
