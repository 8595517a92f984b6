/*
 * Lists the world boss raid channels that the server returns, lets the player highlight one, and
 * enters the raid room on the chosen channel. LateInit reads the starting channel index and
 * contents id from the open parameters, wires the buttons and calls DataUpdate. DataUpdate
 * rebuilds one row per channel and picks which row is highlighted. DataUpdate and SelectObject
 * keep SelectChannel and SelectChannelObject in step, and the change button reads them when it
 * requests the room.
 */
using darkload_common_info;
using quarotor;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WorldBossChannelPanel : UIBasePanel
{
    public UILabel label_title;

    public GameObject refreshBtn;
    public GameObject changeBtn;
    public GameObject closeBtn;

    public UIGrid Grid;

    /// <summary>
    /// Rows currently under Grid, in the server's list order. DataUpdate destroys and refills this
    /// list on every successful response.
    /// </summary>
    List<WorldBossChannelObject> Creates = new List<WorldBossChannelObject>();
    /// <summary>
    /// Channel index to enter. It starts from parameters[0] and is replaced by the row chosen in
    /// SelectObject or by the fallback in DataUpdate.
    /// </summary>
    uint SelectChannel;
    uint ContentsId;
    ContentsLowData.WorldBossRaidInfo _WorldBossRaidInfo;
    ResWorldBossChannel _ResWorldBossChannel;

    public override void Init()
    {
        base.Init();
    }

    public override void LateInit()
    {
        base.LateInit();
        // parameters[0] and [1] must be boxed uint values, as the ready panel passes them (0u,
        // ContentsId). Unboxing any other type makes these casts throw.
        SelectChannel = (uint)parameters[0];
        ContentsId = (uint)parameters[1];
        _WorldBossRaidInfo = Immortal<LowDataMgr>.instance.GetWorldBossInfo(ContentsId);

        UIEventListener.Get(closeBtn).onClick = (msg) =>
        {
            this.Close();
        };

        UIEventListener.Get(refreshBtn).onClick = (msg) =>
        {
            // Clearing the selected row lets the rebuild reselect by SelectChannel, which is kept,
            // so the same channel is highlighted again if it is still in the list.
            SelectChannelObject = null;
            DataUpdate();
        };

        UIEventListener.Get(changeBtn).onClick = (msg) =>
        {
            if (SelectChannelObject.Lock == true)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel("해당 채널로 입장할수 없습니다");
                return;
            }

            // The gold check only runs when low data has an entry for ContentsId. Without one, the
            // room request goes straight to the server.
            if(_WorldBossRaidInfo != null)
            {
                if(_WorldBossRaidInfo.enterCost > Immortal<NetData>.instance._AssetData.nGold)
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70464).title);
                    return;
                }
            }

            // Requests the room on SelectChannel. On success it closes the ready panel, if open,
            // before triggering GO_WORLD_BOSS.
            Immortal<MClient>.instance.EnterNetworkRoom(landario.RoomType.RT_WorldRaid, (message) =>
            {
                if (message is ResError)
                {
                    string msg = UIHelper.GetNetErrorMessage((message as ResError).eError);
                    UIMgr.OpenPopup(string.Empty, msg, () => { }, null);
                }
                else
                {
                    GameObject paretPanelGameOK = UIMgr.GetUI("WorldBossReadyPanel");
                    if(paretPanelGameOK != null)
                    {
                        paretPanelGameOK.GetComponent<UIBasePanel>().Close();
                    }
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_WORLD_BOSS);
                }
            }, SelectChannel, ContentsId);
        };

        DataUpdate();
    }

    void DataUpdate()
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GetWorldBossChannel((msg) =>
        {
            // The indicator is hidden before the type check, so it is cleared on both success and
            // failure.
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (msg is ResWorldBossChannel)
            {
                _ResWorldBossChannel = msg as ResWorldBossChannel;

                for (int i = 0; i < Creates.Count; i++)
                {
                    // DestroyImmediate removes the old rows at once, so they no longer sit under
                    // Grid when the new rows are added and repositioned. Destroy would leave them
                    // there until the end of the frame.
                    GameObject.DestroyImmediate(Creates[i].gameObject);
                }
                Creates.Clear();

                Object prefeb = Resources.Load("UI/WorldBossChannelObject");
                for (int i = 0; i < _ResWorldBossChannel.listChannel.Count; i++)
                {
                    WorldBossChannelObject _WorldBossChannelObject = ((GameObject)GameObject.Instantiate(prefeb)).GetComponent<WorldBossChannelObject>();
                    _WorldBossChannelObject.transform.parent = Grid.transform;
                    _WorldBossChannelObject.transform.localPosition = Vector3.zero;
                    _WorldBossChannelObject.transform.localScale = Vector3.one;
                    // A row's channel index is its position in listChannel, e.g. the third channel
                    // gets 2.
                    _WorldBossChannelObject.Init(this, (uint)i, _ResWorldBossChannel.listChannel[i]);
                    Creates.Add(_WorldBossChannelObject);

                    // Highlights the row whose index equals SelectChannel; with SelectChannel 0,
                    // the first row is highlighted.
                    if(i == SelectChannel)
                    {
                        SelectChannelObject = _WorldBossChannelObject;
                        SelectChannelObject.spr_SelectLine.SetActive(true);
                    }
                }

                // If no row matched, for example SelectChannel 5 with three channels, the first
                // row is highlighted and its index becomes SelectChannel.
                if(SelectChannelObject == null)
                {
                    SelectChannelObject = Creates[0];
                    SelectChannelObject.spr_SelectLine.SetActive(true);
                    SelectChannel = SelectChannelObject.ChannelIdx;
                }
                Grid.repositionNow = true;
            }
            else
            {
                // On a failed reply, shows a fixed toast and steps back to the previous UI.
                Immortal<UIMgr>.instance.ShowToastMessagePanel("정보를 가져오는데 에러가 발생하였습니다");
                Immortal<UIMgr>.instance.Prev();
            }
        });
    }

    WorldBossChannelObject SelectChannelObject;
    /// <summary>
    /// Makes the given row the target of the change button and turns its select line on, turning it
    /// off on every other row in Creates.
    /// </summary>
    public void SelectObject(WorldBossChannelObject _WorldBossChannelObject)
    {
        SelectChannel = _WorldBossChannelObject.ChannelIdx;
        SelectChannelObject = _WorldBossChannelObject;

        for (int i = 0; i < Creates.Count; i++)
        {
            Creates[i].spr_SelectLine.SetActive(Creates[i] == _WorldBossChannelObject);
        }
    }
}
