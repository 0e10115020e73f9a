using System.Collections.Generic;

/// <summary>
/// The player's characters, as a list and by user character id. A change posts Delegate's EventAllData
/// with the ids stored and the ids removed.
/// </summary>
public class DCUserInfoCharacter
{
	public class Character
	{
		public int id;
		public int idCharacter;
		public int level;
		public int exceed_grade;
		public int[] exceed_level = new int[0];
		public int[] super_exceed_level = new int[0];
		public int id_gear_1;
		public int id_gear_2;
		public int id_gear_3;
		public int id_gear_4;
		public int gear_level_1;
		public int gear_level_2;
		public int gear_level_3;
		public int gear_level_4;
		public int gear_grade_1;
		public int gear_grade_2;
		public int gear_grade_3;
		public int gear_grade_4;
	}

	public DelegateClass<List<int>, List<int>> Delegate = new DelegateClass<List<int>, List<int>>();
	public List<Character> data = new List<Character>();
	public Dictionary<int, Character> dic = new Dictionary<int, Character>();

	/// <summary>Stores the characters a server answer brings (new or changed), drops the removed ids, posts both.</summary>
	public void UpdateCharacters(List<Character> _characters, List<int> _removedIds)
	{
		List<int> added = new List<int>();
		List<int> removed = new List<int>();
		Character old;
		foreach (Character character in _characters)
		{
			if (dic.TryGetValue(character.id, out old))
				data.Remove(old);
			data.Add(character);
			dic[character.id] = character;
			added.Add(character.id);
		}
		foreach (int id in _removedIds)
		{
			if (dic.Remove(id, out old))
			{
				data.Remove(old);
				removed.Add(id);
			}
		}
		Delegate.PostEventAllData(ref added, ref removed);
	}
}
