/*
 * Shows one source of a production material as a row with a go-to button, and sends the player
 * there when the button is pressed. Init takes the source record and an optional callback, shows
 * the row and fills its label. A click either hands the record's quick-move list to
 * UIMgr.QuickMove, or checks the target stage's story and level requirements, stores a teleport to
 * coordinates from the list, and then teleports within the current stage or enters the stage
 * through MClient. In both paths the callback given to Init runs before the production panel is
 * hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;

public class TakePlaceContent : MonoBehaviour
{
    public GameObject Center;
    public GameObject TakePlaceBtn;
    public UILabel NameLbl;

    /// <summary>
    /// Source record set by Init. Its takePlaceName labels the row, and its quickType and
    /// quickValue.list decide where a click leads.
    /// </summary>
    ItemMakingLowData.TakePlaceInfo TakePlaceInfo;
    /// <summary>
    /// Optional action taken from the second Init argument. It stays null when Init gets only one
    /// argument or when that argument is not an Action.
    /// </summary>
    System.Action GetPlaceCallBack;

    public ItemMakingLowData.TakePlaceInfo GetTakePlaceInfo {
        get { return TakePlaceInfo; }
    }

    /// <summary>
    /// Expects a TakePlaceInfo first and an optional Action second. A null or empty argument list
    /// only hides Center, which is how the paged list shows a slot that has no entry.
    /// </summary>
    public void Init(params object[] _baseData)
    {
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
        }
        else
        {
            Center.SetActive(true);

            // Assigning onClick replaces any earlier handler, so calling Init again on a reused
            // row does not stack clicks.
            UIEventListener.Get(TakePlaceBtn).onClick = OnClickGoPlace;
            // Needs a child named "name" with a UILabel under the button.
            TakePlaceBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70052).title;

            if (_baseData.Length > 0)
            {
                TakePlaceInfo = _baseData[0] as ItemMakingLowData.TakePlaceInfo;
            }

            if (_baseData.Length > 1)
            {
                GetPlaceCallBack = _baseData[1] as System.Action;
            }
            UpdateData();
        }
    }

    public void UpdateData()
    {
        if (TakePlaceInfo != null)
        {
            NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(TakePlaceInfo.takePlaceName).title;
        }
    }

    void OnClickGoPlace(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        // While the prologue is active, only a toast is shown and no move starts.
        if (PrologueMgr.PrologueActive())
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70291).title);
            return;
        }

        if(TakePlaceInfo != null) {
            // quickType 1 hands the list to UIMgr.QuickMove and hides the production panel with
            // false. Every other type goes through OnQuickMoveType3 with openFieldFlag 1 and hides
            // the panel with true.
            if (TakePlaceInfo.quickType == 1)
            {
                Immortal<UIMgr>.instance.QuickMove(TakePlaceInfo.quickValue.list, () => {
                    if (GetPlaceCallBack != null)
                    {
                        GetPlaceCallBack();
                    }
                    Immortal<UIMgr>.instance.ProductionPanelHide(false);
                });
            }
            else
            {
                OnQuickMoveType3(TakePlaceInfo.quickValue.list, 1, () => {
                    if(GetPlaceCallBack != null)
                    {
                        GetPlaceCallBack();
                    }
                    Immortal<UIMgr>.instance.ProductionPanelHide(true);
                });
            }
        }
    }
    /// <summary>
    /// listQuick[0] is a stage index. When the list has more than three entries, listQuick[1] and
    /// listQuick[3] give the x and z of the teleport target. On an empty list, an unparsable index
    /// or an unknown stage nothing happens, and successCallback is not run.
    /// </summary>
    void OnQuickMoveType3(List<string> listQuick, uint openFieldFlag, System.Action successCallback = null)
    {
        if(listQuick.Count <= 0) {
            return;
        }
        
        uint nStageIdx = 0;
        if (uint.TryParse(listQuick[0], out nStageIdx))
        {
            //모든 관문 정보.
            StageInfoLowData.DataInfo stageData = Immortal<LowDataMgr>.instance.GetStageData(nStageIdx);
            if (stageData == null)
            {
                return;
            }
            //1. 진행할 수 있는 관문인지 확인
            if (Immortal<NetData>.instance.nLastClearStoryChapterId < stageData.acceptValue)
            {
                //선행관문 클리어 요쳥
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70044).title, Immortal<LowDataMgr>.instance.GetLocale(70241).title, () => {
                    // Confirming the locked-stage popup runs successCallback and then opens the
                    // Exp dungeon panel. Cancelling does nothing.
                    if(successCallback != null)
                    {
                        successCallback();
                    }
                    UIMgr.OpenDungeon(SelectDungeonPanel.DungeonType.Exp);
                }, () => {
                }, Immortal<LowDataMgr>.instance.GetLocale(70052).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title);
                // The chapter check comes before the leader level check, so a player who fails
                // both sees only the chapter popup.
                return;
            }

            //2. 들어가 도 되는 관문크기인지 확인
            if (Immortal<NetData>.instance.MainUnit.nLv < stageData.openLevel)
            {
                //레벨 부족 메시지
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, stageData.openLevel));
                return;
            }

            //현재 관문 위치로 이동시에.
            float xPos = 0.0f;
            float yPos = 0.0f;
            float zPos = 0.0f;
            // Only entries 1 and 3 are read, and yPos stays 0. For example,
            // {"1005","12.5","0","-3"} gives (12.5, 0, -3). A failed parse leaves that coordinate
            // at 0.
            if (listQuick.Count > 3)
            {
                if (float.TryParse(listQuick[1], NumberStyles.Float, CultureInfo.InvariantCulture, out xPos))
                {
                }
                if (float.TryParse(listQuick[3], NumberStyles.Float, CultureInfo.InvariantCulture, out zPos))
                {
                }
            }
            var pos = new Vector3(xPos, yPos, zPos);
            bool isOpenstage = (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE) ? true : false;

            // The teleport is stored on UIMgr rather than run now. It stays set in the town branch
            // and after the stage popup is confirmed. It is cleared when that popup is cancelled
            // or when the player is already in the target stage.
            Immortal<UIMgr>.instance.TeleportCallBack = () => {
                var position = new Vector3(xPos, yPos, zPos);
                Immortal<UIMgr>.instance.TeleportCharacter(true, position, Immortal<CharacterMgr>.instance.Leader.transform.rotation.y, true, () => {
                });
            };


            //콘솔모드 일떈 그냥 관문으로 시작.
            if (G_GameInfo.GameMode == GAME_MODE.TOWN)
            {
                EnterStage(stageData, landario.StageType.StageType_Multi);
            }
            else
            {
                bool bCheckStage = false;//현재관문과 목적지가 같음.
                // These are the same SelectStageIdx fields that EnterStage writes on a successful
                // reply.
                if((isOpenstage == true && OpenStageGameState.SelectStageIdx == nStageIdx) || (isOpenstage == false && SingleGameState.SelectStageIdx == nStageIdx))
                {
                    bCheckStage = true;
                }

                // Outside open-stage mode this always asks for confirmation, because
                // OnClickGoPlace passes openFieldFlag 1. In open-stage mode, a target equal to the
                // current stage only teleports, and any other target enters the stage directly.
                if (!isOpenstage && (openFieldFlag != 0 || !bCheckStage))
                {
                    //비원정대에서 관문으로 바로 이동 요청이거나, 목적지가 현재 내가있는 관문이 아니다.
                    UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70055).title, () => {
                        EnterStage(stageData, landario.StageType.StageType_Multi);
                    }, () => {
                        Immortal<UIMgr>.instance.TeleportCallBack = null;
                    }, Immortal<LowDataMgr>.instance.GetLocale(70028).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title);
                }
                else
                {
                    //내가 있는 관문이면 텔레포트만 처리.
                    if (bCheckStage == true)
                    {
                        // Clearing the stored callback keeps the teleport from running a second
                        // time. Prev(1) steps back one UI screen before the character moves.
                        Immortal<UIMgr>.instance.TeleportCallBack = null;
                        Immortal<UIMgr>.instance.Prev(1);
                        Immortal<UIMgr>.instance.TeleportCharacter(isOpenstage, pos, Immortal<CharacterMgr>.instance.Leader.transform.rotation.y, true, () => {
                        });
                    }
                    else
                    {
                        //관문으로 튕김
                        EnterStage(stageData, landario.StageType.StageType_Multi);
                    }
                }
            }

            // Runs after any of the three branches, including straight after the confirm popup
            // opens rather than when it is answered.
            if (successCallback != null)
            {
                successCallback();
            }
        }
    }

    /// <summary>
    /// Checks the leader, shows the busy indicator and asks MClient to enter StageData.stage; the
    /// reply decides the scene change. The two branches differ only in the extra 0 argument passed
    /// when monsterId is above 0.
    /// </summary>
    void EnterStage(StageInfoLowData.DataInfo StageData, landario.StageType stageType, uint monsterId = 0)
    {
        Unit leader = Immortal<CharacterMgr>.instance.Leader;
        if (leader != null)
        {
            // A stunned leader blocks entry with a toast, before the indicator is shown.
            if (leader.CurrentState == UnitState.Stun)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
                return;
            }
            else
            {
                // Any other live state is reset to Idle; Dying and End are left as they are.
                if(leader.CurrentState != UnitState.Dying && leader.CurrentState != UnitState.End)
                {
                    leader.ChangeState(UnitState.Idle, false);
                }
            }
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        if(monsterId > 0)
        {
            Immortal<MClient>.instance.EnterStage(StageData.stage, stageType, 0, 0, message => {
                // The indicator is hidden as soon as any reply arrives, whether or not it is an
                // error.
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                // A ResError reply shows its message and keeps the current scene.
                if (message is darkload_common_info.ResError)
                {
                    string strMessage = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, strMessage, () => {
                    });
                    return;
                }

                if (stageType == landario.StageType.StageType_Multi)    // 실시간
                {
                    OpenStageGameState.SelectStageIdx = StageData.stage;
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_OPENSTAGE);
                }
                else if (stageType == landario.StageType.StageType_Single)   // 네트워크
                {
                    SingleGameState.SelectStageIdx = StageData.stage;
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_GAME);
                }
            });
        }
        else
        {
            Immortal<MClient>.instance.EnterStage(StageData.stage, stageType, 0, message => {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                if (message is darkload_common_info.ResError)
                {
                    string strMessage = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, strMessage, () => {
                    });
                    return;
                }

                if (stageType == landario.StageType.StageType_Multi)    // 실시간
                {
                    OpenStageGameState.SelectStageIdx = StageData.stage;
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_OPENSTAGE);
                }
                else if (stageType == landario.StageType.StageType_Single)   // 네트워크
                {
                    SingleGameState.SelectStageIdx = StageData.stage;
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_GAME);
                }
            });
        }        
    }


}
