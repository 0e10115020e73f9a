/*
 * Displays a single package product. DCPackageShopDlg keeps one slot prefab under RootSlot,
 * creating it on first open and refreshing it afterwards, then tells the lobby to update its
 * package shop display. The slot object carries both DCPackageShopSlot, which lays out the bundled
 * items in one or two rows of DCPackageItemSlot cards, and DCBillingShopSlot, which handles price
 * and purchase. Item cards are reused when their component and type fit the new item and are
 * destroyed and rebuilt otherwise.
 */
using System;

using UnityEngine;

public class DCPackageItemSlot : MonoBehaviour
{
    public GameObject RootItem = null;
    public UILabel ItemName = null;

    public GameObject PlusMark = null;

    /// <summary>
    /// A null item hides the card, plus mark and name. Otherwise the first child of RootItem is
    /// reused when it fits, or replaced.
    /// </summary>
    public void UpdateItem(DCItem.Item _item, bool _isPlus)
    {
        if (_item != null)
        {
            if (RootItem)
            {
                RootItem.SetActive(true);
            }
            if (PlusMark)
            {
                // Turned on here and set to _isPlus at the end, once the card and name are ready.
                PlusMark.SetActive(true);
            }
            if (ItemName)
            {
                ItemName.gameObject.SetActive(true);
            }

            if (RootItem.transform.childCount <= 0)
            {
                _CreateCard(_item);
            }
            else
            {
                Transform child = RootItem.transform.GetChild(0);
                if (null != child)
                {
                    // 캐릭터 카드는 종류가 다양해서 예외 처리
                    if (_item.id_item_type == (int)PACKET_ITEM_TYPE64.CHARACTER)
                    {
                        // Character items only need a DCCharCard on the child; the item type match
                        // used below is not applied to them.
                        DCCharCard ccard = child.GetComponent<DCCharCard>();
                        if (null != ccard)
                        {
                            ccard.SetData(_item.ref_id, false);
                        }
                        else
                        {
                            // Detached before Destroy, which Unity defers to the end of the frame,
                            // so the old card is no longer a child of RootItem once the new one is
                            // added.
                            child.parent = null;
                            Destroy(child.gameObject);
                            _CreateCard(_item);
                        }
                    }
                    else
                    {
                        DCUserItemCard card = child.GetComponent<DCUserItemCard>();
                        // Reused only when the card already shows the same item type; otherwise it
                        // is rebuilt.
                        if (null != card && (int)card.ItemType == _item.id_item_type)
                        {
                            card.SetData((DCItem.Type)_item.id_item_type, _item.ref_id, false, _item.item_count);
                            card.SetActiveStackCount(true);
                        }
                        else
                        {
                            child.parent = null;
                            Destroy(child.gameObject);
                            _CreateCard(_item);
                        }
                    }
                }
            }
        }
        else
        {
            if (RootItem)
            {
                RootItem.SetActive(false);
            }
            if (PlusMark)
            {
                PlusMark.SetActive(false);
            }
            if (ItemName)
            {
                ItemName.gameObject.SetActive(false);
            }
            return;
        }

        if (ItemName)
        {
            // Name text comes from the item's visual info; when none is found the label keeps its
            // previous text.
            DCItem.ItemVisualInfo iteminfo = DCItem.GetItemVisualInfo(_item);
            if (iteminfo != null)
            {
                ItemName.text = Global.Localization.GetString(iteminfo.nameSid);
            }
        }

        if (PlusMark)
        {
            PlusMark.SetActive(_isPlus);
        }
    }

    /// <summary>
    /// The card is parented to RootItem with its transform reset; nothing is added if CreateCard
    /// returns null.
    /// </summary>
    void _CreateCard(DCItem.Item _item)
    {
        GameObject card = DCUtil.DCGameUtil.CreateCard(_item, false, true);
        if (null != card)
        {
            card.transform.parent = RootItem.transform;
            card.transform.localPosition = Vector3.zero;
            card.transform.localRotation = Quaternion.identity;
            card.transform.localScale = Vector3.one;
        }
    }
}

public class DCPackageShopDlg : DCUIDialog
{
    public GameObject RootSlot;     // 패키지 슬롯 붙을곳
    /// <summary>
    /// Set only when OpenShop creates the slot; IsPurchasing reads it.
    /// </summary>
    private GameObject m_PackageShopSlot;

    public override void OnOpenElement(bool _init, DCSceneElementData.OpenType _openType)
    {
        base.OnOpenElement(_init, _openType);
    }

    /// <summary>
    /// Requests an inventory check after closing, unless the game is shutting down.
    /// </summary>
    public override void Close(bool immediate = false)
    {
        base.Close(immediate);

		if(Global.IsDestroy == false)
		{
			Global.IAPManager.CheckInventory();
		}
    }

