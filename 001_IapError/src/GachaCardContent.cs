/*
 * Shows one face-down gacha result card that bobs in place, then flips open on click to reveal an
 * equipment or rune reward. Init takes the result data, the owning ItemGachaPanel and a card
 * material. UpdateData then resets the card to its back face, fills in the equipment or rune
 * details and starts the bobbing tween. Higher-tier rewards get glow effects that load
 * asynchronously and store themselves in fields, and UpdateData and the flip coroutine destroy
 * these before going on. A click runs _UpsideDown once: it squashes the back to zero width, widens
 * the front to full width and adds opening effects whose render queues are set relative to the
 * parent's CardBase panel.
 */
using UnityEngine;
using System.Collections;

public class GachaCardContent : MonoBehaviour
{
    /// <summary>
    /// Resting local position captured in UpdateData; the tween bobs around it and the flip snaps
    /// the card back to it.
    /// </summary>
    Vector3 StartPos = Vector3.zero;

    /// <summary>
    /// Set from Init's second argument and may stay null; every use checks it for null before
    /// touching CardBase.
    /// </summary>
    ItemGachaPanel parent = null;
    /// <summary>
    /// CardEffectBack, CardRareEffect and OpenLineEffect hold effect instances handed over by
    /// asynchronous GetEffect callbacks, kept only so UpdateData and the flip can destroy them.
    /// </summary>
    GameObject CardEffectBack = null;
    GameObject CardRareEffect = null;
    GameObject OpenLineEffect = null;
    public MeshRenderer BackCard;
    
    public GameObject Center = null;
    public GameObject Info = null;
    public GameObject BackInfo = null;

    public GameObject EquipBase = null;
    public GameObject RuneBase = null;

    public UISprite EquipIcon = null;
    public UISprite EquipTier = null;
    public UISprite RuneIcon = null;
    public UISprite TierBack = null;
    public UILabel EquipNameLbl = null;
    public UILabel RuneNameLbl = null;    

    /// <summary>
    /// Card material from Init's third argument; it goes on the back mesh and on every renderer
    /// under a child named CardMaterial in the opacity effects.
    /// </summary>
    Material _Material = null;
    NetData.GachaData GachaData = null;
    public TweenPosition TweenPos = null;
    /// <summary>
    /// Set when the card is flipped; it blocks repeat clicks and is cleared again by UpdateData.
    /// </summary>
    bool IsOpen = false;

    public bool GetIsOpen { get { return IsOpen; } }

    /// <summary>
    /// Expects _baseData as [GachaData, ItemGachaPanel, Material], and trailing entries may be left
    /// out, in which case those fields keep their previous values. With null or empty data it shows
    /// error -10, hides the centre and never sets the click handler or calls UpdateData.
    /// </summary>
    public void Init(params object[] _baseData)
    {
        if(_baseData == null || _baseData.Length == 0)
        {
            UIMgr.OpenPopup("네트워크 불안정", "ERROR CODE -10\n아이템은 정상적으로 지급 되었습니다", () => { }, null, "확인", string.Empty, false, false);
            Center.SetActive(false);
            return;
        }
        Center.SetActive(true);
        // The handler is assigned, not added, so repeated Init calls do not stack click handlers.
        UIEventListener.Get(gameObject).onClick = OnClickCard;

        if (_baseData.Length > 0)
            GachaData = _baseData[0] as NetData.GachaData;

        if(_baseData.Length > 1)
            parent = _baseData[1] as ItemGachaPanel;

        if (_baseData.Length > 2)
            _Material = (Material)_baseData[2];

        UpdateData();
    }

    public void UpdateData()
    {
        // Removes effects left from a previous display so a reused card does not pile up glows.
        if (CardEffectBack != null)
            Destroy(CardEffectBack);

        if (CardRareEffect != null)
            Destroy(CardRareEffect);

        if (OpenLineEffect != null)
            Destroy(OpenLineEffect);

        StartPos = transform.localPosition;
		// Front at zero scale and back at full scale is the face-down state that the flip
		// coroutine animates from.
		Info.transform.localScale = Vector3.zero;
		BackInfo.transform.localScale = Vector3.one;
        BackInfo.gameObject.SetActive(true);
        
        EquipBase.SetActive(false);
        RuneBase.SetActive(false);
        
        IsOpen = false;

        BackCard.sortingOrder = 1;
        BackCard.material = _Material;

        // Only Equip and Rune have detail views; any other type shows error -11 and leaves both
        // bases hidden.
        switch (GachaData.Type)
        {
            case eGachaType.Equip:
                SetEquipInfo();
                break;
            case eGachaType.Rune:
                SetRuneInfo();
                break;
            default:
                UIMgr.OpenPopup("네트워크 불안정", "ERROR CODE -11\n아이템은 정상적으로 지급 되었습니다", () => { }, null, "확인", string.Empty, false, false);
                break;
        }

        TweenPos.enabled = true;
        // The card moves between 5 units below and 5 above its rest position, so StartPos.y 100
        // gives 95 to 105. The random 0 to 0.5 s delay keeps several cards from moving in step.
        TweenPos.from = new Vector3(StartPos.x, StartPos.y-5f, StartPos.z);
        TweenPos.to = new Vector3(StartPos.x, StartPos.y+5f, StartPos.z);
        TweenPos.ResetToBeginning();
        TweenPos.delay = Random.Range(0f, 0.5f);
        TweenPos.PlayForward();
    }

