using System.Collections.Generic;

/// <summary>
/// The buff modifiers on an actor (DCActor.BuffManager), combined per buff logic.
/// </summary>
public class DCBuffManager
{
	public class Modifier
	{
		public EBuffLogic logic;
		public EBuffModifierOperator op;
		public float value;
		public int id;
	}

	public List<Modifier> Modifiers = new List<Modifier>();

	public void AddModifier(EBuffLogic _logic, EBuffModifierOperator _op, float _value, int _id = 0)
	{
		Modifiers.Add(new Modifier { logic = _logic, op = _op, value = _value, id = _id });
	}

	/// <summary>
	/// The combined modifier of that logic: the product of its multi modifiers (1 when none) when _multi,
	/// else the sum of its add modifiers (0 when none); _id other than 0 counts that buff's modifiers only.
	/// </summary>
	public float GetModifierValue(EBuffLogic _logic, bool _multi, int _id)
	{
		float value = _multi ? 1f : 0f;
		foreach (Modifier m in Modifiers)
		{
			if (m.logic != _logic || (0 != _id && m.id != _id))
				continue;
			if (_multi && m.op == EBuffModifierOperator.multi)
				value *= m.value;
			else if (!_multi && m.op == EBuffModifierOperator.add)
				value += m.value;
		}
		return value;
	}
}
