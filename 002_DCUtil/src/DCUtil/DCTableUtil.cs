/*
 * Builds effect-buff resource paths by appending a suffix to the buff's base path: [L], [M] or [S]
 * for body size, or [U] or [D] for an up or down modifier. The actor overload picks the suffix
 * from the actor and then delegates; the other overloads clean the shared DCStringBuilder before
 * building.
 */
using UnityEngine;

namespace DCUtil
{
	public static class DCTableUtil
	{
		public static string GetEffectBuffPath(DCIEffectBuffBase _base, DCActor _actor)
		{
			if(_base.GetEffectBuffType() == EEffectBuffType.Size_3D)
			{
				// Stays L when there is no actor or the actor lacks DCEffectExData.
				DCEffectExData.EBodySize _body_size = DCEffectExData.EBodySize.L;
				if(_actor)
				{
					DCEffectExData _ex_data = _actor.GetComponent<DCEffectExData>();
					if(_ex_data)
					{
						_body_size = _ex_data.BodySize;
					}
				}

				return DCTableUtil.GetEffectBuffPath(_base, _body_size);
			}
			else if(_base.GetEffectBuffType() == EEffectBuffType.UpDown_3D)
			{
				if(_actor)
				{
					float _value = _actor.BuffManager.GetModifierValue(_base.GetBuffLogic(), true, 0);
					// A modifier above 1 selects [U], and 1 or less selects [D]. Without an actor,
					// this buff type falls through to the plain path.
					return DCTableUtil.GetEffectBuffPath(_base, _value > 1f);
				}
			}
			return _base.GetPath();
		}

		public static string GetEffectBuffPath(DCIEffectBuffBase _base, DCEffectExData.EBodySize _body_size)
		{
			string path = _base.GetPath();
			DCStringBuilder.Clean();
			switch(_body_size)
			{
				case DCEffectExData.EBodySize.L:
					{
						DCStringBuilder.Instance.Append(path).Append("[L]");
						return DCStringBuilder.Instance.ToString();
					}
				case DCEffectExData.EBodySize.M:
					{
						DCStringBuilder.Instance.Append(path).Append("[M]");
						return DCStringBuilder.Instance.ToString();
					}
				case DCEffectExData.EBodySize.S:
					{
						DCStringBuilder.Instance.Append(path).Append("[S]");
						return DCStringBuilder.Instance.ToString();
					}
			}
			// Body sizes other than L, M and S get null, not the plain path.
			return null;
		}

		public static string GetEffectBuffPath(DCIEffectBuffBase _base, bool _up)
		{
			string path = _base.GetPath();
			DCStringBuilder.Clean();
			if(_up)
			{
				DCStringBuilder.Instance.Append(path).Append("[U]");
			}
			else
			{
				DCStringBuilder.Instance.Append(path).Append("[D]");
			}
			return DCStringBuilder.Instance.ToString();
		}
	}
}
