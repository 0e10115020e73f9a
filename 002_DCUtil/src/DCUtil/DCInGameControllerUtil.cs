using UnityEngine;

namespace DCUtil
{
	public static class DCInGameControllerUtil
	{
		/// <summary>The element name of the default user info bar (kept across scenes).</summary>
		public const string UserInfoBarName = "UserInfoBar";

		/// <summary>False only for a boss dungeon that the server has not opened.</summary>
		public static bool CheckBossDungeonOpen(DCDungeonSubInfo _sub)
		{
			return null == _sub || DCDungeonTable.eDungeonType.boss != _sub.type || _sub.is_open;
		}

		/// <summary>Shows or hides the default user info bar, opening it on first show.</summary>
		public static void ShowDefaultUserInfoBar(bool _show)
		{
			DCSceneElement bar = Global.SceneManager.GetSceneElement(UserInfoBarName);
			if (!bar && _show)
				bar = Global.SceneManager.OpenElement(UserInfoBarName, DCScene.common, false);
			if (bar)
				bar.gameObject.SetActive(_show);
		}

		/// <summary>Deactivates the scene object of that name (the out-game view left for the dungeon).</summary>
		public static void DeactivateInGame(string _name)
		{
			GameObject go = GameObject.Find(_name);
			if (go)
				go.SetActive(false);
		}
	}
}
