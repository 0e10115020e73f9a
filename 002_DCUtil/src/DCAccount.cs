using System.Collections.Generic;
using System.IO;
using LitJson;

/// <summary>
/// The player's account as the game server sends it at login. There is no server here: Load reads the
/// account document (see Document) and replaces the account's data with it, so it comes before anything
/// registers on the account's parts.
/// </summary>
public class DCAccount
{
	public DCUserInfo userInfo { get; private set; } = new DCUserInfo();
	public DCUserInfoCharacter userInfoCharacter { get; private set; } = new DCUserInfoCharacter();
	public DCUserItem userItem { get; private set; } = new DCUserItem();
	public DCUserQuest userQuest { get; private set; } = new DCUserQuest();
	public DCRecordQuest recordQuest { get; private set; } = new DCRecordQuest();
	public DCDailyCounter dailyCounter { get; private set; } = new DCDailyCounter();
	public DCOpenShopWhenDungeonClear openShopWhenDungeonClear { get; private set; } = new DCOpenShopWhenDungeonClear();
	public DCGameNotification gameNotification { get; private set; } = new DCGameNotification();
	/// <summary>Playing without a sign-in account.</summary>
	public bool Guest { get; private set; }
	/// <summary>Raised when Load has replaced the account's data.</summary>
	public event System.Action Loaded;

	/// <summary>The account document: one JSON object with these keys, each optional.</summary>
	private class Document
	{
		public bool guest;
		public DCUserInfo userInfo = new DCUserInfo();
		public List<DCUserInfoCharacter.Character> characters = new List<DCUserInfoCharacter.Character>();
		public List<DCUserItemData> items = new List<DCUserItemData>();
		public List<DCRecordQuest.Data> recordQuests = new List<DCRecordQuest.Data>();
		public DCDailyCounter dailyCounter = new DCDailyCounter();
		public DCOpenShopWhenDungeonClear openShop = new DCOpenShopWhenDungeonClear();
	}

	public void Load(string _path)
	{
		Document doc = JsonMapper.ToObject<Document>(File.ReadAllText(_path));
		Guest = doc.guest;
		userInfo = doc.userInfo;
		userInfoCharacter = new DCUserInfoCharacter();
		userInfoCharacter.UpdateCharacters(doc.characters, new List<int>());
		userItem = new DCUserItem();
		userItem.UpdateItems(doc.items);
		recordQuest = new DCRecordQuest();
		foreach (DCRecordQuest.Data quest in doc.recordQuests)
			recordQuest.dic[quest.id] = quest;
		dailyCounter = doc.dailyCounter;
		openShopWhenDungeonClear = doc.openShop;
		if (Loaded != null)
			Loaded();
	}

	/// <summary>The account's character with that user character id, null when it has none.</summary>
	public DCUserInfoCharacter.Character GetUserCharacter(int _id)
	{
		DCUserInfoCharacter.Character character;
		userInfoCharacter.dic.TryGetValue(_id, out character);
		return character;
	}
}
