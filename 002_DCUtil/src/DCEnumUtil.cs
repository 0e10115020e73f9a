using System;

public static class DCEnumUtil
{
	/// <summary>The member of T named _name, or _default when T has none of that name.</summary>
	public static T EnumFromString<T>(string _name, T _default) where T : struct, Enum
	{
		T value;
		return Enum.TryParse(_name, out value) && Enum.IsDefined(typeof(T), value) ? value : _default;
	}
}
