/*
 * Settings panel for automatic battle. It covers the potion-use percentage, which skill slots fire
 * on their own, and pet-backed toggles for speed potion, transformation, potion purchase, selling
 * items by tier, boss summon and revival on death. The choices live in private fields: LoadData
 * copies them from NetData.AutoBattle, the Set* methods mirror them onto "Check" markers and
 * labels, and the save button writes them back and calls AllSaveData. A pet toggle only flips
 * while its matching store buff has time left; otherwise it is forced off and a popup offers to
 * open the premium pet store at a given entry. InitAllData loads and then refreshes, while
 * LateInit only refreshes.
 */
using UnityEngine;
using System.Collections.Generic;

public class AutoBattlePanel : UIBasePanel
{
    public GameObject CloseBtn;
    public GameObject MinusBtn;
    public GameObject PlusBtn;
    public GameObject AutoSpeedPosionBtn;
    public GameObject AutoTransformBtn;
    public GameObject AutoPurchasePosionBtn;
    public GameObject AutoBossSummonBtn;
    public GameObject DeathReturnBtn;
    public GameObject SaveBtn;
    public GameObject GoPetPurchaseBtn;
    public UISprite PetTransformationIcon;
    public UISprite PetPurchasePosionIcon;
    public UISprite PetBossSummonIcon;
    public UISprite PetDeathReturnIcon;
    public UILabel TitleLbl;
    public UILabel AutoPosionLbl;
    public UILabel RabbitTitleLbl;
    public UILabel ViaTitleLbl;
    public UILabel RacooniTitleLbl;
    public UILabel LillyTitleLbl;
    public UILabel PetPurchasePosionSubTitleLbl;
    public UILabel AutoPosionTitleLbl;
    public UILabel AutoPosionDescLbl;
    public UILabel AutoSkillTitleLbl;
    public UILabel SelectSkillGuideLbl;

    //Param
    int AutoPosionPercent = 80;
    public GameObject[] AutoSkillBtn;
    /// <summary>
    /// Keys 1 to 7 are one-based skill slots, and slot i drives AutoSkillBtn[i - 1]. Loops bounded
    /// by Count therefore need AutoSkillBtn and SkillIcon to hold at least seven entries.
    /// </summary>
    Dictionary<byte, bool> DicAutoSkill = new Dictionary<byte, bool>()
    {
        {(byte)1,false},
        {(byte)2,false},
        {(byte)3,false},
        {(byte)4,false},
        {(byte)5,false},
        {(byte)6,false},
        {(byte)7,false},
    };
    bool IsAutoSpeedPosion = false;
    bool IsAutoTransformBtn = false;
    /// <summary>
    /// Copied in LoadData and written back on save. Nothing in this panel changes it.
    /// </summary>
    int AutoTransformationId = 0;
    public GameObject[] SellItemGroup;
    /// <summary>
    /// Keys 1 to 5 map to item tiers 1 to 5 and to SellItemGroup[key - 1]. Loops bounded by
    /// SellItemGroup.Length need that length to stay within these five keys.
    /// </summary>
    Dictionary<byte, bool> DicAutoSellItem = new Dictionary<byte, bool>()
    {
        {(byte)1,false},
        {(byte)2,false},
        {(byte)3,false},
        {(byte)4,false},
        {(byte)5,false},

    };

    bool IsAutoPurchasePosion = false;
    bool IsAutoBossSummon = false;
    bool IsDeathReturn = false;

    //GetData
    SkillController OwnerSkillCtrl;
    public UISprite[] SkillIcon;

