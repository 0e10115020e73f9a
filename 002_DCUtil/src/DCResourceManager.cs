using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Loads the game's assets (Global.instance.DCResourceManager, also reached as Global.ResMan) and holds
/// the character pool.
/// </summary>
public class DCResourceManager
{
	public DCCharPoolSystem CharPoolSystem { get; private set; } = new DCCharPoolSystem();

	public Object GetResource(string _path)
	{
		return Resources.Load(_path);
	}

	public Object GetResource(string _path, Type _type)
	{
		return Resources.Load(_path, _type);
	}
}