    /// <summary>
    /// The first child of RootSlot is refreshed when present; otherwise a slot is created and the
    /// result handler is added to the dialog object, so both happen once per dialog. The lobby is
    /// notified on every call.
    /// </summary>
    public void OpenShop(DCBillingProduct _product)
    {
        if (0 < RootSlot.transform.childCount)
        {
            Transform child = RootSlot.transform.GetChild(0);
            if (null != child)
            {
                _UpdateSlot(child.gameObject, _product);
            }
        }
        else
        {
            GameObject slot = _CreateSlot(_product);
            if (null != slot)
            {
                slot.transform.parent = RootSlot.transform;
                slot.transform.localPosition = Vector3.zero;
                slot.transform.localRotation = Quaternion.identity;
                slot.transform.localScale = Vector3.one;
            }
            m_PackageShopSlot = slot;
            DCBillingResultHandler handler = _AddBillingResultHandler(gameObject, _product);
        }
        DCLobbyScene lobby = Global.SceneManager.GetSceneElement("Lobby") as DCLobbyScene;
        if (lobby)
        {
            lobby.OnUpdatePackageShop();
        }
    }

    private GameObject _CreateSlot(DCBillingProduct _product)
    {
        string path = Global.SceneManager.m_Path_UI + DCPackageShopSlot.ResourcePath;
        UnityEngine.Object obj = Global.instance.DCResourceManager.GetResource(path);
        if (obj)
        {
            GameObject product_slot = UnityEngine.Object.Instantiate(obj) as GameObject;
            _UpdateSlot(product_slot, _product);
            return product_slot;
        }
        return null;
    }

    /// <summary>
    /// Both components sit on the same object: the item layout and the price and purchase part.
    /// </summary>
    void _UpdateSlot(GameObject _obj, DCBillingProduct _product)
    {
        DCPackageShopSlot slot = _obj.GetComponent<DCPackageShopSlot>();
        if (null != slot)
        {
            slot.UpdateData(_product);
        }

        DCBillingShopSlot shopslot = _obj.GetComponent<DCBillingShopSlot>();
        if (null != shopslot)
        {
            shopslot.UpdateData(_product);
        }
    }

    /// <summary>
    /// Returns an existing DCPurchasePackageResultHandler instead of adding a second one.
    /// </summary>
    DCBillingResultHandler _AddBillingResultHandler(GameObject obj, DCBillingProduct _product)
    {
        DCBillingResultHandler handler = obj.GetComponent<DCPurchasePackageResultHandler>();
        if (null == handler)
        {
            handler = obj.AddComponent<DCPurchasePackageResultHandler>();
        }
        return handler;
    }

    /// <summary>
    /// False when no slot has been created or it has no DCBillingShopSlot.
    /// </summary>
    public bool IsPurchasing()
    {
        if (null != m_PackageShopSlot)
        {
            DCBillingShopSlot shopslot = m_PackageShopSlot.GetComponent<DCBillingShopSlot>();
            if (null != shopslot)
            {
                return shopslot.IsPurchasing;
            }
        }

        return false;
    }
}

public class DCPackageShopSlot : MonoBehaviour
{
    public const string ResourcePath = "Billing/Slot_Billing_Pack";
    /// <summary>
    /// Items per row: more than this switches to the two-row layout, and it also marks where each
    /// row starts for the plus marks.
    /// </summary>
    const int RowPerItemCount = 3;

    public GameObject ListItemsLayer2Row;
    public GameObject ListItemsLayer1Row;

    public DCPackageItemSlot[] ListItems2Row;
    public DCPackageItemSlot[] ListItems1Row;

    public void UpdateData(DCBillingProduct _product)
    {
        // A null or empty item list leaves both layouts and all slots untouched.
        if (null != _product.Items && 0 < _product.Items.Length)
        {
            int nItemCount = _product.Items.Length;
            bool twinRow = nItemCount > RowPerItemCount;
            if (ListItemsLayer1Row)
            {
                ListItemsLayer1Row.SetActive(!twinRow);
            }
            if (ListItemsLayer2Row)
            {
                ListItemsLayer2Row.SetActive(twinRow);
            }
            DCPackageItemSlot[] packageSlots = twinRow ? ListItems2Row : ListItems1Row;
            for (int i = 0; i < nItemCount; ++i)
            {
                DCItem.Item item_info = _product.Items[i];
                if (i < packageSlots.Length)
                {
                    // The plus mark goes on every item that does not start a row: with 5 items
                    // (two-row layout) indices 1, 2 and 4 get it, while 0 and 3 do not. Items
                    // beyond the layout's slot count are not shown.
                    packageSlots[i].UpdateItem(item_info, (0 != ((i) % RowPerItemCount)));
                }
            }
            // Disable unavailable Item Slots
            for(int i = nItemCount; i < packageSlots.Length; ++i)
            {
                // Slots left over from a larger earlier package are hidden by passing a null item.
                packageSlots[i].UpdateItem(null, false);
            }
        }
    }
}
