/*
 * Plays a gacha reveal and then shows the resulting cards. LateInit clears earlier cards, reads
 * the store entry, retry and close callbacks and a shop flag, shows either the held ticket count
 * or the price, picks a card material by the store's effect name and starts the rune or card
 * reveal coroutine. When that coroutine finishes, or Skip cuts it short, EndDirection lays out one
 * card per entry in NetData._gachaDataList and swaps Skip for All Open. OnAllOpenBtn checks
 * whether every card is open, then shows Ok and, depending on cost type and remaining tickets,
 * Retry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemGachaPanel : UIBasePanel
{
    public UISprite CostIcon;
    public UISprite ticketIcon;

    public GameObject CardBase;
    public GameObject GachaCardContentPref;

    public GameObject OkBtn;
    public GameObject AllOpenBtn;
    public GameObject SkipBtn;
    public GameObject ReTryBtn;

    public GameObject CostBase;
    public GameObject TicketBase;

    public UILabel CostValueLbl;
    public UILabel ticketCntLbl;

    GameObject AreaEffect;

	/// <summary>
	/// Cleared by Skip and by CreateCard; the reveal coroutines check it after their wait and stop
	/// without calling EndDirection when it is false.
	/// </summary>
	bool IsDirection = true;

    /// <summary>
    /// True unless parameter 3 says otherwise; in OnAllOpenBtn it lets Retry appear without
    /// checking for a remaining ticket.
    /// </summary>
    bool isShop;
    StoreLowData.DataInfo StoreInfo;
    System.Action<GameObject> ReTryCallBack;
    System.Action CloseCallBack;

    /// <summary>
    /// Cards made by CreateCard; destroyed and cleared at the start of each LateInit, read by All
    /// Open and IsAllOpen.
    /// </summary>
    List<GameObject> ListCard = new List<GameObject>();
    public Material[] CardMaterialGroup;
    /// <summary>
    /// Chosen in LateInit and applied both to the renderers of the reveal effects and to each
    /// card's Init.
    /// </summary>
    Material SelectMaterial;

    /// <summary>
    /// Effect instances from the reveal; the card reveal sets only the first, the rune reveal all
    /// three, and Skip destroys whichever are set.
    /// </summary>
    GameObject CardOepnEffect;
    GameObject CardOepnEffect2;
    GameObject CardOepnEffect3;
    //========================================================================================
    // Core Function
    //========================================================================================
    public override void Init()
    {
        base.Init();

        OkBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70004).title;
        ReTryBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70211).title;
        AllOpenBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70212).title;

        // Close runs before CloseCallBack, so the callback runs with the panel already closed.
        UIEventListener.Get(OkBtn).onClick = (sender) => {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
            Close();

            if(CloseCallBack != null) {
                CloseCallBack();
            }
        };

        UIEventListener.Get(AllOpenBtn).onClick = OnClickAllOpen;
        
        // 기본 연출을 도움.
        Immortal<UIMgr>.instance.GetEffect("fx_card_opacity_01", this.transform, (effect) => {
            if(effect != null) {
                GameObject.Destroy(effect);
            }
        }, 0.1f);

        Immortal<UIMgr>.instance.GetEffect("fx_card_reflect_01", this.transform, (effect) => {
            if(effect != null) {
                GameObject.Destroy(effect);
            }

        }, 0.1f);

        UIEventListener.Get(SkipBtn).onClick = (sender) => {
            // Clearing the flag first makes the running coroutine stop after its wait instead of
            // laying the cards out a second time.
            IsDirection = false;

            if( CardOepnEffect != null ) {
                GameObject.Destroy( CardOepnEffect );
                CardOepnEffect = null;
            }

            if( CardOepnEffect2 != null ) {
                GameObject.Destroy( CardOepnEffect2 );
                CardOepnEffect2 = null;
            }

            if( CardOepnEffect3 != null ) {
                GameObject.Destroy( CardOepnEffect3 );
                CardOepnEffect3 = null;
            }
            Immortal<SoundHelper>.instance.StopSound();

            EndDirection();
        };

        UIEventListener.Get(ReTryBtn).onClick = (sender) => {
            // Retry does nothing when no retry callback was passed; otherwise the panel closes and
            // the callback receives null.
            if(ReTryCallBack != null) {
                
                Close();
                ReTryCallBack(null);
            }
        };
    }

    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }

    public override void LateInit()
    {
        base.LateInit();

        if(AreaEffect != null) {
            GameObject.Destroy(AreaEffect);
        }

        // Cards left from an earlier reveal are destroyed before a new one starts.
        for (int iNum = 0; iNum < ListCard.Count; iNum++)
        {
            GameObject.Destroy(ListCard[iNum]);
        }

        ListCard.Clear();

        SkipBtn.SetActive(false);
        OkBtn.SetActive(false);
        ReTryBtn.SetActive(false);
        AllOpenBtn.SetActive(false);

        if(0 < parameters.Length) {
            // The as casts leave a field null when a parameter has another type; a missing
            // parameter keeps the value from the previous opening, since these fields are not
            // reset here.
            StoreInfo = parameters[0] as StoreLowData.DataInfo;
        }
        if(1 < parameters.Length) {
            ReTryCallBack = parameters[1] as System.Action<GameObject>;
        }
        if(2 < parameters.Length) {
            CloseCallBack = parameters[2] as System.Action;
        }

        isShop = true;
        if(3 < parameters.Length) {
            isShop = (bool)parameters[3];
        }

        // Without a store entry the method stops here with every button hidden and no reveal.
        if(StoreInfo == null) {
            return;
        }

        // Falls back to the first material when none is named like callProductFx.
        SelectMaterial = CardMaterialGroup[0];
        for(int iNum = 0; iNum < CardMaterialGroup.Length; iNum++) {
            if(StoreInfo.callProductFx.Equals(CardMaterialGroup[iNum].name)) {
                SelectMaterial = CardMaterialGroup[iNum];
                break;
            }
        }

        CostBase.SetActive(false);
        TicketBase.SetActive(false);

        NetData.ItemData tempTicket = Immortal<NetData>.instance.GetItem(StoreInfo.costLink);
        // A held ticket for costLink takes precedence: its count and icon are shown instead of the
        // price.
        if( tempTicket != null && tempTicket.nCount > 0 ) {
            TicketBase.SetActive( true );
            ticketCntLbl.text = tempTicket.nCount.ToString( "N0" );

            ItemLowData.DataInfo ticketData = Immortal<LowDataMgr>.instance.GetItemData( tempTicket.nItemId );
            if( ticketData != null ) {
                ticketIcon.spriteName = ticketData.icon;
                ticketIcon.MakePixelPerfect();
                ticketIcon.transform.localScale = Vector3.one * 0.7f;
            }
        } else {
            CostBase.SetActive(true);

            CostIcon.spriteName = UIHelper.GetCostTypeIcon((eCostType)StoreInfo.costType);
            CostIcon.MakePixelPerfect();
            CostIcon.transform.localScale = Vector3.one * 0.7f;
            CostValueLbl.text = StoreInfo.costValue.ToString("N0");
        }

        OkBtn.SetActive(false);
		IsDirection = true;

        // Five fixed store ids select the rune reveal; every other store uses the card reveal.
        bool IsRune = (StoreInfo.storeId == 2110009 || StoreInfo.storeId == 2110010 || StoreInfo.storeId == 2118001 || StoreInfo.storeId == 2110011 || StoreInfo.storeId == 2110012 );

        if( IsRune ) {
            // 현재 룬 가챠.
            Immortal<SoundHelper>.instance.PlaySound( "ui_runegacha_01", "UI" );
            StartCoroutine( _PlayGachaRuneDirector() );
        } else {
            // 일반 가챠.
            Immortal<SoundHelper>.instance.PlaySound( "ui_cardgacha_01", "UI" );
            StartCoroutine( _PlayGachaDirector() );
        }


        // Skip appears only after the reveal coroutine has started.
        SkipBtn.SetActive(true);
    }

    // 최근의 카드 가챠 연출
    IEnumerator _PlayGachaDirector() {
        // When the effect arrives, every renderer under any child named CardMaterial gets
        // SelectMaterial; the second loop also reaches the MeshRenderers, since MeshRenderer
        // derives from Renderer.
        Immortal<UIMgr>.instance.GetEffect("fx_cardopen_w_01", this.transform, (effect) => {
            if(effect != null) {
                CardOepnEffect = effect;

                List<Transform> listTran = new List<Transform>();

                Transform[] obj = effect.GetComponentsInChildren<Transform>();
                for(int i = 0; i < obj.Length; i++) {
                    if (obj[i].name == "CardMaterial") {
                        listTran.Add(obj[i]);
                    }
                }

                for (int iNum = 0; iNum < listTran.Count; iNum++) {
                    MeshRenderer[] componentRenderer = listTran[iNum].GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < componentRenderer.Length; i++) {
                        componentRenderer[i].material = SelectMaterial;
                    }

                    Renderer[] component = listTran[iNum].GetComponentsInChildren<Renderer>();
                    for (int i = 0; i < component.Length; i++) {
                        component[i].material = SelectMaterial;
                    }
                }

                
            }
        }, 5f);
        // After 4.3 seconds the reveal either stops, when Skip has already run EndDirection, or
        // adds the card area effect and lays out the cards.
        yield return new WaitForSeconds(4.3f);
        if(IsDirection == false) {
            yield break;
        }

        Immortal<UIMgr>.instance.GetEffect("fx_cardarea_01", this.transform, (effect) => {
            
        }, 0f);

        EndDirection();
    }

    IEnumerator _PlayGachaRuneDirector() {
        // Three layered effects are requested together: a back layer, a card layer with the
        // selected material, and a front layer.
        Immortal<UIMgr>.instance.GetEffect("fx_rune_cardopen_back", this.transform, (effect) => {
            if( effect != null ) {
                CardOepnEffect = effect;
                List<Transform> listTran = new List<Transform>();

                Transform[] obj = effect.GetComponentsInChildren<Transform>();
                for( int i = 0 ; i < obj.Length ; i++ ) {
                    if( obj[i].name == "CardMaterial" ) {
                        listTran.Add( obj[i] );
                    }
                }

                for( int iNum = 0 ; iNum < listTran.Count ; iNum++ ) {
                    MeshRenderer[] componentRenderer = listTran[iNum].GetComponentsInChildren<MeshRenderer>();
                    for( int i = 0 ; i < componentRenderer.Length ; i++ ) {
                        componentRenderer[i].material = SelectMaterial;
                    }

                    Renderer[] component = listTran[iNum].GetComponentsInChildren<Renderer>();
                    for( int i = 0 ; i < component.Length ; i++ ) {
                        component[i].material = SelectMaterial;
                    }
                }


                // Render queues are set to the panel's starting queue plus 25 here, plus 27 for
                // the card layer and plus 50 for the front layer, so the three layers draw in that
                // order.
                SetRenderQueue[] componentRenderQueue = effect.GetComponentsInChildren<SetRenderQueue>();
                for( int i = 0 ; i < componentRenderQueue.Length ; i++ ) {
                    // 패널의 렌더큐가 변경될 경우 수정 되어야 한다.
                    componentRenderQueue[i].SetQueue( gameObject.GetComponent<UIPanel>().startingRenderQueue + 25 );
                }
            }
        }, 4.5f);
        Immortal<UIMgr>.instance.GetEffect("fx_rune_cardopen_card", this.transform, (effect) => {
            if( effect != null ) {
                CardOepnEffect2 = effect;
                List<Transform> listTran = new List<Transform>();

                Transform[] obj = effect.GetComponentsInChildren<Transform>();
                for( int i = 0 ; i < obj.Length ; i++ ) {
                    if( obj[i].name == "CardMaterial" ) {
                        listTran.Add( obj[i] );
                    }
                }

                for( int iNum = 0 ; iNum < listTran.Count ; iNum++ ) {
                    MeshRenderer[] componentRenderer = listTran[iNum].GetComponentsInChildren<MeshRenderer>();
                    for( int i = 0 ; i < componentRenderer.Length ; i++ ) {
                        componentRenderer[i].material = SelectMaterial;
                    }

                    Renderer[] component = listTran[iNum].GetComponentsInChildren<Renderer>();
                    for( int i = 0 ; i < component.Length ; i++ ) {
                        component[i].material = SelectMaterial;
                    }
                }
                SetRenderQueue[] componentRenderQueue = effect.GetComponentsInChildren<SetRenderQueue>();
                for( int i = 0 ; i < componentRenderQueue.Length ; i++ ) {
                    // 패널의 렌더큐가 변경될 경우 수정 되어야 한다.
                    componentRenderQueue[i].SetQueue( gameObject.GetComponent<UIPanel>().startingRenderQueue + 27 );
                }
            }
        }, 4.5f);
        Immortal<UIMgr>.instance.GetEffect("fx_rune_cardopen_front", this.transform, (effect) => {
            if( effect != null ) {
                CardOepnEffect3 = effect;
                SetRenderQueue[] componentRenderQueue = effect.GetComponentsInChildren<SetRenderQueue>();
                for( int i = 0 ; i < componentRenderQueue.Length ; i++ ) {
                    // 패널의 렌더큐가 변경될 경우 수정 되어야 한다.
                    componentRenderQueue[i].SetQueue( gameObject.GetComponent<UIPanel>().startingRenderQueue + 50 );
                }

            }
        }, 4.5f);
        // Same ending as the card reveal, after a 4.4 second wait.
        yield return new WaitForSeconds( 4.4f );
        if( IsDirection == false ) {
            yield break;
        }

        Immortal<UIMgr>.instance.GetEffect( "fx_cardarea_01", this.transform, (effect) => {
            
        }, 0f );

        EndDirection();
    }

    /// <summary>
    /// idx picks the result from _gachaDataList; when idx is past its end the card is still created
    /// and listed but not initialised.
    /// </summary>
    void CreateCard(int idx, Vector3 pos, float scale) {
        GameObject card = GameObject.Instantiate(GachaCardContentPref) as GameObject;
        // Parented under CardBase so the scale EndDirection sets on CardBase applies to every
        // card.
        card.transform.parent = CardBase.transform;
        card.transform.localPosition = pos;
        card.transform.localScale = Vector3.one * scale;

        GachaCardContent component = card.GetComponent<GachaCardContent>();
        if(component != null) {
            if( Immortal<NetData>.instance._gachaDataList.Count > idx ) {
                component.Init( new object[] { Immortal<NetData>.instance._gachaDataList[idx], this, SelectMaterial } );
            }
        }
        ListCard.Add(card);

		// Marks the reveal as over, so a coroutine still waiting will not lay the cards out again.
		IsDirection = false;
    }

    private void EndDirection()
    {
        // With more than one result CardBase shrinks to 0.7 and the cards go into two rows.
        if(1 < Immortal<NetData>.instance._gachaDataList.Count) {
            CardBase.transform.localScale = Vector3.one * 0.7f;
            for(int iNum = 0; iNum < Immortal<NetData>.instance._gachaDataList.Count; iNum++) {
                // 카드 생성.
                int fixValue = 5;
                // Indices 0 to 4 sit at x -700, -350, 0, 350, 700 on y 200; from index 5 the
                // second row starts at x -750 and steps by 300 (-750, -450, -150, 150, 450) on y
                // -200.
                float fX = -700 + iNum * 350;
                float fY = 200f;
                if(fixValue <= iNum) {
                    fX = -750 + (iNum - fixValue) * 300;
                    fY = -200f;
                }

                CreateCard(iNum, new Vector3(fX, fY, 0), 1f);
            }
        } else {
            // With one result, or none, a single card is placed at the centre at full scale.
            CardBase.transform.localScale = Vector3.one;
            CreateCard(0, Vector3.zero, 1f);
        }

        SkipBtn.SetActive(false);
        // All Open replaces Skip once the cards exist.
        AllOpenBtn.SetActive(true);
    }

    private void OnClickAllOpen(GameObject sender) {
        Immortal<SoundHelper>.instance.PlaySound("ui_cardopen_01", "UI");

        for (int i = 0; i < ListCard.Count; i++) {
            GachaCardContent component = ListCard[i].GetComponent<GachaCardContent>();
            if(component != null) {
                // Passes null as the sender, opening every card as if it had been clicked.
                component.OnClickCard(null);
            }
        }
    }

    bool IsAllOpen() {
        int iCnt = 0;
        for (int i = 0; i < ListCard.Count; i++) {
            GachaCardContent component = ListCard[i].GetComponent<GachaCardContent>();
            if(component != null && component.GetIsOpen) {
                iCnt++;
            }
        }

        // An empty card list counts as all open, since 0 <= 0.
        if(ListCard.Count <= iCnt) {
            return true;
        }

        return false;
    }

    public void OnAllOpenBtn() {
        bool IsAll = IsAllOpen();
        // Ok appears only once every card is open; until then All Open stays visible.
        if(IsAll) {
            OkBtn.SetActive(true);
            AllOpenBtn.SetActive(false);

            // Cost type 99 and non-shop openings offer Retry only while a ticket for costLink is
            // still held; shop openings with other cost types always offer it.
            if(StoreInfo.costType == 99) { // 프리미엄 링크
                // 티켓 남아 있으려나
                NetData.ItemData item = Immortal<NetData>.instance.GetItem(StoreInfo.costLink);
                if(item != null && item.nCount > 0) {
                    ReTryBtn.SetActive(true);
                } else {
                    ReTryBtn.SetActive(false);
                }
            } else if(isShop) {
                ReTryBtn.SetActive(true);
            } else {
                NetData.ItemData item = Immortal<NetData>.instance.GetItem(StoreInfo.costLink);
                ReTryBtn.SetActive(item != null && item.nCount > 0);
            }
        } else {
            AllOpenBtn.SetActive(true);
        }
    }
}
