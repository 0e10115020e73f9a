/// <summary>
/// Contract for a statistics back end whose hooks all take loosely typed params object[] arguments,
/// so argument count and order go unchecked at compile time.
/// </summary>
public interface IStatsClass
{
	/// <summary>
	/// Shares its name with object.GetType, so an implementing class hides that method, and calls
	/// through this interface return eStatsType.
	/// </summary>
	eStatsType GetType();

	void Init(params object[] args);

	void Login(params object[] args);

	void Logout(params object[] args);

	void SetUserLevel(params object[] args);

	void Error(params object[] args);

	void ChangeNickName(params object[] args);

	void IngameStart(params object[] args);

	void IngameEndSuccess(params object[] args);

	void IngameEndFail(params object[] args);

	void Payment(params object[] args);

	void ItemBuy(params object[] args);

	void ItemGet(params object[] args);

	void ItemConsume(params object[] args);

	void CustomEvent(params object[] args);
}
