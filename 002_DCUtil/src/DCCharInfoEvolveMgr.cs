/// <summary>
/// The evolution part of the character info dialog.
/// </summary>
public static class DCCharInfoEvolveMgr
{
	/// <summary>True when the character has reached the top level of its grade, the level evolution needs.</summary>
	public static bool CheckEvolutionCharLv(DCUserInfoCharacter.Character _userChar, DCNetCharacter.Data _charData)
	{
		int requireLevel = 0;
		return DCTableManager.Instance.CkeckEvolutionLevel(_userChar.level, _charData.grade, ref requireLevel);
	}
}
