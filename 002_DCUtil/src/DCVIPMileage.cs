/// <summary>
/// The VIP levels and the mileage each needs, from the VIP table (DCNetVIP).
/// </summary>
public class DCVIPMileage
{
	private DCNetVIP m_Table;

	/// <summary>Made for an account's level; each method takes the level it answers for.</summary>
	public DCVIPMileage(int _vipLevel)
	{
		m_Table = DCTableManager.Instance.GetConstTable<DCNetVIP>();
	}

	/// <summary>The highest level of the table, 0 when it is empty.</summary>
	public int GetMaxVIPLevel()
	{
		int max = 0;
		foreach (DCNetVIP.Data data in m_Table.DataList)
		{
			if (data.id > max)
				max = data.id;
		}
		return max;
	}

	/// <summary>The mileage of the level after _vipLevel; at the top level, the top level's own.</summary>
	public int GetRequiredMileageToNextVIP(int _vipLevel)
	{
		return _GetMileage(_vipLevel < GetMaxVIPLevel() ? _vipLevel + 1 : GetMaxVIPLevel());
	}

	/// <summary>The mileage still needed to reach the next level, never below 0.</summary>
	public int GetRequiredMileageFromCurVIPToNextVIP(int _vipLevel, int _mileage)
	{
		int required = GetRequiredMileageToNextVIP(_vipLevel) - _mileage;
		return required > 0 ? required : 0;
	}

	/// <summary>The progress from this level's mileage to the next level's, 0 to 1; 1 at the top level.</summary>
	public float GetMileageRatio(int _vipLevel, int _mileage)
	{
		int from = _GetMileage(_vipLevel);
		int to = GetRequiredMileageToNextVIP(_vipLevel);
		if (to <= from)
			return 1f;
		float ratio = (float)(_mileage - from) / (to - from);
		return ratio < 0f ? 0f : (ratio > 1f ? 1f : ratio);
	}

	private int _GetMileage(int _vipLevel)
	{
		DCNetVIP.Data data = m_Table[_vipLevel];
		return data == null ? 0 : data.mileage;
	}
}
