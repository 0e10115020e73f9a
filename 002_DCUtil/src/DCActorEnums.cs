/// <summary>
/// 액터 이벤트
/// </summary>
public enum EActorEvent
{
	none				= 0,
	TargetDeath			= 1,
	InvokeActiveSkill	= 2,
	IgnoreTarget		= 3,
	ResetTarget			= 4,
}

/// <summary>
/// 액터 필터 기준
/// </summary>
public enum EActorFilter
{
	none		= 0,
	distance	= 1,
	hp			= 2,
	attack		= 3,
	defense		= 4,
	stun		= 5,
}

/// <summary>
/// 액터 필터 비교 방식
/// </summary>
public enum EActorFilterOP
{
	none	= 0,
	upper	= 1,
	lower	= 2,
}

/// <summary>
/// 액터 정렬 순서
/// </summary>
public enum EActorSortOrder
{
	none				= 0,
	ascending_order		= 1,
	descending_order	= 2,
}

/// <summary>
/// 액터 정렬 기준
/// </summary>
public enum EActorSortType
{
	none		= 0,
	distance	= 1,
	hp			= 2,
	attack		= 3,
	defense		= 4,
	random		= 5,
}

/// <summary>
/// 액터 상태
/// </summary>
public enum EActorState
{
	/// <summary>
	/// Values 1-9 match EAttackState. AttackStateCount = 10 equals EAttackState.Count, so values
	/// below 10 cast between the two enums.
	/// </summary>
	none				= 0,
	Attack01			= 1,
	Attack02			= 2,
	Attack03			= 3,
	Attack04			= 4,
	Skill01				= 5,
	Skill02				= 6,
	Skill03				= 7,
	Skill04				= 8,
	LeaderSkill			= 9,
	AttackStateCount	= 10,
	Idle				= 11,
	Move				= 12,
	Emotion				= 13,
	Hit					= 14,
	Death				= 15,
	Stun				= 16,
	KnockDown			= 17,
	Rise				= 18,
	Rebirth				= 19,
	Count				= 20,
}

/// <summary>
/// 공격 상태
/// </summary>
public enum EAttackState
{
	none			= 0,
	Attack01		= 1,
	Attack02		= 2,
	Attack03		= 3,
	Attack04		= 4,
	Skill01			= 5,
	Skill02			= 6,
	Skill03			= 7,
	Skill04			= 8,
	LeaderSkill		= 9,
	Count			= 10,

	/// <summary>
	/// Aliases of Skill01 and Skill04, marking the inclusive skill range 5-8, which is four skills.
	/// </summary>
	SkillBegin		= 5,
	SkillEnd		= 8,
}
