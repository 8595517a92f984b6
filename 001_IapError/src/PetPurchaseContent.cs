/*
 * Drives one card in the pet store list for a single store buff. Init stores the buff info and up
 * to two callbacks. UpdateData then checks NetData to see whether the buff is owned, sets the
 * icon, lock, button and leader badge, and restarts a coroutine that keeps the remaining time on
 * screen. For an unowned buff, the card's button opens the premium store and runs the first
 * callback. For an owned pet, it asks the server to make the pet the leader and, on success,
 * passes this card's GameObject to the second callback.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class PetPurchaseContent : MonoBehaviour
{
	public GameObject Center;
	public GameObject RemainTimeBase;
	public GameObject LockBase;
	public GameObject LeaderPetBase;
	public GameObject PurchaseBtn;
	
	public UILabel NameLbl;
	public UILabel PetGuideLbl;
	public UILabel RemainTimeTitleLbl;
	public UILabel RemainTimeLbl;
	public UILabel SetLeaderPetLbl;

	public UISprite Icon;
	public UISprite SelectSprite;

	public GameObject CoolTimeBase;
	public UILabel label_CountTitle;
	public UILabel label_CountValue;
	public UILabel label_CoolTimeTitle;
	public UILabel label_CoolTimeValue;

	#region [Get-Set Logic]
	StoreLowData.BuffInfo BuffInfo;
	private Action PurchaseCallBack = null;
	private Action<GameObject> PurchaseCallBack2 = null;
	public StoreLowData.BuffInfo GetBuffInfo { get { return BuffInfo; } }
	#endregion
	#region [Private Logic]
	/// <summary>
	/// True when NetData has the buff with a nonzero RemainSec. It is also the condition that keeps
	/// the _RemainTime loop running.
	/// </summary>
	private bool IsMyHave = false;
	#endregion
	#region [Public Logic]
	/// <summary>
	/// Seconds between remaining-time refreshes: 60 by default, and 1 for the counted buff type or
	/// when less than an hour remains.
	/// </summary>
	private float fUpdateDelay = 60f;
	public void Init(params object[] _baseData)
	{
		IsMyHave = false;
		
		// Empty data hides the card contents and leaves the earlier buff info and callbacks as
		// they were. With IsMyHave now false, any running timer loop ends on its next pass.
		if (_baseData == null || _baseData.Length == 0)
		{
			Center.SetActive(false);
		}
		else
		{
			Center.SetActive(true);

			SetLeaderPetLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11602).title;
			
			UIEventListener.Get(PurchaseBtn).onClick = OnClickPetBtn;

			// Arguments are read by position: buff info, purchase callback, then leader-change
			// callback. Any argument not passed keeps its earlier value.
			if(_baseData.Length > 0)
			{
				BuffInfo = _baseData[0] as StoreLowData.BuffInfo;
			}
			if(_baseData.Length > 1)
			{
				PurchaseCallBack = _baseData[1] as Action;
			}

			if(_baseData.Length > 2)
			{
				PurchaseCallBack2 = _baseData[2] as Action<GameObject>;
			}

			UpdateData();
		}
	}

	public void UpdateData()
	{
		NameLbl.text = string.Empty;
		IsMyHave = false;


		if(BuffInfo != null)
		{
			NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(BuffInfo.storeBuffName).title;
			PetGuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(BuffInfo.storeBuffName).desc;

			var petData = Immortal<NetData>.instance.GetStoreBuff((eStoreBuffType)BuffInfo.storeBuffType, (eStoreBuffGroup)BuffInfo.storeBuffGroup);
			// A missing buff record counts as not owned.
			if (petData != null)
				IsMyHave = petData.RemainSec != 0;

			LockBase.SetActive(!IsMyHave);
			Icon.spriteName = BuffInfo.petIcon;
			Icon.MakePixelPerfect();
			Icon.transform.localScale = Vector3.one * 1.4f;

			// Unowned pets are drawn with a grey tint of 99,99,99.
			if (IsMyHave)
				Icon.color = Color.white;
			else
				Icon.color = new Color32(99, 99, 99, 255);

			
			if(IsMyHave == false)
			{
				PurchaseBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(11607).title;
				PurchaseBtn.GetComponent<UISprite>().spriteName = "n_btn_d_14";
				PurchaseBtn.SetActive(true);
				SetLeaderPet(false);
			}
			else
			{
				PurchaseBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(11608).title;
				PurchaseBtn.GetComponent<UISprite>().spriteName = "n_btn_d_13";
				// An owned pet keeps its button only while it isn't already the leader pet. The
				// leader shows the leader badge instead.
				PurchaseBtn.SetActive(Immortal<NetData>.instance.MainUnit.LeaderPetId != BuffInfo.storeBuffId);
				SetLeaderPet(Immortal<NetData>.instance.MainUnit.LeaderPetId == BuffInfo.storeBuffId);
			}

			fUpdateDelay = 60f;
			CoolTimeBase.SetActive(false);
			// Only buffs of type 1 and group 5 show use count and cooldown, and they refresh every
			// second. petData can't be null here, because IsMyHave is only true when the record
			// was found.
			if (IsMyHave && BuffInfo.storeBuffType == 1 && BuffInfo.storeBuffGroup == 5)
			{
				fUpdateDelay = 1f;
				CoolTimeBase.SetActive(true);

				label_CountTitle.text = Immortal<LowDataMgr>.instance.GetLocale(11611).title;
				label_CoolTimeTitle.text = Immortal<LowDataMgr>.instance.GetLocale(11612).title;

				label_CountValue.text = petData.nUseRemainCount.ToString("N0");
				if (petData.nUseRemainSec > 0)
					label_CoolTimeValue.text = UIHelper.GetTotalSecToString(petData.nUseRemainSec);
				else
					label_CoolTimeValue.text = "-";
			}

			RemainTimeBase.SetActive(IsMyHave);
			// Stopping first keeps one timer loop per card even when UpdateData runs repeatedly.
			// When petData is null, IsMyHave is false, so the coroutine ends without reading it.
			StopAllCoroutines();
			StartCoroutine(_RemainTime(petData));
		}
	}

	private IEnumerator _RemainTime(NetData.StoreBuffData buffData)
	{
		while (IsMyHave)
		{
			RemainTimeLbl.text = UIHelper.GetTotalSecToString(buffData.RemainSec);
			// With 3600 seconds or less left, updates switch to once per second. That rate stays
			// until UpdateData resets it to 60.
			if (buffData.RemainSec <= 3600)
			{
				fUpdateDelay = 1f;
			}

			if (BuffInfo.storeBuffType == 1 && BuffInfo.storeBuffGroup == 5)
			{
				label_CountValue.text = buffData.nUseRemainCount.ToString("N0");
				if (buffData.nUseRemainSec > 0)
					label_CoolTimeValue.text = UIHelper.GetTotalSecToString(buffData.nUseRemainSec);
				else
					label_CoolTimeValue.text = "-";
			}

			yield return new WaitForSeconds(fUpdateDelay);
		}
		yield break;
	}
	#endregion
	#region [UI Play Logic]
	private void OnClickPetBtn(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

		
		// For an unowned buff, the buff id is mapped to a premium store id through fixed pairs.
		// Any other id leaves storeId at 0.
		if (IsMyHave == false)
		{
			uint storeId = 0;

			if(BuffInfo.storeBuffId == 11500)
			{
				storeId = 2140001;
			}
			else if(BuffInfo.storeBuffId == 11501)
			{
				storeId = 2140002;
			}
			else if(BuffInfo.storeBuffId == 11502)
			{
				storeId = 2140003;
			}
			else if(BuffInfo.storeBuffId == 11503)
			{
				storeId = 2140004;
			}
			else if(BuffInfo.storeBuffId == 11504)
			{
				storeId = 2140005;
			}

			UIMgr.OpenStorePremium (ePreStoreType.PET_N_TICKET, storeId);

			if(PurchaseCallBack != null)
			{
				PurchaseCallBack();
			}
		}
		else
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

			Immortal<MClient>.instance.FirstPetUpdate(BuffInfo.storeBuffId, delegate (object message)
			                                          {
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				
				// An error reply only hides the indicator; nothing else changes.
				if (message is darkload_common_info.ResError)
				{
				}
				else
				{
					if(PurchaseCallBack2 != null)
					{
						PurchaseCallBack2(gameObject);
					}
				}
			}
			);
		}
	}

	public void SetLeaderPet(bool isOn)
	{
		LeaderPetBase.gameObject.SetActive(isOn);
	}

	public void SetSelect(bool _sel)
	{
		if(SelectSprite != null)
		{
			SelectSprite.gameObject.SetActive(_sel);
		}
	}
	#endregion
}
