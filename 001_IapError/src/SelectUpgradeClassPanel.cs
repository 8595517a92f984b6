/*
 * Shows a choice between two advanced classes for the player's main unit, each with a rotatable 3D
 * preview, and sends the chosen class upgrade to the server. Init wires the back, model-click and
 * drag handlers once, and LateInit picks the class and resource ids from the main unit's class id,
 * loads their unit data and rebuilds both models. Clicking a model records the side in
 * IsSelectLeft and fills the shared info panel through SetUpgradeInfo and SetSkillData. The
 * upgrade button reads that same IsSelectLeft and UnitInfo1/UnitInfo2 state to confirm and send
 * the request, then steps back to the previous UI on success.
 */
using UnityEngine;

/// <summary>
/// 전직하기
/// </summary>
public class SelectUpgradeClassPanel : UIBasePanel
{
    /// <summary>
    /// 백버튼
    /// </summary>
    public GameObject BackBtn = null;
    /// <summary>
    /// 전직1버튼
    /// </summary>
    public GameObject Select1 = null;
    /// <summary>
    /// 전직2버튼
    /// </summary>
    public GameObject Select2 = null;
    /// <summary>
    /// 생성 모델베이스1
    /// </summary>
    public GameObject CreateModelBase1 = null;
    /// <summary>
    /// 생성 모델베이스2
    /// </summary>
    public GameObject CreateModelBase2 = null;
    /// <summary>
    /// 전직정보 배경
    /// </summary>
    public GameObject UpgradeInfoBack = null;

    /// <summary>
    /// 타이틀 라벨
    /// </summary>
    public UILabel TitleLbl = null;
    /// <summary>
    /// 업그레이드 이름1
    /// </summary>
    public UILabel UpgradeClassName1 = null;
    /// <summary>
    /// 업그레이드 이름2
    /// </summary>
    public UILabel UpgradeClassName2 = null;

    /// <summary>
    /// 생성모델1
    /// </summary>
    private GameObject CreateModel1 = null;
    /// <summary>
    /// 생성모델2
    /// </summary>
    private GameObject CreateModel2 = null;

    /// <summary>
    /// 왼쪽 전직을 선택했는가
    /// </summary>
    private bool IsSelectLeft = true;

    /// <summary>
    /// 업그레이드 리소스 1 아이디
    /// </summary>
    private uint UpgradeResourceId1 = 0;
    /// <summary>
    /// 업그레이드 리소스 2 아이디
    /// </summary>
    private uint UpgradeResourceId2 = 0;

    /// <summary>
    /// 유닛 정보1
    /// </summary>
    private CharacterLowData.BaseDataInfo UnitInfo1 = null;
    /// <summary>
    /// 유닛 정보2
    /// </summary>
    private CharacterLowData.BaseDataInfo UnitInfo2 = null;

    /// <summary>
    /// 업그레이드패널
    /// </summary>
    public GameObject UpgradeInfoPanel = null;

    /// <summary>
    /// 업그레이드 버튼
    /// </summary>
    public GameObject UpgradeBtn = null;

    /// <summary>
    /// UpgradeInfoCloseBtn
    /// </summary>
    public GameObject UpgradeInfoCloseBtn = null;

