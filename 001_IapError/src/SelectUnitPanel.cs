/*
 * Drives the character selection screen: it lists the account's units in a paged scroll grid,
 * shows the chosen unit as a 3D model with a details panel, and lets the player enter the game,
 * delete a unit, open the class panel from an empty slot, or log out. LateInit restores the last
 * chosen unit from PlayerPrefs and then calls SetUnitSlot, CreateUnit and SelectUnitChange, the
 * same order the delete flow reuses. ListUnitData and SelectIdx are the shared state, read by
 * every button handler and slot callback. Entering chains SelectCharacter, EnterStage and
 * sometimes GetMailInfo before a scene change.
 */
using UnityEngine;
using System;
using static RecvHandler;
using System.Collections;
using System.Collections.Generic;

public class SelectUnitPanel : UIBasePanel
{
    /// <summary>
    /// Number of slots shown without scrolling; SetUnitSlot enables the scroll view and the
    /// scroll-to-selection coroutine only above this count, and PagingCallBack uses the same 5 as a
    /// literal.
    /// </summary>
    private const int Default_SlotCnt = 5;

    [SerializeField]
    public GameObject goPrevBtn;
    [SerializeField]
    public GameObject EnterBtn;
    [SerializeField]
    public GameObject DeleteBtn;
    [SerializeField]
    public GameObject OptionBtn;
    [SerializeField]
    public GameObject ConnectBtn;

    [SerializeField]
    public GameObject goEmptyUnitData;
    [SerializeField]
    public GameObject goHaveUnitData;


    [SerializeField]
    public UISprite ClassIcon;

    [SerializeField]
    public UILabel TitleLbl;
    [SerializeField]
    public UILabel ServerNameLbl;
    [SerializeField]
    public UILabel ClassNameLbl;

    [SerializeField]
    public UILabel RightNickNameLbl;
    [SerializeField]
    public UILabel RightLvLbl;
    [SerializeField]
    public UILabel RightClassLbl;
    [SerializeField]
    public UILabel RightGuildLbl;
    [SerializeField]
    public UILabel RightEnterLbl;
    /// <summary>
    /// 빈 슬롯이 선택되었을 때 SetRightInfo(null)에서 locale 70206 문구로 채워진다.
    /// </summary>
    [SerializeField]
    public UILabel label_EmptyDesc;           // 빈 슬롯일 때, 캐릭터 선택 화면에서 우측 설명
    [SerializeField]
    public UILabel RightGuildPos;

    [SerializeField]
    public GameObject go_GuildEmblemParent;
    [SerializeField]
    public GameObject go_GuildEmblemPref;
    /// <summary>
    /// Created lazily by SetRightInfo on the first unit with a shown guild, then reused and only
    /// re-iconed for later units.
    /// </summary>
    GuildEmblemPref script_GuildEmblem;
    /// <summary>
    /// Copy of NetData.instance.UnitDatas rebuilt by SetUnitSlot; SelectIdx indexes into this list,
    /// not the source list.
    /// </summary>
    private List<NetData.UnitData> ListUnitData = new List<NetData.UnitData>();

    /// <summary>
    /// Cuid read from PlayerPrefs in LateInit; 0 when nothing is stored, in which case no unit
    /// matches unless one has cuid 0.
    /// </summary>
    private int SelectUnitCuid = 0;
    /// <summary>
    /// Index of the selected unit in ListUnitData; CreateUnit resets it to 0 when it is out of
    /// range, and the delete flow resets it to 0 after a deletion.
    /// </summary>
    private int SelectIdx = 0;

    UIUnitBoard uiUnitBoard;
    [SerializeField]
    public UIScrollView ScrollView;
    [SerializeField]
    public UIGrid Grid;
    ObjectPaging Paging;
    [SerializeField]
    public GameObject SelectUnitContentPref;


    /// <summary>
    /// The slot currently drawn as selected, so OnClickSelectUnit can clear its highlight before
    /// marking another one.
    /// </summary>
    SelectUnitContent SelectUnitContent= null;
    /// <summary>
    /// Nickname of the last unit passed through SelectUnitChange; DeleteKey builds its PlayerPrefs
    /// keys from it.
    /// </summary>
    string NickName = string.Empty;

