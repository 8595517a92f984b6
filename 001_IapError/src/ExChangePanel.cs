/*
 * Top-level exchange screen that switches among the search, register and history sub-panels
 * through three tabs. Init labels the tabs, wires the back and tab clicks, attaches a simple asset
 * bar and passes itself to each sub-panel's Init. LateInit sets the asset bar and activates the
 * current tab. Each tab change deactivates all three sub-panels, then activates the chosen one and
 * re-runs its LateInit, so the shown sub-panel refreshes every time it is opened.
 */
using UnityEngine;
using UnityEngine_UI = UnityEngine.UI;
using System;

public class ExChangePanel : UIBasePanel
{
    /// <summary>
    /// Values match the TabGroup indexes and the tab object names that OnClickTab parses.
    /// </summary>
    public enum PanelType
    {
        Search = 0,
        Register,
        History
    }

    /// <summary>
    /// Not reset in LateInit, so showing the same instance again returns to the last chosen tab.
    /// </summary>
    private PanelType ePanelType = PanelType.Search;

    public GameObject[] TabGroup;
    public GameObject BackBtn;

    public ExChangeSearchPanel _exChangeSearchPanel;
    public ExChangeRegisterPanel _exChangeRegisterPanel;
    public ExChangeHistoryPanel _exChangeHistoryPanel;

    public UILabel label_Desc;

    SimpleAssetInPanel simpleAsset;

    public override void Init()
    {
        base.Init();

        TabGroup[0].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.EXCHANGE_SEARCH).title;//거래 검색창
        TabGroup[1].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.EXHANGE_REGISTER).title;   //거래 등록창
        TabGroup[2].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.EXCHANGE_HISTORY).title;    // 판매구매이력

        label_Desc.text = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.EXCHANGE_INFO).title;

        UIEventListener.Get(BackBtn).onClick = (sender) => {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0f);
            Immortal<UIMgr>.instance.Prev();
        };

        for (int i = 0; i < TabGroup.Length; ++i)
        {
            UIEventListener.Get(TabGroup[i]).onClick = OnClickTab;
        }

        // The asset bar's close callback hides this whole panel.
        simpleAsset = UIMgr.AtachSimpleAssetInPanel(gameObject, () => {
            Hide();
        });

        simpleAsset.SetCenterPosition(new Vector3(270, 330, 0));

        _exChangeSearchPanel.Init(this);
        _exChangeRegisterPanel.Init(this);
        _exChangeHistoryPanel.Init(this);
    }

    public override void LateInit()
    {
        base.LateInit();

        simpleAsset.SetShowAssetType(2054);
        // Broadcast so SimpleAssetUpdate listeners refresh after the asset type is set.
        Singleton<EventListner>.instance.TriggerEvent("SimpleAssetUpdate", null);

        SetTab();
    }

    void OnClickTab(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        // Tab objects must be named Search, Register or History; Enum.Parse throws on any other
        // name.
        PanelType eType = (PanelType)(Enum.Parse(typeof(PanelType), sender.name));

        if (ePanelType != eType)
        {
            ePanelType = eType;
            SetTab();
        }
    }

    void SetTab()
    {
        for (int i = 0; i < TabGroup.Length; ++i)
        {
            if (ePanelType == (PanelType)i)
            {
                TabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(true);
            }
            else
            {
                TabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(false);
            }
        }

        // Also runs from LateInit without a tab change, so the visible sub-panel reloads whenever
        // the screen opens.
        SetPanel();
    }

    void SetPanel()
    {
        _exChangeSearchPanel.gameObject.SetActive(false);
        _exChangeRegisterPanel.gameObject.SetActive(false);
        _exChangeHistoryPanel.gameObject.SetActive(false);

        switch (ePanelType)
        {
            case PanelType.Search:
                {
                    _exChangeSearchPanel.gameObject.SetActive(true);
                    _exChangeSearchPanel.LateInit();
                    break;
                }

            case PanelType.Register:
                {
                    _exChangeRegisterPanel.gameObject.SetActive(true);
                    _exChangeRegisterPanel.LateInit();
                    break;
                }

            case PanelType.History:
                {
                    _exChangeHistoryPanel.gameObject.SetActive(true);
                    _exChangeHistoryPanel.LateInit();
                    break;
                }
        }
    }
}
