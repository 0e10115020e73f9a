/// <summary>
/// A super-exceed slot of the character info dialog: the checks of its logic types, each telling
/// whether the slot can level up.
/// </summary>
public class DCCharInfoSuperExceedSlot
{
	public enum ELogicTypeReturnValue
	{
		error,
		can_levelup,
		top_level,
		lack_material,
	}

	public delegate ELogicTypeReturnValue LogicType(DCNetSuperExceed.Data _data, int _level, DCUserInfoCharacter.Character _userChar);

	public static ELogicTypeReturnValue max_level(DCNetSuperExceed.Data _data, int _level, DCUserInfoCharacter.Character _userChar)
	{
		return _CheckLevelUp(_data, _level, _userChar);
	}

	public static ELogicTypeReturnValue change_skill_01(DCNetSuperExceed.Data _data, int _level, DCUserInfoCharacter.Character _userChar)
	{
		return _CheckLevelUp(_data, _level, _userChar);
	}

	public static ELogicTypeReturnValue change_leader_skill(DCNetSuperExceed.Data _data, int _level, DCUserInfoCharacter.Character _userChar)
	{
		return _CheckLevelUp(_data, _level, _userChar);
	}

	public static ELogicTypeReturnValue exceed_upgrade(DCNetSuperExceed.Data _data, int _level, DCUserInfoCharacter.Character _userChar)
	{
		return _CheckLevelUp(_data, _level, _userChar);
	}

	/// <summary>
	/// can_levelup when _level is below the row's top level and the account holds the material the
	/// next level takes (the row's id_material and material_count at index _level).
	/// </summary>
	private static ELogicTypeReturnValue _CheckLevelUp(DCNetSuperExceed.Data _data, int _level, DCUserInfoCharacter.Character _userChar)
	{
		if (_level >= _data.max_level)
			return ELogicTypeReturnValue.top_level;

		DCUserItemData item;
		Global.instance.Account.userItem.dic.TryGetValue(_data.id_material[_level], out item);
		if (item == null || item.itemCount < _data.material_count[_level])
			return ELogicTypeReturnValue.lack_material;
		return ELogicTypeReturnValue.can_levelup;
	}
}
