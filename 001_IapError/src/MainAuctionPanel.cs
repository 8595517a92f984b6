/*
 * Shows the auction lots as a grid of AuctionObject entries with a detail view of the selected
 * one, and lets the player bid. LateInit fetches the auction info, makes one entry for each item
 * in NetData's auction list and selects the first. The plus and minus buttons change
 * NowTenderPrice, which starts at the selected lot's current bid plus 10. On a plus press it is
 * capped by the player's matching currency. The tender button sends that price and shows a toast
 * chosen by the status in the reply. The "AuctionUpdate" event and the refresh button both refresh
 * the entries and reselect the current lot.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using darkload_common_info;
using landario;
using quarotor;

public class MainAuctionPanel : UIBasePanel 
{
	public GameObject UpdateButton;
	public GameObject BackBtn;
	public UIGrid ItemListGrid;
	
	public UISprite ItemSprite;
	public UISprite EquipSprite;
	public UISprite GradeSprite;
	public UILabel ItemCountLabel;
	public UILabel ItemNameLabel;
	public UILabel ItemInfoLabel;

    public GameObject NowTenderValueGroup;
    public GameObject NewTenderValueGroup;

    public GameObject PlusButton_1000;
    public GameObject PlusButton_100;
    public GameObject PlusButton_10;

    public GameObject MinusButton_1000;
    public GameObject MinusButton_100;
    public GameObject MinusButton_10;

    public GameObject TenderButton;

    SimpleAssetInPanel simpleAsset;

    private List<AuctionObject> CreateAuctionObjects = new List<AuctionObject>();
	
	/// <summary>
	/// Going back closes this panel.
	/// </summary>
	public override PrevReturnType Prev ()
	{
		return PrevReturnType.Close;
	}

    public override void Init()
    {
        base.Init();

        UIEventListener.Get(PlusButton_1000).onClick = this.ButtonClk;
        UIEventListener.Get(PlusButton_100).onClick = this.ButtonClk;
        UIEventListener.Get(PlusButton_10).onClick = this.ButtonClk;

        UIEventListener.Get(MinusButton_1000).onClick = this.ButtonClk;
        UIEventListener.Get(MinusButton_100).onClick = this.ButtonClk;
        UIEventListener.Get(MinusButton_10).onClick = this.ButtonClk;

		UIEventListener.Get(BackBtn).onClick = (GameObject obj)=>{
			Immortal<UIMgr>.instance.Prev ();
		};
		
		// A bid needs a selected lot that is active, and it sends NowTenderPrice as an unsigned
		// value. Reply status 0 shows the success text, -1 and -99 show the same text as an
		// inactive lot, and -2 and -3 each show their own text.
		UIEventListener.Get(TenderButton).onClick = (GameObject obj)=>
		{
			if(SelectAuctionObject == null)
			{
				return;
			}
			if(SelectAuctionObject.AuctionActive == false)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(82000).title);
				return;
			}
			
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			Immortal<MClient>.instance.AuctionTender(SelectAuctionObject.SelectMainAuctionInfo.AuctionIdx, SelectAuctionObject.SelectMainAuctionInfo.AuctionCuid, (uint)NowTenderPrice, (message)=>
			{ 
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if(message is ResError)
				{
				}  
				else
				{
					ResAuctionTender responseMessage = message as ResAuctionTender;
					switch(responseMessage.Status)
					{
					case 0:
					    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(82001).title);
						break;
					case -1:
					case -99:
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(82000).title);
						break;
					case -2:
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(82002).title);
						break;
					case -3:
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(82003).title);
						break;
					}
				}
			});
		};

        simpleAsset = UIMgr.AtachSimpleAssetInPanel(this.gameObject, () => { Close(); });
        simpleAsset.SetCenterPosition(new Vector3(270, 330, 0));

        // After the fetch it refreshes through AuctionUpdate without checking the reply.
        UIEventListener.Get(UpdateButton).onClick = (GameObject obj)=>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            Immortal<MClient>.instance.GetAuctionInfo((msg) =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                AuctionUpdate(null);
            });
        };
    }

	public override void LateInit ()
	{
		base.LateInit ();

        if (simpleAsset != null)
        {
            simpleAsset.SetShowAssetType(2054);
        }

		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		
		Immortal<MClient>.instance.GetAuctionInfo((msg) =>
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            // With no auction list, an error popup is shown and the panel closes when the popup is
            // dismissed.
            if (Immortal<NetData>.instance.AuctionList == null)
            {
                UIMgr.OpenPopup("에러", "알수없는 에러가 발생하였습니다", () =>
                {
                    this.Close();
                    return;
                }, null, "확인", string.Empty, false, false);
				return;
			}

			// Entries are added under the grid and kept in CreateAuctionObjects. Each is set up
			// with its auction index, and the first one becomes the selection.
			Object AuctionObject = Resources.Load("UI/AuctionObject");
            for (int i = 0; i < Immortal<NetData>.instance.AuctionList.Count; ++i)
            {
                GameObject AuctionGobj = GameObject.Instantiate(AuctionObject) as GameObject;
                AuctionGobj.transform.parent = ItemListGrid.transform;
                AuctionGobj.transform.localPosition = Vector3.zero;
                AuctionGobj.transform.localScale = Vector3.one;

                CreateAuctionObjects.Add(AuctionGobj.GetComponent<AuctionObject>());
                CreateAuctionObjects[CreateAuctionObjects.Count - 1].Init(this, Immortal<NetData>.instance.AuctionList[i].AuctionIdx);
                if (i == 0)
                {
                    SelectItem(CreateAuctionObjects[CreateAuctionObjects.Count - 1]);
                }
            }
            
            ItemListGrid.repositionNow = true;
        });
    }
	
	void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner("AuctionUpdate", AuctionUpdate);
	}
	
	void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("AuctionUpdate", AuctionUpdate);
	}

	/// <summary>
	/// Only entries whose AuctionId is still in NetData's list are refreshed. Reselecting the
	/// current lot updates the detail view and resets the bid to its current bid plus 10.
	/// </summary>
	void AuctionUpdate(object obj)
	{
        for (int i = 0; i < CreateAuctionObjects.Count; ++i)
        {
            if (Immortal<NetData>.instance.AuctionList.Find(data => data.AuctionIdx == CreateAuctionObjects[i].AuctionId) != null)
            {
                CreateAuctionObjects[i].SetData();
            }
        }

        if (CreateAuctionObjects.Count > 0 && SelectAuctionObject != null)
        {
            SelectItem(SelectAuctionObject);
        }
	}
	
	/// <summary>
	/// The step comes from the button name: "PlusButton_100" gives 100, so the objects must keep
	/// these names. Minus stops at 0 and needs no selection. Plus needs a selected lot and is
	/// capped by the wallet for that lot's itemBuyType: 2 uses ruby, 3 dia and 12 darkcoin.
	/// Example: bid 500 with 520 ruby plus 100 gives 520.
	/// </summary>
	void ButtonClk(object obj)
	{
		if((obj as GameObject).name.Contains("Minus"))
		{
			int Count = int.Parse((obj as GameObject).name.Replace("MinusButton_", ""));
			NowTenderPrice -= Count;
			if(NowTenderPrice < 0)
			{
				NowTenderPrice = 0;
			}
		}
		else
		{
			int Count = int.Parse((obj as GameObject).name.Replace("PlusButton_", ""));
			if(SelectAuctionObject == null)
			{
				return;
			}
			NowTenderPrice += Count;

			AuctionLowData.AuctionGroupInfo info = Immortal<LowDataMgr>.instance.GetAuctionGroupInfo(SelectAuctionObject.SelectMainAuctionInfo.AuctionIdx);
			if(info.itemBuyType == 2)
			{
				if(Immortal<NetData>.instance._AssetData.nRuby < NowTenderPrice)
				{
					NowTenderPrice = (int)Immortal<NetData>.instance._AssetData.nRuby;
				}
			}
			else if(info.itemBuyType == 3)
			{
				if(Immortal<NetData>.instance._AssetData.nDia < NowTenderPrice)
				{
					NowTenderPrice = (int)Immortal<NetData>.instance._AssetData.nDia;
				}
			}
			else if(info.itemBuyType == 12)
			{
				if(Immortal<NetData>.instance._AssetData.nDarkcoin < NowTenderPrice)
				{
					NowTenderPrice = (int)Immortal<NetData>.instance._AssetData.nDarkcoin;
				}
			}
		}
		
		NewTenderValueGroup.transform.FindChild("PriceLabel").GetComponent<UILabel>().text = string.Format("{0:#,##0}", NowTenderPrice);
	}
	
	/// <summary>
	/// The bid sent by the tender button. SelectItem sets it, and ButtonClk changes it.
	/// </summary>
	int NowTenderPrice;
	
	AuctionObject SelectAuctionObject;
	
	/// <summary>
	/// Copies the entry's sprites, labels and current bid into the detail view. The new bid becomes
	/// TenderValue + 10, so 1200 gives 1210. Only the chosen entry shows its selection sprite.
	/// </summary>
	public void SelectItem(AuctionObject _AuctionObject)
	{
		SelectAuctionObject = _AuctionObject;
		
		ItemSprite.gameObject.SetActive(_AuctionObject.ItemSprite.gameObject.activeSelf);
		ItemSprite.spriteName = _AuctionObject.ItemSprite.spriteName;
		ItemSprite.MakePixelPerfect();
		ItemSprite.transform.localScale = Vector3.one*1.2f;
		
		EquipSprite.gameObject.SetActive(_AuctionObject.EquipSprite.gameObject.activeSelf);
		EquipSprite.spriteName = _AuctionObject.EquipSprite.spriteName;
		EquipSprite.MakePixelPerfect();
		EquipSprite.transform.localScale = Vector3.one*1.2f;
		
		GradeSprite.spriteName = _AuctionObject.ItemGradeSprite.spriteName;
		ItemNameLabel.text = _AuctionObject.ItemNameLabel.text;
		ItemInfoLabel.text = _AuctionObject.ItemInfo;
		ItemCountLabel.text = _AuctionObject.CountLabel.text;


        NowTenderValueGroup.transform.FindChild("CostSprite").GetComponent<UISprite>().spriteName = _AuctionObject.CostSprite.spriteName;
        NowTenderValueGroup.transform.FindChild("PriceLabel").GetComponent<UILabel>().text = _AuctionObject.NowTenderValueLabel.text;

		NowTenderPrice = (int)_AuctionObject.SelectMainAuctionInfo.TenderValue+10;
        NewTenderValueGroup.transform.FindChild("CostSprite").GetComponent<UISprite>().spriteName = _AuctionObject.CostSprite.spriteName;
        NewTenderValueGroup.transform.FindChild("PriceLabel").GetComponent<UILabel>().text = NowTenderPrice.ToString();
        
		for(int i = 0; i < CreateAuctionObjects.Count; ++i)
		{
			CreateAuctionObjects[i].SelectSprite.SetActive(CreateAuctionObjects[i] == _AuctionObject);
		}
	
	}
}
