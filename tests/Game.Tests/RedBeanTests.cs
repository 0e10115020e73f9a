using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

public class RedBeanTests
{
	[Fact]
	public void InitComputesTargetsAndAnItemChangeRecomputesAndPosts()
	{
		DCCharRedBeanCheck check = RedBeanJob.Boot("redbean-account.json");
		Assert.Equal(new[] { 101 }, check.m_EvolutionRedBeanList);
		Assert.Equal(new[] { 21 }, check.m_ExceedRedBeanList);
		Assert.Equal(new[] { 102 }, check.m_ExceedRenBeanUserCharIdList);
		Assert.Equal(new[] { 103 }, check.m_ExceedGradeUpRedBeanList);
		Assert.Equal(new[] { 31 }, check.m_SuperExceedRedBeanList[105]);
		Assert.Equal(new[] { DCCharInfoDlg.GearSlotIndex.slot1 }, check.m_GearRedBeanEvolution[104]);
		Assert.True(Flag());
		int posts = 0;
		check.m_Delegate.AddDelegate_PostEvent(() => ++posts);
		Global.instance.Account.userItem.UpdateItems(new List<DCUserItemData> { new DCUserItemData { id = 600, itemCount = 12 } });
		Assert.Equal(1, posts);
		Assert.Equal(new[] { 21, 22 }, check.m_ExceedRedBeanList);
		Assert.True(check.CheckGearReinforce());
		Assert.Equal(new[] { DCCharInfoDlg.GearSlotIndex.slot2 }, check.m_GearRedBeanReinforce[104]);
	}

	[Fact]
	public void AccountWithNothingToDoLeavesTheFlagOff()
	{
		DCCharRedBeanCheck check = RedBeanJob.Boot("redbean-idle.json");
		Assert.Empty(check.m_EvolutionRedBeanList);
		Assert.Empty(check.m_SuperExceedRedBeanList);
		Assert.False(Flag());
	}

	[Fact]
	public void WrapperFindsTheAccountsCharacterOrNull()
	{
		RedBeanJob.Boot("redbean-account.json");
		Assert.Same(Global.instance.Account.userInfoCharacter.dic[102], new DCCharacterWrapper_userChar(102).GetCharacter());
		Assert.Null(new DCCharacterWrapper_userChar(999).GetCharacter());
	}

	// Character 1: 2 x 500 and 1 x 520 (crafted from 1 x 500 + 2 x 501; 501 from 2 x 502).
	// Character 5: 1 x 530 (from 3 x 501) and 1 x 531 (from 1 x 501).
	[Theory]
	[InlineData(1, new[] { 500, 3, 501, 2 }, true)]
	[InlineData(1, new[] { 500, 2, 501, 2 }, false)] // 500 shared by both slots is not counted twice
	[InlineData(1, new[] { 500, 3, 502, 4 }, true)]  // 501 crafted in turn
	[InlineData(1, new[] { 500, 3, 502, 3 }, false)]
	[InlineData(5, new[] { 501, 2, 502, 4 }, true)]  // 2 of 501 held, 2 crafted
	[InlineData(5, new[] { 501, 2, 502, 2 }, false)] // the held 501 go to 530 and cannot serve 531 too
	public void EvolutionCraftsMissingMaterialsWithoutCountingItemsTwice(int _idCharacter, int[] _items, bool _evolves)
	{
		DCCharRedBeanCheck check = On(new DCUserInfoCharacter.Character { id = 1, idCharacter = _idCharacter, level = 30 }, _items);
		Assert.Equal(_evolves, check.m_EvolutionRedBeanList.Contains(1));
		Assert.Equal(_evolves, Flag());
	}

