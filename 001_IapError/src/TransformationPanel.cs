/*
 * Lists the transformations allowed for the main unit's class and lets the player either apply one
 * now (UnitTransfomaion mode) or save it as the auto-battle transformation (AutoBattle mode,
 * chosen by the first parameter). LateInit restores the saved id from PlayerPrefs under a nickname
 * key. It keeps that id only if it still fits the class and level, and otherwise asks
 * SetNewTransformInfo for a default. It then refreshes the preview, builds the list and hides the
 * quest panel. OnClickTransform moves the selection. OnClickTransformaion commits it through a
 * server request, or through AutoBattle.AllSaveData in auto mode.
 */
using System.Collections.Generic;
using UnityEngine;


public class TransformationPanel : UIBasePanel
{
    public enum PanelType
    {
        UnitTransfomaion,
        AutoBattle,
    }
    public PanelType ePanelType = PanelType.UnitTransfomaion;

    /// <summary>
    /// Preview board, loaded once in Init and kept as a child of this panel; SetCurTransformaion
    /// draws the selected transformation's model on it.
    /// </summary>
    UIUnitBoard uiUnitBoard;

    public GameObject CloseBtn;
    public GameObject TransformationBtn;
    public GameObject CostumeBtn;

    public UILabel CurTransformaionLbl;
    public UILabel BuffInfoLbl;
    public UISprite TransformationIcon;

    public UIScrollView ScrollView;
    public UIGrid Grid;
    public GameObject TransformContentPrefab;

    List<CharacterLowData.TransformInfo> ListTransformationData = new List<CharacterLowData.TransformInfo>();
    ObjectPaging Paging;

    /// <summary>
    /// Selected transformation id; 0 means none, and PagingCallBack then picks the first filled
    /// row.
    /// </summary>
    uint SelectTransformaionId;
    TransformationContent SelectTransformation;
    
    public override void Init()
    {
        base.Init();

        UIEventListener.Get(CloseBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0f);
            Immortal<UIMgr>.instance.Prev(1);
        };

