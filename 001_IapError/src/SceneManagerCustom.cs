using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene flow of the client. Each _ACTION leads to a scene state, a component on this persistent
/// object (so it hears OnLevelWasLoaded). ActionEvent leaves the current state, shows the loading
/// panel for the action (none for GO_LOGIN), then enters the new state; the caller's callback runs
/// on entry. The loading panel closes in GameInfoBase.GameStart while isLoadingPanelAutoClose is set.
/// RecvHandler runs its message coroutine on this object.
/// </summary>
public class SceneManagerCustom : Immortal<SceneManagerCustom>
{
    public StartLoadingPanel _StartLoadingPanel;
    public bool isLoadingPanelAutoClose = true;
    public bool IsTown = false;

    static readonly Dictionary<_ACTION, _STATE> ActionStates = new Dictionary<_ACTION, _STATE>
    {
        { _ACTION.GO_LOGIN, _STATE.LOGIN }, { _ACTION.GO_SELECTCHAR, _STATE.SELECTCHAR },
        { _ACTION.GO_PROLOGUE, _STATE.PROLOGUE }, { _ACTION.GO_TOWN, _STATE.TOWN },
        { _ACTION.GO_OPENSTAGE, _STATE.OPENSTAGE }, { _ACTION.GO_GAME, _STATE.GAME },
        { _ACTION.GO_STORY, _STATE.STORY }, { _ACTION.GO_ABYSS, _STATE.ABYSS },
        { _ACTION.GO_ARENA, _STATE.ARENA }, { _ACTION.GO_COLOSSEUM, _STATE.COLOSSEUM },
        { _ACTION.GO_PVPGAME, _STATE.COLOSSEUM }, { _ACTION.GO_INFINITE_DUNGEON, _STATE.INFINITE_DUNGEON },
        { _ACTION.GO_GOLD_DUNGEON, _STATE.GOLD_DUNGEON }, { _ACTION.GO_GUILD_DUNGEON, _STATE.GUILD_DUNGEON },
        { _ACTION.GO_GUILD_RAID, _STATE.GUILD_RAID }, { _ACTION.GO_RAIDGAME, _STATE.GUILD_RAID },
        { _ACTION.GO_MIRROR_DUNGEON, _STATE.MIRROR_DUNGEON }, { _ACTION.GO_BLIZZARD_FIELD, _STATE.BLIZZARD_FIELD },
        { _ACTION.GO_WORLD_BOSS, _STATE.WORLD_BOSS },
    };

    static readonly Dictionary<_STATE, Type> StateTypes = new Dictionary<_STATE, Type>
    {
        { _STATE.LOGIN, typeof(LoginState) }, { _STATE.SELECTCHAR, typeof(SelectCharState) },
        { _STATE.PROLOGUE, typeof(PrologueState) }, { _STATE.TOWN, typeof(TownState) },
        { _STATE.OPENSTAGE, typeof(OpenStageGameState) }, { _STATE.GAME, typeof(SingleGameState) },
        { _STATE.STORY, typeof(StoryGameState) }, { _STATE.ABYSS, typeof(AbyssState) },
        { _STATE.ARENA, typeof(ArenaState) }, { _STATE.COLOSSEUM, typeof(ColosseumState) },
        { _STATE.INFINITE_DUNGEON, typeof(InfiniteDungeonState) }, { _STATE.GOLD_DUNGEON, typeof(GoldDungeonState) },
        { _STATE.GUILD_DUNGEON, typeof(GuildDungeonState) }, { _STATE.GUILD_RAID, typeof(GuildRaidState) },
        { _STATE.MIRROR_DUNGEON, typeof(MirrorDungeonState) }, { _STATE.BLIZZARD_FIELD, typeof(BlizzardFieldGameState) },
        { _STATE.WORLD_BOSS, typeof(WorldBossState) },
    };

    _STATE currStateType = _STATE.NONE;
    SceneStateBase currState;

    public _STATE CurrState()
    {
        return currStateType;
    }

    /// <summary>
    /// An action to a state first leaves the current one (its OnExit clears the scene's panels), then
    /// puts up the loading panel, whose callback enters the new state. GO_EMPTYSCENE has no state:
    /// only the callback runs once the loading panel is up.
    /// </summary>
    public void ActionEvent(_ACTION action, Action callback = null)
    {
        _STATE state;
        bool change = ActionStates.TryGetValue(action, out state);
        if (change && currState != null)
        {
            currState.OnExit(null);
            Destroy(currState);
            currState = null;
        }

        Immortal<UIMgr>.instance.SetLoadingPanel(delegate ()
        {
            if (change)
            {
                EnterState(state, callback);
            }
            else if (callback != null)
            {
                callback();
            }
        }, action);
    }

    /// <summary>
    /// Enters the stage the server last put the player in (NetData.nStageId / eStageType, set by
    /// the MClient.EnterStage reply): single and multi stages are game scenes, anything else is
    /// the town.
    /// </summary>
    public void EnterStage(Action callback = null)
    {
        NetData data = Immortal<NetData>.instance;
        switch (data.eStageType)
        {
        case landario.StageType.StageType_Single:
            SingleGameState.SelectStageIdx = data.nStageId;
            ActionEvent(_ACTION.GO_GAME, callback);
            break;
        case landario.StageType.StageType_Multi:
            OpenStageGameState.SelectStageIdx = data.nStageId;
            ActionEvent(_ACTION.GO_OPENSTAGE, callback);
            break;
        default:
            ActionEvent(_ACTION.GO_TOWN, callback);
            break;
        }
    }

    /// <summary>
    /// Run as the EnterStage callback of a content result: once the town has started (GameStart
    /// sets IsTown; callers clear it and isLoadingPanelAutoClose first) and put its HUD first
    /// (TownState.IsUILoad), the loading panel closes and the lobby panel of the content opens
    /// again, in front of the HUD.
    /// </summary>
    public void LobbyActionEvent(_STATE state, _ACTION action)
    {
        StartCoroutine(LobbyAction(state));
    }

    IEnumerator LobbyAction(_STATE state)
    {
        while (!IsTown || currStateType != _STATE.TOWN || !TownState.IsUILoad)
        {
            yield return null;
        }

        isLoadingPanelAutoClose = true;
        Immortal<UIMgr>.instance.SetLoadingPanel(false, null);

        if (state == _STATE.ABYSS)
        {
            UIMgr.Open("SuppressionPanel", false);
        }
        else if (state == _STATE.ARENA)
        {
            UIMgr.Open("ChampionBridge/ChampionBridgePanel");
        }
    }

    void EnterState(_STATE state, Action callback)
    {
        currStateType = state;
        currState = (SceneStateBase)gameObject.AddComponent(StateTypes[state]);
        currState.OnEnter(callback);
    }
}