    /// <summary>
    /// 업그레이드 클레스 아이콘
    /// </summary>
    public UISprite UpgradeInfoClassIcon = null;
    /// <summary>
    /// 업그레이레이드 이름
    /// </summary>
    public UILabel UpgradeInfoNameLbl = null;
    /// <summary>
    /// 업그레이드 설명
    /// </summary>
    public UILabel UpgradeInfoDescLbl = null;
    /// <summary>
    /// 업그레이드 스킬 타이틀
    /// </summary>
    public UILabel UpgradeSkillTitleLbl = null;
    /// <summary>
    /// 업그레이드 스킬 부모
    /// </summary>
    private SkillController OwnerSkillCtrl = null;
    /// <summary>
    /// 업그레이드 스킬
    /// </summary>
    public GameObject[] SkillGroup = null;
    /// <summary>
    /// 초기화
    /// </summary>
    public override void Init()
    {
        // Base initialisation runs first, before any of this panel's own labels or button
        // listeners are set up.
        base.Init();

        TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(69000u).title;

        //백버튼
        UIEventListener.Get(BackBtn).onClick = delegate (GameObject sender)
        {
            // Plays the cancel sound and then steps back through UIMgr, not by closing this panel
            // directly.
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel");
            Immortal<UIMgr>.instance.Prev();
        };

        // Both model areas open the same info panel and differ only in the side passed to
        // SetUpgradeInfo.
        UIEventListener.Get(Select1).onClick = OnClickModel1;
        UIEventListener.Get(Select2).onClick = OnClickModel2;

        //드레그 이벤트
        UIEventListener.Get(Select1).onDrag = delegate (GameObject sender, Vector2 vec2)
        {
            // CreateModel1 stays null until the load callback in CreateUpgradeClassModel assigns
            // it, or for good if no model was loaded, so a drag before then does nothing.
            if(null != CreateModel1)
            {
                // Horizontal drag spins the model about its vertical axis, and the negated up
                // vector sets the direction, so a drag of 5 units in x turns it by 5 degrees about
                // -up.
                CreateModel1.transform.Rotate(-Vector3.up * vec2.x);
            }
        };
        // Same drag handling as Select1, applied to the right-hand model.
        UIEventListener.Get(Select2).onDrag = delegate (GameObject sender, Vector2 vec2)
        {
            if (null != CreateModel2)
            {
                CreateModel2.transform.Rotate(-Vector3.up * vec2.x);
            }
        };

        // Button text and listeners for the info panel are set once here; its visibility is reset
        // on every LateInit.
        UpgradeInfoInit();
    }
    void OnEnable()
    {
        // Lighting is turned on while the panel is enabled and back off in OnDisable, so the two
        // handlers must stay paired.
        UIHelper.setLighting(true);
    }
    void OnDisable()
    {
        UIHelper.setLighting(false);
    }

    /// <summary>
    /// 후속초기화
    /// </summary>
    public override void LateInit()
    {
        // Runs on each showing, so all class and model state below is rebuilt here rather than in
        // Init.
        base.LateInit();

        // The info panel starts hidden and only opens again from a model click.
        UpgradeInfoPanel.SetActive(false);

        uint UpgradeClassId1 = 0;
        uint UpgradeClassId2 = 0;
        // Resource ids are reset so that a class id not listed in the switch leaves both at 0, and
        // CreateUpgradeClassModel then skips loading any model.
        UpgradeResourceId1 = 0;
        UpgradeResourceId2 = 0;
        // Each base class id maps to two class ids and two model resource ids, e.g. 2000 gives
        // classes 2110 and 2120 with resources 6002101 and 6002201.
        switch (Immortal<NetData>.instance.MainUnit.nCid)
        {
            case 1000:
                UpgradeClassId1 = 1110;
                UpgradeClassId2 = 1120;
                UpgradeResourceId1 = 6001101;
                UpgradeResourceId2 = 6001201;
                break;
            case 2000:
                UpgradeClassId1 = 2110;
                UpgradeClassId2 = 2120;
                UpgradeResourceId1 = 6002101;
                UpgradeResourceId2 = 6002201;
                break;
            case 3000:
                UpgradeClassId1 = 3110;
                UpgradeClassId2 = 3120;
                UpgradeResourceId1 = 6003101;
                UpgradeResourceId2 = 6003201;
                break;
        }

        // For an unlisted class id these lookups get 0, and the code below treats a null result as
        // "no option".
        UnitInfo1 = Immortal<LowDataMgr>.instance.GetUnitData(UpgradeClassId1);
        UnitInfo2 = Immortal<LowDataMgr>.instance.GetUnitData(UpgradeClassId2);

        // Models need UnitInfo1/2 and the resource ids, so this call has to come after the switch
        // and the lookups.
        CreateUpgradeClassModel();
        UpgradeInfoLateInit();
    }

