/// <summary>
/// 광고 트래킹 플러그인이 구현해야하는 인터페이스
/// </summary>
public interface DCAdTrackingPluginBase
{
	void Init( string app_id, string channel_id );
	void Login( string user_id );
	void Register( string user_id );
	void CreateCharactor( string char_name );
	/// <summary>
	/// amount is an int, so a fractional payment value can't be passed through this method.
	/// </summary>
	void OnPay( string account_id, string order_id, int amount, string currencyType, string channel_id );

	/// <summary>
	/// There is one method per fixed level, and no method here takes a level number.
	/// </summary>
	void LevelUp3();
	void LevelUp6();
	void LevelUp8();
	void LevelUp10();
	void LevelUp12();
	void LevelUp14();
	void LevelUp16();
	void LevelUp20();
}
