// Stand-in for the NGUI UI toolkit's EventDelegate, written from this repo's callers: a method of a
// MonoBehaviour bound by name, called by reflection with the values of its parameters.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
	public class Parameter
	{
		public object value;

		public Parameter(object _value)
		{
			value = _value;
		}
	}

	private MonoBehaviour m_target;
	private MethodInfo m_method;

	// one slot per parameter of the bound method
	public Parameter[] parameters { get; private set; }

	public EventDelegate(MonoBehaviour _target, string _methodName)
	{
		m_target = _target;
		m_method = _target.GetType().GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		parameters = new Parameter[m_method != null ? m_method.GetParameters().Length : 0];
	}

	// false when the method is missing or its target was destroyed
	public bool Execute()
	{
		if (m_method == null || m_target == null)
		{
			return false;
		}
		object[] args = new object[parameters.Length];
		for (int i = 0; i < args.Length; ++i)
		{
			args[i] = parameters[i] != null ? parameters[i].value : null;
		}
		m_method.Invoke(m_target, args);
		return true;
	}

	// runs every delegate of the list, as a click on the button holding it does
	public static void Execute(List<EventDelegate> _list)
	{
		foreach (EventDelegate del in new List<EventDelegate>(_list))
		{
			del.Execute();
		}
	}
}
