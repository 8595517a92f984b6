/*
 * Party HUD with a fixed set of UnitSlot objects, each backed by a CharInfoData that caches the
 * slot's child widgets and shows one unit's level, name, class icon, HP/MP bars and death mask.
 * Awake builds one CharInfoData per slot. A SetData overload or SetMyPartyInfo fills slots from a
 * list, hides unused ones, records the filled count and calls setPartyUI, which picks either a
 * battle layout or a party layout. Update refreshes every slot's bars each frame. In the party
 * layout, a resize button toggles a small mode that hides all slots, and a dot marks pending join
 * or invite requests for the party master.
 */
using UnityEngine;
using System.Collections.Generic;

public class PartyGroup : MonoBehaviour
{
    public GameObject goBgGroup;

    public UILabel label_Title;
    public UISprite spr_TitleBg;
    public GameObject go_UIResize;
    public UISprite spr_UIResizeIcon;

    public GameObject go_PartyBtnGroup;
    public GameObject go_PartyBtn_Small;
    public GameObject go_PartyDot_Small;
    public GameObject go_PartyBtn;
    public GameObject go_PartyDot;
    public UILabel label_btnParty;
    public UILabel label_btnParty_Small;
    /// <summary>
    /// Number of slots filled by the last SetData or SetMyPartyInfo. setPartyUIMode uses it to
    /// re-show exactly those slots when leaving small mode.
    /// </summary>
    private int _nSetMemberCnt;
    /// <summary>
    /// True when the group is collapsed to the small button with every slot hidden.
    /// </summary>
    private bool _isSmallMode;

    public List<GameObject> UnitSlot = new List<GameObject>();
    private List<CharInfoData> CharInfoDatas = new List<CharInfoData>();

    /// <summary>
    /// Per-slot view state: the widget references found in Awake, the unit shown, and whether it
    /// belongs to the viewer's team, which controls bar visibility, background mirroring and click
    /// handling.
    /// </summary>
    public class CharInfoData
    {
        public Unit Owner;

        public UILabel label_Lv;
        public UILabel label_Name;
        public UISlider HpSlider;
        public UISlider MpSlider;
        public UISprite iconBG;
        public UISprite icon;

        public UISprite spr_SlotBG;

        public GameObject go_Death;
        public GameObject go_OtherAreaMask;
        /// <summary>
        /// Must be set before Init, because Init reads it to mirror the slot background.
        /// </summary>
        public bool isMyTeam;

        public void Init(Unit _Owner, bool isBlueTeam = true)
        {
            Owner = _Owner;

            // A null unit clears the slot's texts and icons and resets the background to blue.
            // Update then shows empty bars.
            if(Owner == null)
            {
                icon.spriteName = string.Empty;
                iconBG.spriteName = string.Empty;
                label_Lv.text = string.Empty;
                label_Name.text = string.Empty;
                spr_SlotBG.spriteName = "party_blue";
                return;
            }

            label_Lv.text = string.Format("Lv.{0}", Owner.MainUnitData.nLv);
            label_Name.text = Owner.MainUnitData.strNick;
            icon.spriteName = UIHelper.GetClassSymbolName(Owner.MainUnitData.nCid);
            icon.MakePixelPerfect();
            // The 0.6 scale is applied after MakePixelPerfect, so the icon ends at 60% of its
            // pixel-perfect size.
            icon.transform.localScale = Vector3.one * 0.6f;
            iconBG.spriteName = UIHelper.GetClassBGSprName(Owner.MainUnitData.nCid);

            if (isBlueTeam)
            {
                spr_SlotBG.spriteName = "party_blue";
            }
            else
            {
                spr_SlotBG.spriteName = "party_bar_red";

            }
            
            // 방향 뒤집기
            if (isMyTeam) // 파티1정보
            {
                spr_SlotBG.transform.localScale = Vector3.one;
            }
            else // 파티2정보
            {
                spr_SlotBG.transform.localScale = new Vector3(-1f, 1f, 1f);
            }

            // The other-area mask is cleared here because a live unit is shown. The name-based
            // Init turns it on instead.
            go_OtherAreaMask.SetActive(false);
        }

        /// <summary>
        /// Used for party members. Without a live unit, the slot shows the given name, level and
        /// class with the other-area mask on, and Owner is not changed in that branch. With a unit,
        /// it hands over to Init(Unit).
        /// </summary>
        public void Init(string strName, uint nLv, int nCid, Unit _unit = null)
        {
            spr_SlotBG.spriteName = "party_blue";

            if (_unit == null)
            {
                label_Name.text = strName;
                label_Lv.text = string.Format("Lv.{0}", nLv);
                icon.spriteName = UIHelper.GetClassSymbolName(nCid);
                icon.MakePixelPerfect();
                icon.transform.localScale = Vector3.one * 0.6f;
                iconBG.spriteName = UIHelper.GetClassBGSprName(nCid);

                go_OtherAreaMask.SetActive(true);

                if (isMyTeam)
                {
                    spr_SlotBG.transform.localScale = Vector3.one;
                }
                else
                {
                    spr_SlotBG.transform.localScale = new Vector3(-1f, 1f, 1f);
                }

                return;
            }

            // Init(_unit) uses its default isBlueTeam of true, so the background stays blue.
            Init(_unit);
        }

