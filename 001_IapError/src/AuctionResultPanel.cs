/*
 * Shows the result of an auction from a NotiResultAuctionAbyss passed as the first panel
 * parameter. initAuctionData decides whether an item was auctioned at all; if one was, it fills
 * the item slot and the last price, and records whether the local unit won, someone else won or
 * nobody bid. setObjActive and setObjValue then switch between the two layouts and fill the
 * labels, and the base reward is shown in both. The buttons either re-enter the current stage or
 * go to town, and back navigation also goes to town.
 */
using UnityEngine;

public class AuctionResultPanel : UIBasePanel
{
	#region Inspector Property
	public GameObject goSkipAuction;
	public GameObject goAuctionGroup;
	
	public UILabel label_AuctionResult;
	public UILabel label_Name;
	public UILabel label_Weight;
	public UILabel label_Type;
	public UILabel label_lastPriceTitle;
	public UILabel label_lastPriceValue;
	public UISprite spr_PriceType;

	public GameObject slotParent;
	private InventorySlot itemSlot;

    // reward
	public UILabel label_NoneRewardTitle;
	public UILabel label_NoneRewardDesc;
	public UILabel label_baseRewardTitle;
	public UILabel label_baseRewardValue;
	public UISprite spr_baseRewardTypeIcon;

    // btn
	public GameObject btn_Repeat;
	public GameObject btn_Ok;
	#endregion

	#region Local Property
	// Slot
	public GameObject invenSlotPref;
    // data
    private bool m_isSkipAuction;
    public enum eAuctionResult { NONE, Success, Fail }

    private AuctionResultPanel.eAuctionResult m_eAuctionResult;

    private eCostType _eCostType;
    private uint nLastPrice;

    // base reward
    eCostType _eBaseRewardType;
    uint nBaseRewardIdx;
    uint nBaseRewardValue;
	#endregion

	#region Base UI Function
	/// <summary>
	/// The texts here are hard-coded Korean strings, not locale lookups; the button callbacks are
	/// wired once here.
	/// </summary>
	public override void Init()
	{
		base.Init();
		this.label_NoneRewardTitle.text = "보상 없음";
		this.label_NoneRewardDesc.text = "점수 미달로 전리품을 획득하지 못했습니다.";

		this.label_lastPriceTitle.text = "최종 낙찰가";
		this.btn_Ok.GetComponentInChildren<UILabel>().text = "마을로";
		this.btn_Repeat.GetComponentInChildren<UILabel>().text = "다시하기";

		this.setBtnCallback();
	}

	/// <summary>
	/// initAuctionData has to run before setObjActive and setObjValue, which read the skip flag,
	/// the slot and the result it sets.
	/// </summary>
	public override void LateInit()
	{
		base.LateInit();

		if (this.parameters.Length > 0)
			this.initAuctionData((quarotor.NotiResultAuctionAbyss)this.parameters[0]);

		this.setObjActive();
		this.setObjValue();

		MinimapPanel panel = Immortal<UIMgr>.instance.FindInShowing<MinimapPanel>();
		if (panel != null)
		{
			panel.Close();
		}
	}

	/// <summary>
	/// Back acts like the Ok button: it goes to town and closes the panel, then returns Not.
	/// </summary>
	public override PrevReturnType Prev()
	{
		this.onClickReturnTown(null);
		return PrevReturnType.Not;
	}
	#endregion

	#region Local Function
	public void initAuctionData(quarotor.NotiResultAuctionAbyss AuctionData)
	{
        // A missing item or an item id of zero switches to the skip layout, and the item part is
        // not read further.
        if (AuctionData.infoAuctionItem == null || AuctionData.infoAuctionItem.nItemId == 0)
			this.m_isSkipAuction = true;
		else
			this.m_isSkipAuction = false;

		this._eBaseRewardType = (eCostType)AuctionData.infoBasicReward.nItemGroup;
        // A negative reward count is shown as zero before the cast to uint; for example, -5
        // becomes 0 and 1200 stays 1200. nItemGroup is read as the reward's cost type.
        var nRewardValue = (AuctionData.infoBasicReward.nCount < 0) ? 0 : AuctionData.infoBasicReward.nCount;
        this.nBaseRewardValue = (uint)nRewardValue;
		this.nBaseRewardIdx = AuctionData.infoBasicReward.nItemId;

		if (!this.m_isSkipAuction)
		{
			if (itemSlot == null)
				itemSlot = UIHelper.CreateChildObject<InventorySlot>(slotParent, invenSlotPref);

            if (AuctionData.infoAuctionItem.eItemType == landario.ItemType.Equip)
                itemSlot.SetData(new InventorySlotInData((eItemType)AuctionData.infoAuctionItem.eItemType, AuctionData.infoAuctionItem.nItemGroup, AuctionData.infoAuctionItem.nItemId, 0, AuctionData.infoAuctionItem.nCount, AuctionData.infoAuctionItem.nEnchant, AuctionData.infoAuctionItem.isHoly));
			else if (AuctionData.infoAuctionItem.eItemType == landario.ItemType.ETC || AuctionData.infoAuctionItem.eItemType == landario.ItemType.Pet)
                itemSlot.SetData(new InventorySlotInData((eItemType)AuctionData.infoAuctionItem.eItemType, AuctionData.infoAuctionItem.nItemGroup, AuctionData.infoAuctionItem.nItemId, 0, AuctionData.infoAuctionItem.nCount, 0, false));
            else if (AuctionData.infoAuctionItem.eItemType == landario.ItemType.Cost)
            {
                itemSlot.SetData(new InventorySlotInData((eItemType)AuctionData.infoAuctionItem.eItemType, AuctionData.infoAuctionItem.nItemGroup, AuctionData.infoAuctionItem.nItemId, 0, AuctionData.infoAuctionItem.nCount, 0, false));
            }

			// user Asset
			this._eCostType = (eCostType)AuctionData.infoAuctionItem.eCostType;

			// price
            this.nLastPrice = AuctionData.infoAuctionItem.nCost;

			// A bidder id of zero means nobody bid (NONE), an id equal to the main unit's means
			// Success, and any other id means Fail; the id is widened to long for the comparison.
			if (AuctionData.nBidderSuid == 0)
				this.m_eAuctionResult = AuctionResultPanel.eAuctionResult.NONE;
			else if ((long)AuctionData.nBidderSuid == Immortal<NetData>.instance.MainUnit.nSuid)
				this.m_eAuctionResult = AuctionResultPanel.eAuctionResult.Success;
			else
				this.m_eAuctionResult = AuctionResultPanel.eAuctionResult.Fail;
		}
	}