    /// <summary>
    /// 업그레이드 클레스 모델 생성
    /// </summary>
    private void CreateUpgradeClassModel()
    {
        // Removes the model left from an earlier showing so that repeated LateInit calls don't
        // stack previews under CreateModelBase1.
        if (null != CreateModel1)
            GameObject.Destroy(CreateModel1);
        CreateModel1 = null;

        // Both data and a non-zero resource id are required, so this side's label and model stay
        // untouched when either is missing.
        if (null != UnitInfo1 && 0 < UpgradeResourceId1)
        {
            UpgradeClassName1.text = Immortal<LowDataMgr>.instance.GetLocale(UnitInfo1.className).title;
            // The model is parented to CreateModelBase1 at its origin, and the reference is only
            // stored once the callback runs.
            UIHelper.LoadResourceUnit(UpgradeResourceId1, CreateModelBase1.transform, Vector3.zero, (GameObject obj) =>
            {
                // Assigning the field here is what lets the drag handler and the next rebuild find
                // this model.
                CreateModel1 = obj;

                // The reciprocal of the world scale per axis undoes the scaling added by the
                // parent chain.
                Vector3 inverse_scale = Vector3.one;
                inverse_scale.x = 1 / obj.transform.lossyScale.x;
                inverse_scale.y = 1 / obj.transform.lossyScale.y;
                inverse_scale.z = 1 / obj.transform.lossyScale.z;

                Vector3 scale = Vector3.one;
                // Multiplying the local x scale by those reciprocals brings a uniformly scaled
                // model to world scale 1, e.g. local 1 under a parent of world scale 2 gives local
                // 0.5.
                scale.x = obj.transform.localScale.x * inverse_scale.x;
                scale.y = obj.transform.localScale.x * inverse_scale.y;
                scale.z = obj.transform.localScale.x * inverse_scale.z;
                obj.transform.localScale = scale;
            }, 360, "idle_01");
        }

        // Same teardown as the first model, so each LateInit leaves at most one preview per side.
        if (null != CreateModel2)
            GameObject.Destroy(CreateModel2.gameObject);
        CreateModel2 = null;

        // Mirrors the first model's checks, label and load for the right-hand option.
        if (null != UnitInfo2 && 0 < UpgradeResourceId2)
        {
            UpgradeClassName2.text = Immortal<LowDataMgr>.instance.GetLocale(UnitInfo2.className).title;
            UIHelper.LoadResourceUnit(UpgradeResourceId2, CreateModelBase2.transform, Vector3.zero, (GameObject obj) =>
            {
                CreateModel2 = obj;

                Vector3 inverse_scale = Vector3.one;
                inverse_scale.x = 1 / obj.transform.lossyScale.x;
                inverse_scale.y = 1 / obj.transform.lossyScale.y;
                inverse_scale.z = 1 / obj.transform.lossyScale.z;

                Vector3 scale = Vector3.one;
                scale.x = obj.transform.localScale.x * inverse_scale.x;
                scale.y = obj.transform.localScale.x * inverse_scale.y;
                scale.z = obj.transform.localScale.x * inverse_scale.z;
                obj.transform.localScale = scale;
            }, 100f, "idle_01");
        }
    }

    /// <summary>
    /// 클레스 모델 클릭
    /// </summary>
    /// <param name="sender"></param>
    void OnClickModel1(GameObject sender)
    {
        // Opens the info panel for the left option; IsSelectLeft set inside SetUpgradeInfo later
        // tells OnClickUpgrade which class to send.
        Immortal<SoundHelper>.instance.PlaySound("ui_main");

        SetUpgradeInfo(true);
    }
    /// <summary>
    /// 클레스 모델 클릭
    /// </summary>
    /// <param name="sender"></param>
    void OnClickModel2(GameObject sender)
    {
        // Opens the info panel for the right option, so a later upgrade sends UnitInfo2.
        Immortal<SoundHelper>.instance.PlaySound("ui_main");

        SetUpgradeInfo(false);
    }

    /// <summary>
    /// 업그레이드 초기화
    /// </summary>
    private void UpgradeInfoInit()
    {
        // The upgrade button's caption comes from a child object named "name", so that child must
        // exist.
        UpgradeBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70454u).title;

        UpgradeSkillTitleLbl.text = "전직 스킬 설명";

