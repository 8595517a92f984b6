using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using landario;

public class RecommendPackageListInPref : MonoBehaviour
{
	#if !RECOMMEND
	RecommendPackagePanel _Parent;
	//객체변수
	public GameObject Center;
	public UITexture TextureImg;
	Texture TexImg;

	popUpLowData.BannerSlotDataInfo BannerSlotDataInfo;

	public popUpLowData.BannerSlotDataInfo GetBannerSlotDataInfo{
		get{ return BannerSlotDataInfo;}
	}

	public void Init(params object[] _baseData)
	{
		if(_baseData == null || _baseData.Length == 0)
		{
			Center.SetActive(false);
			return;
		}
		Center.SetActive(true);
		if(_baseData.Length > 0)
		{
			BannerSlotDataInfo = _baseData[0] as popUpLowData.BannerSlotDataInfo;
		}
		if(_baseData.Length > 1)
		{
			TexImg = _baseData[1] as Texture;
		}
		UpdateData();
	}//INIT

	public void UpdateData()
	{
		if(BannerSlotDataInfo == null || TexImg == null)
			return;

		TextureImg.mainTexture = TexImg;
		TextureImg.MakePixelPerfect();
	}//UpdateData
#endif
}

public class RecommendPackagePanel : UIBasePanel
{
	#if !RECOMMEND
	public enum PanelType
	{
		Normal,
		Banner,
		BuyCount,
		PackagePopup,
	}

	PanelType ePanelType;

	public GameObject Center, CloseBtn;
	public GameObject BannerPopupBase, NormalBase;
	public UILabel TitleLbl, LimitDateLbl;
	public UILabel BuyBtnNameLbl, BuyCountLbl;

	eRECOMMENDPOPUP eRecommendType = eRECOMMENDPOPUP.Normal;

	List<popUpLowData.BannerSlotDataInfo> ListBannerSlotData = new List<popUpLowData.BannerSlotDataInfo>();

	List<Texture> ListBannerTextureImg = new List<Texture>();
	List<Texture> ListNormalTextureImg = new List<Texture>();
	bool IsLoadComplete;

	//배너
	public UIScrollView ScrollView;
	public UIGrid Grid;
	public GameObject RecommendPackageListObj;
	ObjectPaging Paging;

	//일반
	public GameObject GoPackageBtn, PrevBtn, NextBtn;
	public UITexture PackageTex;
	int PageIdx;
	
	public override void Init()
	{
		base.Init();

		UIEventListener.Get(CloseBtn).onClick = (_go) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
			if(!IsLoadComplete)
				return;

			CloseFunc();
		};