    #region Init
    /// <summary>
    /// Format string for the per-account PlayerPrefs key; with nickname "Abc" LateInit turns it
    /// into "Abc_LastSelectUnitCuid".
    /// </summary>
    private string strLastSelectUnitCuid_Key = "{0}_LastSelectUnitCuid";
    /// <summary>
    /// Holds the literal until LateInit overwrites it with the formatted key; every PlayerPrefs
    /// read and write here uses this field.
    /// </summary>
    private string strLastSelectUnitCuid_Value = "NickName_LastSelectUnitCuid";
    public override void Init()
    {
        base.Init();

        // Loads units 1000, 2000 and 3000 with "idle_01" and empty callbacks; the returned objects
        // are discarded.
        UIHelper.LoadUnit(1000, null, Vector3.zero, (GameObject obj) => { },100f,"idle_01");
        UIHelper.LoadUnit(2000, null, Vector3.zero, (GameObject obj) => { },100f,"idle_01");
        UIHelper.LoadUnit(3000, null, Vector3.zero, (GameObject obj) => { },100f,"idle_01"); 

        // Shows a two-choice popup: the first choice sets HeightPerformence on, the second turns
        // both HeightPerformence and UseEffect off, and both save with SetData. GetData runs first
        // so the untouched options come from stored data.
        UIEventListener.Get(OptionBtn).onClick = (GameObject sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

            GameDefine._GameOptionData.GetData();
            UIMgr.OpenPopup(string.Empty, "안드로이드 버전이 낮아 \n저사양 모드를 권장합니다.\n\n(메뉴 > 설정 에서 변경하실 수 있습니다)", () =>
            {
                GameDefine._GameOptionData.HeightPerformence = true;
                GameDefine._GameOptionData.SetData();
            },
            ()=>
            {
                GameDefine._GameOptionData.HeightPerformence = false;
                GameDefine._GameOptionData.UseEffect = false;
                GameDefine._GameOptionData.SetData();
            }, "고사양모드", "저사양모드", false);
        };

        UIEventListener.Get(ConnectBtn).onClick = (GameObject sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

            UIMgr.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(100046).title);
        };



		// Logs out of Google, then clears UI data and the client, destroys the NetData object and
		// switches to the login scene, closing this panel once that action completes.
		UIEventListener.Get(goPrevBtn).onClick = (GameObject go) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");            

