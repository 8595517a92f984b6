/*
 * Runs a unit's death from the die animation to removal. OnEnter plays Anim_die, disables the nav
 * agent, shows the tomb, drops buffs, restores resource info, plays the death sound and destroys
 * the pet. ModeSetting may then swap the body for an explosion effect in some game modes.
 * CachedUpdate counts DyingDelay down, then starts the dead-effect coroutine; its callback either
 * opens a death panel for the main player or calls End. End removes non-Self units from
 * CharacterMgr and hides the object unless a revival is pending. A separate 10 s timer opens the
 * death panel for the main Self unit, and OnExit and OnDestroy both run Release to undo the tomb,
 * revival flag, coroutine and panel.
 */
using UnityEngine;
using System;

public class DyingState : UnitStateBase
{
    /// <summary>
    /// Seconds left before the dead effect starts; OnEnter overwrites the default with the die clip
    /// length minus 0.2.
    /// </summary>
    float DyingDelay = 3f;
    /// <summary>
    /// Set once the countdown has fired or an explosion replaced the body, so the countdown part of
    /// CachedUpdate stops.
    /// </summary>
    bool NotUpdate;
    /// <summary>
    /// Seconds until the death panel is opened; it runs for the main Self unit even if the dead
    /// effect never finishes.
    /// </summary>
    float nCheckDeathPanelDelay = 10.0f;
    bool needCheckDeathPanel;
    /// <summary>
    /// Kept so Release and a repeated start can stop the running dead-effect coroutine.
    /// </summary>
    Coroutine _DeadEffectCor;

