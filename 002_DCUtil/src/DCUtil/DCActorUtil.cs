namespace DCUtil
{
	public static class DCActorUtil
	{
		/// <summary>Orders actors by their order in the team; missing actors go last.</summary>
		public static int SortTeamMember(DCActor _a, DCActor _b)
		{
			if (!_a || !_b)
				return (!_a ? 1 : 0) - (!_b ? 1 : 0);
			return _a.TeamIndex.CompareTo(_b.TeamIndex);
		}
	}
}
