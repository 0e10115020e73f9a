public enum DCUIButtonCondition
{
	/// <summary>
	/// normal is 0, so an unset condition means selectable.
	/// </summary>
	normal			= 0,			// 선택 가능
	disable,						// 선택 불가능
	not_satisfy,					// 진행 불가능 상태
};