        /// <summary>
        /// Called every frame from PartyGroup.Update.
        /// </summary>
        public void Update()
        {
            if(Owner == null)
            {
                HpSlider.value = 0f;
                MpSlider.value = 0f;

                go_Death.SetActive(false);
                return;
            }

            // Bars are shown only for the viewer's team. For other teams the HP and MP bar parents
            // are hidden.
            if (isMyTeam)
            {
                HpSlider.transform.parent.gameObject.SetActive(true);
                MpSlider.transform.parent.gameObject.SetActive(true);


                // The ratio is skipped when the maximum is zero, leaving the slider at its last
                // value. Hp 300 of MaxHP 1200 gives 0.25.
                if(Owner.CharInfo.MaxHP > 0)
                {
                    HpSlider.value = ((float)Owner.CharInfo.Hp / (float)Owner.CharInfo.MaxHP);
                }

                if(Owner.CharInfo.MaxMP > 0)
                {
                    MpSlider.value = ((float)Owner.CharInfo.Mp / (float)Owner.CharInfo.MaxMP);
                }
            }
            else
            {
                HpSlider.transform.parent.gameObject.SetActive(false);
                MpSlider.transform.parent.gameObject.SetActive(false);
            }

            // The death mask follows only the Dying state. Other states, End included, leave it
            // off.
            if (Owner.CurrentState == UnitState.Dying)
            {
                go_Death.SetActive(true);
            }
            else
            {
                go_Death.SetActive(false);
            }
        }

        public void OnClick_UISlot(GameObject go)
        {
            if (Owner == null)
                return;

            // A click acts only in GUILD_DUNGEON, while the leader is Dying, End or in Event, and
            // only on a slot of the viewer's team. The camera then jumps to that unit and follows
            // it. Every other click does nothing.
            if(G_GameInfo.GameMode == GAME_MODE.GUILD_DUNGEON)
            {
                if (Immortal<CharacterMgr>.instance.Leader.CurrentState == UnitState.Dying
                    || Immortal<CharacterMgr>.instance.Leader.CurrentState == UnitState.End
                    || Immortal<CharacterMgr>.instance.Leader.CurrentState == UnitState.Event)
                {
                    if (isMyTeam)
                    {
                        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
                        Immortal<CameraManager>.instance.RtsCamera.JumpTo(Owner.transform, false);
                        Immortal<CameraManager>.instance.RtsCamera.Follow(Owner.transform, false);
                        return;
                    }
                }
            }
        }
    }

