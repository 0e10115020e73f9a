/*
 * Shows a scrollable list of billing products and lets each slot start an in-app purchase. The
 * dialog gets cached products from DCBillingShop and fills grid children in order. It reuses
 * existing slots, instantiates new ones from a UI prefab and hides leftovers. It can also scroll
 * to a focused product id passed in through DCBillingShopSceneParam. Each DCBillingShopSlot binds
 * its purchase button to its product, starts the purchase through Global.IAPManager and locks the
 * scene until a finish or fail event arrives, while a purchase success event makes the dialog
 * rebuild the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class DCBillingShopDlg : DCSceneElement
{
    public EBillingShop BillingShopType;
	public UIGrid SlotContainer;

    private DCBillingShop m_BillingShop;

    public GameObject   m_CloseButton;
    public UIScrollView m_ScrollView;

    /// <summary>
    /// Added to the clamped scroll target in UpdateShop when the focused slot lies near the end of
    /// the list; see the worked example there.
    /// </summary>
    public float m_MaxSlotSizeOffset = 310f;

    /// <summary>
    /// Product id to scroll to when the shop is shown; 0 means no focus.
    /// </summary>
    int m_FocusItemId = 0;

    public override void Awake()
    {
        base.Awake();
        // Built once per component from the inspector value of BillingShopType; changing
        // BillingShopType afterwards does not change the shop already built.
        m_BillingShop = new DCBillingShop(BillingShopType);
        
    }

	void OnEnable()
	{
		// Refreshes the list after any successful purchase while the dialog is enabled; paired
		// with the removal in OnDisable so repeated enable and disable do not add duplicate
		// handlers.
		Global.IAPManager.onInAppPurchaseSuccess += _OnSuccessPurchase;
	}

	void OnDisable()
	{
		// Skipped while the game is shutting down; on a normal disable the handler is removed and
		// an inventory check is requested.
		if (Global.IsDestroy == false)
		{
			Global.IAPManager.onInAppPurchaseSuccess -= _OnSuccessPurchase;
			Global.IAPManager.CheckInventory();
		}
	}

    public override bool Open(DCSceneElementData _data, SceneParam _param)
    {
        // Cleared first so a focus from an earlier opening does not carry over when the new param
        // is not a DCBillingShopSceneParam.
        m_FocusItemId = 0;
        DCBillingShopSceneParam param = _param as DCBillingShopSceneParam;
        if(param != null)
        {
            m_FocusItemId = param.m_IdProduct;
        }
        return base.Open(_data, _param);
    }

    public override void OnOpenElement(bool _init, DCSceneElementData.OpenType _openType)
    {
        base.OnOpenElement(_init, _openType);

        UpdateShop();
    }


    /// <summary>
    /// _update is passed straight to GetCachedProducts; the purchase success handler passes true,
    /// while opening uses the default false.
    /// </summary>
    public void UpdateShop( bool _update = false )
	{
        // Scroll is reset first so the MoveRelative below is measured from the start of the list
        // and not added to an earlier offset.
        m_ScrollView.ResetPosition();
        DCBillingProduct[] prods = m_BillingShop.GetCachedProducts(_update);
        int iItemIndexInBillingList = -1;
        int i = 0;
        // Fills grid children by index; if the focus id matches more than one product, the last
        // match wins.
        for (i = 0; i < prods.Length; ++ i)
        {
            if(m_FocusItemId != 0 && prods[i].ProductId == m_FocusItemId)
            {
                iItemIndexInBillingList = i;
            }
            _AddProductSlot(prods[i], i);
        }
		// After the loop i equals the product count; extra children from a longer earlier list are
		// hidden, not destroyed, so _AddProductSlot can reactivate them later.
		if(i < SlotContainer.GetChildList().Count)
		{
			for(int j = i; j < SlotContainer.GetChildList().Count; ++j)
			{
				SlotContainer.GetChild(j).gameObject.SetActive(false);
			}
		}
		if(SlotContainer)
		{
			// Reposition runs before the focused child's position is read, so localPosition.x
			// reflects the current layout.
			SlotContainer.Reposition();
            if (iItemIndexInBillingList != -1)
            {
                Transform child = SlotContainer.GetChild(iItemIndexInBillingList);
                if (child != null)
                {
                    float itemPos = child.localPosition.x;
                    // Example with cellWidth 200 and 10 products: a slot at x 400 fails 410 > 600
                    // and causes no scroll; at x 800 the view moves left by 800; at x 1600, past
                    // 200 * (10 - 4) = 1200, the target is clamped to 1200 + m_MaxSlotSizeOffset =
                    // 1510.
                    if (itemPos + 10 > SlotContainer.cellWidth * 3f)
                    {
                        if (itemPos > SlotContainer.cellWidth * (i - 4))
                        {
                            itemPos = SlotContainer.cellWidth * (i - 4) + m_MaxSlotSizeOffset;
                        }
                        m_ScrollView.MoveRelative(new Vector3(-itemPos, 0f, 0f));
                    }
                }
            }
		}
	}

    public void Back()
    {
        Global.SceneManager.OnPlayBackNavi(true);
    }

	/// <summary>
	/// Reuses the child at _index when one exists, reactivating it and refreshing its
	/// DCBillingShopSlot; otherwise a new slot is instantiated and added to the grid. A result
	/// handler is attached only in the creation path.
	/// </summary>
	void _AddProductSlot(DCBillingProduct _product, int _index)
	{
		if(SlotContainer)
		{
			if(_index < SlotContainer.GetChildList().Count)
			{
				Transform tran = SlotContainer.GetChild(_index);
				if(null != tran)
				{
					tran.gameObject.SetActive(true);
					DCBillingShopSlot slot = tran.GetComponent<DCBillingShopSlot>();
					if( null != slot)
					{
						slot.UpdateData(_product);
					}
				}
			}
			else
			{
				GameObject slot = _CreateProductSlot(_product);
				if(null != slot)
				{
					// The transform is reset after AddChild so the prefab's own position, rotation
					// and scale do not carry into the grid; Reposition in UpdateShop then places
					// it.
					SlotContainer.AddChild(slot.transform);
					slot.transform.localPosition = Vector3.zero;
					slot.transform.localRotation = Quaternion.identity;
					slot.transform.localScale = Vector3.one;
				}
			}
		}
	}

    /// <summary>
    /// Returns null when the prefab at m_Path_UI plus the slot's ResourcePath cannot be loaded, and
    /// then _AddProductSlot adds nothing for that index.
    /// </summary>
    GameObject _CreateProductSlot(DCBillingProduct _product)
    {
        string path = Global.SceneManager.m_Path_UI + DCBillingShopSlot.ResourcePath;
        UnityEngine.Object obj = Global.instance.DCResourceManager.GetResource(path);
        if (obj)
        {
            GameObject product_slot = UnityEngine.Object.Instantiate(obj) as GameObject;
            DCBillingShopSlot slot = product_slot.GetComponent<DCBillingShopSlot>();
            if (null != slot)
            {
                slot.UpdateData(_product);
            }
			DCBillingResultHandler handler = _AddBillingResultHandler(product_slot, _product);
			if( null != handler)
			{
				handler.Product = _product;
			}
            return product_slot;
        }
        return null;
    }

	/// <summary>
	/// Normal, MonthlyFixed and LimitCount products each get a DCBillingResultHandler component;
	/// any other type, such as FixedTerm, gets none and null is returned.
	/// </summary>
	DCBillingResultHandler _AddBillingResultHandler(GameObject obj, DCBillingProduct _product)
	{
		DCBillingResultHandler handler = null;
		switch(_product.ProductType)
		{
		case EBillingProductType.Normal:
			handler = obj.AddComponent<DCBillingResultHandler>();
			break;
        case EBillingProductType.MonthlyFixed:
            handler = obj.AddComponent<DCBillingResultHandler>();
            break;
        case EBillingProductType.LimitCount:
            handler = obj.AddComponent<DCBillingResultHandler>();
            break;
		}
		return handler;
	}

	/// <summary>
	/// The market id is not checked: any successful purchase rebuilds the whole list with _update
	/// set to true.
	/// </summary>
	void _OnSuccessPurchase(string _marketProductId)
	{
		UpdateShop(true);
	}
}

/// <summary>
/// One product card: fills labels and marks from a DCBillingProduct, binds its purchase button, and
/// tracks a pending purchase with a scene lock and a processing mark.
/// </summary>
public class DCBillingShopSlot : MonoBehaviour
{
    public const string ResourcePath = "Billing/Slot_Billing_Dia";

    public GameObject EventRibbon;
    public UILabel RibbonTitle;

    public UILabel ProductTitle;
    public UISprite ProductImage;

    public GameObject RecommendMark;
    public UILabel ProductDesc;

    public UILabel ProductPrice;
    public UILabel ProductPrimePrice;

    public UILabel RemainTimeForRepurchase;

    public UIButton PurchaseButton;

    public GameObject DiscountMark;
    public UILabel Discount;

    public GameObject ProcessingPrefab;
    private GameObject m_scene_lock;
	private GameObject m_processing_mark;

    /// <summary>
    /// Last remaining time given to _SetRemainTime, kept so a quest post event can redraw the
    /// repurchase text without the product.
    /// </summary>
    private int m_SaveRemainTime = 0;

    /// <summary>
    /// True from the moment Purchase is called until a finish or fail event arrives;
    /// DCPackageShopDlg.IsPurchasing reads it.
    /// </summary>
    private bool m_IsPurchasing = false;
    public bool IsPurchasing { get { return m_IsPurchasing; } }

    /// <summary>
    /// Stored by UpdateData so _SetRemainTime can choose between the monthly and fixed-term texts.
    /// </summary>
    EBillingProductType m_BillingProductType;

	void OnEnable()
	{
		// These events carry a market id that the handlers do not check, so any finishing or
		// failing purchase unlocks a slot that holds a lock. Removed first, so enabling the slot
		// again does not subscribe twice.
		Global.IAPManager.onInAppPurchaseFinish -= _OnFinishPurchase;
		Global.IAPManager.onInAppPurchaseFailed -= _OnFailedPurchase;
		Global.instance.Account.userQuest.m_DelegateChallange.DelDelegate_PostEvent(CallbackQuestPostEvent);
		Global.IAPManager.onInAppPurchaseFinish += _OnFinishPurchase;
		Global.IAPManager.onInAppPurchaseFailed += _OnFailedPurchase;
        Global.instance.Account.userQuest.m_DelegateChallange.AddDelegate_PostEvent(CallbackQuestPostEvent);
	}

	void OnDestroy()
	{
		// Handlers are removed on destroy, not on disable, so a disabled slot still unlocks when a
		// pending purchase ends.
		if (Global.IsDestroy == false)
		{
			Global.IAPManager.onInAppPurchaseFinish -= _OnFinishPurchase;
			Global.IAPManager.onInAppPurchaseFailed -= _OnFailedPurchase;
            Global.instance.Account.userQuest.m_DelegateChallange.DelDelegate_PostEvent(CallbackQuestPostEvent);
		}
	}
    
    ///////////////////////////////////////////////////////////////////////////////////////////////////////////
    /// Update Product UI
    //////////////////////////////////////////////////////////////////////////////////////////////////////////

	public virtual void UpdateData(DCBillingProduct _product)
    {
        // Stored first because _SetPurchase, called later, reaches _SetRemainTime, which depends
        // on it.
        m_BillingProductType = _product.ProductType;
        _SetActiveEvent(_product);
        _SetTitle(_product.ProductTitle);
        _SetImage(_product.AtlasPath, _product.IconName);
        _SetRecommendMark(_product.IsRecommendProduct);
        _SetDescription(_product.ProductDesc);
		// For these service types the price texts come from DCShopUtil using the market product
		// id. The discount is computed before the prime price because GetMarketPrimePrice takes
		// it; it is 0 when the Discount label is missing or the price is not below the prime
		// price.
		if(DCService.ServiceType == EServiceType.MultiLogin || DCService.ServiceType == EServiceType.India)
		{
			_SetPrice(DCUtil.DCShopUtil.GetMarketPrice(_product.MarketProductId, _product.Price));
			int discount = _SetDiscount( _product.fPrice, _product.fPrimePrice );
            _SetPrimePrice(DCUtil.DCShopUtil.GetMarketPrimePrice(_product.MarketProductId, _product.PrimePrice, discount));
		}
		else
		{
			_SetPrice(_product.Price);
			_SetPrimePrice(_product.PrimePrice);
            _SetDiscount(_product.fPrice, _product.fPrimePrice);
		}
        // Runs after the price is set and may replace it with the cannot-purchase text for
        // products that implement IDCPurchasable.
        _SetPurchase(_product);
        _SetPurchaseButton(_product);
    }

    void _SetActiveEvent(DCBillingProduct _product)
    {
        // The ribbon shows only when the product has a non-empty event title.
        bool isVisible = false == string.IsNullOrEmpty(_product.ProductEventTitle);
        if (EventRibbon)
        {
            EventRibbon.SetActive(isVisible);
        }
        if (isVisible && RibbonTitle)
        {
            RibbonTitle.text = _product.ProductEventTitle;
        }
    }

    void _SetTitle(string _title)
    {
        if (ProductTitle)
        {
            ProductTitle.text = _title;
        }
    }
    void _SetImage(string _atlas, string _icon)
    {
        if (ProductImage)
        {
            // The atlas is fetched on every update; a result that is not a UIAtlas leaves atlas
            // set to null.
            ProductImage.atlas = Global.instance.DCResourceManager.GetResource(_atlas, typeof(UIAtlas)) as UIAtlas;
            ProductImage.spriteName = _icon;
        }
    }

    void _SetRecommendMark(bool _visible)
    {
        if (RecommendMark)
        {
            RecommendMark.SetActive(_visible);
        }
    }

    void _SetDescription(string _desc)
    {
        if (ProductDesc)
        {
            ProductDesc.text = _desc;
        }
    }
    void _SetPrice(string _price)
    {
        if (ProductPrice)
        {
            ProductPrice.text = _price;
        }
    }
    void _SetPrimePrice(string _price)
    {
        if (ProductPrimePrice)
        {
            ProductPrimePrice.text = _price;
        }
    }

    /// <summary>
    /// Redraws the repurchase text with the saved time, since the monthly text depends on which
    /// quests are recorded.
    /// </summary>
    public void CallbackQuestPostEvent()
    {
        _SetRemainTime(m_SaveRemainTime);
    }

    private void _SetRemainTime(int _remainTime)
    {
        if (RemainTimeForRepurchase)
        {
            m_SaveRemainTime = _remainTime;
            // The VAT info text is the default and stays when the time is zero or negative, or
            // when the type is neither MonthlyFixed nor FixedTerm.
            RemainTimeForRepurchase.text = Global.Localization.GetString ("ui_text_billing_vat_info");

            if (0 >= _remainTime)
                return;

            if (m_BillingProductType == EBillingProductType.MonthlyFixed)
            {
                SetRemainMonthlyFixed(_remainTime);
            }
            else if (m_BillingProductType == EBillingProductType.FixedTerm)
            {
                SetRemainFixedTerm();
            }
        }
    }

    private void SetRemainFixedTerm()
    {
        RemainTimeForRepurchase.text = Global.Localization.GetString("ui_text_pakege_buy_info");
    }

    private void SetRemainMonthlyFixed(int _remainTime)
    {
        bool isExistDayQuest = false;

        // Integer division gives whole days, truncated.
        int _iCurDay = _remainTime / (int)TimeUnit.DAY;

        DCNetQuest.Data quest_data = null;
        // Looks for any recorded quest whose table entry gives the monthly daily cash reward.
        foreach (KeyValuePair<int, DCRecordQuest.Data> value in Global.instance.Account.recordQuest.dic)
        {
            quest_data = DCTableManager.Instance.GetConstTableData<DCNetQuest.Data>(value.Value.id);
            if (quest_data != null)
            {
                if (quest_data.reward_key == QuestRewardKey.monthly_cash_daily)
                {
                    if (Global.instance.Account.recordQuest.dic.ContainsKey(quest_data.id))
                    {
                        isExistDayQuest = true;
                    }
                }
            }
        }
        // With no whole day left and the daily quest recorded, the VAT text is kept.
        if (_iCurDay == 0 && isExistDayQuest == true)
            return;

        RemainTimeForRepurchase.gameObject.SetActive(true);

        int iAdd = 0;
        // Without the daily quest record one day is added: 2.5 days remaining show 2 days when the
        // quest is recorded and 3 days when it is not.
        if (isExistDayQuest == false) iAdd = 1;
        string sDays = Global.Localization.GetString("ui_text_time_day", _iCurDay + iAdd);

        RemainTimeForRepurchase.text = Global.Localization.GetString("ui_text_left_time", sDays);
    }

	int _SetDiscount(float _price, float _prime_price)
    {
		if(DiscountMark)
		{
			// The mark shows only when the price is below the prime price; equal or higher prices
			// hide it.
			DiscountMark.SetActive(_price < _prime_price);
		}
        if(Discount && _price < _prime_price )
        {
            // Percentage truncated toward zero: price 7.5 with prime price 10 gives 25, price 9.99
            // with prime price 12.99 gives 23.
            int discount = (int)((_prime_price - _price) / _prime_price * 100f);
            Discount.text = string.Format("-{0}%", discount);
            return discount;
        }
        return 0;
    }

    void _SetActivatePurchaseButton(bool _activate)
    {
        if (PurchaseButton)
        {
            DCUtil.DCGameUtil.SetEnableButton(PurchaseButton, _activate);
        }
    }
    void _SetPurchaseButton(DCBillingProduct _product)
    {
        if (PurchaseButton)
        {
            // Cleared so a reused slot does not also fire for an old product. The delegate looks
            // up _OnPurchase by name with the product as its one argument, so renaming that method
            // or changing its parameter breaks the button.
            PurchaseButton.onClick.Clear();
            var pDelegate = new EventDelegate(this, "_OnPurchase");
            pDelegate.parameters[0] = new EventDelegate.Parameter(_product);
            PurchaseButton.onClick.Add(pDelegate);
        }
    }

    void _SetPurchase(DCBillingProduct _product)
    {
        // Only products implementing IDCPurchasable get availability text, remaining time and
        // button state; for others the button state is left as it was.
        IDCPurchasable item = _product as IDCPurchasable;
        if (item != null)
        {
			if(DCService.ServiceType == EServiceType.MultiLogin || DCService.ServiceType == EServiceType.India)
			{
				if(item.IsPurchasable())
				{
					_SetPrice(DCUtil.DCShopUtil.GetMarketPrice(_product.MarketProductId, _product.Price));
				}
				else
				{
					_SetPrice(Global.Localization.GetString ("ui_text_billing_cant_purchase"));
				}
			}
			else
			{
				_SetPrice(item.IsPurchasable() ? _product.Price : Global.Localization.GetString ("ui_text_billing_cant_purchase"));
			}
            _SetRemainTime(item.GetRemainTimeToPurchase());
            _SetActivatePurchaseButton(item.IsPurchasable());
        }
    }
    /// <summary>
    /// Guest accounts must confirm in a yes/no dialog first; the purchase starts only from its Yes
    /// callback, which returns true.
    /// </summary>
    public void _OnPurchase(DCBillingProduct _product)
    {
        if (Global.instance.Account.Guest)
        {
            DCUIDialog dlg = Global.SceneManager.OpenElement("popup_dlg_yesno", DCScene.current, true) as DCUIDialog;
            dlg.MessageSID = "sid_guest_buy";
            dlg.YesCallback = delegate(DCUIDialog _dlg) {
                Purchase(_product.MarketProductId, _product.ProductId);
                return true;
            };
        }
        else
        {
            Purchase(_product.MarketProductId, _product.ProductId);
        }
    }

    /// <summary>
    /// The flag and scene lock are set right after the request and are cleared only by the finish
    /// or fail handlers.
    /// </summary>
    void Purchase(string _marketProductId, int _productId)
    {
        Global.IAPManager.Purchase(_marketProductId, _productId);
        m_IsPurchasing = true;
        LockScene();
    }

    void _OnFinishPurchase(string _marketProductId)
    {
        m_IsPurchasing = false;
        UnlockScene();
    }

    void _OnFailedPurchase(string _marketProductId, int result, string _error)
    {
        m_IsPurchasing = false;
        UnlockScene();
    }

    /// <summary>
    /// Blocks input with a scene lock and shows the processing mark; UnlockScene removes both.
    /// </summary>
    void LockScene()
    {
        m_scene_lock = DCSceneLock.create(false);
        _CreateProcessingMark();
    }

    void UnlockScene()
    {
        if (m_scene_lock)
        {
            GameObject.Destroy(m_scene_lock);
            m_scene_lock = null;
        }
        _DestroyProcessingMark();
    }

	void _CreateProcessingMark()
	{
		// Found by name on each call; with no object named UI Root or no ProcessingPrefab, no mark
		// is shown but the scene lock still applies.
		GameObject rootUI = GameObject.Find("UI Root");
        if (ProcessingPrefab != null && rootUI != null)
        {
            m_processing_mark = UnityEngine.Object.Instantiate(ProcessingPrefab) as GameObject;
			// Parented under UI Root rather than the slot, so the mark sits outside the slot's
			// hierarchy.
			m_processing_mark.transform.parent = rootUI.transform;
			m_processing_mark.transform.localPosition = Vector3.zero;
			m_processing_mark.transform.localRotation = Quaternion.identity;
			m_processing_mark.transform.localScale = Vector3.one;
		}
	}
	
	void _DestroyProcessingMark()
	{
		if(null != m_processing_mark)
		{
			GameObject.Destroy(m_processing_mark);
			m_processing_mark = null;
		}
	}
}