        CostumeBtn.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70259).title;
        UIEventListener.Get(CostumeBtn).onClick = delegate(GameObject go)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0f);
            // The costume panel opens only when GameDefine.AdultVersion is set; otherwise a toast
            // appears and this panel stays open.
            if (!GameDefine.AdultVersion)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70351).title);
                return;
            }

            Close();
            UIMgr.Open("Costume/CostumePanel", new object[0]);
        };

        if (uiUnitBoard == null)
        {
            uiUnitBoard = (Instantiate(Resources.Load(@"UI/UIUnitBoard/UIUnitBoard")) as GameObject).GetComponent<UIUnitBoard>();

            uiUnitBoard.transform.parent = this.transform;
            uiUnitBoard.transform.localScale = Vector3.one;
            uiUnitBoard.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            uiUnitBoard.UseAutoTranform = false;
            uiUnitBoard.setCharAlign(UIUnitBoard.eBoardAlign.Left, false);
        }

        UIEventListener.Get(TransformationBtn).onClick = OnClickTransformaion;
    }

    public override void LateInit()
    {
        base.LateInit();

        // The first parameter is unboxed as int and converted to PanelType; without parameters the
        // previous mode is kept.
        if (parameters.Length > 0)
            ePanelType = (PanelType)(int)parameters[0];

        SelectTransformaionId = 0;
        SelectTransformation = null;

        // The key is the nickname plus a suffix, for example "Hero_AutoTransformationId", with 0
        // when nothing is saved. Complete writes the same key.
        Immortal<NetData>.instance.AutoBattle.AutoTransformationId = PlayerPrefs.GetInt(Immortal<NetData>.instance.MainUnit.strNick + "_AutoTransformationId", 0);

        CharacterLowData.TransformInfo info = Immortal<LowDataMgr>.instance.GetTransformInfo((uint)Immortal<NetData>.instance.AutoBattle.AutoTransformationId);
        // The saved id survives only if it exists, matches the main unit's class and its needLevel
        // is at or below the unit's level. For example, a level 40 unit drops a saved entry that
        // needs level 60.
        if (info != null && UIHelper.ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, (eUnitClassType)info.classId, false) && info.needLevel <= Immortal<NetData>.instance.MainUnit.nLv)
            SelectTransformaionId = (uint)Immortal<NetData>.instance.AutoBattle.AutoTransformationId;
        else
            SetNewTransformInfo();

        SetCurTransformaion();

        CreateList();

		HidePanel();
    }

    void SetNewTransformInfo()
    {
        // A transformation is looked up by class and level. If none is found, the selection stays
        // 0 and AutoTransformationId keeps the value loaded from PlayerPrefs.
        CharacterLowData.TransformInfo info = Immortal<LowDataMgr>.instance.GetTransformInfo((uint)Immortal<NetData>.instance.MainUnit.nCid, Immortal<NetData>.instance.MainUnit.nLv);
        if (info != null)
        {
            Immortal<NetData>.instance.AutoBattle.AutoTransformationId = (int)info.transformId;
            SelectTransformaionId = info.transformId;
        }
    }

    public override PrevReturnType Prev()
    {
        return PrevReturnType.Close;
    }

    void CreateList()
    {
        ListTransformationData.Clear();

        foreach (var it in Immortal<LowDataMgr>.instance.GetTransformDic().Values)
        {
            // During the prologue only entries needing level 60 are offered, so the tutorial shows
            // that tier whatever the unit's level.
            if (PrologueMgr.PrologueActive())
            {
                if (UIHelper.ClassTypeCheck(Immortal<NetData>.instance.MainUnit.nCid, it.classId, false) && it.needLevel == 60)
                    ListTransformationData.Add(it);
            }
            else
            {
                if (UIHelper.ClassTypeCheck(Immortal<NetData>.instance.MainUnit.nCid, it.classId, false))
                    ListTransformationData.Add(it);
            }
        }

        // For class ids 1000, 2000 and 3000 an extra entry with classId 99999 is appended.
        // TransformationContent draws it as the promotion row, and OnClickTransform ignores clicks
        // on it.
        if (Immortal<NetData>.instance.MainUnit.nCid == 1000 || Immortal<NetData>.instance.MainUnit.nCid == 2000 || Immortal<NetData>.instance.MainUnit.nCid == 3000)
        {
            CharacterLowData.TransformInfo info = new CharacterLowData.TransformInfo();
            info.classId = 99999;
            ListTransformationData.Add(info);
        }

        if (ScrollView.transform.localPosition != Vector3.zero)
            ScrollView.SetPanelPos(Vector3.zero);

        if (Paging == null)
            Paging = ObjectPaging.CreatePagingPanel(ScrollView.gameObject, Grid.gameObject, TransformContentPrefab, 1, 7, ListTransformationData.Count, 10.0f, PagingCallBack, ObjectPaging.eScrollType.Vertical, false);
        else
            Paging.NowCreate(ListTransformationData.Count);

        ScrollView.enabled = true;
        ScrollView.ResetPosition();
        // Scrolling turns on only above 4 entries, even though the pager is built with 7 rows; 4
        // entries leave the view fixed.
        ScrollView.enabled = (ListTransformationData.Count <= 4) ? false : true;
    }

    void PagingCallBack(int idx, GameObject obj)
    {
        TransformationContent transformContent = obj.GetComponent<TransformationContent>();
        if (ListTransformationData.Count > idx)
        {
            transformContent.Init(ListTransformationData[idx]);
            UIEventListener.Get(transformContent.gameObject).onClick = OnClickTransform;

            // With no selection, the first row bound becomes the selection. Otherwise the first
            // row whose id matches is remembered, so its highlight can be cleared later.
            if (SelectTransformaionId == 0)
            {
                SelectTransformaionId = transformContent.TransformInfo.transformId;
                SelectTransformation = transformContent;
            }
            else if (SelectTransformation == null && SelectTransformaionId == transformContent.TransformInfo.transformId)
                SelectTransformation = transformContent;
            
            transformContent.SetSelect(SelectTransformaionId == transformContent.TransformInfo.transformId);
        }
        else
            transformContent.Init();
    }

    void OnClickTransform(GameObject sender)
    {
        TransformationContent transformContent = sender.GetComponent<TransformationContent>();
        if (transformContent == null || transformContent.TransformInfo == null)
            return;
        
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        // The promotion row plays the click sound but never changes the selection.
        if (transformContent.TransformInfo.classId == 99999)
            return;
        
        if (SelectTransformation != null)
            SelectTransformation.SetSelect(false);
        transformContent.SetSelect(true);
        SelectTransformaionId = transformContent.TransformInfo.transformId;
        SelectTransformation = transformContent;

        SetCurTransformaion();
    }

    void SetCurTransformaion()
    {
        // The buff text is cleared first so a failed lookup leaves no stale buff. An id of 0 only
        // changes the name label, keeping the previous icon and model.
        BuffInfoLbl.text = string.Empty;
        if (SelectTransformaionId == 0)
            CurTransformaionLbl.text = "해제";
        else
        {
            CharacterLowData.TransformInfo info = Immortal<LowDataMgr>.instance.GetTransformInfo(SelectTransformaionId);
            if (info != null)
            {
                TransformationIcon.spriteName = info.icon;
                CurTransformaionLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.monsterName).title;
                BuffInfoLbl.text = "공속 " + info.funcValue + "% 증가";

                uiUnitBoard.CreateUnitModel(info.resourceId, Immortal<NetData>.instance.MainUnit.WeaponId, Immortal<NetData>.instance.MainUnit.WeaponEnchantCount, false, null, 200.0f, false);
            }
        }
    }

    void OnClickTransformaion(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        if (PrologueMgr.PrologueActive())
        {
            CharacterLowData.TransformInfo info = Immortal<LowDataMgr>.instance.GetTransformInfo(SelectTransformaionId);

            // In the prologue the choice is sent as a tutorial request. The indicator blocks input
            // until the reply, an error reply keeps the panel open, and success goes back one
            // panel and completes the tutorial step.
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            Immortal<MClient>.instance.TutorialUsePotion((uint)Immortal<CharacterMgr>.instance.Leader.nSuid, 1501003, info.transformId, 1, (message) => 
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                if (message is darkload_common_info.ResError) return;
                Immortal<UIMgr>.instance.Prev(1);
                Immortal<TutorialMgr>.instance.TutorialComplete(0, 100102);
            });


            return;
        }

        CharacterLowData.TransformInfo info2 = Immortal<LowDataMgr>.instance.GetTransformInfo(SelectTransformaionId);
        if (info2 == null)
            return;

        // The level is checked again here because the selection can be a locked row.
        if (info2.needLevel > Immortal<NetData>.instance.MainUnit.nLv)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel("레벨이 부족합니다");
            return;
        }

        if (ePanelType == PanelType.UnitTransfomaion)
        {
            if (!Immortal<CharacterMgr>.instance.Leader.Usable)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel("현재 변신할 수 없습니다");
                return;
            }
                

            // Arena requests use the main unit's server id, while other modes use the current
            // leader's id.
            if (G_GameInfo.GameMode == GAME_MODE.ARENA)
            {
                Immortal<MClient>.instance.UsePotion((uint)Immortal<NetData>.instance.MainUnit.nSuid, 1501003, info2.transformId, 1, (message) =>
                {
                    // An error reply leaves the panel open and saves nothing; only success reaches
                    // Complete.
                    if (message is darkload_common_info.ResError) return;
                    Complete(info2);
                });
            }
            else
            {
                Immortal<MClient>.instance.UsePotion((uint)Immortal<CharacterMgr>.instance.Leader.nSuid, 1501003, info2.transformId, 1, (message) =>
                {
                    if (message is darkload_common_info.ResError) return;
                    Complete(info2);
                });
            }
                
        }
        else
        {
            // Auto-battle mode sends no request and saves through AllSaveData rather than the
            // PlayerPrefs key that LateInit reads.
            Immortal<NetData>.instance.AutoBattle.AutoTransformationId = (int)SelectTransformaionId;
            Immortal<NetData>.instance.AutoBattle.AllSaveData();
            Immortal<UIMgr>.instance.Prev(1);
        }
    }

    /// <summary>
    /// Stores the applied id on AutoBattle and under the nickname PlayerPrefs key, so the next
    /// LateInit restores it, then goes back one panel.
    /// </summary>
    void Complete(CharacterLowData.TransformInfo info)
    {
        Immortal<NetData>.instance.AutoBattle.AutoTransformationId = (int)SelectTransformaionId;

        PlayerPrefs.SetInt(Immortal<NetData>.instance.MainUnit.strNick + "_AutoTransformationId", Immortal<NetData>.instance.AutoBattle.AutoTransformationId);

        Immortal<UIMgr>.instance.Prev(1);
    }


	/// <summary>
	/// Hides the quest panel if it is currently open, so it does not show over this one.
	/// </summary>
	void HidePanel()
    {
		GameObject Questpanel = UIMgr.GetUI("Quest/QuestPanel");
		if (Questpanel != null )
			Questpanel.GetComponent<QuestPanel>().Hide();
    }
}
