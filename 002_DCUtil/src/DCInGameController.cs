/// <summary>
/// One step of the in-game flow, run by the in-game manager through Excution. A controller runs one
/// execution at a time: from OnExcutionBegin to OnExcutionEnd, and not again once BackLock has locked
/// the back navigation for the way into the dungeon, until Reset.
/// </summary>
public class DCInGameController
{
	public enum Result
	{
		success = 0,
		failed_already_excuting,
		failed_boss_dungeon_not_opened,
	}

	protected DCInGameManager m_manager = null;

	public bool IsExcuting { get; private set; }
	/// <summary>While true the back navigation must not leave this step.</summary>
	public bool IsBackLocked { get; private set; }

	/// <summary>The base check: success unless an execution is under way or the way back is locked.</summary>
	public virtual Result Excution(DCInGameManager _manager)
	{
		if (IsExcuting || IsBackLocked)
			return Result.failed_already_excuting;
		return Result.success;
	}

	public virtual void Reset()
	{
		m_manager = null;
		IsExcuting = false;
		IsBackLocked = false;
	}

	protected void OnExcutionBegin(bool _back_lock)
	{
		IsExcuting = true;
		IsBackLocked = _back_lock;
	}

	protected void OnExcutionEnd()
	{
		IsExcuting = false;
		IsBackLocked = false;
	}

	protected void BackLock()
	{
		IsBackLocked = true;
	}
}
