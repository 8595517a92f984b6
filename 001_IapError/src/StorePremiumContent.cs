/*
 * Shows one store product in a list and runs its purchase flow. Init takes positional arguments
 * and wires the item to BuyClick. UpdateData then fills the labels from the static store tables
 * and the player's NetData: title, price or owned-item count, mileage, VIP buff level and
 * purchase-limit state. BuyClick checks the prologue, VIP level and currency, then opens a
 * confirmation popup whose accept action calls SendBuyProtocol. SendBuyProtocol rechecks the
 * purchase limit and hands real-money products to the in-app payment request. All other products
 * go to the server, and on a successful reply the view is refreshed and BuyCallBack is called.
 */
using UnityEngine;
using System;
using System.Collections;

public class StorePremiumContent : MonoBehaviour
{
//Panels
	public GameObject Center;
	public GameObject BuyBtn;

	public GameObject GachaBase;
	public GameObject CostBase;
	public GameObject MileageBase;
	public GameObject VipBase;

	public GameObject BuyCountBase;
	public GameObject SoldoutBase;
	
//Labels & Sprites
	public UILabel BuyLabel;//이게 스토어의 달러 가격표시
	public UILabel TitleLbl;
	public UILabel DescLbl;
	public UILabel GachaCnt;
	public UILabel CostValueLbl;
	public UILabel MileageValueLbl;
	public UILabel SavingLbl;
	public UILabel VipBuffLvLbl;
	public UILabel BuyCountLbl;
	public UILabel SoldoutLbl;

	public UISprite ProductImg;
	public UISprite GachaIcon;
	public UISprite CostIcon;
	public UISprite SelectSprite;

//Other info
	StorePanel Parent;
	/// <summary>
	/// Product row shown by this item; UpdateData and BuyClick do nothing while it is null.
	/// </summary>
	public StoreLowData.DataInfo StoreInfo;
	/// <summary>
	/// Optional argument 1 of Init, called after a successful purchase refresh so the owner can
	/// update its own view.
	/// </summary>
	System.Action BuyCallBack;
	/// <summary>
	/// Optional argument 3; receives this item on each click that passes the prologue and null
	/// checks, before the VIP and currency checks, so it fires even when the purchase is then
	/// refused.
	/// </summary>
	System.Action<StorePremiumContent> MyClickCallBack;


	/// <summary>
	/// Arguments are positional: 0 is the product row (cast directly, so a wrong type throws), 1
	/// the after-purchase Action, 2 the StorePanel, 3 the click callback; 1 to 3 use 'as' and
	/// become null on a wrong type. With no arguments the content area is hidden and no click
	/// handlers are set.
	/// </summary>
	public void Init(params object[] _baseData)
	{
		SavingLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70104).title;