    /// <summary>
    /// Resolves the owned equipment by uid, then its table row. A missing item shows error -12 and
    /// a missing row shows -13, and in both cases EquipBase stays hidden.
    /// </summary>
    void SetEquipInfo()
    {
        NetData.EquipItemData EquipData = Immortal<NetData>.instance.GetEquipitem(GachaData.EquipUid);
        if(EquipData != null)
        {
            var EquipItemData = Immortal<LowDataMgr>.instance.GetEquipmentData(EquipData.nItemId);

            if (EquipItemData == null)
            {
                UIMgr.OpenPopup("네트워크 불안정", "ERROR CODE -13\n아이템은 정상적으로 지급 되었습니다", () => { }, null, "확인", string.Empty, false, false);
                return;
            }

            EquipBase.SetActive(true);
            EquipIcon.spriteName = EquipItemData.icon;
            // MakePixelPerfect resets the sprite to its native size, and the 1.5x scale is applied
            // on top of that.
            EquipIcon.MakePixelPerfect();
            EquipIcon.transform.localScale = Vector3.one * 1.5f;

            EquipTier.spriteName = UIMgr.GetTierIcon(EquipItemData.itemTier);
            EquipTier.MakePixelPerfect();
            EquipTier.transform.localScale = Vector3.one * 1.5f;

            // The tier drives both the tier sprite and the tint of the tier backdrop.
            TierBack.color = UIMgr.GetTierColor(EquipItemData.itemTier);
            EquipNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(EquipItemData.itemName).title;

            // Only tiers above 3, so 4 and up, get the rare glow and the large opacity effect.
            if (EquipItemData.itemTier > 3)
            {
                // Effects load asynchronously, so queues and the effect references are set in the
                // callback; the rare glow and the opacity effect each keep their own reference.
                Immortal<UIMgr>.instance.GetEffect("fx_card_rare_01", transform, (effect) => {
                    if (effect != null)
                    {
                        var LinQuarry = effect.GetComponentsInChildren<SetRenderQueue>();
                        for (int iCnt = 0; iCnt < LinQuarry.Length; ++iCnt)
                        {
                            // Queue +5 draws the glow above the opacity backdrop at +2; with no
                            // parent or no CardBase the prefab's own queues are left unchanged.
                            if(parent != null && parent.CardBase)
                                LinQuarry[iCnt].SetQueue(parent.CardBase.GetComponent<UIPanel>().startingRenderQueue + 5);
                        }
                        CardRareEffect = effect;
                    }
                });

                string name = "fx_card_opacity_big_01";
                // The _02 variant is picked when the shared gacha result list holds more than one
                // result, and _01 when it holds one.
                if (Immortal<NetData>.instance._gachaDataList.Count > 1)
                    name = "fx_card_opacity_big_02";

                Immortal<UIMgr>.instance.GetEffect(name, transform, (effect) => {
                    if (effect != null)
                    {
                        // Collects every child named CardMaterial so that all renderers under them
                        // show the same material as the card.
                        var MaterialObj = new System.Collections.Generic.List<Transform>();
                        var emmiList = effect.GetComponentsInChildren<Transform>();
                        for (int iCnt = 0; iCnt < emmiList.Length; ++iCnt)
                        {
                            if (emmiList[iCnt].name == "CardMaterial")
                            {
                                MaterialObj.Add(emmiList[iCnt]);
                            }
                        }
                        for (int iCnt = 0; iCnt < MaterialObj.Count; ++iCnt)
                        {
                            var MeshList = MaterialObj[iCnt].GetComponentsInChildren<MeshRenderer>();
                            for (int iCnt2 = 0; iCnt2 < MeshList.Length; ++iCnt2)
                            {
                                MeshList[iCnt2].material = _Material;
                            }
                            var Renderlist = MaterialObj[iCnt].GetComponentsInChildren<Renderer>();
                            for (int iCnt2 = 0; iCnt2 < Renderlist.Length; ++iCnt2)
                            {
                                Renderlist[iCnt2].material = _Material;
                            }
                        }

                        var LinQuarry = effect.GetComponentsInChildren<SetRenderQueue>();
                        for (int iCnt = 0; iCnt < LinQuarry.Length; ++iCnt)
                        {
                            if(parent != null && parent.CardBase)
                                LinQuarry[iCnt].SetQueue(parent.CardBase.GetComponent<UIPanel>().startingRenderQueue + 2);
                        }
                        CardEffectBack = effect;
                    }
                });
            }

        }
        else
        {
            UIMgr.OpenPopup("네트워크 불안정", "ERROR CODE -12\n아이템은 정상적으로 지급 되었습니다", () => { }, null, "확인", string.Empty, false, false);
        }

    }

