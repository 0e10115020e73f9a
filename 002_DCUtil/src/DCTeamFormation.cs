using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A team's formation (a component on its own object): Count slots laid out over a Width x Height area
/// around BasePos, front row first, turned by Dir degrees about the up axis and moved HeadOffset along
/// its facing. Local slot offsets: x across the area, z toward the facing.
/// </summary>
public class DCTeamFormation : MonoBehaviour
{
	private float m_width;
	private float m_height;
	private int m_count;
	private bool m_inverse_order;
	private float m_dir;
	private DCTeamFormationType m_type;
	private float m_head_offset;
	private List<Vector3> m_slots = new List<Vector3>();

	public Vector3 BasePos { get; set; }

	public static DCTeamFormation Create(float _width, float _height, int _count, bool _inverse_order, float _dir, DCTeamFormationType _type, float _head_offset)
	{
		DCTeamFormation formation = new GameObject("DCTeamFormation").AddComponent<DCTeamFormation>();
		formation.m_width = _width;
		formation.m_height = _height;
		formation.m_count = _count;
		formation.m_inverse_order = _inverse_order;
		formation.m_dir = _dir;
		formation.m_type = _type;
		formation.m_head_offset = _head_offset;
		return formation;
	}

	/// <summary>True when the formation was made with these values.</summary>
	public bool CheckValid(float _width, float _height, int _count, bool _inverse_order, float _dir, DCTeamFormationType _type, float _head_offset)
	{
		return m_width == _width && m_height == _height && m_count == _count && m_inverse_order == _inverse_order
			&& m_dir == _dir && m_type == _type && m_head_offset == _head_offset;
	}

	/// <summary>
	/// Lays out the slots. none: rows of ceil(sqrt(Count)) slots; two_tanker: two side by side in the
	/// front row, then those rows; first_formation_center: slot 0 in the centre, the others on the ellipse
	/// of the area from the front clockwise. Rows share the depth evenly, slots share their row's width.
	/// InverseOrder reverses the slot order.
	/// </summary>
	public void Generate()
	{
		m_slots.Clear();
		int count = Math.Max(0, m_count);
		if (DCTeamFormationType.first_formation_center == m_type && 0 < count)
		{
			m_slots.Add(Vector3.zero);
			for (int i = 1; i < count; ++i)
			{
				double angle = 2.0 * Math.PI * (i - 1) / (count - 1);
				m_slots.Add(new Vector3((float)(m_width * 0.5 * Math.Sin(angle)), 0f, (float)(m_height * 0.5 * Math.Cos(angle))));
			}
		}
		else
		{
			List<int> rows = new List<int>();
			if (DCTeamFormationType.two_tanker == m_type && 2 <= count)
			{
				rows.Add(2);
				count -= 2;
			}
			int columns = (int)Math.Ceiling(Math.Sqrt(count));
			for (; 0 < count; count -= columns)
				rows.Add(Math.Min(columns, count));
			for (int r = 0; r < rows.Count; ++r)
			{
				float z = m_height * 0.5f - m_height * (r + 0.5f) / rows.Count;
				for (int j = 0; j < rows[r]; ++j)
					m_slots.Add(new Vector3(-m_width * 0.5f + m_width * (j + 0.5f) / rows[r], 0f, z));
			}
		}
		if (m_inverse_order)
			m_slots.Reverse();
	}

	public Vector3 GetPos(int _index)
	{
		return 0 < m_slots.Count ? _ToWorld(m_slots[_index % m_slots.Count]) : GetSolePos();
	}

	public Quaternion GetRot(int _index)
	{
		return Quaternion.Euler(0f, m_dir, 0f);
	}

	/// <summary>The centre of the formation.</summary>
	public Vector3 GetSolePos()
	{
		return _ToWorld(Vector3.zero);
	}

	private Vector3 _ToWorld(Vector3 _local)
	{
		return BasePos + GetRot(0) * new Vector3(_local.x, _local.y, _local.z + m_head_offset);
	}
}
