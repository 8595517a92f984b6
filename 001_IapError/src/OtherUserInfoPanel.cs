/*
 * Shows another player's profile popup: level and experience bar, nickname, guild, champion-bridge
 * rank, a 3D character model and equipped items. Init builds the reusable parts: the close button,
 * the unit board, one InventorySlot per equip anchor and the fixed title texts. LateInit then
 * reads a NetData.OtherUserInfo from the first panel parameter and fills all of them. Equip slot
 * array index i stands for item slot number i + 1, which setEquipInfo relies on. A close callback
 * set beforehand runs after Close and is then cleared.
 */
using UnityEngine;

public class OtherUserInfoPanel : UIBasePanel
{
	public GameObject go_CloseBtn;

	public UILabel label_MainTitle;
	public UILabel label_ExpTitle;
	public UILabel label_pvpGrade;

	public UILabel label_Lv;
	public UILabel label_Name;
	public UILabel label_GuildName;
	public UILabel label_CurExp;

	public UISprite spr_pvpGrade;

	public UISlider slider_Exp;

	public GameObject[] goEquipSlot;

	public GameObject exampleInventorySlotPref;

	/// <summary>
	/// Icon scale passed to every equip slot's SetData, for filled and empty slots alike.
	/// </summary>
	float fEquipIconScale = 0.9f;

	/// <summary>
	/// One slot per goEquipSlot anchor, in the same order; created in initEquipSlot and refilled by
	/// setEquipInfo on each LateInit.
	/// </summary>
	private InventorySlot[] EquipInInvenSlot;

	public GameObject goUnitBoardParent;

	private UIUnitBoard uiUnitBoard;

	eStatusType _eStatusType;

	private System.Action CloseCallBack;

	public void SetCloseCallBack(System.Action closecallback)
	{
		this.CloseCallBack = closecallback;
	}

	public override void Init ()
	{
		base.Init ();

		// The callback is cleared after it runs, so each callback given to SetCloseCallBack fires
		// at most once.
		UIEventListener.Get(this.go_CloseBtn).onClick = delegate (GameObject go)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			this.Close();

			if (CloseCallBack != null)
				CloseCallBack();
			CloseCallBack = null;
		};

		// The board is created only the first time, so later Init calls reuse the same model
		// viewer.
		if (uiUnitBoard == null) 
		{
			GameObject createPopUp = Resources.Load("UI/UIUnitBoard/UIUnitBoard") as GameObject;
			uiUnitBoard = UIHelper.CreateChildObject<UIUnitBoard>(goUnitBoardParent, createPopUp);
			uiUnitBoard.SetPopupMode();
		}


		initEquipSlot ();