		if(_baseData == null || _baseData.Length == 0)
		{
			Center.SetActive(false);
		}
		else
		{
			Center.SetActive(true);
			SoldoutLbl.text = Immortal<LowDataMgr>.instance.GetLocale(100241).title;

			// Both the whole item and its buy button route to BuyClick, so a tap anywhere on the
			// item starts the purchase flow.
			UIEventListener.Get(gameObject).onClick = BuyClick;
			UIEventListener.Get(BuyBtn).onClick = BuyClick;
			
			if(_baseData.Length > 0)
				StoreInfo = (StoreLowData.DataInfo)_baseData[0];
			
			if(_baseData.Length > 1)
				BuyCallBack = _baseData[1] as System.Action;

			if(_baseData.Length > 2)
				Parent = _baseData[2] as StorePanel;

			if(_baseData.Length > 3)
				MyClickCallBack = _baseData[3] as System.Action<StorePremiumContent>;
				
			UpdateData();
		}
	}

	
	/// <summary>
	/// Rebuilds every label from StoreInfo and current player data; it can run again after a
	/// purchase because it first hides each optional block and shows only what applies.
	/// </summary>
	public void UpdateData()
	{
		if (StoreInfo != null)
		{
			TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(StoreInfo.productName).title;
			//패키지 설명문 추가
			if (StoreInfo.groupTab == (int)eStoreGroup.PACK || StoreInfo.groupTab == (int)eStoreGroup.VIPPACK)
			{
				DescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(StoreInfo.productName).desc;
			}
			else
			{
				DescLbl.text = string.Empty;
			}

			ProductImg.spriteName = StoreInfo.icon;
			ProductImg.MakePixelPerfect();

			BuyLabel.gameObject.SetActive(false);
			CostBase.SetActive(false);
			GachaBase.gameObject.SetActive(false);
			MileageBase.SetActive(false);

			// costLink names an owned item that can pay for this product; when the player holds at
			// least one, its count and icon replace the price and mileage display.
			NetData.ItemData GachaItem = Immortal<NetData>.instance.GetItem(StoreInfo.costLink);

			//유료재화
			if (GachaItem != null && GachaItem.nCount > 0)
			{
				GachaBase.gameObject.SetActive(true);
				GachaCnt.text = GachaItem.nCount.ToString("N0");

				ItemLowData.DataInfo lowItem = Immortal<LowDataMgr>.instance.GetItemData(GachaItem.nItemId);
				if (lowItem != null)
				{
					GachaIcon.spriteName = lowItem.icon;
					GachaIcon.MakePixelPerfect();
				}					
			}
			else
			{
				// Real-money products show a text price with thousands separators, e.g. costValue
				// 33000 gives "KRW 33,000"; other cost types show a currency icon scaled to 0.6
				// next to the same number format.
				if(StoreInfo.costType == (byte)eCostType.Dollar)
				{
					BuyLabel.gameObject.SetActive(true);
					BuyLabel.text = string.Format("KRW {0}", StoreInfo.costValue.ToString("##,##0"));
				}
				else
				{
					CostBase.SetActive(true);

					CostIcon.spriteName = UIHelper.GetCostTypeIcon((eCostType)StoreInfo.costType);
					CostIcon.MakePixelPerfect();

					CostIcon.transform.localScale = Vector3.one * 0.6f;

					CostValueLbl.text = StoreInfo.costValue.ToString("##,##0");
				}
				
				//마일리지
				if(StoreInfo.mailage > 0)
				{
					MileageBase.SetActive(true);
					MileageValueLbl.text = StoreInfo.mailage.ToString("N0");
				}
			}

			//vip
			VipBase.SetActive(false);
			// For VIP packs the level comes from the chain package row, buff row, player store
			// buff, VIP buff data; if any of the first three is null the label keeps its previous
			// text, a missing VIP buff shows level 0, and the max-level text is appended once
			// BuffLV reaches buffMaxLevel.
			if (StoreInfo.groupTab == (int)eStoreGroup.VIPPACK)
			{
				VipBase.SetActive(true);
				StoreLowData.PackageDataInfo PackageData = Immortal<LowDataMgr>.instance.GetStorePackageInfo(StoreInfo.storeId);
				if(PackageData != null)
				{
					StoreLowData.BuffInfo BuffItem = Immortal<LowDataMgr>.instance.GetStoreBuffInfo(PackageData.itemLink);
					if(BuffItem != null)
					{
						NetData.StoreBuffData BuffData = Immortal<NetData>.instance.GetStoreBuff((eStoreBuffType)BuffItem.storeBuffType, (eStoreBuffGroup)BuffItem.storeBuffGroup);
						if(BuffData != null)
						{
							NetData.VipBuffData VipBuffData = Immortal<NetData>.instance.vipData.GetVipBuffData(BuffData.StoreBuffId);
							if(VipBuffData != null)
							{
								VipBuffLvLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70107).title, VipBuffData.BuffLV);
								if(BuffData._BuffInfo.buffMaxLevel <= VipBuffData.BuffLV)
								{
									VipBuffLvLbl.text += Immortal<LowDataMgr>.instance.GetLocale(70108).title;									
								}
							}
							else
							{
								VipBuffLvLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70107).title, 0);
							}
						}								
					}
				}								
			}

			//회차, 솔드아웃
			BuyCountBase.SetActive(false);
			SoldoutBase.SetActive(false);
			BuyCountLbl.gameObject.SetActive(false);

			//구매제한 이 있는것
			if (StoreInfo.preLimit > 0)
			{						
				BuyCountBase.SetActive(true);
				BuyCountLbl.gameObject.SetActive(true);
				UInt32 buyCount = 0;
				// Purchases so far default to 0 when the player has no entry for this storeId.
				if (Immortal<NetData>.instance.dic_userStoreBuyCnt.ContainsKey(StoreInfo.storeId))
				{
					buyCount = Immortal<NetData>.instance.dic_userStoreBuyCnt[StoreInfo.storeId];
				}

				// buyTime picks the label format: 0 uses a prefix plus "count/limit", while 1, 7
				// and 28 or more use their own locale format strings with count and limit as
				// arguments; any other value leaves the label with its previous text.
				if (StoreInfo.buyTime == 0)
				{
					BuyCountLbl.text = string.Format("{0} {1}/{2}", Immortal<LowDataMgr>.instance.GetLocale(70372).title, buyCount, StoreInfo.preLimit);
				}
				else if (StoreInfo.buyTime == 1)
				{
					BuyCountLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(60141).title, buyCount, StoreInfo.preLimit);
				}
				else if (StoreInfo.buyTime == 7)
				{
					BuyCountLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100240).title, buyCount, StoreInfo.preLimit); //주간제한
				}
				else if (StoreInfo.buyTime >= 28)
				{
					BuyCountLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(60142).title, buyCount, StoreInfo.preLimit);
				}

				// The sold-out cover shows once the count reaches the limit, e.g. preLimit 3 with
				// 3 bought.
				SoldoutBase.SetActive(buyCount >= StoreInfo.preLimit);				
			}
		}
	}	

	/// <summary>
	/// Checks run in order: prologue block, null StoreInfo, click callback, VIP level and max buff,
	/// then currency; each refusal shows a toast or popup and returns before any confirmation
	/// opens. The gacha panel opened after a gacha purchase also gets this method as its callback.
	/// </summary>
	void BuyClick(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

		// 가챠 구매시 튜토리얼중 구매제한 추가		
		if(PrologueMgr.PrologueActive())
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70291).title);
			return;
		}

		if (StoreInfo == null)
			return;

		if (MyClickCallBack != null)
			MyClickCallBack(this);

		//체크 vip팩이면 vip레벨 체크
		if (StoreInfo.groupTab == (int)eStoreGroup.VIPPACK)
		{
			// VIP packs need a VIP level above 0, and are refused when the matching buff already
			// reached buffMaxLevel, found through the same lookup chain as UpdateData.
			if (Immortal<NetData>.instance.vipData.VipLevel <= 0)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70090).title);
				return;
			}
			else//이미 최대 레벨인 vip팩은 구매 불가
			{
				StoreLowData.PackageDataInfo PackageData = Immortal<LowDataMgr>.instance.GetStorePackageInfo(StoreInfo.storeId);
				if ( PackageData != null )
				{
					StoreLowData.BuffInfo BuffItem = Immortal<LowDataMgr>.instance.GetStoreBuffInfo(PackageData.itemLink);
					if(BuffItem != null)
					{
						NetData.StoreBuffData BuffData = Immortal<NetData>.instance.GetStoreBuff((eStoreBuffType)BuffItem.storeBuffType, (eStoreBuffGroup)BuffItem.storeBuffGroup);
						if(BuffData != null)
						{
							NetData.VipBuffData VipBuffData = Immortal<NetData>.instance.vipData.GetVipBuffData(BuffData.StoreBuffId);
							if(VipBuffData != null)
							{
								if(BuffData._BuffInfo.buffMaxLevel <= VipBuffData.BuffLV)
								{
									Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70089).title);
									return;
								}
							}							
						}								
					}
				}								
			}
		}
		

		// An owned payment item with a positive count skips the currency check below and switches
		// the confirmation message.
		NetData.ItemData t_item = Immortal<NetData>.instance.GetItem(StoreInfo.costLink);

		// 달러 구매가 아니면
		if (StoreInfo.costType != (byte)eCostType.Dollar)
		{
			//개인재화가 부족하면
			if (t_item == null || t_item.nCount <= 0)
			{
				// When the asset is short the goods-lack popup opens; its callback hides the
				// parent store panel only for cost types other than the five listed, using
				// costType copied at click time.
				if (!UIHelper.IsEnoughAsset(StoreInfo.costValue, (eCostType)StoreInfo.costType))
				{
					//부족한 재화 추가
					byte costType = StoreInfo.costType;
					UIMgr.OpenGoodsLackPopup((eCostType)StoreInfo.costType, () =>
					{
						if(StoreInfo != null)
						{
							if (costType != (byte)eCostType.Money
								&& costType != (byte)eCostType.Coin
								&& costType != (byte)eCostType.Energy
								&& costType != (byte)eCostType.JJanTaewoong
								&& costType != (byte)eCostType.FairyCoin)
							{
								if (Parent != null)
								{
									Parent.Hide();
								}
							}
						}
					});
					return;
				}
			}
		}

		// 재화에 따른 메시지 표시
		string message = Immortal<LowDataMgr>.instance.GetLocale(30046).title;

		//유료재화 구매
		if (t_item != null && t_item.nCount > 0)
			message = Immortal<LowDataMgr>.instance.GetLocale(70096).title;

		
		// Game coin packs use the package purchase popup with a KRW price string; other products
		// use a generic confirm popup whose cancel action does nothing. Both accept actions call
		// SendBuyProtocol.
		if (StoreInfo.groupTab == (int)eStoreGroup.GAMECOINPACK)
		{
			UIMgr.OpenPopupPackageBuyPanel(StoreInfo, () =>
			{
				//재화와 아이템
				SendBuyProtocol();
			}, string.Format("KRW {0}", StoreInfo.costValue.ToString("N0")));
		}
		else
		{
			UIMgr.OpenPopup(string.Empty, string.Format("{0}\n{1}", Immortal<LowDataMgr>.instance.GetLocale(StoreInfo.productName).title, Immortal<LowDataMgr>.instance.GetLocale(60121).title), () =>
			{
				//재화와 아이템
				SendBuyProtocol();
			}, () =>
			{
			}, message, Immortal<LowDataMgr>.instance.GetLocale(70005).title, false);
		}
	}

	/// <summary>
	/// Shows the loading indicator for half a second, then refreshes this item and calls
	/// BuyCallBack.
	/// </summary>
	IEnumerator _IapPurchaseComplete()
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		yield return new WaitForSeconds(0.5f);
		Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

		UpdateData();
		if (BuyCallBack != null)
			BuyCallBack();
	}

	/// <summary>
	/// Rechecks the purchase limit with current counts, showing a limit popup and sending nothing
	/// when buyCount has reached preLimit, then splits by cost type.
	/// </summary>
	void SendBuyProtocol()
	{
		//구매 횟수 체크
		if (StoreInfo.preLimit > 0 )//제한 횟수 체크
		{
			UInt32 buyCount = 0;
			if (Immortal<NetData>.instance.dic_userStoreBuyCnt.ContainsKey(StoreInfo.storeId))
			{
				buyCount = Immortal<NetData>.instance.dic_userStoreBuyCnt[StoreInfo.storeId];
			}
			
			if (buyCount >= StoreInfo.preLimit)
			{
				UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70373).title, () =>
				{

				}, null);
				return;
			}
		}

		//결제
		if (StoreInfo.costType == (byte)eCostType.Dollar)
		{
			// Real-money products go through the in-app payment request with an empty completion
			// callback, so this item is not refreshed from here.
			Immortal<UIMgr>.instance.IapRequestPayment(StoreInfo.storeId, () =>
			{
			});
		}
		else
		{
			// Other costs send a buy request for quantity 1 and keep the indicator up until the
			// reply; an error reply shows its error code in a popup and skips the refresh.
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			Immortal<MClient>.instance.BuyStoreItem(StoreInfo.storeId, 1, (message) =>
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

				if (message is darkload_common_info.ResError)
				{
					UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(60114).title + " : " + (message as darkload_common_info.ResError).eError, () =>
					{

					}, null);
				}
				else
				{
					// For pet products, when the player's LeaderPetId is 0 a follow-up
					// FirstPetUpdate request is sent with the package's storeBuffId, holding the
					// indicator until it replies.
					if (StoreInfo.groupTab == (int)eStoreGroup.ETRNLPET)
					{
						//군졸새 구매하고 아직 켈베로스 대표인지 확인
						if(Immortal<NetData>.instance.MainUnit.LeaderPetId == 0)
						{
							StoreLowData.PackageDataInfo packageData = Immortal<LowDataMgr>.instance.GetStorePackageInfo(StoreInfo.storeId);
							if(packageData != null)
							{							
								StoreLowData.BuffInfo buffInfo = Immortal<LowDataMgr>.instance.GetStoreBuffInfo(packageData.itemLink);
								if(buffInfo != null)
								{
									//어차피 켈베로스 구매하면 캐릭터 펫 체크 해서 팝업에서 대표펫 바꿔야 한다면 바꿔주고 갱신
									Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
									Immortal<MClient>.instance.FirstPetUpdate(buffInfo.storeBuffId, (message1) =>
									{
										Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
									});								
								}
							}
						}

						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(60115).title);						
					}
					else if (StoreInfo.groupTab == (int)eStoreGroup.MULTIGACHA && Immortal<NetData>.instance._gachaDataList.Count > 0)
					{
						System.Action<GameObject> gachaCallBack = BuyClick;
						UIMgr.Open("ItemGachaPanel", StoreInfo, gachaCallBack);
						if (StoreInfo.costType == (byte)eCostType.NormalGo)
						{
							NetData.ItemData t_item = Immortal<NetData>.instance.GetItem(StoreInfo.costLink);
							if (t_item == null || t_item.nCount <= 0)
							{
								if (Parent != null)
								{
									Parent.PremPagingCreate(true);
								}
							}
						}
					}
					else if (StoreInfo.groupTab == (int)eStoreGroup.COSTUME)
					{
						if (StoreInfo.sellType == (byte)eSellType.GACHA && Immortal<NetData>.instance._gachaDataList.Count > 0)
						{
							System.Action<GameObject> gachaCallBack = BuyClick;
							UIMgr.Open("ItemGachaPanel", StoreInfo, gachaCallBack);
						}
						else
						{
							Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(60115).title);
						}
					}
					else if (StoreInfo.groupTab == (int)eStoreGroup.VIPPACK)
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(60115).title);						
					}
					else
					{
						// Remaining products read the reply as the buy response and list its
						// received items in a result panel.
						quarotor.ResBuyStoreItem response = message as quarotor.ResBuyStoreItem;
						RecvItemListPanel RecvItemList = UIMgr.Open("RecvItemList/RecvItemListPanel", Immortal<LowDataMgr>.instance.GetLocale(60122).title, Immortal<LowDataMgr>.instance.GetLocale(60123).title).GetComponent<RecvItemListPanel>();
						RecvItemList.SetDataList(response.listItem, false);
					}

					// Every successful reply refreshes this item and notifies the owner.
					UpdateData();
					if (BuyCallBack != null)
						BuyCallBack();
				}
			});
		}
	}

	
	/// <summary>
	/// Shows or hides the selection highlight; skipped when no sprite is assigned.
	/// </summary>
	public void SetSelect(bool _sel)
	{
		if (SelectSprite != null)
		{
			SelectSprite.gameObject.SetActive(_sel);
		}
	}
}