        //닫기버튼
        UIEventListener.Get(UpgradeInfoCloseBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel");

            UpgradeInfoPanel.SetActive(false);
        };

        // The upgrade button is inside UpgradeInfoPanel, so it can only be pressed after a model
        // click has set IsSelectLeft.
        UIEventListener.Get(UpgradeBtn).onClick = OnClickUpgrade;
    }

    /// <summary>
    /// 업그레이드 초기화
    /// </summary>
    private void UpgradeInfoLateInit()
    {
        // Hides the info panel again on each late init, matching the step in LateInit.
        UpgradeInfoPanel.SetActive(false);
    }
    /// <summary>
    /// 업그레이드 버튼 클릭
    /// </summary>
    /// <param name="sender"></param>
    private void OnClickUpgrade(GameObject sender)
    {
        // The sound plays even when the level check below rejects the upgrade.
        Immortal<SoundHelper>.instance.PlaySound("ui_main");

        // The main unit's level must reach the configured "ClassUpgradeLevel"; below that only a
        // toast is shown and no request is sent.
        if (Immortal<NetData>.instance.MainUnit.nLv < Immortal<LowDataMgr>.instance.GetConfigValue("ClassUpgradeLevel"))
        {
            string aaa = Immortal<LowDataMgr>.instance.GetLocale(70455u).title;
            Immortal<UIMgr>.instance.ShowToastMessagePanel(aaa);
            return;
        }

        // Picks the option by the side last opened in the info panel.
        if (IsSelectLeft)
        {
            // A missing unit data means no popup and no request for this side.
            if (null != UnitInfo1)
            {
                // The confirmation text is formatted with the chosen class's localized name, and
                // the request is sent only from the confirm callback; the cancel callback does
                // nothing.
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70454u).title, string.Format(Immortal<LowDataMgr>.instance.GetLocale(69001u).title, Immortal<LowDataMgr>.instance.GetLocale(UnitInfo1.className).title), () =>
                {
                    Debug.Log(UnitInfo1.classId);

                    // The reply is either an error object or a success; an error shows a popup and
                    // keeps this panel open.
                    Immortal<MClient>.instance.UpgradeClass(UnitInfo1.classId, (object message) =>
                    {
                        if (message is darkload_common_info.ResError)
                        {
                            UIMgr.OpenPopup(string.Empty, UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError), () =>
                            {
                            }, null, string.Empty, string.Empty, false, true);
                            return;
                        }

                        // On success a toast is shown and the UI steps back, so this panel isn't
                        // kept open after the upgrade.
                        string aaa = Immortal<LowDataMgr>.instance.GetLocale(70456u).title;
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(aaa);
                        Immortal<UIMgr>.instance.Prev();
                    });
                }, () =>
                {
                }, Immortal<LowDataMgr>.instance.GetLocale(70454u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
            }
        }
        else
        {
            // Right-hand path, the same as the left but with UnitInfo2 and its class id.
            if (null != UnitInfo2)
            {
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70454u).title, string.Format(Immortal<LowDataMgr>.instance.GetLocale(69001u).title, Immortal<LowDataMgr>.instance.GetLocale(UnitInfo2.className).title), () =>
                {
                    Debug.Log(UnitInfo2.classId);

                    // Sends the class id of the right-hand option and handles the reply the same
                    // way as the left path.
                    Immortal<MClient>.instance.UpgradeClass(UnitInfo2.classId, (object message) =>
                    {
                        if (message is darkload_common_info.ResError)
                        {
                            UIMgr.OpenPopup(string.Empty, UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError), () =>
                            {
                            }, null, string.Empty, string.Empty, false, true);
                            return;
                        }

                        string aaa = Immortal<LowDataMgr>.instance.GetLocale(70456u).title;
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(aaa);
                        Immortal<UIMgr>.instance.Prev();
                    });
                }, () =>
                {
                }, Immortal<LowDataMgr>.instance.GetLocale(70454u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
            }
        }

    }

    /// <summary>
    /// 업그레이드 정보 셋팅 
    /// </summary>
    /// <param name="leftInfo"></param>
    private void SetUpgradeInfo(bool leftInfo)
    {
        // This stored side is what OnClickUpgrade later uses to choose the class.
        IsSelectLeft = leftInfo;
        UpgradeInfoPanel.SetActive(true);
        if (IsSelectLeft)
        {
            // Left choice places the panel at x 320 and mirrors the background with a negative x
            // scale; the right choice uses x -320 and a positive scale.
            UpgradeInfoPanel.transform.localPosition = new Vector3(320, UpgradeInfoPanel.transform.localPosition.y, UpgradeInfoPanel.transform.localPosition.z);
            UpgradeInfoBack.transform.localScale = new Vector3(-1.42f, UpgradeInfoBack.transform.localScale.y, UpgradeInfoBack.transform.localScale.z);

            // With no unit data, the panel still opens and moves but keeps the texts from the last
            // selection.
            if (UnitInfo1 != null)
            {
                UpgradeInfoClassIcon.spriteName = UIHelper.GetClassIconName((int)UnitInfo1.classId);
                // Pixel-perfect sizing sets the sprite's native size, and the scale set next
                // halves it.
                UpgradeInfoClassIcon.MakePixelPerfect();
                UpgradeInfoClassIcon.transform.localScale = Vector3.one * 0.5f;
                UpgradeInfoNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(UnitInfo1.className).title;
                // Name and description both come from the same locale entry, its title and desc
                // fields.
                UpgradeInfoDescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(UnitInfo1.className).desc;

                // Skill slots are filled from the class id, not from the model's resource id.
                SetSkillData(UnitInfo1.classId);
            }
        }
        else
        {
            UpgradeInfoPanel.transform.localPosition = new Vector3(-320, UpgradeInfoPanel.transform.localPosition.y, UpgradeInfoPanel.transform.localPosition.z);
            UpgradeInfoBack.transform.localScale = new Vector3(1.42f, UpgradeInfoBack.transform.localScale.y, UpgradeInfoBack.transform.localScale.z);

            if (UnitInfo2 != null)
            {
                UpgradeInfoClassIcon.spriteName = UIHelper.GetClassIconName((int)UnitInfo2.classId);
                UpgradeInfoClassIcon.MakePixelPerfect();
                UpgradeInfoClassIcon.transform.localScale = Vector3.one * 0.5f;
                UpgradeInfoNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(UnitInfo2.className).title;
                UpgradeInfoDescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(UnitInfo2.className).desc;

                SetSkillData(UnitInfo2.classId);
            }
        } 
    }

    /// <summary>
    /// 스킬 설정
    /// </summary>
    /// <param name="classId"></param>
    private void SetSkillData(uint classId)
    {
        // Gets the skill list for the class; each slot in SkillGroup shows one entry from it.
        var pArray = Immortal<LowDataMgr>.instance.GetSkillActionInfo((int)classId);

        int SkillIndex = 0;
        for (int i = 0; i < SkillGroup.Length; i++)
        {
            // Slot i shows list entry i + 4, so slot 0 shows entry 4 and slot 2 shows entry 6.
            SkillIndex = i + 4;
            // Each slot must have children named "icon", "name" and "desc".
            UISprite icon = SkillGroup[i].transform.FindChild("icon").GetComponent<UISprite>();
            UILabel SkillNameLbl = SkillGroup[i].transform.FindChild("name").GetComponent<UILabel>();
            UILabel desc = SkillGroup[i].transform.FindChild("desc").GetComponent<UILabel>();
            // If the list is too short for a slot, e.g. 6 entries for slot 2 (entry 6), that slot
            // keeps whatever it showed before.
            if (pArray.Count > SkillIndex)
            {
                if (icon != null)
                {
                    icon.spriteName = pArray[SkillIndex].icon;
                    icon.MakePixelPerfect();
                }

                if (SkillNameLbl != null)
                {
                    // Skill name and description come from one locale entry found by the skill's
                    // name key.
                    SkillNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(pArray[SkillIndex].skillName).title;
                }
                if (desc != null)
                {
                    desc.text = Immortal<LowDataMgr>.instance.GetLocale(pArray[SkillIndex].skillName).desc;
                }
            }
        }
    }
}