    public override void Init()
    {
        base.Init();

        // Each sell group's "Lbl" child shows the tier name for tiers 1 to 5 followed by locale
        // 70019, so at least five groups are required.
        SellItemGroup[0].transform.FindChild("Lbl").GetComponent<UILabel>().text = string.Format("{0}{1}", UIMgr.GetTierName(1, true), Immortal<LowDataMgr>.instance.GetLocale(70019).title);
        SellItemGroup[1].transform.FindChild("Lbl").GetComponent<UILabel>().text = string.Format("{0}{1}", UIMgr.GetTierName(2, true), Immortal<LowDataMgr>.instance.GetLocale(70019).title);
        SellItemGroup[2].transform.FindChild("Lbl").GetComponent<UILabel>().text = string.Format("{0}{1}", UIMgr.GetTierName(3, true), Immortal<LowDataMgr>.instance.GetLocale(70019).title);
        SellItemGroup[3].transform.FindChild("Lbl").GetComponent<UILabel>().text = string.Format("{0}{1}", UIMgr.GetTierName(4, true), Immortal<LowDataMgr>.instance.GetLocale(70019).title);
        SellItemGroup[4].transform.FindChild("Lbl").GetComponent<UILabel>().text = string.Format("{0}{1}", UIMgr.GetTierName(5, true), Immortal<LowDataMgr>.instance.GetLocale(70019).title);

        TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(30001).title;
        AutoPosionTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(30002).title;
        AutoPosionDescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(30049).title;
        AutoSkillTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(30008).title;
        AutoSkillTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(30008).title;
        AutoSpeedPosionBtn.transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(30015).title;
        AutoTransformBtn.transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(30016).title;
        PetPurchasePosionSubTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(30018).title;
        AutoPurchasePosionBtn.transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(30017).title;
        AutoBossSummonBtn.transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(30047).title;
        DeathReturnBtn.transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(30048).title;
        SaveBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(30037).title;
        GoPetPurchaseBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(30038).title;

        // Closing goes back one panel without saving. NetData keeps its stored values, while this
        // panel's fields keep the unsaved edits until the next LoadData.
        UIEventListener.Get(CloseBtn).onClick = (o) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0f);
            Immortal<UIMgr>.instance.Prev(1);
        };
        UIEventListener.Get(SaveBtn).onClick = (o) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

            // Every field is copied into NetData.AutoBattle before AllSaveData runs, and only then
            // does the panel close and show the saved toast.
            Immortal<NetData>.instance.AutoBattle.AutoUsePosion = AutoPosionPercent;
            for (byte i = 1; i <= DicAutoSkill.Count; i++)
            {
                // Writes slots 1 to 7 by key, so AutoSkillDic is expected to already contain those
                // keys.
                Immortal<NetData>.instance.AutoBattle.AutoSkillDic[i] = DicAutoSkill[i];
            }
            Immortal<NetData>.instance.AutoBattle.IsAutoSpeedPosion = IsAutoSpeedPosion;
            Immortal<NetData>.instance.AutoBattle.IsAutoTransformation = IsAutoTransformBtn;
            Immortal<NetData>.instance.AutoBattle.AutoTransformationId = AutoTransformationId;
            Immortal<NetData>.instance.AutoBattle.IsAutoPurchasePosion = IsAutoPurchasePosion;
            for (byte i = 1; i <= SellItemGroup.Length; i++)
            {
                Immortal<NetData>.instance.AutoBattle.AutoSellItemDic[i] = DicAutoSellItem[i];
            }
            Immortal<NetData>.instance.AutoBattle.IsAutoBossSummon = IsAutoBossSummon;
            Immortal<NetData>.instance.AutoBattle.IsDeathReturn = IsDeathReturn;

            Immortal<NetData>.instance.AutoBattle.AllSaveData();

            Immortal<UIMgr>.instance.Prev(1);
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30044).title);
        };
        // Opens the pet store with entry 0 and hides only this panel. OpenPetStore, by contrast,
        // also hides the HUD.
        UIEventListener.Get(GoPetPurchaseBtn).onClick = (o) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
            Hide();
            UIMgr.OpenStorePremium(ePreStoreType.PET_N_TICKET, 0);
        };
        UIEventListener.Get(MinusBtn).onClick = (o) =>
        {
            // Requires at least 10, so the value never goes below 0. For example, 10 becomes 0 and
            // the next press does nothing.
            if (AutoPosionPercent >= 10)
            {
                Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
                AutoPosionPercent -= 10;
                SetAutoPosionPercent();
            }
        };
        UIEventListener.Get(PlusBtn).onClick = (o) =>
        {
            // Requires at most 80, so 80 becomes 90 and 90 is the ceiling.
            if (AutoPosionPercent <= 80)
            {
                Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
                AutoPosionPercent += 10;
                SetAutoPosionPercent();
            }
        };


        // Skill and sell handlers read the slot number from each button's GameObject name, so
        // those names must parse as bytes.
        for (int i = 0; i < AutoSkillBtn.Length; i++)
        {
            UIEventListener.Get(AutoSkillBtn[i]).onClick = OnClickAutoSkill;
        }

        UIEventListener.Get(AutoSpeedPosionBtn).onClick = (o) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
            // Speed potion is gated by the AutoPotionUse pet buff. With no time left, the flag is
            // forced off and the popup's confirm opens store entry 2140001, while its cancel does
            // nothing. Only the other branch refreshes the Check marker.
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionUse).RemainSec <= 0)
            {
                IsAutoSpeedPosion = false;
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70044).title,
                              Immortal<LowDataMgr>.instance.GetLocale(30043).title,
                                delegate
                                {
                                    OpenPetStore(2140001u);
                                },
                              delegate
                              {
                              },
                              Immortal<LowDataMgr>.instance.GetLocale(30046).title,
                              Immortal<LowDataMgr>.instance.GetLocale(70005).title,
                              false, true);
            }
            else
            {
                IsAutoSpeedPosion = !IsAutoSpeedPosion;
                SetAutoBuffPosion();
            }
        };
        UIEventListener.Get(AutoTransformBtn).onClick = (o) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
            // Transformation checks the same AutoPotionUse buff as speed potion and sends the
            // player to the same store entry. A toggle here and SetAutoBuffPosion refresh both
            // markers.
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionUse).RemainSec <= 0)
            {
                IsAutoTransformBtn = false;
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70044).title,
                               Immortal<LowDataMgr>.instance.GetLocale(30043).title,
                                delegate
                                {
                                    OpenPetStore(2140001u);
                                },
                               delegate
                               {
                               },
                               Immortal<LowDataMgr>.instance.GetLocale(30046).title,
                               Immortal<LowDataMgr>.instance.GetLocale(70005).title,
                               false, true);
            }
            else
            {
                IsAutoTransformBtn = !IsAutoTransformBtn;
                SetAutoBuffPosion();
            }
        };
        UIEventListener.Get(AutoPurchasePosionBtn).onClick = (o) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
            // Auto purchase is gated by the AutoPotionBuy buff and uses store entry 2140002 when
            // that buff has no time left.
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy).RemainSec <= 0)
            {
                IsAutoPurchasePosion = false;
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70044).title,
                               Immortal<LowDataMgr>.instance.GetLocale(30043).title,
                                delegate
                                {
                                    OpenPetStore(2140002u);
                                },
                               delegate
                               {
                               },
                               Immortal<LowDataMgr>.instance.GetLocale(30046).title,
                               Immortal<LowDataMgr>.instance.GetLocale(70005).title,
                               false, true);
            }
            else
            {
                IsAutoPurchasePosion = !IsAutoPurchasePosion;
                SetAutoPosion();
            }
        };

        for (int i = 0; i < SellItemGroup.Length; i++)
        {
            UIEventListener.Get(SellItemGroup[i]).onClick = OnClickSellItem;
        }

        UIEventListener.Get(AutoBossSummonBtn).onClick = (o) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
            // Boss summon is gated by the AutoBossSpawn buff and uses store entry 2140003.
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoBossSpawn).RemainSec <= 0)
            {
                IsAutoBossSummon = false;
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70044).title,
                               Immortal<LowDataMgr>.instance.GetLocale(30043).title,
                                delegate
                                {
                                    OpenPetStore(2140003u);
                                },
                               delegate
                               {
                               },
                               Immortal<LowDataMgr>.instance.GetLocale(30046).title,
                               Immortal<LowDataMgr>.instance.GetLocale(70005).title,
                               false, true);
            }
            else
            {
                IsAutoBossSummon = !IsAutoBossSummon;
                SetAutoBossSummon();
            }
        };

        UIEventListener.Get(DeathReturnBtn).onClick = (o) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
            // Revival on death is gated by the AutoRevival buff and uses store entry 2140005.
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoRevival).RemainSec <= 0)
            {
                IsDeathReturn = false;
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70044).title,
                               Immortal<LowDataMgr>.instance.GetLocale(30043).title,
                                delegate
                                {
                                    OpenPetStore(2140005u);
                                },
                               delegate
                               {
                               },
                               Immortal<LowDataMgr>.instance.GetLocale(30046).title,
                               Immortal<LowDataMgr>.instance.GetLocale(70005).title,
                               false, true);
            }
            else
            {
                IsDeathReturn = !IsDeathReturn;
                SetDeathReturn();
            }
        };
    }

    /// <summary>
    /// Fills the panel fields from stored data without touching the UI. InitAllData follows it with
    /// the Set* refresh calls.
    /// </summary>
    public void LoadData()
    {
        // Loads the stored settings into NetData.AutoBattle first, so the copies below read saved
        // values.
        Immortal<NetData>.instance.AutoBattle.AllLoadData();

        AutoPosionPercent = Immortal<NetData>.instance.AutoBattle.AutoUsePosion;
        for (byte i = 1; i <= DicAutoSkill.Count; i++)
        {
            DicAutoSkill[i] = Immortal<NetData>.instance.AutoBattle.AutoSkillDic[i];
        }


        IsAutoSpeedPosion = Immortal<NetData>.instance.AutoBattle.IsAutoSpeedPosion;
        IsAutoTransformBtn = Immortal<NetData>.instance.AutoBattle.IsAutoTransformation;
        AutoTransformationId = Immortal<NetData>.instance.AutoBattle.AutoTransformationId;
        IsAutoPurchasePosion = Immortal<NetData>.instance.AutoBattle.IsAutoPurchasePosion;

        for (byte i = 1; i <= SellItemGroup.Length; i++)
        {
            DicAutoSellItem[i] = Immortal<NetData>.instance.AutoBattle.AutoSellItemDic[i];
        }

        IsAutoBossSummon = Immortal<NetData>.instance.AutoBattle.IsAutoBossSummon;
        IsDeathReturn = Immortal<NetData>.instance.AutoBattle.IsDeathReturn;
    }

    /// <summary>
    /// Redraws the UI from the current fields and clears the skill guide text. InitAllData does the
    /// same redraw after loading, but leaves the guide text as it is.
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();

        SetAutoPosionPercent();
        SelectSkillGuideLbl.text = string.Empty;
        SetSkillData();
        SetAutoSkill();
        SetAutoBuffPosion();
        SetAutoPosion();
        SetAutoSellItem();
        SetAutoBossSummon();
        SetDeathReturn();
        SetPetTitleLbl();
    }

    public void InitAllData()
    {
        LoadData();
        SetAutoPosionPercent();
        SetSkillData();
        SetAutoSkill();
        SetAutoBuffPosion();
        SetAutoPosion();
        SetAutoSellItem();
        SetAutoBossSummon();
        SetDeathReturn();
        SetPetTitleLbl();
    }
    /// <summary>
    /// Maps button slot i (1-based) to Skills[i], so Skills[0] belongs to no button. A slot is
    /// unlocked only when Skills.Count is greater than i. For example, a count of 4 unlocks slots 1
    /// to 3 and locks 4 to 7.
    /// </summary>
    void SetSkillData()
    {
        OwnerSkillCtrl = Immortal<NetData>.instance.MainPlayerController.Leader._SkillController;

        for (int i = 1; i <= AutoSkillBtn.Length; i++)
        {
            if (OwnerSkillCtrl.Skills.Count > i)
            {
                AutoSkillBtn[i - 1].transform.FindChild("Lock").gameObject.SetActive(false);
                AutoSkillBtn[i - 1].transform.FindChild("LockIcon").gameObject.SetActive(false);

                // A skill with no icon leaves the slot's previous spriteName unchanged.
                if (i > 0 && OwnerSkillCtrl.Skills[i].SkillIcon != null)
                {
                    SkillIcon[i - 1].spriteName = OwnerSkillCtrl.Skills[i].SkillIcon;
                }

            }
            else
            {
                AutoSkillBtn[i - 1].transform.FindChild("Lock").gameObject.SetActive(true);
                AutoSkillBtn[i - 1].transform.FindChild("LockIcon").gameObject.SetActive(true);
                // SetAutoSkill runs after this in LateInit and InitAllData, and sets Check again
                // from DicAutoSkill for every slot, locked or not.
                AutoSkillBtn[i - 1].transform.FindChild("Check").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Repeats the same rule for four pet buffs. A buff with no time left dims its icon to half
    /// alpha and appends locale 30042 to the pet's name; an active buff shows full alpha and the
    /// plain name.
    /// </summary>
    void SetPetTitleLbl()
    {
        if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionUse).RemainSec <= 0)
        {
            PetTransformationIcon.alpha = 0.5f;
            RabbitTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11501).title + Immortal<LowDataMgr>.instance.GetLocale(30042).title;
        }
        else
        {
            PetTransformationIcon.alpha = 1f;
            RabbitTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11501).title;
        }

        if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy).RemainSec <= 0)
        {
            PetPurchasePosionIcon.alpha = 0.5f;
            ViaTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11502).title + Immortal<LowDataMgr>.instance.GetLocale(30042).title;
        }
        else
        {
            PetPurchasePosionIcon.alpha = 1f;
            ViaTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11502).title;
        }

        if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoBossSpawn).RemainSec <= 0)
        {
            PetBossSummonIcon.alpha = 0.5f;
            RacooniTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11503).title + Immortal<LowDataMgr>.instance.GetLocale(30042).title;
        }
        else
        {
            PetBossSummonIcon.alpha = 1f;
            RacooniTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11503).title;
        }

        if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoRevival).RemainSec <= 0)
        {
            PetDeathReturnIcon.alpha = 0.5f;
            LillyTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11505).title + Immortal<LowDataMgr>.instance.GetLocale(30042).title;
        }
        else
        {
            PetDeathReturnIcon.alpha = 1f;
            LillyTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11505).title;
        }

    }
    void SetAutoPosionPercent()
    {
        // Shows the current value with a percent sign, for example 80 becomes "80%".
        AutoPosionLbl.text = string.Format("{0}%", AutoPosionPercent);
    }
    void OnClickAutoSkill(GameObject sender)
    {
        byte index = 1;
        // A name that does not parse as a byte makes the click do nothing, not even play a sound.
        if (byte.TryParse(sender.name, out index))
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
            // Uses the same rule as SetSkillData: the index must be below Skills.Count. Otherwise
            // a toast appears and the toggle is left as it was.
            if (OwnerSkillCtrl.Skills.Count <= index)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70038).title);
                return;
            }

            DicAutoSkill[index] = !DicAutoSkill[index];
            if (OwnerSkillCtrl != null && OwnerSkillCtrl.Skills[index] != null)
            {
                // The guide label shows the description from the clicked skill's name locale,
                // whether the slot was just switched on or off.
                SelectSkillGuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(OwnerSkillCtrl.Skills[index].Actioninfo.skillName).desc;
            }
            SetAutoSkill();
        }
    }
    void SetAutoSkill()
    {
        // Keys run from 1 to Count, and button i - 1 is paired with key i.
        for (byte i = 1; i <= DicAutoSkill.Count; i++)
        {
            AutoSkillBtn[i - 1].transform.FindChild("Check").gameObject.SetActive(DicAutoSkill[i]);
        }
    }
    /// <summary>
    /// Speed potion and transformation share this refresh because the same buff gates both.
    /// </summary>
    void SetAutoBuffPosion()
    {
        AutoTransformBtn.transform.FindChild("Check").gameObject.SetActive(IsAutoTransformBtn);
        AutoSpeedPosionBtn.transform.FindChild("Check").gameObject.SetActive(IsAutoSpeedPosion);
    }
    void SetAutoPosion()
    {
        AutoPurchasePosionBtn.transform.FindChild("Check").gameObject.SetActive(IsAutoPurchasePosion);
    }
    void OnClickSellItem(GameObject sender)
    {
        byte index = 1;
        // The button name supplies the tier key from 1 to 5.
        if (byte.TryParse(sender.name, out index))
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

            // Selling items is gated by the same AutoPotionBuy buff and store entry as auto
            // purchase. Unlike the other pet toggles, the marker is refreshed on both branches.
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy).RemainSec <= 0)
            {
                DicAutoSellItem[index] = false;
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70044).title,
                              Immortal<LowDataMgr>.instance.GetLocale(30043).title,
                                delegate
                                {
                                    OpenPetStore(2140002u);
                                },
                              delegate
                              {
                              },
                              Immortal<LowDataMgr>.instance.GetLocale(30046).title,
                              Immortal<LowDataMgr>.instance.GetLocale(70005).title,
                              false, true);
            }
            else
            {
                DicAutoSellItem[index] = !DicAutoSellItem[index];
            }

            SetAutoSellItem();
        }
    }
    void SetAutoSellItem()
    {
        for (byte i = 1; i <= SellItemGroup.Length; i++)
        {
            SellItemGroup[i - 1].transform.FindChild("Check").gameObject.SetActive(DicAutoSellItem[i]);
        }
    }
    void SetAutoBossSummon()
    {
        AutoBossSummonBtn.transform.FindChild("Check").gameObject.SetActive(IsAutoBossSummon);
    }
    void SetDeathReturn()
    {
        DeathReturnBtn.transform.FindChild("Check").gameObject.SetActive(IsDeathReturn);
    }

    /// <summary>
    /// Hides this panel and, if it exists, the in-game HUD, then opens the premium pet store at the
    /// given entry.
    /// </summary>
    void OpenPetStore(uint storeId = 0)
    {
        this.Hide();
        GameObject hudPanel = UIMgr.GetUI("InGameHudPanel");
        if (hudPanel != null)
        {
            InGameHudPanel ctrlPanel = hudPanel.GetComponent<InGameHudPanel>();
            if (ctrlPanel != null)
                ctrlPanel.Hide();
        }
        UIMgr.OpenStorePremium(ePreStoreType.PET_N_TICKET, storeId);
    }

}