    /// <summary>
    /// Follows the same flow as SetEquipInfo for runes, with error -14 for a missing rune and -15
    /// for a missing table row. There is no tier sprite or tier colour, and the glow effects start
    /// above tier 2 rather than above 3.
    /// </summary>
    void SetRuneInfo()
    {
        NetData.RuneItemData RuneData = Immortal<NetData>.instance.GetRuneitem(GachaData.RuneUid);
        if (RuneData != null)
        {
            var RuneItemData = Immortal<LowDataMgr>.instance.GetRuneInfo(RuneData.nItemId);

            if (RuneItemData == null)
            {
                UIMgr.OpenPopup("네트워크 불안정", "ERROR CODE -15\n아이템은 정상적으로 지급 되었습니다", () => { }, null, "확인", string.Empty, false, false);
                return;
            }

            RuneBase.SetActive(true);
            RuneIcon.spriteName = RuneItemData.icon;
            RuneIcon.MakePixelPerfect();
            RuneIcon.transform.localScale = Vector3.one * 1.5f;
            
            RuneNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(RuneItemData.itemName).title;

            if (RuneItemData.itemTier > 2)
            {
                Immortal<UIMgr>.instance.GetEffect("fx_card_rare_01", transform, (effect) => {
                    if (effect != null)
                    {
                        var LinQuarry = effect.GetComponentsInChildren<SetRenderQueue>();
                        for (int iCnt = 0; iCnt < LinQuarry.Length; ++iCnt)
                        {
                            if(parent != null && parent.CardBase)
                                LinQuarry[iCnt].SetQueue(parent.CardBase.GetComponent<UIPanel>().startingRenderQueue + 5);
                        }
                        CardRareEffect = effect;
                    }
                });

                string name = "fx_card_opacity_big_01";
                if (Immortal<NetData>.instance._gachaDataList.Count > 1)
                    name = "fx_card_opacity_big_02";

                Immortal<UIMgr>.instance.GetEffect(name, transform, (effect) => {
                    if (effect != null)
                    {
                        var MaterialObj = new System.Collections.Generic.List<Transform>();
                        var emmiList = effect.GetComponentsInChildren<Transform>();
                        for (int iCnt = 0; iCnt < emmiList.Length; ++iCnt)
                        {
                            if (emmiList[iCnt].name == "CardMaterial")
                            {
                                MaterialObj.Add(emmiList[iCnt]);
                            }
                        }
                        for (int iCnt = 0; iCnt < MaterialObj.Count; ++iCnt)
                        {
                            var MeshList = MaterialObj[iCnt].GetComponentsInChildren<MeshRenderer>();
                            for (int iCnt2 = 0; iCnt2 < MeshList.Length; ++iCnt2)
                            {
                                MeshList[iCnt2].material = _Material;
                            }
                            var Renderlist = MaterialObj[iCnt].GetComponentsInChildren<Renderer>();
                            for (int iCnt2 = 0; iCnt2 < Renderlist.Length; ++iCnt2)
                            {
                                Renderlist[iCnt2].material = _Material;
                            }
                        }

                        var LinQuarry = effect.GetComponentsInChildren<SetRenderQueue>();
                        for (int iCnt = 0; iCnt < LinQuarry.Length; ++iCnt)
                        {
                            if(parent != null && parent.CardBase)
                                LinQuarry[iCnt].SetQueue(parent.CardBase.GetComponent<UIPanel>().startingRenderQueue + 2);
                        }
                        CardEffectBack = effect;
                    }
                });
            }
        }
        else
        {
            UIMgr.OpenPopup("네트워크 불안정", "ERROR CODE -14\n아이템은 정상적으로 지급 되었습니다", () => { }, null, "확인", string.Empty, false, false);
        }

    }

    /// <summary>
    /// Flips the card only once; later clicks return early until UpdateData clears IsOpen. The
    /// parent is told through OnAllOpenBtn before the flip coroutine starts.
    /// </summary>
    public void OnClickCard(GameObject sender)
    {
        if (IsOpen)
            return;

        IsOpen = true;

        if (parent != null)
            parent.OnAllOpenBtn();
        
        StartCoroutine(_UpsideDown());
    }