	private void setBtnCallback()
	{
		UIEventListener.Get(this.btn_Repeat).onClick = this.onClickRepeat;
		UIEventListener.Get(this.btn_Ok).onClick = this.onClickReturnTown;
	}

	private void setObjActive()
	{
		if (this.m_isSkipAuction)
		{
			this.goSkipAuction.SetActive(true);
			this.goAuctionGroup.SetActive(false);
		}
		else
		{
			this.goSkipAuction.SetActive(false);
			this.goAuctionGroup.SetActive(true);
		}
	}

	private void setObjValue()
	{
		// Item labels are filled only when an item was auctioned; in skip mode itemSlot may never
		// have been created.
		if (!this.m_isSkipAuction)
		{
            this.label_Name.text = this.itemSlot.InData.strName;
            this.label_Type.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(15015).title, UIMgr.strGetItemType(this.itemSlot.InData.getItemType, this.itemSlot.InData.getItemGroup));
			this.label_Weight.text = string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(15008).title, (this.itemSlot.InData.getWeight * this.itemSlot.InData.inInvenCount).ToString("N0"));

			string pricetypeIconString = UIHelper.GetCostTypeIcon((eCostType)this._eCostType);
			this.spr_PriceType.spriteName = pricetypeIconString;

			this.label_lastPriceValue.text = this.nLastPrice.ToString("N0");

			if(this.m_eAuctionResult == eAuctionResult.NONE)
				this.label_AuctionResult.text = "유찰";
			else if(this.m_eAuctionResult == eAuctionResult.Success)
				this.label_AuctionResult.text = "낙찰 성공";
			else
				this.label_AuctionResult.text = "낙찰 실패";
		}
		else
		{
			this.label_NoneRewardTitle.text = "보상 없음";
			this.label_NoneRewardDesc.text = "점수 미달로 전리품을 획득하지 못했습니다.";
		}

		// The reward's item id leads to an itemName locale id, and that id leads to the title
		// shown.
		uint nTextString = Immortal<LowDataMgr>.instance.GetItemData(nBaseRewardIdx).itemName;
		this.label_baseRewardTitle.text = Immortal<LowDataMgr>.instance.GetLocale(nTextString).title;
		this.label_baseRewardValue.text = nBaseRewardValue.ToString("N0");
		this.spr_baseRewardTypeIcon.spriteName = UIHelper.GetCostTypeIcon((eCostType)_eBaseRewardType);
	}
		
	/// <summary>
	/// Hides at once, then re-enters the current stage; on success the scene loads and the abyss is
	/// entered again, and on an error the panel shows again once the popup is closed.
	/// </summary>
	void onClickRepeat(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		this.Hide();
		Immortal<MClient>.instance.EnterStage(Immortal<NetData>.instance.nStageId, Immortal<NetData>.instance.eStageType, 0, (message) =>
		{
			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup(string.Empty, "ERROR",
					delegate
				{
					this.Show();
				}, null, string.Empty, string.Empty, false, true);
				return;
			}

			// Both flags are set before the scene manager starts loading the stage.
			Immortal<SceneManagerCustom>.instance.isLoadingPanelAutoClose = false;
			Immortal<SceneManagerCustom>.instance.IsTown = false;
			Immortal<SceneManagerCustom>.instance.EnterStage(delegate
			{
				Immortal<SceneManagerCustom>.instance.LobbyActionEvent(_STATE.ABYSS, _ACTION.GO_ABYSS);
			});
		});
	}

	/// <summary>
	/// GoTown only sends the request, and Close runs at once without waiting for the reply, so an
	/// error popup appears after the panel has closed.
	/// </summary>
	void onClickReturnTown(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		this.GoTown();
		this.Close();
	}

	private void GoTown()
	{
		Debug.Log("call in GoTown");
		// Uses a fixed town stage id and the Town stage type. An error reply shows the text from
		// GetNetErrorMessage; success loads the scene with no callback.
		Immortal<MClient>.instance.EnterStage(7001000, landario.StageType.StageType_Town, 0, (message) =>
		{
			if (message is darkload_common_info.ResError)
			{
				var error = message as darkload_common_info.ResError;

				var content = UIHelper.GetNetErrorMessage(error.eError);

				UIMgr.OpenPopup(string.Empty, content, delegate { }, null, string.Empty, string.Empty, false, true);
			}
			else
			{
				Immortal<SceneManagerCustom>.instance.EnterStage(null);
			}
		});
	}
	#endregion
}