    public DyingState()
    {

    }
    
    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);

        if (parent.UnitType == eUnitType.Self && parent.IsMain)
        {
            // Reset on each entry because CachedUpdate counts it down to 0.
            nCheckDeathPanelDelay = 10;
            needCheckDeathPanel = true;
        }
        else
        {
            needCheckDeathPanel = false;
        }

        parent.MonsterTalk((int)MONSTER_ANNOUNCE_TYPE.DIE, 2f);
        // A clip shorter than 0.2 s gives a negative delay, so the effect starts on the first
        // update.
        DyingDelay = parent.Animator.GetAnimLength(eAnimName.Anim_die) - 0.2f;
        
        parent.PlayAnim(eAnimName.Anim_die, true, 0.2f, true, false);

        // The agent is turned off so navigation no longer moves the dying body.
        parent.navAgent.enabled = false;
        parent.SummonTomb(true);
        if (parent.Shadow != null)
            parent.Shadow.SetActive(false);

        // 사망 메시지를 보낸다.
        if (parent.UnitType != eUnitType.Self)
        {
            // Only non-Self deaths send DestroyEnemy, with the unit's nSuid cast to uint.
            Singleton<EventListner>.instance.TriggerEvent("DestroyEnemy", (uint)(parent.nSuid));
        }

        if (parent._BuffController != null)
        {
            parent._BuffController.AllDetachBuff();
        }

        // A worn costume selects its own resource data, so sndDie and later resources come from
        // the costume; otherwise the defaults are restored.
        if(parent.MainUnitData.nEquipCostume != 0)
        {
            parent._ResourceInfo = Immortal<LowDataMgr>.instance.GetResourceUnitData(parent.MainUnitData.nEquipCostume);
        }
        else
        {
            parent._ResourceInfo = parent._ResourceInfo_Default;
        }

        parent.MinimapDot.SetActive(false);
        // The death sound plays only in resource view with a main camera; another player's death
        // sound also needs the OtherPlayerSound option.
        if (Immortal<CharacterMgr>.instance.GetResourcesView(parent.cachedTransform.position))
        {
			if (Camera.main != null)
			{
				if (parent.IsMain || parent.UnitType != eUnitType.Self || (parent.UnitType == eUnitType.Self && GameDefine._GameOptionData.OtherPlayerSound == true))
				{
					Immortal<SoundHelper>.instance.PlaySound(parent._ResourceInfo.sndDie, "ingame", 1.2f);
				}
			}
        }

        // 펫 없애준다.
        if (parent._Pet != null)
        {
            GameObject.Destroy(parent._Pet.gameObject);
        }

        // Cleared before ModeSetting, which sets it again if an explosion replaces the body.
        NotUpdate = false;

        ModeSetting();
    }

    private void ModeSetting()
    {
        if (parent == null || parent.Model == null)
            return;

        // Set only by the cases that spawn an explosion; those hide the model and skip the normal
        // countdown.
        bool isExplosion = false;
        switch (G_GameInfo.GameMode)
        {
            case GAME_MODE.COLOSSEUM:
                if (parent.UnitType != eUnitType.Self)
                {
                    // monsterGroup 1, 2 and 3 pick the blue, red and green bomb effect; any other
                    // group falls through with no explosion.
                    switch(parent.monsterGroup)
                    {
                        case 1:
                            G_GameInfo.SpawnEffect("Effect/_Common/crystal_01/fx_crystal_bomb_blue", 1f, parent.cachedTransform, parent.cachedTransform, (effect) =>
                            {
                                parent.SpawnEffects.Add(effect);
                            }, false);
                            isExplosion = true;
                            break;
                        case 2:
                            G_GameInfo.SpawnEffect("Effect/_Common/crystal_01/fx_crystal_bomb_red", 1f, parent.cachedTransform, parent.cachedTransform, (effect) =>
                            {
                                parent.SpawnEffects.Add(effect);
                            }, false);
                            isExplosion = true;
                            break;
                        case 3:
                            G_GameInfo.SpawnEffect("Effect/_Common/crystal_01/fx_crystal_bomb_green", 1f, parent.cachedTransform, parent.cachedTransform, (effect) =>
                            {
                                parent.SpawnEffects.Add(effect);
                            }, false);
                            isExplosion = true;
                            break;
                    }
                }
                break;
            case GAME_MODE.BLIZZARD_FIELD:
                if (parent.UnitType == eUnitType.EliteEnemy)
                {
                    G_GameInfo.SpawnEffect("Effect/_NPC/dragon_cannon_01/dragon_cannon_01_dying", 1f, parent.cachedTransform, parent.cachedTransform, (effect) =>
                    {
                        parent.SpawnEffects.Add(effect);
                    }, false);
                    isExplosion = true;
                }
                else if(parent.UnitType == eUnitType.Region_Boss)
                {
                    // Region bosses get a team-colored effect but leave isExplosion false, so the
                    // normal die countdown still runs.
                    if (parent.TeamID == Team.TYPE.BLUE)
                    {
                        G_GameInfo.SpawnEffect("Effect/Teambattle/Fx_nexus_bomb_blue", 1f, parent.cachedTransform, null, (effect) =>
                        {
                            parent.SpawnEffects.Add(effect);
                        });
                    }
                    else if (parent.TeamID == Team.TYPE.RED)
                    {
                        G_GameInfo.SpawnEffect("Effect/Teambattle/Fx_nexus_bomb_red", 1f, parent.cachedTransform, null, (effect) =>
                        {
                            parent.SpawnEffects.Add(effect);
                        });
                    }
                }
                break;
        }
        if (isExplosion)
        {
            // End runs three frames later, while NotUpdate and the hidden model stop the countdown
            // and the body at once.
            TempCoroutine.instance.FrameDelay(3, () =>
            {
                End();
            });
            NotUpdate = true;
            parent.Model.SetActive(false);
        }
    }

    public override void OnExit(System.Action callback)
    {

        // Base exit runs first, then Release undoes the tomb, revival flag, coroutine and death
        // panel.
        base.OnExit(callback);

        Release();
    }

    void OnDestroy()
    {
        Release();
    }

    void Release()
    {
        if (_DeadEffectCor != null)
        {
            StopCoroutine(_DeadEffectCor);
        }

        if(parent != null)
        {
            parent.SummonTomb(false, true);

            // Cleared so a later End deactivates the object again.
            parent.OnRevival = false;

            SetDeathPanel(false);
        }
    }
    
    public override void CachedUpdate()
    {
        // This timer runs before the NotUpdate check, so it keeps counting after the die countdown
        // has fired; e.g. at 60 fps it reaches 0 after about 600 frames.
        if(needCheckDeathPanel)
        {
            if(nCheckDeathPanelDelay <= 0)
            {
                SetDeathPanel(true);
                needCheckDeathPanel = false;
            }
            else
            {
                nCheckDeathPanelDelay -= Time.deltaTime;
            }

            // Clamps the overshoot of the last subtraction so the value never stays negative.
            if(nCheckDeathPanelDelay < 0)
            {
                nCheckDeathPanelDelay = 0;
            }
        }

        if (NotUpdate == true)
            return;

        // With no model there is nothing to animate, so the countdown expires on this frame.
        if (parent.Model == null)
            DyingDelay = 0f;

        DyingDelay -= Time.deltaTime;
        if (DyingDelay < 0f)
        {
            NotUpdate = true;
            // MaxValue keeps the countdown from firing again even if NotUpdate were reset.
            DyingDelay = float.MaxValue;

            // 일정 시간부터 몹은 빛나는 효과 보여줌.

            if(parent.IsMain)
            {
                Singleton<EventListner>.instance.TriggerEvent("MainUnitDie");
            }

            // Outside resource view the effects are skipped: Self units get the tomb and End runs
            // right away.
            if (Immortal<CharacterMgr>.instance.GetResourcesView(parent.cachedTransform.position))
            {
                // The death spark is only for non-Self units, and only when both the high
                // performance and effect options are on.
                if ((parent.UnitType != eUnitType.Self) && GameDefine._GameOptionData.HeightPerformence && GameDefine._GameOptionData.UseEffect)
                {
                    Transform refTsf = null;
                    if (parent.Model != null)
                    {
                        // The effect follows the Bip001 bone when the model has one, else the
                        // unit's root transform.
                        refTsf = parent.Model.transform.FindChild("Bip001");
                    }
                    if (refTsf == null)
                    {
                        refTsf = parent.cachedTransform;
                    }
                    G_GameInfo.SpawnEffect("Effect/_Common/fx_monster_deth_01", 1f, refTsf, null);
                }

                // The renderers with _AddColor are looked up once and cached on the unit for later
                // deaths.
                if(parent.SMRs == null)
                { 
                    if(parent.Model != null)
                    {
                        parent.SMRs = UnitEffectHelper.GetHasProperty(parent.Model, "_AddColor");
                    }
                }

                if(parent.SMRs != null)
                {
                    for (int i = 0; i < parent.SMRs.Length; i++)
                    {
                        if (parent.SMRs[i] != null)
                            parent.SMRs[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;	// 캐릭이 죽으면 사라지므로 그림자도 없앤다.
                    }
                }

                if (_DeadEffectCor != null)
                {
                    StopCoroutine(_DeadEffectCor);
                }

                // When the effect finishes, the callback returns if the unit is gone, shows the
                // tomb for Self units, and then opens the death panel or calls End.
                _DeadEffectCor = StartCoroutine(UnitEffectHelper.DeadEffect(parent, parent.Model, parent.SMRs, 2f, () =>
                {
                    if (parent == null)
                        return;

                    if (parent.UnitType == eUnitType.Self)
                    {
                        // 묘비 등장
                        parent.SummonTomb(true, true);
                    }

                    // In these modes the main unit waits on the death panel instead of being
                    // hidden; every other unit is ended.
                    if (G_GameInfo.GameMode == GAME_MODE.COLOSSEUM ||
                        G_GameInfo.GameMode == GAME_MODE.ABYSS ||
                        G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD ||
                        G_GameInfo.GameMode == GAME_MODE.GUILD_RAID ||
                        G_GameInfo.GameMode == GAME_MODE.WORLD_BOSS ||
                        G_GameInfo.GameMode == GAME_MODE.OPENSTAGE ||
                        G_GameInfo.GameMode == GAME_MODE.SINGLE)
                    {
                        if (parent.IsMain)
                        {
                            SetDeathPanel(true);
                        }
                        else
                        {
                            End();
                        }
                    }
                    else
                    {
                        End();
                    }
                   
                }));
            }
            else
            {
                if (parent.UnitType == eUnitType.Self)
                {
                    // 묘비 등장
                    parent.SummonTomb(true, true);
                }

                End();
            }
        }

    }

    void End()
    {
        // Self units stay registered with CharacterMgr; only other units' data is deleted.
        if (Immortal<CharacterMgr>.instance != null && parent.UnitType != eUnitType.Self)
        {
	        Immortal<CharacterMgr>.instance.DeleteUnitData(parent);
        }

        // A pending revival keeps the object active.
        if (!parent.OnRevival)
        {
            parent.gameObject.SetActive(false);
        }
    }


    void SetDeathPanel(bool isActive)
    {
        // Only the main Self unit has a death panel.
        if (parent.UnitType != eUnitType.Self || !parent.IsMain)
        {
            return;
        }

        // Team and raid modes use DeathPanel, field modes use FieldDeathPanel, and any other mode
        // has no panel.
        string path = string.Empty;
        if (G_GameInfo.GameMode == GAME_MODE.COLOSSEUM ||
            G_GameInfo.GameMode == GAME_MODE.ABYSS ||
            G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD ||
            G_GameInfo.GameMode == GAME_MODE.GUILD_RAID ||
            G_GameInfo.GameMode == GAME_MODE.WORLD_BOSS)
        {
            path = "DeathPanel/DeathPanel";
        }
        else if(G_GameInfo.GameMode == GAME_MODE.OPENSTAGE ||
                G_GameInfo.GameMode == GAME_MODE.SINGLE)
        {
            path = "DeathPanel/FieldDeathPanel";
        }
        else
        {
            return;
        }

        GameObject deathPanel = UIMgr.GetUI(path);
        UIBasePanel basePanel = null;

        // object.ReferenceEquals checks only the C# reference and skips Unity's overloaded ==
        // null.
        if (object.ReferenceEquals(deathPanel, null) == false && deathPanel.activeInHierarchy)
        {
            if(isActive == false)
            {
                basePanel = deathPanel.GetComponent<UIBasePanel>();

                if (basePanel != null)
                {
                    basePanel.Close();
                }
            }
        }
        else
        {
            if (isActive)
            {
                // Opening shuts down every UI except the HUD first; an already active panel is not
                // reopened.
                UIMgr.UIShutDownExceptHUD();
                UIMgr.Open(path);
            }
        }
    }
}