	[Fact]
	public void FailingRecipeGivesItsReservationsBack()
	{
		DCCharRedBeanCheck check = On(new DCUserInfoCharacter.Character { id = 1, idCharacter = 1, level = 30 }, 500, 3);
		Assert.Empty(check.m_EvolutionRedBeanList);
		var used = (Dictionary<int, int>)typeof(DCCharRedBeanCheck).GetField("m_UsedMaterial", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(check);
		Assert.Equal(0, used[500]);
	}

	[Theory]
	[InlineData(1, new[] { 2, 1, 0 }, new[] { 21 }, false)]
	[InlineData(0, new[] { 2, 1, 0 }, new int[0], false)] // grade 0 has no group
	[InlineData(3, new[] { 2, 1, 0 }, new int[0], false)] // the grade at the end of the list is the top
	[InlineData(1, new[] { 2, 1 }, new int[0], false)]    // the slot counts differ
	[InlineData(1, new[] { 5, 5, 0 }, new int[0], true)]  // every slot at its top, the empty one aside
	public void ExceedReadsTheGroupOfTheGradeBefore(int _grade, int[] _levels, int[] _exceedIds, bool _gradeUp)
	{
		DCCharRedBeanCheck check = On(new DCUserInfoCharacter.Character { id = 1, idCharacter = 2, exceed_grade = _grade, exceed_level = _levels }, 600, 4);
		Assert.Equal(_exceedIds, check.m_ExceedRedBeanList);
		Assert.Equal(_gradeUp, check.m_ExceedGradeUpRedBeanList.Contains(1));
	}

	// Character 2's list: 31 (level_max, 700 x1, x2, then 701 x5), 32 (change_skill_01, top 3), 0, 33 (exceed_upgrade).
	[Theory]
	[InlineData(3, new[] { 1, 3, 0, 0 }, new[] { 31 })]     // 32 at its top
	[InlineData(3, new[] { 0, 0, 0, 0 }, new[] { 31, 32 })] // the id 0 ends the list before 33
	[InlineData(3, new[] { 2, 0, 0, 0 }, new[] { 32 })]     // 31 lacks 701
	[InlineData(2, new[] { 0, 0, 0, 0 }, new int[0])]       // exceed grade below the top
	public void SuperExceedListsTheSlotsThatCanLevelUp(int _grade, int[] _levels, int[] _ids)
	{
		DCCharRedBeanCheck check = On(new DCUserInfoCharacter.Character { id = 1, idCharacter = 2, exceed_grade = _grade, super_exceed_level = _levels }, 700, 2);
		Assert.Equal(_ids, check.m_SuperExceedRedBeanList.TryGetValue(1, out var ids) ? ids : new List<int>());
	}

	// Character 4: grade 3 of 5, level 25; gear top levels: grade 2 -> 20, grade 3 -> 30.
	[Theory]
	[InlineData(20, 2, new[] { 900, 2, 950, 1 }, true, false)]
	[InlineData(19, 2, new[] { 900, 2, 950, 1 }, false, true)]
	[InlineData(30, 3, new[] { 900, 2, 950, 1 }, false, false)] // the character's own grade; level past the character's
	[InlineData(5, 3, new[] { 900, 2, 950, 1 }, false, true)]
	[InlineData(40, 4, new[] { 900, 2, 950, 1 }, false, false)] // above the character's grade
	[InlineData(20, 2, new[] { 900, 1 }, false, false)]          // short of material and stone
	public void GearEvolvesAtItsGradesTopAndReinforcesBelowIt(int _level, int _grade, int[] _items, bool _evolves, bool _reinforces)
	{
		DCCharRedBeanCheck check = On(new DCUserInfoCharacter.Character { id = 1, idCharacter = 4, level = 25, id_gear_1 = 801, gear_level_1 = _level, gear_grade_1 = _grade }, _items);
		check.CheckGearReinforce();
		Assert.Equal(_evolves, check.m_GearRedBeanEvolution.ContainsKey(1));
		Assert.Equal(_reinforces, check.m_GearRedBeanReinforce.ContainsKey(1));
	}

	/// <summary>The idle account given these items (id, count pairs), then that character in place of its own.</summary>
	static DCCharRedBeanCheck On(DCUserInfoCharacter.Character _character, params int[] _items)
	{
		DCCharRedBeanCheck check = RedBeanJob.Boot("redbean-idle.json");
		Global.instance.Account.userItem.UpdateItems(Enumerable.Range(0, _items.Length / 2)
			.Select(_i => new DCUserItemData { id = _items[2 * _i], itemCount = _items[2 * _i + 1] }).ToList());
		Global.instance.Account.userInfoCharacter.UpdateCharacters(new List<DCUserInfoCharacter.Character> { _character }, new List<int> { 101 });
		return check;
	}

	static bool Flag()
	{
		return Global.instance.Account.gameNotification.Get(DCGameNotification.ENotiType.charManager);
	}
}