            MinNativeMgr.instance.GoogleLogout((NativeData message) =>
            {
                UIMgr.DeleteData();
                Immortal<MClient>.instance.ClearClient();
                DestroyImmediate(NetData.instance.gameObject);

                SceneManagerCustom.instance.ActionEvent(_ACTION.GO_LOGIN, () =>
                {
                    Close();
                });
            });
         };

		// Entry flow: SelectCharacter, then on success either the prologue path (tutorial 80001018
		// not cleared) or the normal path of EnterStage, GetMailInfo and then the stage scene.
		// Each step checks for ResError and stops with a popup.
		UIEventListener.Get(EnterBtn).onClick = (GameObject sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

            // Nothing to enter when there are no units or the index is negative.
            if (ListUnitData.Count <= 0 || SelectIdx < 0)
            {
                return;
            }

            // IsEnter blocks repeat taps; _IsEnter clears it after one second, and a
            // SelectCharacter error clears it at once.
            if (IsEnter)
            {
                return;
            }

            IsEnter = true;
            StartCoroutine(_IsEnter());
            PrologueMgr._PrologueActive = false;

            UIMgr.instance.ShowIndicatorPanel(true);
            // MainUnit is set before the request, so the later stage calls read the chosen unit
            // from NetData.
            NetData.instance.MainUnit = ListUnitData[SelectIdx];

            Immortal<MClient>.instance.SelectCharacter((ulong)NetData.instance.MainUnit.nCuid,
                (object message) =>
                {
                    UIMgr.instance.ShowIndicatorPanel(false);

                    if (message is darkload_common_info.ResError)
                    {
                        IsEnter = false;

                        UIMgr.OpenPopup(string.Empty, "캐릭터 정보 호출에 실패하였습니다 : " + (message as darkload_common_info.ResError).eError.ToString(), () => { }, null,string.Empty,string.Empty,false);
                        return;
                    }

                    MinNativeMgr.instance.firstTimeExperience("EnterGame");
                    quarotor.ResSelectChar recv = message as quarotor.ResSelectChar;

                    // A nonzero block type ends the flow here with no popup; the indicator was
                    // already hidden above.
                    if (recv.nBlockType != 0)
                    {
                        return;
                    }

                    GameDefine.SetLowPerformence(() =>
                    {
                        // A unit that has not cleared tutorial 80001018 enters its stage and then
                        // plays the prologue scene instead of the normal stage entry.
                        if (!NetData.instance.ListClearTutorialIdx.Contains(80001018u))
                        {
                            PrologueMgr._PrologueActive = true;//Firsty Entering Stage Show Prologue               
                            UIMgr.instance.ShowIndicatorPanel(true);

                            Immortal<MClient>.instance.EnterStage(NetData.instance.nStageId, NetData.instance.eStageType, 0,
                                (object message2) =>
                                {
                                    if (message2 is darkload_common_info.ResError)
                                    {
                                        UIMgr.instance.ShowIndicatorPanel(false);
                                        string Error = UIHelper.GetNetErrorMessage((message2 as darkload_common_info.ResError).eError);
                                        UIMgr.OpenPopup(string.Empty, Error, () => { }, null,string.Empty,string.Empty,false);
                                        return;
                                    }

                                    SceneManagerCustom.instance.ActionEvent(_ACTION.GO_PROLOGUE, () =>
                                    {
                                        Close();
                                    });
                                });
                        }
                        else
                        {
                            // Returning units: EnterStage, then fetch the mail list, and only on a
                            // successful mail reply switch scenes; a mail error shows a popup and
                            // stays here.
                            Immortal<MClient>.instance.EnterStage(NetData.instance.nStageId, NetData.instance.eStageType, 0,
                                (object message2) =>
                                {
                                    if (message2 is darkload_common_info.ResError)
                                    {
                                        string Error = UIHelper.GetNetErrorMessage((message2 as darkload_common_info.ResError).eError);
                                        UIMgr.OpenPopup(string.Empty, Error, () => { },null,string.Empty,string.Empty,false);
                                        return;
                                    }

                                    UIMgr.instance.ShowIndicatorPanel(true);

                                    MClient.instance.GetMailInfo((object message_Mail) =>
                                    {
                                        UIMgr.instance.ShowIndicatorPanel(false);
                                        if (message_Mail is darkload_common_info.ResError)
                                        {
                                            UIMgr.OpenPopup(string.Empty, "메일리스트 에러 : " + (message_Mail as darkload_common_info.ResError).eError.ToString(), () => { }, null, string.Empty, string.Empty, false);
                                        }
                                        else
                                        {
                                            SceneManagerCustom.instance.EnterStage(() =>
                                            {
                                                Close();
                                            });
                                        }
                                    });
                                });
                        }
                    });
                });
        };

        // Delete button, visible only in GameDefine.TestMode (see LateInit). Builds a description
        // from locale 70203 with level, class, creation date and nickname, falling back to locale
        // 70204 when the slot holds null.
        UIEventListener.Get(DeleteBtn).onClick = (GameObject sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

            if (ListUnitData.Count <= 0 || SelectIdx < 0)
            {
                return;
            }

            NetData.UnitData unit = ListUnitData[SelectIdx];
            string desc = Immortal<LowDataMgr>.instance.GetLocale(70204).title;
            if (unit != null)
            {
                string unitClassName = UIHelper.GetClassName(unit.nCid);
                DateTime unitTime = UIHelper.GetDate(unit.strCreateDate);
                // Date text is year, month and day each followed by a locale suffix (70197, 70198,
                // 70199), e.g. 2020, 3, 7 with those suffixes.
                string CreateDate = string.Format("{0}{1} {2}{3} {4}{5}", unitTime.Year, Immortal<LowDataMgr>.instance.GetLocale(70197).title, unitTime.Month, Immortal<LowDataMgr>.instance.GetLocale(70198).title, unitTime.Day, Immortal<LowDataMgr>.instance.GetLocale(70199).title);
                desc = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70203).title, unit.nLv, unitClassName, CreateDate, unit.strNick);
            }
            UIMgr.OpenSimplePopup(Immortal<LowDataMgr>.instance.GetLocale(70205).title, desc
                , () =>
                {
                    // Checked again because the list may have changed while the confirm popup was
                    // open.
                    if (ListUnitData.Count <= 0 || SelectIdx < 0)
                        return;
                    UIMgr.instance.ShowIndicatorPanel(true);
                    Immortal<MClient>.instance.DeleteCharacter((ulong)ListUnitData[SelectIdx].nCuid,
                        (object message) =>
                        {
                            UIMgr.instance.ShowIndicatorPanel(false);
                            if (message is darkload_common_info.ResError)
                            {
                                // Error 1073 gets a popup showing the unit's guild name with
                                // locale 100004 and 103022; any other error shows the raw error
                                // name.
                                if ((int)(message as darkload_common_info.ResError).eError == 1073)
                                {
                                    UIMgr.OpenPopup(string.Empty, string.Format("{0} : {1}\n{2}", Immortal<LowDataMgr>.instance.GetLocale(100004).title, ListUnitData[SelectIdx].strGuildName, Immortal<LowDataMgr>.instance.GetLocale(103022).title), () => { },null,string.Empty,string.Empty,false);
                                }
                                else
                                {
                                    UIMgr.OpenPopup(string.Empty, "캐릭터 정보 호출에 실패하였습니다 : " + (message as darkload_common_info.ResError).eError.ToString(), () => { },null,string.Empty,string.Empty,false);
                                }
                                return;
                            }
                            // Runs before the list is rebuilt, so the keys removed are those of
                            // NickName, the unit last passed to SelectUnitChange.
                            DeleteKey();

                            // Selection returns to the first unit, then the slots, model and
                            // details are rebuilt from NetData.instance.UnitDatas in the same
                            // order LateInit uses.
                            SelectIdx = 0;
                            SetUnitSlot();

                            CreateUnit();
                            SelectUnitChange();
                        });
                }, () => { }, Immortal<LowDataMgr>.instance.GetLocale(70208).title, Immortal<LowDataMgr>.instance.GetLocale(70208).desc);
        };

        // The board is instantiated once per panel, parented here at z 10 and center aligned;
        // later Init calls reuse it.
        if (uiUnitBoard == null)
        {
            uiUnitBoard = (Instantiate(Resources.Load("UI/UIUnitBoard/UIUnitBoard")) as GameObject).GetComponent<UIUnitBoard>();
            uiUnitBoard.transform.parent = transform;
            uiUnitBoard.transform.localScale = Vector3.one;
            uiUnitBoard.transform.localPosition = new Vector3(0, 0, 10);
            uiUnitBoard.setCharAlign(UIUnitBoard.eBoardAlign.Center, false);
        }
    }

    bool IsEnter= false;
    /// <summary>
    /// Clears the entry lock one second after a tap so a failed or stalled flow can be retried.
    /// </summary>
    IEnumerator _IsEnter()
    {
        yield return new WaitForSeconds(1.0f);
        IsEnter = false;
    }

    /// <summary>
    /// Returns PrevReturnType.Not to the base back handling; leaving this screen goes through
    /// goPrevBtn's logout instead.
    /// </summary>
    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }

    /// <summary>
    /// Static, so the GLink home call and Firebase setup in LateInit run once per app session, not
    /// once per panel opening.
    /// </summary>
    private static bool FirstEnter = true;

    public override void LateInit()
    {
        base.LateInit();

        // Closes the title and loading panels if they are still open when this screen appears.
        GameObject TitlePanel = UIMgr.GetUI("SpineBackPanel");
        if (TitlePanel != null)
        {
            TitlePanel.GetComponent<SpineBackPanel>().Close();
        }

        GameObject LoadingPanel = UIMgr.GetUI("StartLoadingPanel");
        if (LoadingPanel != null)
        {
            LoadingPanel.GetComponent<StartLoadingPanel>().Close();
        }

        DeleteBtn.SetActive(GameDefine.TestMode);

        SelectUnitContent = null;
        // Key is per account nickname, so each account remembers its own last unit.
        strLastSelectUnitCuid_Value = string.Format(strLastSelectUnitCuid_Key, NetData.instance.accountInfo.nickname);
        IsEnter = false;
        ServerNameLbl.text = string.Empty;
        if (NetData.instance.SelectServerInfo != null && !string.IsNullOrEmpty(NetData.instance.SelectServerInfo.strName))
        {
            ServerNameLbl.text = NetData.instance.SelectServerInfo.strName;
        }
        SelectUnitCuid = PlayerPrefs.GetInt(strLastSelectUnitCuid_Value, 0);

        // Finds the index of the saved cuid; if none matches, SelectIdx keeps its previous value
        // and CreateUnit later clamps it to 0 when out of range.
        for (int i = 0; i < NetData.instance.UnitDatas.Count; i++)
        {
            if (NetData.instance.UnitDatas[i].nCuid == SelectUnitCuid)
            {
                SelectIdx = i;
                break;
            }
        }

        SetUnitSlot();
        CreateUnit();
        SelectUnitChange();

        if (FirstEnter)
        {
            GLink.sharedInstance().executeHome();
            MinNativeMgr.instance.FireBaseSetup();
            FirstEnter = false;
        }
    }
    #endregion

    #region Action
    /// <summary>
    /// Shows the selected unit's model on the board, or removes the model when there are no units.
    /// A costume resource takes priority over the class base resource; if both give 0 nothing is
    /// created and the board keeps whatever model it had.
    /// </summary>
    private void CreateUnit()
    {
        if (ListUnitData.Count == 0) { uiUnitBoard.RemoveUnitModel(); return; }

        if (ListUnitData.Count <= SelectIdx) SelectIdx = 0;

        CharacterLowData.BaseDataInfo baseData = Immortal<LowDataMgr>.instance.GetUnitData((ulong)ListUnitData[SelectIdx].nCid);
        uint resId = 0;
        if (ListUnitData[SelectIdx].nEquipCostume != 0)
        {
            resId = Immortal<LowDataMgr>.instance.GetResourceUnitData(ListUnitData[SelectIdx].nEquipCostume).resourceId;
        }
        else if (baseData != null) resId = baseData.resourceId;
        if (resId != 0)
        {
            uiUnitBoard.CreateUnitModel(resId, ListUnitData[SelectIdx].WeaponId,ListUnitData[SelectIdx].WeaponEnchantCount, true, null, 200, false);
            // Broadcasts weapon id and enchant count so listeners can update weapon effects to
            // match the new model.
            Singleton<EventListner>.instance.TriggerEvent("WeaponeEffectChange", ListUnitData[SelectIdx].WeaponId, ListUnitData[SelectIdx].WeaponEnchantCount);
        }
    }

    /// <summary>
    /// Slot click handler attached in PagingCallBack. Hidden slots are ignored; a slot with unit
    /// data becomes the selection, and an empty slot closes this panel and opens SelectClassPanel.
    /// </summary>
    void OnClickSelectUnit(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        SelectUnitContent script = sender.GetComponent<SelectUnitContent>();
        if (script == null || !script.AllCenter.activeSelf) return;

        if (script.GetUnitData != null)
        {
            if (SelectUnitContent != null) SelectUnitContent.SetSelect(false);
            script.SetSelect(true);

            // The slot index equals the ListUnitData index, since PagingCallBack inits slot idx
            // with ListUnitData[idx].
            SelectIdx = script.GetSlotIdx;
            SelectUnitContent = script;

            SelectUnitChange();
            CreateUnit();
        }
        else
        {
            Close();
            UIMgr.Open("SelectClassPanel");
        }
    }

    /// <summary>
    /// Stores the selected cuid in PlayerPrefs and fills the details panel; with no valid selection
    /// it stores 0 and shows the empty view.
    /// </summary>
    private void SelectUnitChange()
    {
        if (ListUnitData != null && ListUnitData.Count > SelectIdx && SelectIdx >= 0)
        {
            PlayerPrefs.SetInt(strLastSelectUnitCuid_Value, ListUnitData[SelectIdx].nCuid);
            SetRightInfo(ListUnitData[SelectIdx]);
            NickName = ListUnitData[SelectIdx].strNick;
        }
        else
        {
            PlayerPrefs.SetInt(strLastSelectUnitCuid_Value, 0);
            SetRightInfo(null);
        }
    }

    /// <summary>
    /// Rebuilds ListUnitData and the slot grid. The paging object is created on the first call with
    /// ListUnitData.Count items and otherwise rebuilt through NowCreate with the new count.
    /// </summary>
    private void SetUnitSlot()
    {
        ListUnitData.Clear();

        for (int i = 0; i < NetData.instance.UnitDatas.Count; i++)
        {
            ListUnitData.Add(NetData.instance.UnitDatas[i]);
        }

        if (ScrollView.transform.localPosition != Vector3.zero)
            ScrollView.SetPanelPos(Vector3.zero);

        if (Paging == null)
        {
            Paging = ObjectPaging.CreatePagingPanel(ScrollView.gameObject, Grid.gameObject, SelectUnitContentPref, 1, /*MaxSlotCount*/8, ListUnitData.Count, 1.0f, PagingCallBack, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            Paging.NowCreate(ListUnitData.Count);
        }

        // The view is enabled before ResetPosition, then left enabled only when there are more
        // than five units, e.g. 6 units scroll and 5 stay fixed.
        ScrollView.enabled = true;

        ScrollView.ResetPosition();
        ScrollView.enabled = ListUnitData.Count > Default_SlotCnt;

        if (ListUnitData.Count > Default_SlotCnt) StartCoroutine(_SetUnitSlot());
    }

    /// <summary>
    /// Waits two frames, then scrolls so the selected slot is in view.
    /// </summary>
    IEnumerator _SetUnitSlot()
    {
        yield return null;
        yield return null;

        int slotIdx = 0;

        // Yields slotIdx equal to SelectIdx when it lies inside UnitDatas, otherwise 0.
        for (int i = 0; i < NetData.instance.UnitDatas.Count; ++i)
        {
            if (SelectIdx == i)
            {
                slotIdx = i;
                break;
            }
        }

        float yPos = 0f;
        // Slots 0 to 2 keep the top position; from slot 3 the panel scrolls so the previous slot
        // is at the top, e.g. slot 4 with cellHeight 100 gives yPos 300 and a panel y of -300.
        if (slotIdx > 2) yPos = (slotIdx - 1) * Grid.cellHeight;

        ScrollView.SetPanelPos(new Vector3(0, -yPos, 0));
        ScrollView.Press(false);
    }

    /// <summary>
    /// Fills one paged slot. With fewer than 5 units, indexes from Count to 4 are shown as empty
    /// slots that lead to class selection and indexes 5 and up are hidden; with 5 or more units,
    /// every index at or past Count is hidden.
    /// </summary>
    private void PagingCallBack(int idx, GameObject sender)
    {
        SelectUnitContent script = sender.GetComponent<SelectUnitContent>();

        UIEventListener.Get(sender).onClick = OnClickSelectUnit;

        if (ListUnitData.Count < 5 && idx >= 5 || ListUnitData.Count >= 5 && ListUnitData.Count <= idx)
        {
            script.AllCenter.SetActive(false);
            return;
        }
        script.AllCenter.SetActive(true);

        if (ListUnitData.Count > idx)
        {
            script.Init(ListUnitData[idx], idx);
            // Remembers the rebuilt slot for the current selection so the next click can clear its
            // highlight.
            if (SelectIdx == idx) SelectUnitContent = script;
            script.SetSelect(SelectIdx == idx);
        }    
        else
        {
            script.Init(null);
        }
    }

    /// <summary>
    /// Fills the details panel for a unit, or switches to the empty view with locale 70206 text
    /// when unit is null; the Enter button is shown only for a real unit.
    /// </summary>
    void SetRightInfo(NetData.UnitData unit)
    {
        goHaveUnitData.SetActive(unit != null);
        EnterBtn.SetActive(unit != null);
        goEmptyUnitData.SetActive(unit == null);

        if (unit != null)
        {
            RightNickNameLbl.text = unit.strNick;
            RightLvLbl.text = string.Format("Lv.{0}", unit.nLv);
            ClassNameLbl.text = UIHelper.GetClassName(unit.nCid);
            ClassIcon.spriteName = UIHelper.GetClassIconName(unit.nCid);
            RightClassLbl.text = string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(70207).title, ClassNameLbl.text);
            ClassIcon.MakePixelPerfect();

            DateTime UnitTime = UIHelper.GetDate(unit.strCreateDate);
            RightEnterLbl.text = string.Format("{0} : {1}{2} {3}{4} {5}{6}", Immortal<LowDataMgr>.instance.GetLocale(70213).title,
                UnitTime.Year, Immortal<LowDataMgr>.instance.GetLocale(70197).title, UnitTime.Month, Immortal<LowDataMgr>.instance.GetLocale(70198).title, UnitTime.Day 
                ,Immortal<LowDataMgr>.instance.GetLocale(70199).title);

            // Guild details appear only when the guild name is set and eGuildPos is at or above
            // SecondMaster in the enum order; otherwise the panel shows the no-guild text and
            // hides the emblem.
            if (string.IsNullOrEmpty(unit.strGuildName) || unit.eGuildPos < landario.GuildPositionType.SecondMaster)
            {
                RightGuildLbl.text = Immortal<LowDataMgr>.instance.GetLocale(100001).title;           // "가입한 혈맹이 없습니다."
                RightGuildPos.text = "-";
                go_GuildEmblemParent.gameObject.SetActive(false);
            }
            else
            {
                RightGuildLbl.text = string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(38016).title, unit.strGuildName);          // "혈   맹"
                RightGuildPos.text = string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(100029).title, UIHelper.GetGuildPositionName(unit.eGuildPos));        // "혈맹 직위"
                go_GuildEmblemParent.gameObject.SetActive(true);
                if (script_GuildEmblem == null)
                {
                    script_GuildEmblem = UIHelper.CreateChildObject<GuildEmblemPref>(go_GuildEmblemParent, go_GuildEmblemPref, null);
                    script_GuildEmblem.setVisibleSpr( (int)GuildEmblemPref.eVisibleSpr.PUSH );
                }
                script_GuildEmblem.setIcon(eGUILDICON_TYPE.BACKGROUND, (uint)unit.nBackGround);
                script_GuildEmblem.setIcon(eGUILDICON_TYPE.ICON, (uint)unit.nEmeblem);
            }
        }
        else
        {
            label_EmptyDesc.text = Immortal<LowDataMgr>.instance.GetLocale(70206).title;
        }

    }
    #endregion

    /// <summary>
    /// Removes the per-nickname PlayerPrefs entries for attendance, transformation, joystick, quest
    /// group and story dungeon settings of the unit held in NickName.
    /// </summary>
    private void DeleteKey()
    {
        PlayerPrefs.DeleteKey(NickName + "_AttendanceNewNewReturnCheckDay");
        PlayerPrefs.DeleteKey(NickName + "_AttendanceNewNormalCheckDay");
        PlayerPrefs.DeleteKey(NickName + "_AttendanceNewEventCheckDay");
        PlayerPrefs.DeleteKey(NickName + "_AutoTransformationId");
        PlayerPrefs.DeleteKey(NickName + "_JoystickOnOff");
        PlayerPrefs.DeleteKey(NickName + "_QuickQuestGroupOpen");
        PlayerPrefs.DeleteKey(NickName + "_SelectStoryDungeonType");
    }
}
