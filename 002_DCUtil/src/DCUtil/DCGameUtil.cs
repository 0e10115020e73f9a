using UnityEngine;

namespace DCUtil
{
	public static class DCGameUtil
	{
		public const string MessageDialogName = "popup_dlg_ok";
		public const string ErrorDialogName = "ErrorWindow";
		public const string CharCardPath = "Card/CharCard";
		public const string ItemCardPath = "Card/UserItemCard";

		/// <summary>Opens the message dialog; its OK button calls _callback (true closes it).</summary>
		public static void PopupMessage(string _message, DCUIDialogCallback _callback)
		{
			DCUIDialog dialog = Global.SceneManager.OpenElement(MessageDialogName, DCScene.current, false) as DCUIDialog;
			if (dialog)
			{
				dialog.MessageText = _message;
				dialog.YesCallback = _callback;
			}
		}

		/// <summary>Opens the error dialog; with _lock a scene lock blocks the screen until its OK.</summary>
		public static void ErrorPopupMessage(string _message, bool _lock)
		{
			DCUIDialog dialog = Global.SceneManager.OpenElement(ErrorDialogName, DCScene.current, false) as DCUIDialog;
			if (!dialog)
				return;
			dialog.MessageText = _message;
			if (_lock)
			{
				dialog.SceneLock = DCSceneLock.create(true);
				dialog.YesCallback = delegate (DCUIDialog _dialog)
				{
					Object.Destroy(_dialog.SceneLock);
					_dialog.SceneLock = null;
					return true;
				};
			}
		}

		public static void SetEnableButton(UIButton _button, bool _enable)
		{
			_button.isEnabled = _enable;
		}

		/// <summary>
		/// A new card of the item: a character card for a character, an item card with its stack count
		/// shown or not otherwise; null when its prefab is missing.
		/// </summary>
		public static GameObject CreateCard(DCItem.Item _item, bool _detail, bool _show_stack_count)
		{
			bool character = _item.id_item_type == (int)PACKET_ITEM_TYPE64.CHARACTER;
			GameObject prefab = Global.instance.DCResourceManager.GetResource(Global.SceneManager.m_Path_UI + (character ? CharCardPath : ItemCardPath)) as GameObject;
			if (!prefab)
				return null;
			GameObject card = Object.Instantiate(prefab) as GameObject;
			if (character)
			{
				DCCharCard char_card = card.GetComponent<DCCharCard>();
				if (char_card)
					char_card.SetData(_item.ref_id, _detail);
			}
			else
			{
				DCUserItemCard item_card = card.GetComponent<DCUserItemCard>();
				if (item_card)
				{
					item_card.SetData((DCItem.Type)_item.id_item_type, _item.ref_id, _detail, _item.item_count);
					item_card.SetActiveStackCount(_show_stack_count);
				}
			}
			return card;
		}
	}
}
