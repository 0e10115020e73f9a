using UnityEngine;



/**
 *  @brief 팀 관련 상수 모음
 */
public static class DCConstTeam
{
	/// <summary>
	/// Up to 3 teams of 5 members each, which makes 15 member slots at most.
	/// </summary>
	public const int MAX_TEAM_COUNT			= 3;
	public const int MAX_MEMBER_COUNT		= 5;

	/// <summary>
	/// Team id 0 is reserved as invalid. Index -1 is used instead because 0 is a valid index.
	/// </summary>
	public const int INVALID_TEAM_ID		= 0;
	public const int INVALID_TEAM_INDEX		= -1;
};