		NormalPackageInit();
		BannerPackageInit();
	}//INIT

	void CloseFunc(){
		Close();
		RemoveTexture();
		Immortal<UIMgr>.instance.Check_OpenAbleRecommendPackagePanel();
	}

	void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner("StoreItemCountUpdate", UpdateData);
	}
	void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("StoreItemCountUpdate", UpdateData);
		Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
	}

	void UpdateData(object obj)
	{
		SetNormalTexture();
	}

	public override PrevReturnType Prev()
	{
		if(IsLoadComplete)
			CloseFunc();
		return PrevReturnType.Not;
	}

	void RemoveTexture()
	{
		for(int i = 0; i < ListBannerTextureImg.Count; i++)
		{
			if(ListBannerTextureImg[i] == null)
				continue;
			
			if(!string.IsNullOrEmpty(ListBannerTextureImg[i].name))
				Immortal<AssetbundleLoader>.instance.RemoveTextureAsset(ListBannerTextureImg[i].name + ".texture"); 
		}

		for(int i = 0; i < ListNormalTextureImg.Count; i++)
		{
			if(ListNormalTextureImg[i] == null)
				continue;
			
			if(!string.IsNullOrEmpty(ListNormalTextureImg[i].name))
				Immortal<AssetbundleLoader>.instance.RemoveTextureAsset(ListNormalTextureImg[i].name + ".texture"); 
		}
	}//RemoveTexture

	// 메인 초기화
	public override void LateInit()
	{
		base.LateInit();

		if(parameters.Length > 0)
		{ 
			ePanelType	=(PanelType)(int)parameters[0];
		}

		IsLoadComplete = false;
		StartCoroutine(_SetPanelType());
	}
	
	IEnumerator _SetPanelType()
	{
		Center.SetActive(false);
		NormalBase.SetActive(false);
		BannerPopupBase.SetActive(false);

		LimitDateLbl.gameObject.SetActive(false);

		switch(ePanelType){
		case PanelType.Normal:
			eRecommendType = eRECOMMENDPOPUP.Normal;
			StartCoroutine(_CreateTextureList((uint)eRecommendType));
			while(!IsLoadComplete)
				yield return null;

			NormalPackageLateInit();
			break;
		case PanelType.Banner:
			eRecommendType = eRECOMMENDPOPUP.Banner;
			StartCoroutine(_CreateTextureList((uint)eRecommendType));
			while(!IsLoadComplete)
				yield return null;

			BannerPackageLateInit();
			break;
		case PanelType.BuyCount:
			eRecommendType = eRECOMMENDPOPUP.BuyCount;
			StartCoroutine(_CreateTextureList((uint)eRecommendType));
			while(!IsLoadComplete)
				yield return null;
			NormalPackageLateInit();
			break;
		case PanelType.PackagePopup:
			eRecommendType = eRECOMMENDPOPUP.PackagePopup;
			StartCoroutine(_CreateTextureList((uint)eRecommendType));
			while(!IsLoadComplete)
				yield return null;
			NormalPackageLateInit();
			break;
		}

		popUpLowData.DataInfo popupInfo = Immortal<LowDataMgr>.instance.GetPopupInfo((uint)eRecommendType);
		if(popupInfo != null)
		{
			TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(popupInfo.nameIndex).title;

			if(popupInfo.timeStringUse == 1)
			{
				if(eRecommendType == eRECOMMENDPOPUP.BuyCount || eRecommendType == eRECOMMENDPOPUP.PackagePopup)
				{
					LimitDateLbl.gameObject.SetActive(true);
					System.DateTime curTime = System.DateTime.Now;
					System.DateTime endTime = curTime;
					
					if(System.DateTime.TryParse(popupInfo.eDate, out endTime))
					{ }

					System.TimeSpan spawn = endTime - curTime;
					if(spawn.TotalSeconds > 0)
					{
						int day	 =   (int)System.Math.Truncate(spawn.TotalSeconds / 60 / 60/ 24);
						int hour =   (int)System.Math.Truncate(spawn.TotalSeconds / 60 / 60 % 24);
						int minute = (int)System.Math.Truncate(spawn.TotalSeconds / 60 % 60);    
						
						if( day > 0)
							LimitDateLbl.text = string.Format("{0}  {1}{2} {3:00}{4} {5:00}{6}",
							                                  Immortal<LowDataMgr>.instance.GetLocale(70064).title,
							                                  day,
							                                  Immortal<LowDataMgr>.instance.GetLocale(70199).title,
							                                  hour,
							                                  Immortal<LowDataMgr>.instance.GetLocale(70200).title,
							                                  minute,
							                                  Immortal<LowDataMgr>.instance.GetLocale(70201).title);
						else
							LimitDateLbl.text = string.Format("{0}  {1:00}{2} {3:00}{4}",
							                                  Immortal<LowDataMgr>.instance.GetLocale(70064).title,
							                                  hour,
							                                  Immortal<LowDataMgr>.instance.GetLocale(70200).title,
							                                  minute,
							                                  Immortal<LowDataMgr>.instance.GetLocale(70201).title);					
					}
					else
					{
						LimitDateLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70475).title;	///< 판매종료
					}
				}
			}
		}
        else
        {
            TitleLbl.text = string.Empty;
        }
	}//_SetPanelType

	IEnumerator _CreateTextureList(uint id)
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

		ListBannerSlotData.Clear();
		List<popUpLowData.BannerSlotDataInfo> banerinfo = Immortal<LowDataMgr>.instance.GetBannerSlotDataInfoList(id);
		for(int i = 0; i < banerinfo.Count; i++)
		{
			if(eRecommendType == eRECOMMENDPOPUP.BuyCount)
			{
				uint buyCnt = GetBuyCount(banerinfo[i].linkIndex);

				if(eRecommendType == eRECOMMENDPOPUP.BuyCount)
				{
					StoreLowData.DataInfo storeInfo = Immortal<LowDataMgr>.instance.GetStoreData(banerinfo[i].linkIndex);
					if (storeInfo != null && buyCnt >= storeInfo.preLimit)
						continue;
				}
			}

			ListBannerSlotData.Add(banerinfo[i]);
		}

		ListBannerSlotData.Sort(delegate(popUpLowData.BannerSlotDataInfo tmp1, popUpLowData.BannerSlotDataInfo tmp2){
			return tmp1.array.CompareTo(tmp2.array);
		});

		if(ePanelType == PanelType.Banner)
			ListBannerTextureImg.Clear();
		else
			ListNormalTextureImg.Clear();

		for(int i = 0; i < ListBannerSlotData.Count; i++)
		{
			bool isLoadTex = false;

			Immortal<AssetbundleLoader>.instance.TextureAssetLoad(ListBannerSlotData[i].bannerName + ".texture",
			                                                  (tex) => {
																// A failed load is kept as null so each texture stays at its slot's index.
																if(ePanelType == PanelType.Banner)
																{
																	ListBannerTextureImg.Add(tex as Texture);
																}
																else
																{
																	ListNormalTextureImg.Add(tex as Texture);
																}
																isLoadTex = true;
															  },
															  false);

			while(!isLoadTex)
				yield return null;
		}

		Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
		IsLoadComplete = true;
	}//_CreateTextureList

	#region 배너형 처리
	void BannerPackageInit()
	{
	}//BannerPackageInit

	/// <summary>
	/// 배너 초기화
	/// </summary>
	void BannerPackageLateInit()
	{
		Center.SetActive(true);
		BannerPopupBase.SetActive(true);

		CloseBtn.transform.localPosition = new Vector3(380, 265, 0);

		CreateBannerList();
	}//BannerPackageLateInit

	void CreateBannerList(bool _repos = true)
	{
		if(ScrollView.transform.localPosition != Vector3.zero)
		{
			ScrollView.SetPanelPos(Vector3.zero);
		}

		if(Paging == null)
			Paging = ObjectPaging.CreatePagingPanel(ScrollView.gameObject,
			                                        Grid.gameObject,
			                                        RecommendPackageListObj,
			                                        1, 10,
			                                        ListBannerSlotData.Count,
			                                        1.0f,
			                                        PagingCallBack,
			                                        ObjectPaging.eScrollType.Vertical);
		else
			Paging.NowCreate(ListBannerSlotData.Count);
		
		if(_repos)
		{
			ScrollView.enabled = true;
			ScrollView.ResetPosition();

			ScrollView.enabled = ListBannerSlotData.Count > 7;
		}
	}//CreateBannerList

	void PagingCallBack(int idx, GameObject sender)
	{
		RecommendPackageListInPref pref = sender.GetComponent<RecommendPackageListInPref>();

		if(ListBannerSlotData.Count > idx && ListBannerTextureImg.Count > idx)
		{
			pref.Init(ListBannerSlotData[idx], ListBannerTextureImg[idx]);

			UIEventListener.Get(sender).onClick = OnClickBanner;
		}
		else
		{
			pref.Init(null);
		}
	}//PagingCallBack

	void OnClickBanner(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		RecommendPackageListInPref info = sender.GetComponent<RecommendPackageListInPref>();
		
		if(info == null || info.GetBannerSlotDataInfo == null)
			return;
		
		if(info.GetBannerSlotDataInfo.linkType == 1)
		{
			SideMenuLowData.SideMenuManagerInfo sideMenuInfo = Immortal<LowDataMgr>.instance.GetSideMenuManagerInfo(info.GetBannerSlotDataInfo.linkIndex);
			if(sideMenuInfo != null)
			{
				UIMgr.Open("SideMenu/GrowPackagePanel", sideMenuInfo);
				CloseFunc();
			}
		}
		else if(info.GetBannerSlotDataInfo.linkType == 0)
		{
			UIMgr.OpenStorePremium(ePreStoreType.PACKAGE, info.GetBannerSlotDataInfo.linkIndex);
			CloseFunc();
		}
		else if(info.GetBannerSlotDataInfo.linkType == 2)
		{
			uint buyCnt = GetBuyCount(info.GetBannerSlotDataInfo.linkIndex);

			if(eRecommendType == eRECOMMENDPOPUP.BuyCount)
			{
				StoreLowData.DataInfo storeinfo = Immortal<LowDataMgr>.instance.GetStoreData(info.GetBannerSlotDataInfo.linkIndex);
				if(storeinfo != null && buyCnt >= storeinfo.preLimit)
				{
					Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70476).title);	///< 최대 구매 가능한 개수를 초과하였습니다
					return;
				}
			}

			UIMgr.OpenPopup(	string.Empty,
			                	Immortal<LowDataMgr>.instance.GetLocale(60121).title,
			                   delegate(){
									StoreLowData.DataInfo storeinfo = Immortal<LowDataMgr>.instance.GetStoreData(info.GetBannerSlotDataInfo.linkIndex);
									if(storeinfo != null)
									{											
										Immortal<UIMgr>.instance.IapRequestPayment(storeinfo.storeId, delegate(){});
									}
								},delegate(){},
			                	Immortal<LowDataMgr>.instance.GetLocale(30046).title,
			                	Immortal<LowDataMgr>.instance.GetLocale(70005).title, false, true);
		}
	}//OnClickBanner
	#endregion

	#region 일반형 처리

	/// <summary>
	/// 일반형 초기화
	/// </summary>
	void NormalPackageInit()
	{
		UIEventListener.Get(GoPackageBtn).onClick = OnClickGoPackage;
		
		UIEventListener.Get(PrevBtn).onClick = (sender) =>
		{
			--PageIdx;

			if(PageIdx < 0)
				PageIdx = 0;

			SetNormalTexture();
		};

		UIEventListener.Get(NextBtn).onClick = (sender) =>
		{
			++PageIdx;
			
			if(PageIdx >= ListNormalTextureImg.Count)
				PageIdx = ListNormalTextureImg.Count - 1;

			SetNormalTexture();
		};
	}//NormalPackageInit

	void SetArrow()
	{
		PrevBtn.SetActive(PageIdx > 0);
		NextBtn.SetActive(PageIdx < ListNormalTextureImg.Count - 1);
	}//SetArrow

	/// <summary>
	/// 일반형 늦은 초기화
	/// </summary>
	void NormalPackageLateInit()
	{
		Center.SetActive(true);
		NormalBase.SetActive(true);

		CloseBtn.transform.localPosition = new Vector3(495, 240, 0);

		PageIdx = 0;
		SetNormalTexture();
	}//NormalPackageLateInit

	void SetNormalTexture()
	{
		#region  이미지
		if(ListNormalTextureImg.Count > PageIdx)
		{
			PackageTex.mainTexture = ListNormalTextureImg[PageIdx];
			PackageTex.MakePixelPerfect();
		}
		#endregion

		SetArrow();

		#region 가격
		BuyCountLbl.gameObject.SetActive(false);
		if(eRecommendType == eRECOMMENDPOPUP.BuyCount)
		{	
			popUpLowData.BannerSlotDataInfo info = (PageIdx >= 0 && ListBannerSlotData.Count > PageIdx) ? ListBannerSlotData[PageIdx] : null;
			if(info != null)
			{
				StoreLowData.DataInfo storeinfo = Immortal<LowDataMgr>.instance.GetStoreData(info.linkIndex);
				if(storeinfo != null)
				{
					BuyBtnNameLbl.text = string.Format("KRW {0}", storeinfo.costValue.ToString("N0"));

					if(eRecommendType == eRECOMMENDPOPUP.BuyCount)
					{
						uint count = GetBuyCount(info.linkIndex);
						BuyCountLbl.gameObject.SetActive(true);
						BuyCountLbl.text = string.Format("{0} {1}/{2}", Immortal<LowDataMgr>.instance.GetLocale(70372).title,
						                      count,
						                      storeinfo.preLimit);
					}
				}
			}
		}
		else
		{
			BuyBtnNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(67101).title;	// 구매하기
		}
		#endregion
	}//SetNormalTexture

	uint GetBuyCount (uint packageid)
	{
		uint buyCnt = 0;
		if(Immortal<NetData>.instance.dic_userStoreBuyCnt.ContainsKey(packageid))
		{
			buyCnt = Immortal<NetData>.instance.dic_userStoreBuyCnt[packageid];
		}
		return buyCnt;
	}//GetBuyCount

	void OnClickGoPackage(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

		if(ListBannerSlotData.Count <= PageIdx)
			return;
		
		popUpLowData.BannerSlotDataInfo slotInfo = ListBannerSlotData[PageIdx];
		if(slotInfo == null)
			return;

		if(slotInfo.linkType == 1)
		{
			SideMenuLowData.SideMenuManagerInfo sideMenuInfo = Immortal<LowDataMgr>.instance.GetSideMenuManagerInfo(slotInfo.linkIndex);
			if(sideMenuInfo != null)
			{
				UIMgr.Open("SideMenu/GrowPackagePanel", sideMenuInfo);
				CloseFunc();
			}
		}
		else if(slotInfo.linkType == 0)
		{
			UIMgr.OpenStorePremium(ePreStoreType.PACKAGE, slotInfo.linkIndex);
			CloseFunc();
		}
		else if(slotInfo.linkType == 2)
		{
			uint buyCnt = GetBuyCount(slotInfo.linkIndex);

			if(eRecommendType == eRECOMMENDPOPUP.BuyCount)
			{
				StoreLowData.DataInfo storeinfo = Immortal<LowDataMgr>.instance.GetStoreData(slotInfo.linkIndex);
				if(storeinfo != null && buyCnt >= storeinfo.preLimit)
				{
					Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70476).title);	///< 최대 구매 가능한 개수를 초과하였습니다
					return;
				}
			}

			UIMgr.OpenPopup(	string.Empty,
			                	Immortal<LowDataMgr>.instance.GetLocale(60121).title,
			                   delegate(){
									StoreLowData.DataInfo storeinfo = Immortal<LowDataMgr>.instance.GetStoreData(slotInfo.linkIndex);
									if(storeinfo != null)
									{											
										Immortal<UIMgr>.instance.IapRequestPayment(storeinfo.storeId, delegate(){});
									}
								}, delegate(){},
			                	Immortal<LowDataMgr>.instance.GetLocale(30046).title,
			                	Immortal<LowDataMgr>.instance.GetLocale(70005).title, false, true);
		}
	}//OnClickGoPackage
	#endregion
#endif
}
