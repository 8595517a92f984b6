/*
 * Popup that describes a store package and runs one buy callback. SetupInfo builds one text line
 * per package entry from low data. SetupCB sets the callback and button text, then moves the panel
 * on the next frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class PopupPackageBuyPanel : UIBasePanel
{
	public GameObject BuyBtn;
	public GameObject CloseBtn;
	public UILabel NameLabel;
	public UILabel InfoLabel;
	public UILabel TermLbl;
	public UISprite MainImg;
	#region [Private Logic]
	private StoreLowData.DataInfo StoreInfo = null;
	private Action Button1_CB = null;
	#endregion
	#region [UI Logic]
	public override void Init()
	{
		base.Init();
		TermLbl.text = Immortal<LowDataMgr>.instance.GetLocale(60125).title;
		
		// The buy callback runs at most once per SetupCB because it is cleared after use. The
		// popup closes whether or not a callback was set.
		UIEventListener.Get(BuyBtn).onClick = delegate(GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
			
			{
				if(Button1_CB != null)
				{
					Button1_CB();
				}
				Button1_CB = null;
				Close();
			}
		};

		// CloseBtn is optional; without it, the popup closes only through buy or Prev.
		if (CloseBtn != null)
		{
			UIEventListener.Get(CloseBtn).onClick = delegate(GameObject sender)
			{
				Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
				Close();
			};
		}
	}

	public override PrevReturnType Prev()
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
		
		Close();
		return PrevReturnType.Not;
	}

	public void SetupInfo(StoreLowData.DataInfo storeInfo)
	{
		StoreInfo = storeInfo;
		// A null store info leaves the labels and image unchanged.
		if(StoreInfo != null)
		{
			string detailstr = string.Empty;
			
			List<StoreLowData.PackageDataInfo> PackageInfoList = Immortal<LowDataMgr>.instance.GetStorePackageInfoList(StoreInfo.storeId);
			// Each entry shows reward plus bonus, so 10 and 5 give 15. Buff entries (buffCheck 1)
			// show the buff name and a localized suffix. Entries with itemType 3 use equipment
			// data, and all others use item data, both as name x amount. Entries whose data isn't
			// found are skipped.
			for (int i=0; i<PackageInfoList.Count; ++i)
			{
				if (PackageInfoList[i].buffCheck == 1) {
					StoreLowData.BuffInfo tempBfInfo = Immortal<LowDataMgr>.instance.GetStoreBuffInfo (PackageInfoList [i].itemLink);
					if (tempBfInfo != null)
						detailstr += string.Format ("{0} {1}{2}\n", Immortal<LowDataMgr>.instance.GetLocale (tempBfInfo.storeBuffName).title, (PackageInfoList [i].rewardValue + PackageInfoList [i].bonusValue).ToString("N0"), Immortal<LowDataMgr>.instance.GetLocale (70199).title);
				} else if (PackageInfoList [i].itemType == 3) {
					ItemLowData.EquipmentInfo tempItemInfo = Immortal<LowDataMgr>.instance.GetEquipmentData (PackageInfoList [i].itemLink);
					if (tempItemInfo != null)
						detailstr += string.Format ("{0}x{1}\n", Immortal<LowDataMgr>.instance.GetLocale (tempItemInfo.itemName).title, (PackageInfoList [i].rewardValue + PackageInfoList [i].bonusValue).ToString("N0"));
				} else {
					ItemLowData.DataInfo tempItemInfo = Immortal<LowDataMgr>.instance.GetItemData (PackageInfoList [i].itemLink);
					if (tempItemInfo != null)
						detailstr += string.Format ("{0}x{1}\n", Immortal<LowDataMgr>.instance.GetLocale (tempItemInfo.itemName).title, (PackageInfoList [i].rewardValue + PackageInfoList [i].bonusValue).ToString("N0"));
				}
			}
			
			InfoLabel.text = detailstr;
		
			NameLabel.text = Immortal<LowDataMgr>.instance.GetLocale(StoreInfo.productName).title;
			MainImg.spriteName = StoreInfo.icon;
			MainImg.MakePixelPerfect();
		}
	}

	public void SetupCB(Action _Button1_CB, string Button1_Str = "")
	{
		Button1_CB = _Button1_CB;
			
		// An empty string selects the localized default label.
		if(Button1_Str != string.Empty)
		{
			BuyBtn.transform.FindChild("name").GetComponent<UILabel>().text = Button1_Str;
		}
		else
		{
			BuyBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70004).title;
		}

		StartCoroutine(_SetPanelPos());
	}

	IEnumerator _SetPanelPos()
	{
		// Waits one frame, then sets the local position with a z of -1000.
		yield return null;
		gameObject.transform.localPosition = new Vector3(0, 0, -1000f);
	}
	#endregion
}
