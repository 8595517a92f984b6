/*
 * Plays an equipment upgrade reveal. LateInit takes the source slot data from parameters[0], and
 * initPanel builds the result item from the table's upgradeIdx. It then fills the name and the
 * nonzero status rows, resets the tweens, hides OK and starts StartUpgradeEffect. That coroutine
 * spawns the effects, swaps the slot to the result, plays the tweens, shows OK and ends with a
 * toast. Pressing OK closes the panel and reports tutorial completion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UpgradeEffectPanel : UIBasePanel
{
	public UILabel label_btn_Ok;
	public UILabel label_ItemName;

	public GameObject go_btn_Ok;
	public GameObject exampleInventorySlotPref;
	
	// 슬롯
	public GameObject slotParent;
	/// <summary>
	/// Created once on the first LateInit and reused on later openings.
	/// </summary>
	InventorySlot slot;
	InventorySlotInData inData;
	InventorySlotInData resultData;

	public UIGrid grid_ResultStatus;
	public UILabel[] label_StatusTitle;
	public UILabel[] label_StatusValue;

	public TweenPosition twIcon;
	public TweenPosition twDesc;
	public TweenScale twScale;

	Coroutine effectCoroutine;

	GameObject go_ComposeEff;
	GameObject go_ComposeEff_Sub;


	public override void Init ()
	{
		base.Init ();

		UIEventListener.Get (go_btn_Ok).onClick = onClickClose;
		label_btn_Ok.text = Immortal<LowDataMgr>.instance.GetLocale (70004).title;
	}

	public override void LateInit ()
	{
		base.LateInit ();

		Vector3 pos = transform.localPosition;
		pos.z = -700;
		transform.localPosition = pos;

		if (slot == null) {
			slot = UIHelper.CreateChildObject<InventorySlot> (slotParent, exampleInventorySlotPref);
		}

		inData = null;
		if (parameters.Length > 0) {
			// The caller's first parameter must be an InventorySlotInData for the item being
			// upgraded.
			inData = (InventorySlotInData)parameters [0];
		}

		initPanel ();
	}

	// 패널 준비
	void initPanel ()
	{
		slot.SetData (inData, 0.9f);

		uint upgradeId = inData.EquipData.EquipmenTable.upgradeIdx;
		var equipData = new NetData.EquipItemData();
		// Builds a fresh EquipItemData for the upgraded item from its table id, passing 0 as the
		// second argument.
		equipData.SetTables(upgradeId, 0);
		resultData = new InventorySlotInData(equipData);

		label_ItemName.text = resultData.strName;

		if (label_StatusTitle != null && label_StatusValue != null)
		{
			// Every row is hidden first so rows filled on an earlier opening do not stay visible.
			for (int i = 0; i < label_StatusTitle.Length; i++)
			{
				label_StatusTitle[i].transform.parent.gameObject.SetActive(false);
			}

			float[] arrAbility = UIHelper.GetEquipmentStatus(resultData.EquipData.EquipmenTable, false);

			int nCnt = 0;
			// nCnt packs the visible rows together. For example, statuses [0,5,0,3] fill rows 0
			// and 1 with abilities 1 and 3, and index i is cast to AbilityType.
			for (int i = 0; i < arrAbility.Length; i++)
			{
				if (resultData.EquipData.Status[i] <= 0) { continue; }

				label_StatusTitle[nCnt].transform.parent.gameObject.SetActive(true);
				label_StatusTitle[nCnt].text = UIHelper.GetAbilityName((AbilityType)i);
				label_StatusValue[nCnt].text = arrAbility[i].ToString("N2");
				nCnt++;
			}

			grid_ResultStatus.Reposition();
		}

		// The tweens are reset and disabled so they wait for the coroutine to play them.
		twIcon.ResetToBeginning();
		twDesc.ResetToBeginning();
		twScale.ResetToBeginning();

		twIcon.enabled = false;
		twDesc.enabled = false;
		twScale.enabled = false;

		go_btn_Ok.SetActive (false);

		effectCoroutine = StartCoroutine (StartUpgradeEffect ());
	}

	void onClickClose (GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound ("ui_cancel");
		closePanel ();

		// 튜토리얼 완료 처리
		Immortal<TutorialMgr>.instance.TutorialComplete (0, TutorialListData.TRIGGER_TYPE.SUCCESS_EQUIP_UPRADE, null);
	}

	public void closePanel ()
	{
		Close ();
	}

	IEnumerator StartUpgradeEffect ()
	{
		NetData _netdata = Immortal<NetData>.instance;
		// The bounds sit just above this panel's starting queue and just below the slot panel's.
		// The main effect gets max + 50, and the glow gets the min..max range.
		int nMinRenderQueue = GetComponent<UIPanel> ().startingRenderQueue + 1;
		int nMaxRenderQueue = slotParent.GetComponent<UIPanel> ().startingRenderQueue - 1;

		// 강화 이펙트
		Immortal<UIMgr>.instance.GetEffect ("fx_item_advance_01", transform, (go) => {
			go_ComposeEff = go;
		}, 0, nMaxRenderQueue + 50, -1, 5);

		// 강화 사운드
		Immortal<SoundHelper>.instance.PlaySound ("ui_itemupgrade_02", "UI");

		// 아이콘 커짐
		twScale.PlayForward ();

		// Timeline: glow and slot swap at 1.35 s, tweens and OK at 2.05 s, toast at 2.85 s.
		yield return new WaitForSeconds (1.35f);

		// 빛남
		Immortal<UIMgr>.instance.GetEffect ("fx_item_advance_01_sub", slotParent.transform, (go) => {
			go_ComposeEff_Sub = go;
		}, 0, nMaxRenderQueue, nMinRenderQueue, 5);

		slot.SetData (resultData, 0.9f);

		yield return new WaitForSeconds (0.7f);

		// 아이콘, 텍스트 로컬위치 이동
		twIcon.PlayForward ();
		twDesc.PlayForward ();

		// 버튼 On
		go_btn_Ok.SetActive (true);

		yield return new WaitForSeconds (0.8f);

		// 이펙트 끝 메세지
		// 아이템을 강화했습니다.
		Immortal<UIMgr>.instance.ShowToastMessagePanel (Immortal<LowDataMgr>.instance.GetLocale (20025).title);

		yield break;
	}

	/// <summary>
	/// Stops the running reveal and destroys both spawned effect objects, nulling each reference.
	/// </summary>
	void StopEffect ()
	{
		if (effectCoroutine != null) {
			StopCoroutine (effectCoroutine);
		}

		effectCoroutine = null;

		if (go_ComposeEff != null) {
			Destroy (go_ComposeEff);
		}
		go_ComposeEff = null;

		if (go_ComposeEff_Sub != null) {
			Destroy (go_ComposeEff_Sub);
		}
		go_ComposeEff_Sub = null;
	}
}