    /// <summary>
    /// Plays the open sound, stops the bobbing, swaps idle glows for the opening effect, waits 0.3
    /// s, then imitates a flip by scaling X of the back and then the front.
    /// </summary>
    IEnumerator _UpsideDown()
    {
        // The sound is chosen by looking up equipment by EquipUid; when none is found, or its tier
        // is 3 or less, the normal open sound plays.
        NetData.EquipItemData equip = Immortal<NetData>.instance.GetEquipitem(GachaData.EquipUid);
        if (equip != null && equip.EquipmenTable.itemTier > 3)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cardopen_02", "UI");
        }
        else
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cardopen_01", "UI");
        }

        TweenPos.enabled = false;
        // Snaps back to the rest position so the flip is not shown at a mid-bob offset.
        TweenPos.transform.localPosition = StartPos;

        if (CardEffectBack != null)
            Destroy(CardEffectBack);

        if (CardRareEffect != null)
            Destroy(CardRareEffect);

        if (OpenLineEffect != null)
            Destroy(OpenLineEffect);

        // The opening effect is given the card material only when one was supplied, and its queue
        // is +5 like the rare glow.
        Immortal<UIMgr>.instance.GetEffect("fx_card_opacity_01", transform, (effect) => {
            if (effect != null && _Material != null)
            {

                var MaterialObj = new System.Collections.Generic.List<Transform>();
                var emmiList = effect.GetComponentsInChildren<Transform>();
                for (int iCnt = 0; iCnt < emmiList.Length; ++iCnt)
                {
                    if (emmiList[iCnt].name == "CardMaterial")
                    {
                        MaterialObj.Add(emmiList[iCnt]);
                    }
                }
                for (int iCnt = 0; iCnt < MaterialObj.Count; ++iCnt)
                {
                    var MeshList = MaterialObj[iCnt].GetComponentsInChildren<MeshRenderer>();
                    for (int iCnt2 = 0; iCnt2 < MeshList.Length; ++iCnt2)
                    {
                        MeshList[iCnt2].material = _Material;
                    }
                }

                var LinQuarry = effect.GetComponentsInChildren<SetRenderQueue>();
                for (int iCnt = 0; iCnt < LinQuarry.Length; ++iCnt)
                {
                    if(parent != null && parent.CardBase)
                        LinQuarry[iCnt].SetQueue(parent.CardBase.GetComponent<UIPanel>().startingRenderQueue + 5);
                }
            }
        }, 5f);

        yield return new WaitForSeconds(0.3f);

        float speed = 20f;
        float scale = 1f;

        // Each frame removes deltaTime*20 of width; at 60 fps that is about 0.33, so 1 goes to
        // 0.67, 0.33 and about 0, which takes roughly 0.05 s. The last step can overshoot below
        // zero, which is why the scale is set to exactly zero after the loop.
        while(scale > 0f)
        {
            scale -= Time.deltaTime * speed;
            BackInfo.transform.localScale = new Vector3(scale, 1f, 1f);

            yield return null;
        }

        BackInfo.transform.localScale = Vector3.zero;
        // The back is hidden and the front shown between the two halves, so only one face is
        // visible at a time.
        BackInfo.gameObject.SetActive(false);
        Info.SetActive(true);

        scale = 0f;

        // The front widens the same way from 0 to 1 and is then set to exactly one to drop any
        // overshoot.
        while(scale < 1f)
        {
            scale += Time.deltaTime * speed;
            Info.transform.localScale = new Vector3(scale, 1f, 1f);

            yield return null;
        }

        Info.transform.localScale = Vector3.one;
        
        // Open-line and reflect effects use queue +25 so they draw above the front and the earlier
        // glows. Only the open line is stored, so it alone is destroyed by a later refresh.
        Immortal<UIMgr>.instance.GetEffect("fx_card_openline_01", transform, (effect) => {
            if (effect != null)
            {
                OpenLineEffect = effect;

                var LinQuarry = effect.GetComponentsInChildren<SetRenderQueue>();
                for (int iCnt = 0; iCnt < LinQuarry.Length; ++iCnt)
                {
                    if(parent != null && parent.CardBase)
                        LinQuarry[iCnt].SetQueue(parent.CardBase.GetComponent<UIPanel>().startingRenderQueue + 25);
                }
            }
        }, 5f);

        Immortal<UIMgr>.instance.GetEffect("fx_card_reflect_01", transform, (effect) => {
            if (effect != null)
            {
                var LinQuarry = effect.GetComponentsInChildren<SetRenderQueue>();
                for (int iCnt = 0; iCnt < LinQuarry.Length; ++iCnt)
                {
                    if(parent != null && parent.CardBase)
                        LinQuarry[iCnt].SetQueue(parent.CardBase.GetComponent<UIPanel>().startingRenderQueue + 25);
                }
            }
        });
    }
}