		label_MainTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70008).title;

		label_pvpGrade.text = Immortal<LowDataMgr>.instance.GetLocale(38023).title;
		label_ExpTitle.text = Immortal<LowDataMgr>.instance.GetLocale(36017).title;
	}

	NetData.OtherUserInfo otherUserInfo;

	public override void LateInit ()
	{
		base.LateInit ();

		// With no parameters, otherUserInfo keeps whatever it held before; every read below needs
		// it to be non-null.
		if(this.parameters.Length > 0)
		{
			otherUserInfo = (NetData.OtherUserInfo)this.parameters[0];
		}

		setExp(otherUserInfo.nLv, (ulong)otherUserInfo.nTotalExp);
		this.label_Name.text = otherUserInfo.strNick;
		this.label_Lv.text = string.Format("Lv. {0}", otherUserInfo.nLv);

		uint ResourceUnitId = Immortal<LowDataMgr>.instance.GetUnitData(otherUserInfo.nCid).resourceId;

		// A costume id above zero replaces the class's base model resource with the costume's
		// resource.
		if (otherUserInfo.nEquipCostume > 0) {
			ResourceUnitId = Immortal<LowDataMgr>.instance.GetResourceUnitData (otherUserInfo.nEquipCostume).resourceId;
		}

		uiUnitBoard.UseAutoTranform = false;
		uiUnitBoard.CreateUnitModel (ResourceUnitId, otherUserInfo.WeaponId, otherUserInfo.WeaponEnchantCount, false, null, 200f, false);


		if (otherUserInfo.nGuildId > 0) {
			this.label_GuildName.text = string.Format("길드 : {0}", otherUserInfo.strGuildName) ;
		}
		else 
		{
			this.label_GuildName.text = Immortal<LowDataMgr>.instance.GetLocale(100001).title ;
		}


		// Overwrites the locale text set in Init with the name of the player's rank.
		label_pvpGrade.text = UIHelper.GetChampionBridgeRankName (otherUserInfo.nChampionBridgeRankId);
		string iconName = UIHelper.GetChampionBridgeIconName (otherUserInfo.nChampionBridgeRankId);

		// An empty icon name hides the rank sprite; otherwise the sprite is sized to its native
		// pixels and then scaled to 70%.
		if (string.IsNullOrEmpty (iconName)) {
			spr_pvpGrade.gameObject.SetActive (false);
		} else {
			spr_pvpGrade.gameObject.SetActive (true);
			spr_pvpGrade.spriteName = iconName;
			spr_pvpGrade.MakePixelPerfect ();
			spr_pvpGrade.transform.localScale = Vector3.one * 0.7f;
		}

		setEquipInfo ();
	}



	/// <summary>
	/// The array is allocated only once, but a new slot child is created under every anchor on each
	/// call.
	/// </summary>
	void initEquipSlot ()
	{
		if (EquipInInvenSlot == null) {
			EquipInInvenSlot = new InventorySlot[this.goEquipSlot.Length];
		}

		for (int i = 0; i < this.goEquipSlot.Length; i++) {
			EquipInInvenSlot [i] = UIHelper.CreateChildObject<InventorySlot> (this.goEquipSlot [i], this.exampleInventorySlotPref);

			// Tags each slot object with its 1-based slot number, the same numbering setEquipInfo
			// matches against eSlot.
			UIParameter.Get (this.EquipInInvenSlot [i].gameObject).intValue = 1 + i;
			EquipInInvenSlot [i].SetUseEquipMark (false);
		}
	}

	/// <summary>
	/// Shows progress within the current level as total experience minus the experience needed to
	/// reach this level, over that level's span nextExp. For example, if the level starts at 1000
	/// with nextExp 500 and nTotalExp is 1250, the result is 250/500 = 0.5, shown as "50.00%".
	/// </summary>
	void setExp(uint nLv, ulong nTotalExp)
	{
		CharacterLowData.ExpInfo expData = Immortal<LowDataMgr>.instance.GetExpData ((short)nLv);

		ulong nCurExp    = nTotalExp - expData.totalExp;
		ulong nNextLvExp = expData.nextExp;

		if (nCurExp < 0) {
			nCurExp = 0;
		}

		// Caps the bar at full when the total runs past the end of the level's span.
		if(nCurExp >= nNextLvExp)
		{
			nCurExp = nNextLvExp;
		}

		float fff = (float)nCurExp / (float)nNextLvExp;


		this.label_CurExp.text = (fff * 100f).ToString ("N2") + "%";
		this.slider_Exp.value = fff;
	}

	/// <summary>
	/// For each slot i, finds the item whose eSlot equals i + 1 and shows it; slots with no match
	/// are set to empty with null data. If several items share a slot number, Find returns the
	/// first.
	/// </summary>
	void setEquipInfo()
	{
		NetData.EquipItemData tempEquipData = null;
		InventorySlotInData TempInventoryData = null;

		for (int i = 0; i < this.EquipInInvenSlot.Length; i++) {
			TempInventoryData = new InventorySlotInData();
			TempInventoryData.Clear();
			// The delegate captures i, but Find runs at once, so it sees the current loop value.
			tempEquipData = otherUserInfo.listEquipItem.Find (delegate(NetData.EquipItemData indata) {

				return (int)indata.eSlot == (i + 1);
			});
			if (tempEquipData != null) {
				TempInventoryData.setEquipData(tempEquipData);
				this.EquipInInvenSlot [i].SetData (TempInventoryData, fEquipIconScale, false, true ) ;
			}else{
				this.EquipInInvenSlot [i].SetData (null, fEquipIconScale, false, false ) ;
			}
		}
	}

}
