public static class DCGameStringUtil
{
	/// <summary>The detail text of the rune of that id, from its row; empty for an unknown rune.</summary>
	public static string GetRuneDetailString(int _id)
	{
		DCNetRune.Data data = DCTableManager.Instance.rune.GetData(_id);
		return null != data ? Global.Localization.GetString(data.sid_detail, data.detail_value) : string.Empty;
	}
}
