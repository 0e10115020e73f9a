/*
 * Prints the red-dot lists that DCCharRedBeanCheck holds for an account loaded from the example
 * documents, then again after an item update, then for an account with nothing pending, and
 * finally what the character wrapper returns for two ids. Boot is called again before each
 * section, so each printout starts from a freshly booted game.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>The character red dots (DCCharRedBeanCheck) on the account the server would send, and the character wrapper.</summary>
public static class RedBeanJob
{
	[Job("redbean", "character red dots: evolution, exceed, grade-up, super-exceed and gear targets; the character wrapper")]
	public static void Run()
	{
		DCCharRedBeanCheck check = Boot("redbean-account.json");
		// The delegate writes a line whenever the check posts, so the output shows whether the
		// item update below triggers a post.
		check.m_Delegate.AddDelegate_PostEvent(() => Console.WriteLine("m_Delegate posted"));
		Print(check);
		Console.WriteLine("-- the server's answer: the account now holds 12 of item 600");
		// The update goes through the account's item store rather than through the check, so the
		// second Print shows whether the check's lists follow it.
		Global.instance.Account.userItem.UpdateItems(new List<DCUserItemData> { new DCUserItemData { id = 600, itemCount = 12 } });
		Print(check);
		Console.WriteLine("CheckGearReinforce() = " + check.CheckGearReinforce() + ", m_GearRedBeanReinforce " + Text(check.m_GearRedBeanReinforce));
		Console.WriteLine("-- an account with nothing to do");
		Print(Boot("redbean-idle.json"));
		Console.WriteLine("-- the character wrapper");
		Boot("redbean-account.json");
		// A null from GetCharacter is printed as "null" instead of dereferenced.
		foreach (int id in new[] { 102, 999 })
		{
			DCUserInfoCharacter.Character character = new DCCharacterWrapper_userChar(id).GetCharacter();
			Console.WriteLine("GetCharacter(" + id + ") = " + (character == null ? "null"
				: "character " + character.id + ": idCharacter " + character.idCharacter + ", level " + character.level + ", exceed_grade " + character.exceed_grade));
		}
	}

	/// <summary>A fresh game on the red-dot tables and that account; returns Global's check.</summary>
	public static DCCharRedBeanCheck Boot(string _account)
	{
		// Host.Boot returns the Global, and its CharRedBeanCheck is the check under test.
		return Host.Boot("settings.json", "redbean-tables.json", _account).CharRedBeanCheck;
	}

	static void Print(DCCharRedBeanCheck _check)
	{
		Console.WriteLine("m_EvolutionRedBeanList        " + Text(_check.m_EvolutionRedBeanList));
		Console.WriteLine("m_ExceedRedBeanList           " + Text(_check.m_ExceedRedBeanList));
		Console.WriteLine("m_ExceedRenBeanUserCharIdList " + Text(_check.m_ExceedRenBeanUserCharIdList));
		Console.WriteLine("m_ExceedGradeUpRedBeanList    " + Text(_check.m_ExceedGradeUpRedBeanList));
		Console.WriteLine("m_SuperExceedRedBeanList      " + Text(_check.m_SuperExceedRedBeanList));
		Console.WriteLine("m_GearRedBeanEvolution        " + Text(_check.m_GearRedBeanEvolution));
		Console.WriteLine("charManager notification      " + (Global.instance.Account.gameNotification.Get(DCGameNotification.ENotiType.charManager) ? "on" : "off"));
	}

	static string Text<T>(IEnumerable<T> _list)
	{
		// An IEnumerable overload, so lists, sets and arrays all print as [a, b].
		return "[" + string.Join(", ", _list) + "]";
	}

	/// <summary>
	/// For a Dictionary&lt;int, List&lt;T&gt;&gt; argument this overload is more specific than the
	/// IEnumerable one, so a dictionary prints as {1: [a, b]} rather than as its key-value pairs.
	/// </summary>
	static string Text<T>(Dictionary<int, List<T>> _dic)
	{
		return "{" + string.Join(", ", _dic.Select(_pair => _pair.Key + ": " + Text(_pair.Value))) + "}";
	}
}