    void Awake()
    {
        // One CharInfoData is made per UnitSlot in the same order, so slot i and CharInfoDatas[i]
        // match everywhere. If a named child is missing, FindChild returns null and the chained
        // call throws.
        CharInfoDatas.Clear();
        for (int i = 0; i < UnitSlot.Count; i++)
        {
            CharInfoData tmpData = new CharInfoData();
            tmpData.icon            = UnitSlot[i].transform.FindChild("icon").GetComponent<UISprite>();
            tmpData.iconBG          = UnitSlot[i].transform.FindChild("iconBG").GetComponent<UISprite>();
            tmpData.label_Lv        = UnitSlot[i].transform.FindChild("label_Lv").GetComponent<UILabel>();
            tmpData.label_Name      = UnitSlot[i].transform.FindChild("label_Name").GetComponent<UILabel>();
            tmpData.HpSlider        = UnitSlot[i].transform.FindChild("HP/slider").GetComponent<UISlider>();
            tmpData.MpSlider        = UnitSlot[i].transform.FindChild("MP/slider").GetComponent<UISlider>();
            tmpData.spr_SlotBG      = UnitSlot[i].transform.FindChild("spr_SlotBG").GetComponent<UISprite>();
            tmpData.go_Death        = UnitSlot[i].transform.FindChild("DeathMask").gameObject;
            tmpData.go_OtherAreaMask = UnitSlot[i].transform.FindChild("OtherAreaMask").gameObject;

            CharInfoDatas.Add(tmpData);
            // Each slot's click goes straight to its own CharInfoData.
            UIEventListener.Get(UnitSlot[i]).onClick = tmpData.OnClick_UISlot;
        }

        UIEventListener.Get(go_PartyBtn).onClick = OnClick_PartyInfo;
        UIEventListener.Get(go_PartyBtn_Small).onClick = OnClick_PartyInfo;
        UIEventListener.Get(go_UIResize).onClick = OnClick_PartyUIMode;

        label_btnParty.text = Immortal<LowDataMgr>.instance.GetLocale(78004).title;          // 파티
        label_btnParty_Small.text = Immortal<LowDataMgr>.instance.GetLocale(78040).title;          // 파티
    }

    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("RefreshPartyDot", RefreshPartyDot);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("RefreshPartyDot", RefreshPartyDot);
    }

    /// <summary>
    /// Acts only while the party button group is shown and the member info at index 0 is the
    /// master. Then the dots on both button sizes show when any join or invite request is pending.
    /// </summary>
    void RefreshPartyDot(object obj)
    {
        if (!go_PartyBtnGroup.activeSelf)
            return;

        NetData.PartyMemberInfo mInfo = Immortal<NetData>.instance._partyInfo.GetMemberInfo(0);

        if (mInfo == null || !mInfo.isMaster)
            return;

        if (Immortal<NetData>.instance._partyJoinList.Count > 0
            || Immortal<NetData>.instance._partyInviteList.Count > 0)
        {
            go_PartyDot.SetActive(true);
            go_PartyDot_Small.SetActive(true);
        }
        else
        {
            go_PartyDot.SetActive(false);
            go_PartyDot_Small.SetActive(false);
        }
    }

    void Update()
    {
        for (int i = 0; i < CharInfoDatas.Count; i++)
        {
            CharInfoDatas[i].Update();
        }
    }

    /// <summary>
    /// Battle overload that looks up each slot's Unit by nSuid through CharacterMgr and passes
    /// whatever GetUnit returns to Init, which treats null as an empty slot. It ends in the battle
    /// layout.
    /// </summary>
    public void SetData(List<NetData.UnitData> _list, bool isMyTeam, bool isBlueTeam)
    {
        _nSetMemberCnt = 0;
        CharacterMgr chrMgr = Immortal<CharacterMgr>.instance;
        for (int i = 0; i < UnitSlot.Count; i++)
        {
            // Slots beyond the list are hidden. List entries beyond the slot count are ignored.
            if(i < _list.Count)
            {
                UnitSlot[i].SetActive(true);
                _nSetMemberCnt++;

                CharInfoDatas[i].isMyTeam = isMyTeam;
                CharInfoDatas[i].Init(chrMgr.GetUnit((uint)_list[i].nSuid), isBlueTeam);
            }
            else
            {
                UnitSlot[i].SetActive(false);
            }
        }

        setPartyUI(false);
    }

    /// <summary>
    /// Same steps with Units already resolved. Init gets its default blue team colour.
    /// </summary>
    public void SetData(List<Unit> _list, bool isMyTeam)
    {
        _nSetMemberCnt = 0;
        for (int i = 0; i < UnitSlot.Count; i++)
        {
            if (i < _list.Count)
            {
                UnitSlot[i].SetActive(true);
                _nSetMemberCnt++;

                CharInfoDatas[i].isMyTeam = isMyTeam;
                CharInfoDatas[i].Init(_list[i]);
            }
            else
            {
                UnitSlot[i].SetActive(false);
            }
        }

        setPartyUI(false);
    }

    /// <summary>
    /// Fills slots from NetData's party member list by nickname, level and class, plus the live
    /// Unit found by GetUnit_Cuid, and marks every member as the viewer's team. openPartyGroup
    /// forces the expanded mode first, but setPartyUI still collapses to small mode when nPartyIdx
    /// is 0 or less.
    /// </summary>
    public void SetMyPartyInfo( bool openPartyGroup = false)
    {
        if(openPartyGroup)
        {
            _isSmallMode = false;
        }

        NetData net = Immortal<NetData>.instance;
        CharacterMgr chrMgr = Immortal<CharacterMgr>.instance;
        _nSetMemberCnt = 0;
        for (int i = 0; i < UnitSlot.Count; i++)
        {
            if (i < net._partyInfo.listPartyMemberInfo.Count)
            {
                UnitSlot[i].SetActive(true);
                _nSetMemberCnt++;
                CharInfoDatas[i].isMyTeam = true;
                CharInfoDatas[i].Init(net._partyInfo.listPartyMemberInfo[i].strNickName, net._partyInfo.listPartyMemberInfo[i].nLv,  net._partyInfo.listPartyMemberInfo[i].nCid, chrMgr.GetUnit_Cuid(net._partyInfo.listPartyMemberInfo[i].nCuid));
            }
            else
            {
                UnitSlot[i].SetActive(false);
            }
        }

        setPartyUI(true);
    }

    /// <summary>
    /// For the other team, the title background is mirrored and shifted. Its colour is picked by
    /// team, and its size is then set to 238 by 86.
    /// </summary>
    public void SetTitle(string strTitle, bool isMyteam, bool isBlueTeam)
    {
        label_Title.text = strTitle;

        // 뒤집기
        if (isMyteam)
        {
            spr_TitleBg.transform.localScale = Vector3.one;
            spr_TitleBg.transform.localPosition = new Vector3(5f, -17f, 0f);
        }
        else
        {
            spr_TitleBg.transform.localScale = new Vector3(-1f, 1f, 1f);
            spr_TitleBg.transform.localPosition = new Vector3(-1.45f, -17f, 0f);
        }

        // 색상변경
        if (isBlueTeam)
        {
            spr_TitleBg.spriteName = "party_title_blue";
        }
        else
        {
            spr_TitleBg.spriteName = "party_title_red";
        }

        spr_TitleBg.width = 238;
        spr_TitleBg.height = 86;
    }

    /// <summary>
    /// Points the camera at the first slot whose unit exists and is neither Dying nor End. Does
    /// nothing if no slot qualifies.
    /// </summary>
    public void SetCamTarget_AliveUnit()
    {
        for (int i = 0; i < CharInfoDatas.Count; i++)
        {
            if (CharInfoDatas[i].Owner == null || CharInfoDatas[i].Owner.CurrentState == UnitState.Dying
                || CharInfoDatas[i].Owner.CurrentState == UnitState.End)
                continue;

            Immortal<CameraManager>.instance.RtsCamera.JumpTo(CharInfoDatas[i].Owner.cachedTransform, false);
            Immortal<CameraManager>.instance.RtsCamera.Follow(CharInfoDatas[i].Owner.cachedTransform, false);
            break;
        }
    }

    /// <summary>
    /// Battle layout (false) puts the group at the origin, shows the background and expands the
    /// group. Party layout (true) moves the group 55 units down, hides the background and both
    /// dots, and collapses to small mode when nPartyIdx is 0 or less.
    /// </summary>
    private void setPartyUI(bool isParty)
    {
        go_PartyBtnGroup.SetActive(isParty);

        if(!isParty)
        {
            gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
            goBgGroup.SetActive(true);
            _isSmallMode = false;
        }
        else
        {
            gameObject.transform.localPosition = new Vector3(0f, -55f, 0f);
            goBgGroup.SetActive(false);
            go_PartyDot.SetActive(false);
            go_PartyDot_Small.SetActive(false);

            if(Immortal<NetData>.instance._partyInfo.nPartyIdx <= 0)
            {
                _isSmallMode = true;
            }
        }

        setPartyUIMode();

    }

    /// <summary>
    /// Small mode shows the small button, places the resize button 54 units to its right with the
    /// zoom icon, and hides every slot. Expanded mode shows the large button with resize 107.8
    /// units to its right and re-activates only the first _nSetMemberCnt slots, e.g. 3 of 4.
    /// </summary>
    private void setPartyUIMode()
    {
        go_PartyBtn.SetActive(!_isSmallMode);
        go_PartyBtn_Small.SetActive(_isSmallMode);

        if (_isSmallMode)
        {
            go_UIResize.transform.localPosition = go_PartyBtn_Small.transform.localPosition + new Vector3(54f, 0f, 0f);
            spr_UIResizeIcon.spriteName = "icon_zoom";

            for (int i = 0; i < UnitSlot.Count; i++)
            {
                UnitSlot[i].SetActive(false);
            }
        }
        else
        {
            go_UIResize.transform.localPosition = go_PartyBtn.transform.localPosition + new Vector3(107.8f, 0f, 0f);
            spr_UIResizeIcon.spriteName = "icon_zoom_out";
            for (int i = 0; i < UnitSlot.Count; i++)
            {
                UnitSlot[i].SetActive(i < _nSetMemberCnt);
            }
        }
    }

    /// <summary>
    /// Opens the manage panel when nPartyIdx is positive, otherwise the party menu.
    /// </summary>
    private void OnClick_PartyInfo(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        if (Immortal<NetData>.instance._partyInfo.nPartyIdx > 0)
        {
            UIMgr.Open("PartyGroup/PartyManagePanel");
        }
        else
        {
            UIMgr.Open("PartyGroup/PartyMenu");
        }
    }

    /// <summary>
    /// Switches between small and expanded without refilling slots. _nSetMemberCnt restores the
    /// slots that were filled.
    /// </summary>
    private void OnClick_PartyUIMode(GameObject go)
    {
        _isSmallMode = !_isSmallMode;
        setPartyUIMode();
    }
}
