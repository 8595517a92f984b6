/*
 * Sets up the world boss game mode on top of GameInfoBase. InitDatas turns on network mode, sets
 * the default start position and starts the in-game HUD. InitManagers creates the EnemySpawner
 * prefab, which InitSpawnEnemy later depends on, so InitManagers must run first or _EnemySpawner
 * is null. GameStart places units from server data, then waits for the server's loading reply
 * before running the base start.
 */
using UnityEngine;

public class WorldBossGameinfo : GameInfoBase {
    public static uint SelectContentsId;
    private EnemySpawner _EnemySpawner;

    public static int BOSSHP_RATE = 1;

    public override GAME_MODE GameMode {
        get { return GAME_MODE.WORLD_BOSS; }
    }

    protected override void InitDatas() {
        base.InitDatas();

        GameInfoBase.NewtorkMode = true;
        GameInfoBase.DefaultStartPos = new Vector3(37.0f, 1.25f, 0.0f);

        GameObject inGamePanel = UIMgr.GetUI("InGameHudPanel");
        if (inGamePanel != null) {
            inGamePanel.GetComponent<InGameHudPanel>().InGameStartInit();
        }
    }

    protected override void InitManagers() {
        base.InitManagers();

        _InGameInputMgr.transform.localPosition = new Vector3(0.0f, -0.2f, 0.0f);

        // The cast assumes the loaded resource exists and is a GameObject; a missing prefab fails
        // here.
        GameObject spawnInstance = (GameObject)UnityEngine.GameObject.Instantiate(Resources.Load("InGameData/EnemySpawner"));
        _EnemySpawner = spawnInstance.GetComponent<EnemySpawner>();
    }

    protected override void InitSpawnEnemy() {
        base.InitSpawnEnemy();

        // The spawn id is ColosseumState.SelectId cast to uint, with 0 as the second argument.
        _EnemySpawner.SpawnStart((uint)ColosseumState.SelectId, 0);
    }

    protected override void GameStart() {
        //캐릭터 시작 위치
        for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; i++) {
            NetData.UnitData recvUnitData = Immortal<NetData>.instance.GetGameUnitData(Immortal<CharacterMgr>.instance.AllUnits[i].nSuid);

            if (recvUnitData != null) {
                // The nav agent is switched off before the position is written, so the agent does
                // not move the unit back.
                Immortal<CharacterMgr>.instance.AllUnits[i].navAgent.enabled = false;
                // A zero StartPos means no position was received. A received position is flattened
                // to y = 0, while the fallback DefaultStartPos (37, 1.25, 0) keeps its height.
                if (recvUnitData.StartPos != Vector3.zero) {
                    recvUnitData.StartPos.y = 0.0f;
                    Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position = recvUnitData.StartPos;
                } else {
                    Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position = DefaultStartPos;
                }
                // The cached update position is synced to the new transform position.
                Immortal<CharacterMgr>.instance.AllUnits[i].SetUpdatePos(Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position);
                Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.rotation = Quaternion.identity;
            }

        }
        // base.GameStart is deferred into this callback, so the match only starts after the server
        // confirms loading.
        Immortal<MClient>.instance.LoadingComplete(new RecvHandler.MessageHandler((object message) => {
            // On an error reply, a popup is shown and the stage is left; base.GameStart never
            // runs.
            if (message is darkload_common_info.ResError) {
                UIMgr.OpenPopup("실패", "월드보스 입장에 실패하였습니다", () => {
                }, null, string.Empty, string.Empty, false, true);

                Immortal<SceneManagerCustom>.instance.EnterStage(null);
                return;
            }

            Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_teleport_01", Immortal<CharacterMgr>.instance.Leader.cachedTransform, null, 0);

            base.GameStart();

            for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; i++) {
                // Characters whose server start state is Dying are shown as a frozen tomb, with
                // their minimap dot and model hidden.
                if (Immortal<CharacterMgr>.instance.AllUnits[i].UnitType == RoleData.ROLE_TYPE.CHARACTER && Immortal<CharacterMgr>.instance.AllUnits[i].MainUnitData != null && Immortal<CharacterMgr>.instance.AllUnits[i].MainUnitData.StartState == UnitState.Dying) {
                    Immortal<CharacterMgr>.instance.AllUnits[i].gameObject.SetActive(true);
                    Immortal<CharacterMgr>.instance.AllUnits[i].CurrentState = UnitState.Dying;
                    Immortal<CharacterMgr>.instance.AllUnits[i].SummonTomb(true, true);
                    Immortal<CharacterMgr>.instance.AllUnits[i].StaticState(true, 0.1f);
                    Immortal<CharacterMgr>.instance.AllUnits[i].MinimapDot.SetActive(false);
                    if ((Immortal<CharacterMgr>.instance.AllUnits[i].Model != null) && (Immortal<CharacterMgr>.instance.AllUnits[i].Model.gameObject.activeSelf == true)) {
                        Immortal<CharacterMgr>.instance.AllUnits[i].Model.SetActive(false);
                    }
                }
                // Game unit data keyed by nSuid is removed when no entry exists for the unit's
                // nCuid.
                if ((Immortal<CharacterMgr>.instance.AllUnits[i].MainUnitData != null) && (Immortal<NetData>.instance.GetGameUnitData_fromCuid(Immortal<CharacterMgr>.instance.AllUnits[i].MainUnitData.nCuid) == null)) {
                    Immortal<NetData>.instance.RemoveGameUnitData((ulong)Immortal<CharacterMgr>.instance.AllUnits[i].MainUnitData.nSuid);
                }
            }
            GameInfoBase.NewtorkMode = true;
            GameInfoBase.PvpMode = true;
            // The room data request comes last, after both mode flags are set.
            Immortal<MClient>.instance.GetEnterRoomData();
        }));
    }
}
