/*
 * Shows the world boss raid lobby: the boss's name, description and 3D model, the damage ranking,
 * the remaining boss HP and the gold entry cost. It also offers quick entry, channel selection and
 * a reward preview. Init wires the buttons and hides Center. LateInit stores the contents id and
 * requests the boss info; on a reply it shows Center and calls SetData. SetData also loads
 * _WorldBossRaidInfo from low data, and EnterCheck and the reward preview read it, so those
 * handlers depend on a reply having arrived.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static ContentsLowData;
using quarotor;
using darkload_common_info;

public class WorldBossReadyPanel : UIBasePanel
{
    public GameObject Center;
    public GameObject BackBtn;

    public UILabel CostValueLabel;
    public UILabel TitleLbl;
    public UILabel NoticeLbl;
    public UILabel BossNameLbl;
    public UILabel BossDescLbl;
    public UILabel EmptyLbl;
    public UILabel RemainHpLbl;

    public UISlider ProgressBar;

    public UIGrid Grid;

    /// <summary>
    /// Latest server reply for the boss. It is set in LateInit's callback and read only by SetData.
    /// </summary>
    ResWorldBossInfo ResWorldBossInfo;
    uint ContentsId;

    public GameObject RewardPreviewBtn;
    public GameObject QuickEnterBtn;
    public GameObject ChannelEnterBtn;

    UIUnitBoard uiUnitBoard;

    /// <summary>
    /// Tab filters handed to the reward preview panel together with the reward list.
    /// </summary>
    eInvenTabType[] eInvenTypeArr = new eInvenTabType[]
            {
                eInvenTabType.All,
                eInvenTabType.Equip,
                eInvenTabType.Etc,
            };

    WorldBossRaidInfo _WorldBossRaidInfo;

    /// <summary>
    /// Reports Close as the result of back navigation for this panel.
    /// </summary>
    public override PrevReturnType Prev()
    {
        return PrevReturnType.Close;
    }

    public override void Init()
    {
        base.Init();
        UIEventListener.Get(BackBtn).onClick = (obj) =>
        {
            Immortal<UIMgr>.instance.Prev();
        };

        UIEventListener.Get(QuickEnterBtn).onClick = (obj) =>
        {
            if (EnterCheck() == false)
            {
                return;
            }

            // Quick entry requests channel 0. An error opens a popup with the mapped network error
            // text; success closes this panel and triggers GO_WORLD_BOSS.
            Immortal<MClient>.instance.EnterNetworkRoom(landario.RoomType.RT_WorldRaid, (message) =>
            {
                if (message is ResError)
                {
                    string msg = UIHelper.GetNetErrorMessage((message as ResError).eError);
                    UIMgr.OpenPopup(string.Empty, msg, () => { }, null);
                }
                else
                {
                    Close();
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_WORLD_BOSS);
                }
            }, 0, ContentsId);
        };

        UIEventListener.Get(ChannelEnterBtn).onClick = (obj) =>
        {
            if(EnterCheck() == false)
            {
                return;
            }

            // Opens the channel list with a starting channel of 0u and this contents id. Both must
            // be uint, because the channel panel unboxes them as uint.
            UIMgr.Open("WorldBossChannelPanel", 0u, ContentsId);
        };

        UIEventListener.Get(RewardPreviewBtn).onClick = (obj) =>
        {
            List<InventorySlotInData> rewardList = new List<InventorySlotInData> { };
            // Each dropEquipment entry is turned into text and parsed as a uint id. Entries that
            // don't parse, or that have no equipment data, are skipped.
            for (int i = 0; i < _WorldBossRaidInfo.dropEquipment.list.Count; i++)
            {
                uint equipId = 0;
                if (uint.TryParse(_WorldBossRaidInfo.dropEquipment.list[i].ToString(), out equipId))
                {
                    ItemLowData.EquipmentInfo itemDataInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(equipId);
                    if (itemDataInfo != null)
                    {
                        InventorySlotInData _InventorySlotInData = new InventorySlotInData((eItemType)itemDataInfo.itemType, (uint)itemDataInfo.itemGroup, equipId, 0, 1, 0, false);
                        rewardList.Add(_InventorySlotInData);
                    }
                }
            }

            // Same parsing for dropItem entries, looked up in item data instead. These pass 0
            // where equipment entries pass 1 in the fifth argument.
            for (int i = 0; i < _WorldBossRaidInfo.dropItem.list.Count; i++)
            {
                uint itemId = 0;
                if (uint.TryParse(_WorldBossRaidInfo.dropItem.list[i].ToString(), out itemId))
                {
                    ItemLowData.DataInfo itemDataInfo = Immortal<LowDataMgr>.instance.GetItemData(itemId);
                    if (itemDataInfo != null)
                    {
                        InventorySlotInData _InventorySlotInData = new InventorySlotInData((eItemType)itemDataInfo.itemType, (uint)itemDataInfo.itemGroup, itemId, 0, 0, 0, false);
                        rewardList.Add(_InventorySlotInData);
                    }
                }
            }

            // The preview panel is filled only if UIMgr.Open returned an object.
            GameObject rewardPanelPrefeb = UIMgr.Open("RewardPreview/RewardPreviewPanel");
            if (rewardPanelPrefeb != null)
            {
                RewardPreviewPanel _RewardPreviewPanel = rewardPanelPrefeb.GetComponent<RewardPreviewPanel>();
                _RewardPreviewPanel.SetRewardPanel(eInvenTypeArr, rewardList);
            }
        };

        // Center stays hidden until the boss info reply arrives in LateInit.
        Center.SetActive(false);
        TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(39007).title;
    }

    public override void LateInit()
    {
        base.LateInit();
        // parameters[0] must be a boxed uint. It is also stored in the static
        // WorldBossGameinfo.SelectContentsId, so other code can read it outside this panel.
        WorldBossGameinfo.SelectContentsId = ContentsId = (uint)parameters[0];

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GetWorldBossInfo(ContentsId, (msg) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (msg is ResWorldBossInfo)
            {
                Center.SetActive(true);
                ResWorldBossInfo = msg as ResWorldBossInfo;
                SetData();
            }
            else
            {
                // On failure, shows a fixed toast and steps back, and Center stays hidden.
                Immortal<UIMgr>.instance.ShowToastMessagePanel("정보를 가져오는데 에러가 발생하였습니다");
                Immortal<UIMgr>.instance.Prev();
            }
        });
    }

    void SetData()
    {
        // Raid data is looked up by the reply's contentsid, not by the ContentsId parameter.
        _WorldBossRaidInfo = Immortal<LowDataMgr>.instance.GetWorldBossInfo(ResWorldBossInfo.contentsid);
        BossNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(_WorldBossRaidInfo.bossId).title;
        BossDescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(_WorldBossRaidInfo.bossId).desc;

        // EmptyLbl is shown only when the ranking list is empty. Rows get ranks starting at 1, so
        // the first entry is rank 1.
        EmptyLbl.gameObject.SetActive(ResWorldBossInfo.listRankings.Count == 0);
        UnityEngine.Object prefeb = Resources.Load("UI/WorldBossRankObject");
        for (int i = 0; i < ResWorldBossInfo.listRankings.Count; i++)
        {
            WorldBossRankObject _WorldBossRankObject = ((GameObject)GameObject.Instantiate(prefeb)).GetComponent<WorldBossRankObject>();
            _WorldBossRankObject.transform.parent = Grid.transform;
            _WorldBossRankObject.transform.localPosition = Vector3.zero;
            _WorldBossRankObject.transform.localScale = Vector3.one;
            _WorldBossRankObject.Init(i + 1, ResWorldBossInfo.listRankings[i]);
        }
        Grid.repositionNow = true;

        NoticeLbl.gameObject.SetActive(ResWorldBossInfo.currenthp == 0);
        if (ResWorldBossInfo.currenthp == 0)
            NoticeLbl.text = Immortal<LowDataMgr>.instance.GetLocale(78053).title;

        ProgressBar.gameObject.SetActive(ResWorldBossInfo.currenthp != 0);
        // Ratio of current to max HP, e.g. 250 of 1000 gives 0.25 and the label "25%". N0 rounds
        // to a whole percent.
        ProgressBar.value = (float)ResWorldBossInfo.currenthp / (float)ResWorldBossInfo.maxhp;
        RemainHpLbl.text = (ProgressBar.value * 100).ToString("N0") + "%";

        // A UIUnitBoard is created under this panel, left-aligned with automatic transform off,
        // and loads the boss monster's resource model. Its model callback does nothing.
        uiUnitBoard = ((GameObject)GameObject.Instantiate(Resources.Load("UI/UIUnitBoard/UIUnitBoard"))).GetComponent<UIUnitBoard>();
        uiUnitBoard.transform.parent = transform;
        uiUnitBoard.transform.localScale = Vector3.one;
        uiUnitBoard.transform.localPosition = new Vector3(0, 0, 0);
        uiUnitBoard.UseAutoTranform = false;
        uiUnitBoard.setCharAlign(UIUnitBoard.eBoardAlign.Left);
        uiUnitBoard.CreateUnitModel(Immortal<LowDataMgr>.instance.GetMonsterInfo(_WorldBossRaidInfo.bossId).resourceId, 0, 0, false, (_model) =>
        {
        }, 120);
        uiUnitBoard.ChangeLobbyBG(1);

        // Entry cost with thousands separators, e.g. 12500 becomes "12,500".
        CostValueLabel.text = string.Format("{0:#,##0}", _WorldBossRaidInfo.enterCost);
    }

    /// <summary>
    /// Returns false and shows a toast when gold is below the entry cost, which is checked first,
    /// or when the leader character is in battle mode. Only the first failing check shows its
    /// message.
    /// </summary>
    bool EnterCheck()
    {
        if (_WorldBossRaidInfo.enterCost > Immortal<NetData>.instance._AssetData.nGold)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70464).title);
            return false;
        }

        if (Immortal<CharacterMgr>.instance.Leader.BattleMode() == true)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
            return false;
        }

        return true;
    }
}
