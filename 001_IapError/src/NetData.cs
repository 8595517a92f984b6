/*
 * Keeps the client's copy of player and session state received from the server: currencies,
 * tickets, buffs, items, equipment, runes, quests, guild, party, mail, packages and the server
 * list. It also keeps the PlayerController components created for units in a game. Most
 * collections follow one pattern: an Add method searches a list by an id, updates the match in
 * place through the nested type's Set or SetData, or else creates and appends a new entry, often
 * resolving table rows through LowDataMgr. Nested types reach the shared instance through
 * Immortal<NetData>.instance, for example to read MainUnit or store buff timers. Timed state is
 * stored as an absolute DateTime computed from DateTime.Now and read back as remaining time.
 */
using landario;
using quarotor;
using System;
using System.Collections.Generic;
using UnityEngine;

public class NetData : Immortal<NetData>
{
    public uint ConnectWaitCount;
    public uint IsChampionBridgeRewardCount;

    /// <summary>
    /// Not initialised here, so this stays null until something assigns a list.
    /// </summary>
    public List<MainAuctionInfo> AuctionList;

    public uint nStageId;
    public StageType eStageType;
    public ushort nChannelNo;
    /// <summary>
    /// Absolute spawn time, compared against the clock by readers rather than counted down.
    /// </summary>
    public DateTime dtOpenStageBossSpawnTime;
    public bool isOpenStageBossVisible;
    public ResWorldBossChannel WorldBossChannel;
    public eSTAGEIDX eEventBox_StageIdx;
    public uint nEventBox_MonsterId;
    public DateTime dtOpenStageEventBoxSpawnTime;
    public bool isOpenStageEventBoxVisible;
    public uint nLastClearGoldDungeonId;
    public int GoldDuneonValue;
    public uint nLastClearInfinityId;

    public uint IsInfiniteRewardCount;
    public uint IsColoseumRewardCount;

    public uint nLastClearStoryChapterId;

    public ulong nChampionBridgeRanking;
    public uint nChampionBridgeRankId;
    public bool IsNewPvp = false;

    public UnitData MainUnit;
    public string MainNickName;
    /// <summary>
    /// Backing value for nMainCharResourceId; 0 means not resolved yet, which makes the getter try
    /// to read it from the current leader.
    /// </summary>
    private uint _nMainCharResourceId;
    /// <summary>
    /// Qualified with landario to mean the server stat type, not the nested NetData.CharStatInfo
    /// declared further down this class.
    /// </summary>
    public landario.CharStatInfo MainUnitInfoPVE;
    public landario.CharStatInfo MainUnitInfoPVP;
    public int _nCurrentWeight;
    public uint nMyTeamid;

    public ulong nAuid;
    public string strAuthKey;
    public string strSeed;
    public ServerInfo SelectServerInfo;

    /// <summary>
    /// Turning auto mode off also zeroes CharacterMgr.instance.AutoEnterStageTime; turning it on
    /// changes nothing else.
    /// </summary>
    public bool AutoGameMode
    {
        get { return _AutoGameMode; }
        set
        {
            _AutoGameMode = value;
            if (_AutoGameMode == false)
            {
                CharacterMgr.instance.AutoEnterStageTime = 0f;
            }
        }
    }
    /// <summary>
    /// Kept out of the Unity inspector; write it only through AutoGameMode so the reset side effect
    /// runs.
    /// </summary>
    [HideInInspector]
    private bool _AutoGameMode;

    /// <summary>
    /// Current balance of each currency, held as long. Set applies an absolute snapshot and
    /// SetChange applies deltas; both raise the same two refresh events afterwards.
    /// </summary>
    public class AssetData
    {
        public long nAchievement;
        public long nDia;
        public long nGold;
        public long nHonor;
        public long nMithril;
        public long nRuby;
        public long nHolyWater;
        public long nKingdomsCoin;
        public long nGuildCoin;
        public long nMileage;
        public long nVipPoint;
        public long nDarkcoin;

        /// <summary>
        /// Overwrites a balance only when the matching Specified flag is set, so a partial snapshot
        /// leaves the other balances alone. With gold 1000 and dia 50 stored, an info carrying only
        /// gold = 700 leaves gold 700 and dia 50. A null info returns before any event fires.
        /// </summary>
        public void Set(MoneyInfo info)
        {
            if (null == info)
            {
                return;
            }
            nAchievement = info.nAchievementSpecified ? (long)info.nAchievement : nAchievement;
            nDia = info.nDiaSpecified ? (long)info.nDia : nDia;
            nGold = info.nGoldSpecified ? (long)info.nGold : nGold;
            nHonor = info.nHonorSpecified ? (long)info.nHonor : nHonor;
            nMithril = info.nMithrilSpecified ? (long)info.nMithril : nMithril;
            nRuby = info.nRubySpecified ? (long)info.nRuby : nRuby;
            nHolyWater = info.nHolyWaterSpecified ? (long)info.nHolyWater : nHolyWater;
            nKingdomsCoin = info.nKingdomsCoinSpecified ? (long)info.nKingdomsCoin : nKingdomsCoin;
            // The server field names differ here: nGuildMoney feeds nGuildCoin and, below,
            // nVipToken feeds nVipPoint.
            nGuildCoin = info.nGuildMoneySpecified ? (long)info.nGuildMoney : nGuildCoin;
            nMileage = info.nMileageSpecified ? (long)info.nMileage : nMileage;
            nVipPoint = info.nVipTokenSpecified ? (long)info.nVipToken : nVipPoint;
            nDarkcoin = info.nDarkcoinSpecified ? (long)info.nDarkcoin : nDarkcoin;

            // Both events fire after every field is written, so listeners read a consistent set of
            // balances; they fire even when no field was specified.
            Singleton<EventListner>.instance.TriggerEvent("AssetUpdate");
            Singleton<EventListner>.instance.TriggerEvent("SimpleAssetUpdate");
        }

        /// <summary>
        /// Adds each specified delta to the stored balance; unspecified currencies add 0. With gold
        /// 1000 stored, a delta of -200 gives 800. A null info returns without events.
        /// </summary>
        public void SetChange(ChangeMoneyInfo info)
        {
            if (null == info)
            {
                return;
            }
            nAchievement += info.nAchievementSpecified ? info.nAchievement : 0;
            nDia += info.nDiaSpecified ? info.nDia : 0;
            nGold += info.nGoldSpecified ? info.nGold : 0;
            nHonor += info.nHonorSpecified ? info.nHonor : 0;
            nMithril += info.nMithrilSpecified ? info.nMithril : 0;
            nRuby += info.nRubySpecified ? info.nRuby : 0;
            nHolyWater += info.nHolyWaterSpecified ? info.nHolyWater : 0;
            nKingdomsCoin += info.nKingdomsCoinSpecified ? info.nKingdomsCoin : 0;
            nGuildCoin += info.nGuildMoneySpecified ? info.nGuildMoney : 0;
            nMileage += info.nMileageSpecified ? info.nMileage : 0;
            nVipPoint += info.nVipTokenSpecified ? info.nVipToken : 0;
            nDarkcoin += info.nDarkcoinSpecified ? info.nDarkcoin : 0;

            Singleton<EventListner>.instance.TriggerEvent("AssetUpdate");
            Singleton<EventListner>.instance.TriggerEvent("SimpleAssetUpdate");
        }

        /// <summary>
        /// Maps a cost type to its balance; any cost type not listed in the switch yields 0.
        /// </summary>
        public long GetHaveCost(eCostType eType)
        {
            long nValue = 0;
            switch (eType)
            {
                case eCostType.RUBY: nValue = nRuby; break;
                case eCostType.DIA: nValue = nDia; break;
                case eCostType.GOLD: nValue = nGold; break;
                case eCostType.MITHRIL: nValue = nMithril; break;
                case eCostType.ACHIEVEMENT: nValue = nAchievement; break;
                case eCostType.HONOR: nValue = nHonor; break;
                case eCostType.HOLYWATER: nValue = nHolyWater; break;
                case eCostType.KINGDOMSCOIN: nValue = nKingdomsCoin; break;
                case eCostType.GUILDCOIN: nValue = nGuildCoin; break;
                case eCostType.MILEAGE: nValue = nMileage; break;
                case eCostType.VIPPOINT: nValue = nVipPoint; break;
                case eCostType.DARKCOIN: nValue = nDarkcoin; break;
            }
            return nValue;
        }
    }
    /// <summary>
    /// One instance for the lifetime of this object; callers update it through Set and SetChange.
    /// </summary>
    public AssetData _AssetData = new AssetData();

    /// <summary>
    /// Client-side builder for a ChangeMoneyInfo: Add folds a signed amount into the field that
    /// matches the CostType.
    /// </summary>
    public class ChangeMonyInfo_Client : ChangeMoneyInfo
    {
        /// <summary>
        /// Amounts add up across calls, e.g. Add(Gold, 100) then Add(Gold, -30) leaves nGold 70
        /// above its start. A CostType missing from the switch changes nothing.
        /// </summary>
        public void Add(CostType costType, int nChangeValue)
        {
            switch (costType)
            {
                case CostType.Ruby: nRuby += nChangeValue; break;
                case CostType.Dia: nDia += nChangeValue; break;
                case CostType.Gold: nGold += nChangeValue; break;
                case CostType.Mithril: nMithril += nChangeValue; break;
                case CostType.Achievement: nAchievement += nChangeValue; break;
                case CostType.Honor: nHonor += nChangeValue; break;
                case CostType.Holywater: nHolyWater += nChangeValue; break;
                case CostType.KingdomsCoin: nKingdomsCoin += nChangeValue; break;
                case CostType.GuildMoney: nGuildMoney += nChangeValue; break;
                case CostType.Mileage: nMileage += nChangeValue; break;
                case CostType.VipToken: nVipToken += nChangeValue; break;
                case CostType.Darkcoin: nDarkcoin += nChangeValue; break;
            }
        }
    }

    /// <summary>
    /// Usage counters and timer for one ticket kind; the kind is also the key in TicketDataDic.
    /// </summary>
    public class TicketData
    {
        public eTicket TicketType;
        public uint FreeRemainCount;
        public uint PayRemainCount;
        public float RemainTime;

        /// <summary>
        /// Copies all four fields, the type included; null is ignored.
        /// </summary>
        public void Set(TicketData data)
        {
            if (null == data)
            {
                return;
            }
            TicketType = data.TicketType;
            FreeRemainCount = data.FreeRemainCount;
            PayRemainCount = data.PayRemainCount;
            RemainTime = data.RemainTime;
        }
    }

    /// <summary>
    /// One entry per ticket type, filled by SetTicketData and AddTicketData.
    /// </summary>
    public Dictionary<eTicket, TicketData> TicketDataDic = new Dictionary<eTicket, TicketData>();

    /// <summary>
    /// Overwrites the counters of the stored entry. data must not be null, since its TicketType is
    /// read first.
    /// </summary>
    public void SetTicketData(TicketData data)
    {
        // The first time a type is seen, the passed object itself is stored, not a copy, so later
        // changes to it also change the stored entry.
        if (false == TicketDataDic.ContainsKey(data.TicketType))
        {
            TicketDataDic.Add(data.TicketType, data);
            return;
        }
        // Only the three counters are replaced; the stored TicketType stays as the dictionary key.
        TicketDataDic[data.TicketType].FreeRemainCount = data.FreeRemainCount;
        TicketDataDic[data.TicketType].PayRemainCount = data.PayRemainCount;
        TicketDataDic[data.TicketType].RemainTime = data.RemainTime;
    }

    /// <summary>
    /// Same lookup as SetTicketData, but counters are added instead of replaced.
    /// </summary>
    public void AddTicketData(TicketData data)
    {
        if (false == TicketDataDic.ContainsKey(data.TicketType))
        {
            TicketDataDic.Add(data.TicketType, data);
            return;
        }
        // uint addition: stored Free 2 plus incoming Free 3 gives 5. RemainTime is summed the same
        // way.
        TicketDataDic[data.TicketType].FreeRemainCount += data.FreeRemainCount;
        TicketDataDic[data.TicketType].PayRemainCount += data.PayRemainCount;
        TicketDataDic[data.TicketType].RemainTime += data.RemainTime;
    }

    /// <summary>
    /// Returns null for a type never stored.
    /// </summary>
    public TicketData GetTicket(eTicket type)
    {
        if (TicketDataDic.ContainsKey(type))
        {
            return TicketDataDic[type];
        }
        return null;
    }

    /// <summary>
    /// Lazily fills the id from the leader's default resource the first time it is read while the
    /// backing value is 0 and a leader exists; without a leader it returns 0 and tries again on the
    /// next read.
    /// </summary>
    public uint nMainCharResourceId
    {
        get
        {
            // Once non-zero the value is cached and no longer follows leader changes; assigning 0
            // through the setter forces a fresh lookup.
            if (0 == _nMainCharResourceId && null != CharacterMgr.instance.Leader)
            {
                _nMainCharResourceId = CharacterMgr.instance.Leader._ResourceInfo_Default.resourceId;
            }
            return _nMainCharResourceId;
        }
        set { _nMainCharResourceId = value; }
    }

    /// <summary>
    /// Runtime copy of one buff on a unit; lifetimes are in milliseconds as sent by the server.
    /// </summary>
    public class BuffData
    {
        public uint BuffId;
        public uint TotalLifeTime;
        public uint curLifeTime;
        public uint BuffSudIndex;
        public int buffvalue;

        /// <summary>
        /// data must not be null. The remaining time comes from the server, the full duration from
        /// the buff table.
        /// </summary>
        public void SetData(BuffInfo data)
        {
            BuffId = data.nBuffId;
            curLifeTime = data.nRemainMSec;
            BuffSudIndex = data.nBuffData;
            buffvalue = data.nCalcBaseFacterVal;

            TotalLifeTime = Immortal<LowDataMgr>.instance.GetBuffInfo(BuffId).buffDurationTime;
            // Raises the total to the remaining time when the server reports more time left than
            // the table duration, so curLifeTime never exceeds TotalLifeTime. Table 10000 ms with
            // 12000 ms remaining gives a total of 12000.
            if (TotalLifeTime < curLifeTime)
            {
                TotalLifeTime = curLifeTime;
            }
        }
    }

    /// <summary>
    /// Buffs gathered per gsn until GetStartBuffData collects them.
    /// </summary>
    public Dictionary<uint, List<BuffInfo>> StartBuffDic = new Dictionary<uint, List<BuffInfo>>();

    /// <summary>
    /// Creates the list for a new gsn on first use; the same buff can be added twice, there is no
    /// duplicate check.
    /// </summary>
    public void AddStartBuffData(uint gsn, BuffInfo _data)
    {
        if (false == StartBuffDic.ContainsKey(gsn))
        {
            StartBuffDic.Add(gsn, new List<BuffInfo>());
        }
        StartBuffDic[gsn].Add(_data);
    }

    /// <summary>
    /// One-shot read: the list is handed out and its key removed, so a second call for the same gsn
    /// returns a new empty list. The result is never null.
    /// </summary>
    public List<BuffInfo> GetStartBuffData(uint gsn)
    {
        List<BuffInfo> listBuff = null;
        if (StartBuffDic.ContainsKey(gsn))
        {
            listBuff = StartBuffDic[gsn];
            StartBuffDic.Remove(gsn);
        }
        if (null == listBuff)
        {
            listBuff = new List<BuffInfo>();
        }
        return listBuff;
    }

    /// <summary>
    /// A store buff with two timers, each stored as an absolute end time. The setters take seconds
    /// from now; the getters return whole seconds left, truncated and clamped at 0.
    /// </summary>
    public class StoreBuffData
    {
        public uint StoreBuffId;
        private DateTime _dtEndTime;
        /// <summary>
        /// Setting 90 puts the end 90 s ahead; 30.4 s later the getter returns 59, since 59.6
        /// truncates. After expiry it returns 0.
        /// </summary>
        public uint RemainSec
        {
            get
            {
                if ((this._dtEndTime - DateTime.Now).TotalSeconds <= 0)
                {
                    return 0;
                }
                return (uint)(this._dtEndTime - DateTime.Now).TotalSeconds;
            }
            set
            {
                this._dtEndTime = DateTime.Now.AddSeconds(value);
            }
        }

        public uint nUseRemainCount;

        private DateTime _dtUsableTime;
        /// <summary>
        /// Same scheme as RemainSec, for the usage cooldown. A fresh object has DateTime's default
        /// end time, which is in the past, so it reads 0.
        /// </summary>
        public uint nUseRemainSec
        {
            get
            {
                if ((this._dtUsableTime - DateTime.Now).TotalSeconds <= 0)
                {
                    return 0;
                }
                return (uint)(this._dtUsableTime - DateTime.Now).TotalSeconds;
            }
            set
            {
                this._dtUsableTime = DateTime.Now.AddSeconds(value);
            }
        }

        /// <summary>
        /// Table row for this buff, resolved from StoreBuffId when the entry is created; both
        /// GetStoreBuff overloads match on it.
        /// </summary>
        public StoreLowData.BuffInfo _BuffInfo;
    }

    /// <summary>
    /// Upsert by StoreBuffId. For a known buff only the timer restarts; a new buff also gets its
    /// table row.
    /// </summary>
    public void AddStoreBuff(uint buffId, uint remainSec)
    {
        StoreBuffData buffData = StoreBuffs.Find(delegate (StoreBuffData data)
        {
            return data.StoreBuffId == buffId;
        });

        if (null != buffData)
        {
            buffData.RemainSec = remainSec;
            return;
        }

        StoreBuffData newBuff = new StoreBuffData();
        newBuff.StoreBuffId = buffId;
        newBuff.RemainSec = remainSec;
        newBuff._BuffInfo = Immortal<LowDataMgr>.instance.GetStoreBuffInfo(newBuff.StoreBuffId);
        StoreBuffs.Add(newBuff);
    }

    /// <summary>
    /// Same upsert, fed from a server buff info.
    /// </summary>
    public void AddStoreBuff(StoreBuffInfo info)
    {
        StoreBuffData buffData = StoreBuffs.Find(delegate (StoreBuffData data)
        {
            return data.StoreBuffId == info.nStoreBuffId;
        });

        if (null != buffData)
        {
            buffData.RemainSec = info.nRemainSec;
            return;
        }

        StoreBuffData newBuff = new StoreBuffData();
        newBuff.StoreBuffId = info.nStoreBuffId;
        newBuff.RemainSec = info.nRemainSec;
        newBuff._BuffInfo = Immortal<LowDataMgr>.instance.GetStoreBuffInfo(newBuff.StoreBuffId);
        StoreBuffs.Add(newBuff);
    }

    /// <summary>
    /// Updates only the usage counters of a buff already held; an unknown id is logged and ignored,
    /// this overload never creates an entry.
    /// </summary>
    public void AddStoreBuff(StoreBuffUseInfo info)
    {
        StoreBuffData buffData = StoreBuffs.Find(delegate (StoreBuffData data)
        {
            return data.StoreBuffId == info.nStoreBuffId;
        });

        if (null == buffData)
        {
            Debug.Log(string.Format("스토어 버프 추가 실패 : {0}", info.nStoreBuffId));
            return;
        }

        buffData.nUseRemainCount = info.nUseRemainCount;
        buffData.nUseRemainSec = info.nUseRemainSec;
    }

    /// <summary>
    /// Copies all timers from another StoreBuffData. Each timer is read as whole seconds left and
    /// set again from now, so fractional seconds are dropped on every copy.
    /// </summary>
    public void AddStoreBuff(StoreBuffData buffData)
    {
        StoreBuffData findData = StoreBuffs.Find(delegate (StoreBuffData data)
        {
            return data.StoreBuffId == buffData.StoreBuffId;
        });

        if (null != findData)
        {
            findData.RemainSec = buffData.RemainSec;
            findData.nUseRemainCount = buffData.nUseRemainCount;
            findData.nUseRemainSec = buffData.nUseRemainSec;
            return;
        }

        StoreBuffData newBuff = new StoreBuffData();
        newBuff.StoreBuffId = buffData.StoreBuffId;
        newBuff.RemainSec = buffData.RemainSec;
        newBuff._BuffInfo = Immortal<LowDataMgr>.instance.GetStoreBuffInfo(newBuff.StoreBuffId);
        newBuff.nUseRemainCount = buffData.nUseRemainCount;
        newBuff.nUseRemainSec = buffData.nUseRemainSec;
        StoreBuffs.Add(newBuff);
    }

    /// <summary>
    /// Looks up by the id in the resolved table row.
    /// </summary>
    public StoreBuffData GetStoreBuff(uint buffId)
    {
        StoreBuffData buffData = StoreBuffs.Find(delegate (StoreBuffData data)
        {
            return data._BuffInfo.storeBuffId == buffId;
        });

        if (null != buffData)
        {
            return buffData;
        }
        // A miss returns a fresh empty object instead of null: its RemainSec reads 0 and its
        // _BuffInfo is null, so callers can test RemainSec directly.
        return new StoreBuffData();
    }

    /// <summary>
    /// Looks up by buff type and group, both cast to uint to compare with the table fields; a miss
    /// returns the same empty fallback. AutoBallteData uses this to gate its options.
    /// </summary>
    public StoreBuffData GetStoreBuff(eStoreBuffType BuffType, eStoreBuffGroup Group)
    {
        StoreBuffData buffData = StoreBuffs.Find(delegate (StoreBuffData data)
        {
            return data._BuffInfo.storeBuffType == (uint)BuffType && data._BuffInfo.storeBuffGroup == (uint)Group;
        });

        if (null != buffData)
        {
            return buffData;
        }
        return new StoreBuffData();
    }

    /// <summary>
    /// VIP level, amount and the list of VIP buffs.
    /// </summary>
    public class VipData
    {
        public uint VipLevel;
        public uint Amount;

        public List<VipBuffData> ListVipBuff = new List<VipBuffData>();

        /// <summary>
        /// Copies level and amount, then merges buffs by id. Buffs already held but absent from
        /// info are kept.
        /// </summary>
        public void Set(VipInfo info)
        {
            if (null == info)
            {
                return;
            }
            VipLevel = info.nVipLevel;
            Amount = info.nAmount;

            // info.listBuffInfo must not be null.
            for (int nCnt = 0; nCnt < info.listBuffInfo.Count; nCnt++)
            {
                AddVipBuffData(info.listBuffInfo[nCnt]);
            }
        }

        /// <summary>
        /// Updates the buff with the same id in place, otherwise appends a new one; null is
        /// ignored.
        /// </summary>
        public void AddVipBuffData(VipBuffInfo info)
        {
            if (null == info)
            {
                return;
            }
            for (int nData = 0; nData < this.ListVipBuff.Count; nData++)
            {
                if (this.ListVipBuff[nData].BuffId == info.nBuffId)
                {
                    this.ListVipBuff[nData].Set(info);
                    return;
                }
            }
            VipBuffData newBuff = new VipBuffData();
            newBuff.Set(info);
            this.ListVipBuff.Add(newBuff);
        }

        /// <summary>
        /// Returns null when no buff has this id.
        /// </summary>
        public VipBuffData GetVipBuffData(uint id)
        {
            return this.ListVipBuff.Find(delegate (VipBuffData data)
            {
                return data.BuffId == id;
            });
        }

    }
    public VipData vipData = new VipData();

    /// <summary>
    /// Id and level of one VIP buff.
    /// </summary>
    public class VipBuffData
    {
        public uint BuffId;
        public uint BuffLV;

        public void Set(VipBuffInfo info)
        {
            if (null == info)
            {
                return;
            }
            BuffId = info.nBuffId;
            BuffLV = info.nBuffLV;
        }
    }

    /// <summary>
    /// Stage and enemy currently targeted; Clear zeroes both.
    /// </summary>
    public class TargetEnemyInfo
    {
        public uint StageId;
        public uint EnemyId;

        public void Clear()
        {
            StageId = 0;
            EnemyId = 0;
        }
    }

    /// <summary>
    /// Keeps the strong bless as an absolute end time.
    /// </summary>
    public class EllaBlessData
    {
        public uint EllaBless;
        private DateTime dtHighEllaBless;

        /// <summary>
        /// The setter takes milliseconds while the getter returns whole seconds, clamped at 0:
        /// setting 90000 reads back as 90 or, after any delay, 89.
        /// </summary>
        public uint GetHighEllaBless
        {
            get
            {
                double nTime = (dtHighEllaBless - DateTime.Now).TotalSeconds;
                if (nTime <= 0)
                {
                    nTime = 0;
                }
                return (uint)nTime;
            }
            set
            {
                dtHighEllaBless = DateTime.Now.AddMilliseconds(value);
            }
        }
    }
    public EllaBlessData ellaBlessData = new EllaBlessData();

    public bool IsJoystick = true;

    public DropItemObject _dropItemObjectData = new DropItemObject();

    /// <summary>
    /// Collects picked-up drops for display. Every AddItemObject does nothing outside the SINGLE
    /// and OPENSTAGE game modes.
    /// </summary>
    public class DropItemObject
    {
        public List<DropItemObjectData> ListDropItemObjectData = new List<DropItemObjectData>();

        /// <summary>
        /// Equipment is unique per nIuid, so a repeat updates the existing entry without changing
        /// its Count and without raising the UI event.
        /// </summary>
        public void AddItemObject(EquipItemData data)
        {
            if (G_GameInfo.GameMode != GAME_MODE.SINGLE && G_GameInfo.GameMode != GAME_MODE.OPENSTAGE)
            {
                return;
            }

            if (null == data)
            {
                return;
            }

            for (int nData = 0; nData < this.ListDropItemObjectData.Count; nData++)
            {
                if (this.ListDropItemObjectData[nData].Uid == data.nIuid)
                {
                    this.ListDropItemObjectData[nData].Set(data);
                    return;
                }
            }
            // A new equipment entry always counts 1.
            DropItemObjectData newData = new DropItemObjectData();
            newData.Count = 1;
            newData.Set(data);
            this.ListDropItemObjectData.Add(newData);

            // Raised only when a new entry is appended.
            Singleton<EventListner>.instance.TriggerEvent("ViewDropItemObjectUI");
        }

        /// <summary>
        /// Stackable items are not merged: every call appends a new entry with the given count and
        /// raises the UI event.
        /// </summary>
        public void AddItemObject(ItemData data, int cnt)
        {
            if (G_GameInfo.GameMode != GAME_MODE.SINGLE && G_GameInfo.GameMode != GAME_MODE.OPENSTAGE)
            {
                return;
            }

            if (null == data)
            {
                return;
            }

            DropItemObjectData newData = new DropItemObjectData();
            newData.Count = cnt;
            newData.Set(data);
            this.ListDropItemObjectData.Add(newData);

            Singleton<EventListner>.instance.TriggerEvent("ViewDropItemObjectUI");
        }

        /// <summary>
        /// Same as the ItemData overload, with the type taken from the network info.
        /// </summary>
        public void AddItemObject(IntergrationItemInfo data, int cnt)
        {
            if (G_GameInfo.GameMode != GAME_MODE.SINGLE && G_GameInfo.GameMode != GAME_MODE.OPENSTAGE)
            {
                return;
            }

            if (null == data)
            {
                return;
            }

            DropItemObjectData newData = new DropItemObjectData();
            newData.Count = cnt;
            newData.Set(data);
            this.ListDropItemObjectData.Add(newData);

            Singleton<EventListner>.instance.TriggerEvent("ViewDropItemObjectUI");
        }
    }

    /// <summary>
    /// One row of the drop display.
    /// </summary>
    public class DropItemObjectData
    {
        public eItemType eType;
        public uint Id;
        public ulong Uid;
        public int Count;

        /// <summary>
        /// Leaves Count alone; the caller sets it before Set.
        /// </summary>
        private void Clear()
        {
            this.eType = eItemType.None;
            Id = 0;
            Uid = 0;
        }

        public void Set(EquipItemData data)
        {
            Clear();

            if (null == data)
            {
                return;
            }

            eType = eItemType.Equip;
            Id = data.nItemId;
            Uid = data.nIuid;
        }
        /// <summary>
        /// The item type is read from data.ItemTable, so the table row must already be attached.
        /// Uid stays 0 after Clear.
        /// </summary>
        public void Set(ItemData data)
        {
            Clear();

            if (null == data)
            {
                return;
            }

            eType = (eItemType)data.ItemTable.itemType;
            Id = data.nItemId;
        }

        /// <summary>
        /// Uid also stays 0 here.
        /// </summary>
        public void Set(IntergrationItemInfo data)
        {
            Clear();

            if (null == data)
            {
                return;
            }

            eType = (eItemType)data.eItemType;
            Id = data.nItemId;
        }
    }

    /// <summary>
    /// All attendance records, normal and chain, in one list keyed by check type and attendance id.
    /// </summary>
    public class AttendanceAllData
    {
        public bool IsNewReturn;
        public bool IsNormal;
        public bool IsEvent;

        public List<AttendanceData> ListAttendanceData;

        /// <summary>
        /// Creates the list on first use, then updates the entry with the same type and id or
        /// appends a new one; null is ignored.
        /// </summary>
        public void AddNormalAttendanceData(NotiNormalAttendance info)
        {
            if (null == info)
            {
                return;
            }

            if (null == this.ListAttendanceData)
            {
                this.ListAttendanceData = new List<AttendanceData>();
            }

            for (int nData = 0; nData < this.ListAttendanceData.Count; nData++)
            {
                // ChackType is stored as short and compared numerically with the network type.
                if (this.ListAttendanceData[nData].ChackType == info.nType
                    && this.ListAttendanceData[nData].Index == info.nAttendanceId)
                {
                    this.ListAttendanceData[nData].Set(info);
                    return;
                }
            }
            AttendanceData newData = new AttendanceData();
            newData.Set(info);
            this.ListAttendanceData.Add(newData);
        }

        /// <summary>
        /// Same upsert for chain attendance.
        /// </summary>
        public void AddChainAttendanceData(NotiChainAttendance info)
        {
            if (null == info)
            {
                return;
            }

            if (null == this.ListAttendanceData)
            {
                this.ListAttendanceData = new List<AttendanceData>();
            }

            for (int nData = 0; nData < this.ListAttendanceData.Count; nData++)
            {
                if (this.ListAttendanceData[nData].ChackType == info.nType
                    && this.ListAttendanceData[nData].Index == info.nAttendanceId)
                {
                    this.ListAttendanceData[nData].Set(info);
                    return;
                }
            }

            AttendanceData newData = new AttendanceData();
            newData.Set(info);
            this.ListAttendanceData.Add(newData);
        }
    }
    public AttendanceAllData _listAttendanceData = new AttendanceAllData();

    /// <summary>
    /// One attendance record; CheckDay holds the count sent by the server.
    /// </summary>
    public class AttendanceData
    {
        public short ChackType;
        public uint Index;
        public uint CheckDay;
        public void Set(NotiNormalAttendance info)
        {
            if (null == info)
            {
                return;
            }

            // The type is narrowed to short on the way in.
            this.ChackType = (short)info.nType;
            this.Index = info.nAttendanceId;
            this.CheckDay = info.nCount;
        }

        public void Set(NotiChainAttendance info)
        {
            if (null == info)
            {
                return;
            }

            this.ChackType = (short)info.nType;
            this.Index = info.nAttendanceId;
            this.CheckDay = info.nCount;
        }
    }

    /// <summary>
    /// Table-side attendance definition. Both constructors copy the same six fields; a null row
    /// leaves the defaults.
    /// </summary>
    public class AttendanceInfo
    {
        public byte checkType;
        public uint index;
        public byte progressCnt;
        public uint rewardIdx;
        public string sDate;
        public string eDate;

        public AttendanceInfo(DailyCheckLowData.DailyCheckNormalInfo info)
        {
            if (null == info)
            {
                return;
            }

            checkType = info.checkType;
            index = info.index;
            progressCnt = info.progressCnt;
            rewardIdx = info.rewardIdx;
            sDate = info.sDate;
            eDate = info.eDate;
        }

        public AttendanceInfo(DailyCheckLowData.DailyCheckChainInfo info)
        {
            if (null == info)
            {
                return;
            }

            checkType = info.checkType;
            index = info.index;
            progressCnt = info.progressCnt;
            rewardIdx = info.rewardIdx;
            sDate = info.sDate;
            eDate = info.eDate;
        }
    }

    /// <summary>
    /// Progress of one relay event; Clear zeroes every field.
    /// </summary>
    public class RelayEventInfo
    {
        public uint EventId;
        public ushort Step;
        public uint RemainTime;

        public void Clear()
        {
            EventId = 0;
            Step = 0;
            RemainTime = 0;
        }
    }
    public RelayEventInfo _relayEventInfo = new RelayEventInfo();

    /// <summary>
    /// Clear closes the slot and drops the linked item.
    /// </summary>
    public class QuickSlotData
    {
        public bool isOpen;
        public ItemData ItemLink;

        public void Clear()
        {
            this.isOpen = false;
            this.ItemLink = null;
        }
    }

    /// <summary>
    /// Account fields; nickname starts as "None" until it is assigned.
    /// </summary>
    public class AccountInfo
    {
        public int account_gsn;
        public string platform_id;
        public string platform_pass;
        public ulong join_dt;
        public bool block_type;
        public ulong block_expire_dt;
        public string nickname = "None";
    }
    public AccountInfo accountInfo = new AccountInfo();

    /// <summary>
    /// Set ignores a null info.
    /// </summary>
    public class UserInfo
    {
        public uint account_level;
        public uint account_exp;
        public uint cash;
        public uint sapphire;
        public uint gold;
        public uint item_slot_cnt;
        public void Set(UserInfo info, bool first = false)
        {
            if (null == info)
            {
                return;
            }

            account_exp = info.account_exp;
            cash = info.cash;
            gold = info.gold;
            sapphire = info.sapphire;
            item_slot_cnt = info.item_slot_cnt;
        }
    }

    /// <summary>
    /// Quick slot state by slot key.
    /// </summary>
    public Dictionary<uint, QuickSlotData> _quickSlotDic = new Dictionary<uint, QuickSlotData>();
    public Dictionary<uint, uint> dic_userStoreBuyCnt = new Dictionary<uint, uint>();
    public List<uint> ListGetEquipId = new List<uint>();

    public ExChange _ExChange = new ExChange();
    public EliteDungeonInfo _EliteDungeonInfo = new EliteDungeonInfo();

    /// <summary>
    /// Kept private and reached only through AddEnchantBookInfo and GetEnchantBookEnchant.
    /// </summary>
    private List<EnchantBookInfo> EnchantBookInfos = new List<EnchantBookInfo>();

    public List<CharacterAwakeInfo> CharacterAwakeInfos = new List<CharacterAwakeInfo>();

    /// <summary>
    /// Kept private and reached only through AddStoreBuff and GetStoreBuff.
    /// </summary>
    private List<StoreBuffData> StoreBuffs = new List<StoreBuffData>();

    public Dictionary<ulong, uint> dicEnchantList_Conserv = new Dictionary<ulong, uint>();
    public List<ulong> listEnchantList_Broken = new List<ulong>();

    public AutoBallteData AutoBattle = new AutoBallteData();
    /// <summary>
    /// Auto-battle options, kept in PlayerPrefs per character. Several options depend on a store
    /// buff: while that buff has no time left, the option is forced off on both save and load.
    /// </summary>
    public class AutoBallteData
    {
        public int AutoUsePosion;
        public bool IsAutoSpeedPosion;
        public bool IsAutoTransformation;
        public int AutoTransformationId;
        public bool IsAutoPurchasePosion;
        public bool IsAutoBossSummon;
        public bool IsDeathReturn;
        public Dictionary<byte, bool> AutoSkillDic;
        public Dictionary<byte, bool> AutoSellItemDic;
        /// <summary>
        /// Potion threshold defaults to 80, matching the fallback AllLoadData uses.
        /// </summary>
        public AutoBallteData()
        {
            AutoUsePosion = 80;
            // Keys run from 1 up with no gaps because the save and load loops index from 1 to
            // Count; a missing key would throw KeyNotFoundException.
            this.AutoSkillDic = new Dictionary<byte, bool>() { { 1, false }, { 2, false }, { 3, false }, { 4, false }, { 5, false }, { 6, false }, { 7, false } };
            this.AutoSellItemDic = new Dictionary<byte, bool>() { { 1, false }, { 2, false }, { 3, false }, { 4, false }, { 5, false } };
        }

        /// <summary>
        /// Every key is prefixed with MainUnit.strNick so each character keeps its own settings;
        /// MainUnit must be set before calling.
        /// </summary>
        public void AllSaveData()
        {
            string strNickName = Immortal<NetData>.instance.MainUnit.strNick;
            PlayerPrefs.SetInt(strNickName + "_AutoUsePosion", this.AutoUsePosion);
            // The auto-use buff gates the speed potion, the transformation and its id; with no
            // time left all three are reset in memory before being written.
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionUse).RemainSec <= 0)
            {
                this.IsAutoSpeedPosion = false;
                this.IsAutoTransformation = false;
                this.AutoTransformationId = 0;
            }
            PlayerPrefs.SetInt(strNickName + "_IsAutoSpeedPosion", this.IsAutoSpeedPosion ? 1 : 0);
            PlayerPrefs.SetInt(strNickName + "_IsAutoTransformation", this.IsAutoTransformation ? 1 : 0);
            PlayerPrefs.SetInt(strNickName + "_AutoTransformationId", this.AutoTransformationId);
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy).RemainSec <= 0)
            {
                IsAutoPurchasePosion = false;
            }
            PlayerPrefs.SetInt(strNickName + "_IsAutoPurchasePosion", this.IsAutoPurchasePosion ? 1 : 0);
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoBossSpawn).RemainSec <= 0)
            {
                IsAutoBossSummon = false;
            }
            PlayerPrefs.SetInt(strNickName + "_IsAutoBossSummon", this.IsAutoBossSummon ? 1 : 0);
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoRevival).RemainSec <= 0)
            {
                IsDeathReturn = false;
            }
            PlayerPrefs.SetInt(strNickName + "_IsDeathReturn", this.IsDeathReturn ? 1 : 0);

            // Key example: nick "Hero", slot 3 gives "Hero_AutoSkillDic3".
            for (byte i = 1; i <= this.AutoSkillDic.Count; i++)
            {
                PlayerPrefs.SetInt(string.Format("{0}_AutoSkillDic{1}", strNickName, i), this.AutoSkillDic[i] ? 1 : 0);
            }
            for (byte i = 1; i <= this.AutoSellItemDic.Count; i++)
            {
                // Sell flags are gated on the auto-buy buff, the same one as auto purchase; the
                // buff is looked up again on each pass.
                if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy).RemainSec <= 0)
                {
                    AutoSellItemDic[i] = false;
                }
                PlayerPrefs.SetInt(string.Format("{0}_AutoSellItemDic{1}", strNickName, i), this.AutoSellItemDic[i] ? 1 : 0);
            }
            // Flushes the values to disk.
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Mirrors AllSaveData with the same keys. For a gated option whose buff has no time left,
        /// the stored value is not read and the option is set off.
        /// </summary>
        public void AllLoadData()
        {
            string strNickName = Immortal<NetData>.instance.MainUnit.strNick;
            // Falls back to 80 when the key is missing.
            this.AutoUsePosion = PlayerPrefs.GetInt(strNickName + "_AutoUsePosion", 80);
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionUse).RemainSec <= 0)
            {
                this.IsAutoSpeedPosion = false;
                this.IsAutoTransformation = false;
                this.AutoTransformationId = 0;
            }
            else
            {
                this.IsAutoSpeedPosion = PlayerPrefs.GetInt(strNickName + "_IsAutoSpeedPosion") == 1 ? true : false;
                this.IsAutoTransformation = PlayerPrefs.GetInt(strNickName + "_IsAutoTransformation") == 1 ? true : false;
                this.AutoTransformationId = PlayerPrefs.GetInt(strNickName + "_AutoTransformationId", 0);
            }
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy).RemainSec <= 0)
            {
                IsAutoPurchasePosion = false;
            }
            else
            {
                this.IsAutoPurchasePosion = PlayerPrefs.GetInt(strNickName + "_IsAutoPurchasePosion") == 1 ? true : false;
            }
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoBossSpawn).RemainSec <= 0)
            {
                IsAutoBossSummon = false;
            }
            else
            {
                this.IsAutoBossSummon = PlayerPrefs.GetInt(strNickName + "_IsAutoBossSummon") == 1 ? true : false;
            }
            if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoRevival).RemainSec <= 0)
            {
                IsDeathReturn = false;
            }
            else
            {
                this.IsDeathReturn = PlayerPrefs.GetInt(strNickName + "_IsDeathReturn") == 1 ? true : false;
            }

            // Skill flags are not gated; a missing key reads 0, which means off.
            for (byte i = 1; i <= this.AutoSkillDic.Count; i++)
            {
                int value = PlayerPrefs.GetInt(string.Format("{0}_AutoSkillDic{1}", strNickName, i), 0);
                this.AutoSkillDic[i] = value == 1 ? true : false;
            }
            for (byte i = 1; i <= this.AutoSellItemDic.Count; i++)
            {
                // Without the auto-buy buff the slot is set off and the stored value is skipped.
                if (Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy).RemainSec <= 0)
                {
                    AutoSellItemDic[i] = false;
                    continue;
                }
                int value = PlayerPrefs.GetInt(string.Format("{0}_AutoSellItemDic{1}", strNickName, i), 0);
                this.AutoSellItemDic[i] = value == 1 ? true : false;
            }
        }
    }

    /// <summary>
    /// Ranked battle figures for one unit.
    /// </summary>
    public class RealTimeBattleData
    {
        public uint ChampionBridgeGrade;
        public ulong ChampionBridgeRank;
        public uint ChampionBridgeScore;
        public int ColoseumScore;
        public uint ColoseumKillCount;
        public uint ColoseumDeathCount;
        public uint ColoseumLastRanking;
    }

    /// <summary>
    /// One entry of ranking history; ChangeRanking is signed so a drop can be negative.
    /// </summary>
    public class ChampionBridgeHistoryData
    {
        public ChampionBridgeHistoryType Type;
        public uint AfterTimeSec;
        public int ChangeRanking;
        public uint Ranking;
        public string TargetNick;

        public void SetData(ChampionBridgeHistoryInfo info)
        {
            if (null == info)
            {
                return;
            }
            this.Type = (ChampionBridgeHistoryType)info.eType;
            this.AfterTimeSec = info.nAfterTimeSec;
            this.ChangeRanking = info.nChangeRanking;
            this.Ranking = info.nRanking;
            this.TargetNick = info.nTargetNick;
        }
    }
    public List<ChampionBridgeHistoryData> _championBridgeHistory = new List<ChampionBridgeHistoryData>();

    public List<uint> ListClearTutorialIdx = new List<uint>();
    public List<uint> ListMakeDesignId = new List<uint>();

    /// <summary>
    /// One character as the client knows it. Ids arrive as uint or ulong and are stored as int.
    /// </summary>
    public class UnitData
    {
        public int nCuid;
        public int nCid;
        public int nSuid;
        public string strNick;
        public uint nLv;
        public ulong nExp;
        public int nPvpLv;
        public long nPvpTendency;
        public string strCreateDate;
        public ulong nGuildId;
        public GuildPositionType eGuildPos;
        public string strGuildName;
        public int nEmeblem;
        public int nBackGround;
        public ulong nPartyId;

        /// <summary>
        /// Reads as 0 unless GameDefine.AdultVersion is set; the stored value is kept, so it shows
        /// again once the flag is on.
        /// </summary>
        private uint _nEquipCostume;
        public uint nEquipCostume
        {
            get
            {
                if (false == GameDefine.AdultVersion)
                {
                    return 0;
                }
                return _nEquipCostume;
            }
            set { _nEquipCostume = value; }
        }

        public uint LeaderPetId;

        public uint WeaponEnchantCount;
        public uint WeaponId;

        public RealTimeBattleData _realTimeBattleData = new RealTimeBattleData();

        public Dictionary<eStatusType, CharStatInfo> _CharStatInfo = new Dictionary<eStatusType, CharStatInfo>();

        /// <summary>
        /// Rebuilds the stat dictionary and adds both a PVE and a PVP entry, so SetStat and
        /// Set(BaseCharInfo) can index either without checking.
        /// </summary>
        public UnitData()
        {
            this._CharStatInfo = new Dictionary<eStatusType, CharStatInfo>();
            if (this._CharStatInfo.ContainsKey(eStatusType.PVE) == false) this._CharStatInfo.Add(eStatusType.PVE, new CharStatInfo());
            if (this._CharStatInfo.ContainsKey(eStatusType.PVP) == false) this._CharStatInfo.Add(eStatusType.PVP, new CharStatInfo());
            // Created here only; nothing else in this class fills it.
            SkillLevelDic = new Dictionary<uint, uint>();
        }

        /// <summary>
        /// Replaced only by a non-null info, see SetCurrentHpMp.
        /// </summary>
        public HpMpInfo infoHpMp = new HpMpInfo();
        /// <summary>
        /// Skill id to remaining cooldown in milliseconds, rebuilt by SetSkillCoolTime.
        /// </summary>
        public Dictionary<uint, ulong> dic_SkillCool = new Dictionary<uint, ulong>();
        public Vector3 StartPos;
        public uint TeamId;
        public CharacterType CharType;
        public UnitState StartState;
        /// <summary>
        /// Partial refresh from another UnitData, used when AddMyUnitData finds the same nCuid.
        /// nSuid, nExp, nGuildId, stats, HP/MP and spawn fields keep their current values.
        /// </summary>
        public void Set(UnitData data)
        {
            nCuid = data.nCuid;
            nCid = data.nCid;
            strNick = data.strNick;
            nLv = data.nLv;
            strCreateDate = data.strCreateDate;
            eGuildPos = data.eGuildPos;
            strGuildName = data.strGuildName;
            nEmeblem = data.nEmeblem;
            nBackGround = data.nBackGround;
            nPartyId = data.nPartyId;
            // Goes through the property on both sides, so when AdultVersion is off the source
            // reads 0 and 0 is stored.
            nEquipCostume = data.nEquipCostume;
            nPvpLv = data.nPvpLv;
            _realTimeBattleData.ChampionBridgeGrade = data._realTimeBattleData.ChampionBridgeGrade;
            _realTimeBattleData.ChampionBridgeRank = (uint)data._realTimeBattleData.ChampionBridgeRank;
            LeaderPetId = data.LeaderPetId;
            WeaponEnchantCount = data.WeaponEnchantCount;
            WeaponId = data.WeaponId;
        }
        /// <summary>
        /// Full load from the server's base character info; infoGuildSmall and infoPosition must
        /// not be null since their fields are read directly.
        /// </summary>
        public void Set(BaseCharInfo info)
        {
            this.nCuid = (int)info.nCuid;
            this.nSuid = (int)info.nSuid;
            this.nCid = (int)info.nCharId;
            this.strNick = info.strNick;
            this.nLv = info.nLevel;
            // HP/MP is replaced only when the info carries one.
            SetCurrentHpMp(info.infoHpMp);
            nGuildId = info.infoGuildSmall.nGuildId;
            eGuildPos = info.infoGuildSmall.ePositionType;
            strGuildName = info.infoGuildSmall.strName;
            nEmeblem = (int)info.infoGuildSmall.nEmblem;
            nBackGround = (int)info.infoGuildSmall.nBackground;
            this.nPartyId = info.nPartyId;
            this.nEquipCostume = info.nEquipCostume;
            this.nPvpLv = info.nPvPTendencyLv;
            _realTimeBattleData.ChampionBridgeGrade = info.nChampionBridgeRankId;
            // Both stat entries exist because the constructor adds them.
            _CharStatInfo[eStatusType.PVE].SetStat(info.infoStatPVE);
            _CharStatInfo[eStatusType.PVP].SetStat(info.infoStatPVP);
            StartPos = new Vector3(info.infoPosition.infoPosition.x, info.infoPosition.infoPosition.y, info.infoPosition.infoPosition.z);
            TeamId = info.nTeamId;
            CharType = info.eCharType;
            this.StartState = (UnitState)info.nState;
            LeaderPetId = info.nFirstPetId;
            WeaponEnchantCount = info.nWeaponEnchantCount;
            WeaponId = info.nWeaponId;
        }

        /// <summary>
        /// Room, stage and dungeon infos all wrap the same base info, so these three overloads just
        /// forward it.
        /// </summary>
        public void Set(RoomCharInfo info)
        {
            Set(info.infoBaseChar);
        }

        public void Set(StageCharInfo info)
        {
            Set(info.infoBaseChar);
        }

        public void Set(DungeonCharInfo info)
        {
            Set(info.infoBaseChar);
        }

        /// <summary>
        /// nExp stores the total experience, not the amount within the level.
        /// </summary>
        public void SetLevelInfo(CharLvInfo info)
        {
            this.nLv = info.nLv;
            this.nExp = info.nTotalExp;
        }

        /// <summary>
        /// Writes PVE stats unless another status type is given.
        /// </summary>
        public void SetStat(landario.CharStatInfo info, eStatusType eType = eStatusType.PVE)
        {
            this._CharStatInfo[eType].SetStat(info);
        }

        /// <summary>
        /// A null info keeps the previous HP/MP.
        /// </summary>
        public void SetCurrentHpMp(HpMpInfo info)
        {
            if (null != info)
            {
                this.infoHpMp = info;
            }
        }

        public void SetSuid(uint suid)
        {
            this.nSuid = (int)suid;
        }

        /// <summary>
        /// Replaces the whole cooldown table with the given list; listSkillInfo must not be null.
        /// </summary>
        public void SetSkillCoolTime(List<SkillInfo> listSkillInfo)
        {
            if (null == dic_SkillCool)
            {
                dic_SkillCool = new Dictionary<uint, ulong>();
            }

            // Cleared first so skills missing from the new list lose their cooldown.
            dic_SkillCool.Clear();
            for (int nSkill = 0; nSkill < listSkillInfo.Count; nSkill++)
            {
                // A skill id listed twice keeps the later value.
                if (dic_SkillCool.ContainsKey(listSkillInfo[nSkill].nSkillId))
                {
                    dic_SkillCool[listSkillInfo[nSkill].nSkillId] = (ulong)listSkillInfo[nSkill].nRemainCoolTimeMSec;
                }
                else
                {
                    dic_SkillCool.Add(listSkillInfo[nSkill].nSkillId, (ulong)listSkillInfo[nSkill].nRemainCoolTimeMSec);
                }
            }
        }
        public bool isUsable_UpgradeClassSkill;

        /// <summary>
        /// Starts from false and becomes true only when the resource has transform info and the
        /// class upgrade check returns more than 0.
        /// </summary>
        public void SetUsableUpgradeClassSkill(uint nResourceId)
        {
            isUsable_UpgradeClassSkill = false;

            CharacterLowData.TransformInfo transInfo = Immortal<LowDataMgr>.instance.GetTransformInfo_FromResourceID(nResourceId);
            if (null != transInfo)
            {
                isUsable_UpgradeClassSkill = UIHelper.CheckClassUpgradeValue((eUnitClassType)transInfo.classId) > 0;
            }
        }

        public System.Collections.Generic.Dictionary<uint, uint> SkillLevelDic;
    }

    /// <summary>
    /// Client copy of a stat block, filled from the server type by SetStat.
    /// </summary>
    public class CharStatInfo
    {
        public float fAddAtk;
        public float fAtk;
        public float fAtkSpeed;
        public float fAvoid;
        public float fDamageDown;
        public float fDef;
        public float fHit;
        public float fHp;
        public float fMagicAtk;
        public float fMagicCritical;
        /// <summary>
        /// Starts at 4 until SetStat writes the server value.
        /// </summary>
        private float _MoveSpeed = 4;
        public float fMagicDef;
        public float fMp;
        public float fPotionRate;
        public float fStunResist;
        public float fTickHpRecovery;
        public float fTickMpRecovery;
        public float fCon;
        public float fDex;
        public float fInt;
        public float fStr;
        public float fWiz;
        public float fCritical;
        public float fHolyAtk;
        public float fHolyDef;
        public float fFireDef;
        public float fGrassDef;
        public float fGroundDef;
        public float fPoisonDef;
        public float fWaterDef;
        public float fWeight;
        /// <summary>
        /// AtkRange and AttackDelay are not written by SetStat.
        /// </summary>
        public uint AtkRange;
        public float AttackDelay;
        public float AtkSpeed
        {
            get
            {
                return this.fAtkSpeed;
            }
        }

        public float MoveSpeed
        {
            get
            {
                return this._MoveSpeed;
            }
            set { this._MoveSpeed = value; }
        }

        /// <summary>
        /// info must not be null; every listed stat is copied one to one.
        /// </summary>
        public void SetStat(landario.CharStatInfo info)
        {
            this.fAddAtk = info.fAddAtk;
            this.fAtk = info.fAtk;
            this.fAtkSpeed = info.fAtkSpeed;
            this.fAvoid = info.fAvoid;
            this.fDamageDown = info.fDamageDown;
            this.fDef = info.fDef;
            this.fHit = info.fHit;
            this.fHp = info.fHp;
            this.fMagicAtk = info.fMagicAtk;
            this.fMagicCritical = info.fMagicCritical;
            this._MoveSpeed = info.fMoveSpeed;
            this.fMagicDef = info.fMagicDef;
            this.fMp = info.fMp;
            this.fPotionRate = info.fPotionRate;
            this.fStunResist = info.fStunResist;
            this.fTickHpRecovery = info.fTickHpRecovery;
            this.fTickMpRecovery = info.fTickMpRecovery;
            this.fCon = info.fCon;
            this.fDex = info.fDex;
            this.fInt = info.fInt;
            this.fStr = info.fStr;
            this.fWiz = info.fWiz;
            this.fCritical = info.fCritical;
            this.fHolyAtk = info.fHolyAtk;
            this.fHolyDef = info.fHolyDef;
            this.fFireDef = info.fFireDef;
            this.fGrassDef = info.fGrassDef;
            this.fGroundDef = info.fGroundDef;
            this.fPoisonDef = info.fPoisonDef;
            this.fWaterDef = info.fWaterDef;
            this.fWeight = info.fWeight;
        }
    }

    /// <summary>
    /// One mail with its attached item.
    /// </summary>
    public class MailData
    {
        public eItemType eItemType;
        public MailSenderType eSenderType;
        public MailStateType eStateType;
        public MailTabType eTabType;
        public uint nContentType;
        public uint nItemCount;
        public uint nItemGroup;
        public uint nItemId;
        public ulong nMailid;
        public uint nEnchant;
        public bool isBless;
        public string strExpireDate;
        public string strRegDate;

        public void Set(MailInfo mailInfo)
        {
            this.eItemType = (eItemType)mailInfo.eItemType;
            this.eSenderType = mailInfo.eSenderType;
            this.eStateType = mailInfo.eStateType;
            this.eTabType = mailInfo.eTabType;
            this.nContentType = mailInfo.nContentType;
            this.nItemCount = mailInfo.nItemCount;
            this.nItemGroup = mailInfo.nItemGroup;
            this.nItemId = mailInfo.nItemId;
            this.nMailid = mailInfo.nMailid;
            this.nEnchant = mailInfo.nEnchant;
            // The server's holy flag is kept as isBless.
            this.isBless = mailInfo.isHoly;
            this.strExpireDate = mailInfo.strExpireDate;
            this.strRegDate = mailInfo.strRegDate;
        }

        public void Set(MailData mailData)
        {
            this.eItemType = mailData.eItemType;
            this.eSenderType = mailData.eSenderType;
            this.eStateType = mailData.eStateType;
            this.eTabType = mailData.eTabType;
            this.nContentType = mailData.nContentType;
            this.nItemCount = mailData.nItemCount;
            this.nItemGroup = mailData.nItemGroup;
            this.nItemId = mailData.nItemId;
            this.nMailid = mailData.nMailid;
            this.nEnchant = mailData.nEnchant;
            this.isBless = mailData.isBless;
            this.strExpireDate = mailData.strExpireDate;
            this.strRegDate = mailData.strRegDate;
        }
    }
    public List<MailData> _MailList = new List<MailData>();

    /// <summary>
    /// Guild summary; the strings start empty rather than null.
    /// </summary>
    public class GuildData
    {
        public uint nSeedId;
        public ulong nGuildId;
        public string strCreateDate = string.Empty;
        public string strName = string.Empty;
        public string strNotice = string.Empty;
        public string strMasterName = string.Empty;
        public uint nMemberCount;
        public uint nRank;
        public uint nWeekScore;
        public ulong nTotalScore;
        public uint nYesterDayAttendance;
        public uint nIcon;
        public uint nBackGround;
        public uint nGold;
        public uint nLv;
        public uint nExp;
        public uint nKickCnt;
        public GuildAcceptCaseType eAcceptCase;
        public uint nCheckLv;

        /// <summary>
        /// Returns every field to its empty state; eAcceptCase goes back to None.
        /// </summary>
        public void Clear()
        {
            nSeedId = 0;
            nGuildId = 0;
            strCreateDate = string.Empty;
            strName = string.Empty;
            strNotice = string.Empty;
            strMasterName = string.Empty;
            nMemberCount = 0;
            nRank = 0;
            nWeekScore = 0;
            nTotalScore = 0;
            nYesterDayAttendance = 0;
            nIcon = 0;
            nBackGround = 0;
            nGold = 0;
            nLv = 0;
            nExp = 0;
            eAcceptCase = GuildAcceptCaseType.None;
            nCheckLv = 0;
            nKickCnt = 0;
        }

        /// <summary>
        /// Field names differ from the server: nIcon comes from nEmblem and nKickCnt from
        /// nMemberOrderOutCount.
        /// </summary>
        public void Set(GuildInfo _guildInfo)
        {
            this.nSeedId = _guildInfo.nSeedId;
            this.nGuildId = _guildInfo.nGuildId;
            this.strCreateDate = _guildInfo.strCreateDate;
            this.strName = _guildInfo.strName;
            this.strNotice = _guildInfo.strNotice;
            this.strMasterName = _guildInfo.strMasterName;
            this.nMemberCount = _guildInfo.nMemberCount;
            this.nRank = _guildInfo.nRank;
            this.nWeekScore = _guildInfo.nWeekScore;
            this.nTotalScore = _guildInfo.nTotalScore;
            this.nYesterDayAttendance = _guildInfo.nYesterDayAttendance;
            this.nIcon = _guildInfo.nEmblem;
            this.nBackGround = _guildInfo.nBackGround;
            this.nGold = _guildInfo.nGold;
            this.nLv = _guildInfo.nLv;
            this.nExp = _guildInfo.nExp;
            this.eAcceptCase = _guildInfo.eAcceptCase;
            this.nCheckLv = _guildInfo.nCheckLv;
            this.nKickCnt = _guildInfo.nMemberOrderOutCount;
        }

        public void Set(GuildData _guildData)
        {
            this.nSeedId = _guildData.nSeedId;
            this.nGuildId = _guildData.nGuildId;
            this.strCreateDate = _guildData.strCreateDate;
            this.strName = _guildData.strName;
            this.strNotice = _guildData.strNotice;
            this.strMasterName = _guildData.strMasterName;
            this.nMemberCount = _guildData.nMemberCount;
            this.nRank = _guildData.nRank;
            this.nWeekScore = _guildData.nWeekScore;
            this.nTotalScore = _guildData.nTotalScore;
            this.nYesterDayAttendance = _guildData.nYesterDayAttendance;
            this.nIcon = _guildData.nIcon;
            this.nBackGround = _guildData.nBackGround;
            this.nGold = _guildData.nGold;
            this.nLv = _guildData.nLv;
            this.nExp = _guildData.nExp;
            this.eAcceptCase = _guildData.eAcceptCase;
            this.nCheckLv = _guildData.nCheckLv;
            this.nKickCnt = _guildData.nKickCnt;
        }
    }
    public GuildData _userGuildData = new GuildData();

    /// <summary>
    /// One guild member. A new object counts as a general member, while Clear sets NotMember.
    /// </summary>
    public class GuildMemberData
    {
        public GuildPositionType ePosition = GuildPositionType.GeneralMember;
        public bool isConnecting;
        public ulong nGuildID;
        public ulong nCuid;
        public uint nCid;
        public uint nLv;
        public string strMemberName = string.Empty;
        public string strConnectedDate = string.Empty;
        public string strJoinDate = string.Empty;
        public uint nTodayDonation;
        public uint nTotalScore;
        public uint nWeekScore;
        public bool isDonationRefresh;
        public bool isAttendance;
        public bool isAlreadyAttendanceReward;

        public GuildMemberData() { }

        /// <summary>
        /// Unlike Set, this constructor leaves strJoinDate empty.
        /// </summary>
        public GuildMemberData(GuildMemberInfo _guildMemberInfo)
        {
            this.ePosition = _guildMemberInfo.ePosition;
            this.isConnecting = _guildMemberInfo.isConnecting;
            this.nGuildID = _guildMemberInfo.nGuildID;
            this.nCuid = _guildMemberInfo.nCuid;
            this.nCid = _guildMemberInfo.nCid;
            this.nLv = _guildMemberInfo.nLv;
            this.strMemberName = _guildMemberInfo.strMemberName;
            this.strConnectedDate = _guildMemberInfo.strConnectedDate;
            this.nTodayDonation = _guildMemberInfo.nTodayDonation;
            this.nTotalScore = _guildMemberInfo.nTotalScore;
            this.nWeekScore = _guildMemberInfo.nWeekScore;
            this.isDonationRefresh = _guildMemberInfo.isDonationRefresh;
            this.isAttendance = _guildMemberInfo.isAttendance;
            this.isAlreadyAttendanceReward = _guildMemberInfo.isAlreadyAttendanceReward;
        }

        /// <summary>
        /// Resets to the non-member state.
        /// </summary>
        public void Clear()
        {
            ePosition = GuildPositionType.NotMember;
            isConnecting = false;
            nGuildID = 0;
            nCuid = 0;
            nCid = 0;
            nLv = 0;
            strMemberName = string.Empty;
            strConnectedDate = string.Empty;
            strJoinDate = string.Empty;
            nTodayDonation = 0;
            nTotalScore = 0;
            nWeekScore = 0;
            isDonationRefresh = false;
            isAttendance = false;
            isAlreadyAttendanceReward = false;
        }

        public void Set(GuildMemberInfo _guildMemberInfo)
        {
            this.ePosition = _guildMemberInfo.ePosition;
            this.isConnecting = _guildMemberInfo.isConnecting;
            this.nGuildID = _guildMemberInfo.nGuildID;
            this.nCuid = _guildMemberInfo.nCuid;
            this.nCid = _guildMemberInfo.nCid;
            this.nLv = _guildMemberInfo.nLv;
            this.strMemberName = _guildMemberInfo.strMemberName;
            this.strConnectedDate = _guildMemberInfo.strConnectedDate;
            this.strJoinDate = _guildMemberInfo.strJoinDate;
            this.nTodayDonation = _guildMemberInfo.nTodayDonation;
            this.nTotalScore = _guildMemberInfo.nTotalScore;
            this.nWeekScore = _guildMemberInfo.nWeekScore;
            this.isDonationRefresh = _guildMemberInfo.isDonationRefresh;
            this.isAttendance = _guildMemberInfo.isAttendance;
            this.isAlreadyAttendanceReward = _guildMemberInfo.isAlreadyAttendanceReward;
        }
        public void Set(GuildMemberData memberData)
        {
            this.ePosition = memberData.ePosition;
            this.isConnecting = memberData.isConnecting;
            this.nGuildID = memberData.nGuildID;
            this.nCuid = memberData.nCuid;
            this.nCid = memberData.nCid;
            this.nLv = memberData.nLv;
            this.strMemberName = memberData.strMemberName;
            this.strConnectedDate = memberData.strConnectedDate;
            this.strJoinDate = memberData.strJoinDate;
            this.nTodayDonation = memberData.nTodayDonation;
            this.nTotalScore = memberData.nTotalScore;
            this.nWeekScore = memberData.nWeekScore;
            this.isDonationRefresh = memberData.isDonationRefresh;
            this.isAttendance = memberData.isAttendance;
            this.isAlreadyAttendanceReward = memberData.isAlreadyAttendanceReward;
        }
    }

    /// <summary>
    /// A guild buff and its table row, found by id and level together.
    /// </summary>
    public class GuildBuffData
    {
        public uint nGBuffId;
        public uint nGBuffLV;
        public GuildLowData.BuffInfo tableData;

        public void Set(GuildBuffInfo netBuffInfo)
        {
            nGBuffId = netBuffInfo.nGBuffId;
            nGBuffLV = netBuffInfo.nGBuffLV;
            tableData = Immortal<LowDataMgr>.instance.GetGuildBuffInfo(nGBuffId, nGBuffLV);
        }
    }

    /// <summary>
    /// Progress and reward of one guild quest.
    /// </summary>
    public class GuildQuestData
    {
        public uint QuestId;
        public eItemType ItemType;
        public uint CurrentCount;
        public uint GoalCount;
        public uint ItemId;
        public uint QuestLv;
        public uint RewardCount;
        public uint RewardGuildExp;
        public bool isComplete;

        public void SetData(GuildQuestInfo info)
        {
            if (null == info)
            {
                return;
            }

            this.QuestId = info.nQuestId;
            this.ItemType = (eItemType)info.eItemType;
            this.CurrentCount = info.nCurrentCount;
            this.GoalCount = info.nGoalCount;
            this.ItemId = info.nItemId;
            this.QuestLv = info.nQuestLv;
            this.RewardCount = info.nRewardCount;
            this.RewardGuildExp = info.nRewardGuildExp;
            this.isComplete = info.isComplete;
        }
    }

    /// <summary>
    /// State of the guild raid: boss figures, per-member damage and the guild ranking.
    /// </summary>
    public class GuildRaidDungeonInfo
    {
        public uint GuildRaidId;
        public uint ContentsId;
        public int CurrentHp;
        public uint MonsterId;
        public List<GuildRaidDamageInfo> ListRaidDamage = new List<GuildRaidDamageInfo>();
        public List<GuildRaidRankInfo> ListGuildRank = new List<GuildRaidRankInfo>();

        public void Clear()
        {
            ContentsId = 0;
            GuildRaidId = 0;
            CurrentHp = 0;
            MonsterId = 0;
            this.ListRaidDamage.Clear();
        }

        /// <summary>
        /// Clears the boss fields and damage list before loading, so a null info leaves an empty
        /// state. The ranking list is not touched here.
        /// </summary>
        public void SetData(ResGuildRaidInfo info)
        {
            Clear();

            if (null == info)
            {
                return;
            }
            this.ContentsId = info.contentsid;
            this.CurrentHp = (int)info.currenthp;
            this.MonsterId = info.monsterid;

            // A missing monster list leaves the damage list empty.
            if (null != info.listMonster)
            {
                for (int nInfo = 0; nInfo < info.listMonster.Count; nInfo++)
                {
                    GuildRaidDamageInfo dmgInfo = new GuildRaidDamageInfo();
                    dmgInfo.SetData(info.listMonster[nInfo]);
                    this.ListRaidDamage.Add(dmgInfo);
                }
            }
        }

        /// <summary>
        /// Rebuilds only the ranking list; info must not be null.
        /// </summary>
        public void SetData(ResGuildRaidRankingInfo info)
        {
            this.ListGuildRank.Clear();

            if (null != info.listRankings)
            {
                for (int nInfo = 0; nInfo < info.listRankings.Count; nInfo++)
                {
                    GuildRaidRankInfo guildRank = new GuildRaidRankInfo();
                    guildRank.SetData(info.listRankings[nInfo]);
                    this.ListGuildRank.Add(guildRank);
                }
            }
        }

        /// <summary>
        /// 0 when the member has no damage record.
        /// </summary>
        public uint GetTotalDamage(uint cuid)
        {
            GuildRaidDamageInfo dmgInfo = ListRaidDamage.Find(delegate (GuildRaidDamageInfo data)
            {
                return data.cuid == cuid;
            });

            if (null != dmgInfo)
            {
                return dmgInfo.totaldamage;
            }
            return 0;
        }

        /// <summary>
        /// Sums every member's damage as uint.
        /// </summary>
        public uint GetAllMemberTotalDamage()
        {
            uint nTotalDamage = 0;
            for (int nInfo = 0; nInfo < ListRaidDamage.Count; nInfo++)
            {
                nTotalDamage += ListRaidDamage[nInfo].totaldamage;
            }
            return nTotalDamage;
        }
    }

    /// <summary>
    /// Client copy of one member's damage; the parameter below is qualified with landario because
    /// this nested class has the same name.
    /// </summary>
    public class GuildRaidDamageInfo
    {
        public uint cuid;
        public uint totaldamage;

        public void SetData(landario.GuildRaidDamageInfo info)
        {
            if (null == info)
            {
                return;
            }
            this.cuid = info.cuid;
            this.totaldamage = info.totaldamage;
        }
    }

    /// <summary>
    /// One guild in the raid ranking.
    /// </summary>
    public class GuildRaidRankInfo
    {
        public uint clear_bi;
        public uint contentsid_i;
        public uint guildid;
        public string strGuildName;
        public uint Emblem;
        public uint BackGround;

        public void SetData(GuildRaidRankingInfo info)
        {
            this.clear_bi = info.clear_bi;
            this.contentsid_i = info.contentsid_i;
            this.guildid = info.guildid;
            this.strGuildName = info.strGuildName;
            this.Emblem = info.Emblem;
            this.BackGround = info.BackGround;
        }
    }

    /// <summary>
    /// The player's own guild state and related lists, filled by the methods below.
    /// </summary>
    public GuildMemberData _userGuildMemberData = new GuildMemberData();
    public List<GuildMemberData> _userGuildMemberList = new List<GuildMemberData>();
    public List<GuildBuffData> _userGuildBuff = new List<GuildBuffData>();
    public List<GuildData> _userGuildApplyList = new List<GuildData>();
    public List<GuildData> _GuildRankList = new List<GuildData>();
    public RankingData _RankingData = new RankingData();
    public List<GuildMemberData> _targetGuildMemberList = new List<GuildMemberData>();
    public List<GuildQuestData> _guildQuestInfoList = new List<GuildQuestData>();
    public List<GuildNoticeBoardInfo> _guildBoardList = new List<GuildNoticeBoardInfo>();
    public GuildRaidDungeonInfo _guildRaidDungeonInfo = new GuildRaidDungeonInfo();

    /// <summary>
    /// These four setters copy into the single _userGuildData and _userGuildMemberData objects
    /// instead of replacing them.
    /// </summary>
    public void SetUserGuildInfo(GuildInfo GuildInfo)
    {
        _userGuildData.Set(GuildInfo);
    }

    public void SetUserGuildInfo(GuildData guildData)
    {
        _userGuildData.Set(guildData);
    }

    public void SetUserGuildMemberInfo(GuildMemberInfo GuildMemberInfo)
    {
        _userGuildMemberData.Set(GuildMemberInfo);
    }

    public void SetUserGuildMemberInfo(GuildMemberData guildMemberData)
    {
        _userGuildMemberData.Set(guildMemberData);
    }

    /// <summary>
    /// Upsert by nGuildId into the given list; a new entry is a copy built from the info.
    /// </summary>
    public void AddGuildInfo(List<GuildData> _list, GuildInfo guildInfo)
    {
        if (null == _list)
        {
            _list = new List<GuildData>();
        }

        GuildData guildData = _list.Find(delegate (GuildData inData)
        {
            return inData.nGuildId == guildInfo.nGuildId;
        });

        if (null != guildData)
        {
            guildData.Set(guildInfo);
            return;
        }

        GuildData newData = new GuildData();
        newData.Set(guildInfo);
        _list.Add(newData);
    }

    /// <summary>
    /// Same upsert; a new entry is a copy, not the passed object.
    /// </summary>
    public void AddGuildInfo(List<GuildData> _list, GuildData guildData)
    {
        if (null == _list)
        {
            _list = new List<GuildData>();
        }

        GuildData findData = _list.Find(delegate (GuildData inData)
        {
            return inData.nGuildId == guildData.nGuildId;
        });

        if (null != findData)
        {
            findData.Set(guildData);
            return;
        }

        GuildData newData = new GuildData();
        newData.Set(guildData);
        _list.Add(newData);
    }

    /// <summary>
    /// Upsert by nCuid; a new entry is built from the info.
    /// </summary>
    public void AddGuildMemeberInfo(List<GuildMemberData> _list, GuildMemberInfo memberInfo)
    {
        if (null == _list)
        {
            _list = new List<GuildMemberData>();
        }

        GuildMemberData memberData = _list.Find(delegate (GuildMemberData inData)
        {
            return inData.nCuid == memberInfo.nCuid;
        });

        if (null != memberData)
        {
            memberData.Set(memberInfo);
            return;
        }

        GuildMemberData newData = new GuildMemberData();
        newData.Set(memberInfo);
        _list.Add(newData);
    }

    /// <summary>
    /// Same lookup, but a new member is appended as the passed object itself, so later changes to
    /// it show in the list.
    /// </summary>
    public void AddGuildMemeberInfo(List<GuildMemberData> _list, GuildMemberData memberData)
    {
        if (null == _list)
        {
            _list = new List<GuildMemberData>();
        }

        GuildMemberData findData = _list.Find(delegate (GuildMemberData inData)
        {
            return inData.nCuid == memberData.nCuid;
        });

        if (null != findData)
        {
            findData.Set(memberData);
            return;
        }

        _list.Add(memberData);
    }

    /// <summary>
    /// Removes the first member whose nCuid matches; nothing happens when none does.
    /// </summary>
    public void RemoveGuildMemeberInfo(List<GuildMemberData> _list, ulong nMemberCuid)
    {
        if (null == _list)
        {
            _list = new List<GuildMemberData>();
        }

        GuildMemberData memberData = _list.Find(delegate (GuildMemberData inData)
        {
            return inData.nCuid == nMemberCuid;
        });

        if (null != memberData)
        {
            _list.Remove(memberData);
        }
    }

    /// <summary>
    /// Upsert by QuestId.
    /// </summary>
    public void AddGuildQuest(GuildQuestInfo info)
    {
        for (int nQuest = 0; nQuest < _guildQuestInfoList.Count; nQuest++)
        {
            if (_guildQuestInfoList[nQuest].QuestId == info.nQuestId)
            {
                _guildQuestInfoList[nQuest].SetData(info);
                return;
            }
        }

        GuildQuestData newData = new GuildQuestData();
        newData.SetData(info);
        _guildQuestInfoList.Add(newData);
    }

    /// <summary>
    /// Returns null when absent.
    /// </summary>
    public GuildQuestData GetGuildQuestData(uint questid)
    {
        return _guildQuestInfoList.Find(delegate (GuildQuestData data)
        {
            return data.QuestId == questid;
        });
    }

    /// <summary>
    /// Removes the first quest with this id.
    /// </summary>
    public void RemoveGuildQuestInfo(uint questid)
    {
        for (int nQuest = 0; nQuest < _guildQuestInfoList.Count; nQuest++)
        {
            if (_guildQuestInfoList[nQuest].QuestId == questid)
            {
                _guildQuestInfoList.RemoveAt(nQuest);
                return;
            }
        }
    }

    /// <summary>
    /// Profile of another player, built from a dungeon member response.
    /// </summary>
    public class OtherUserInfo
    {
        public uint nCid;
        public ulong nCuid;
        public string strCreateDate;
        public string strNick;
        public uint nLv;
        public ulong nTotalExp;
        public ulong nGuildId;
        public string strGuildName = string.Empty;
        public GuildPositionType eGuildPositionType;
        public uint nIcon;
        public uint nBackGround;
        public List<EquipItemData> listEquipItem;

        public uint nEquipCostume;
        public uint nChampionBridgeRankId;

        public uint WeaponId;
        public uint WeaponEnchantCount;

        /// <summary>
        /// Guild fields are written only when the guild part is present; otherwise earlier values
        /// stay. The equipment list is reused, cleared and rebuilt.
        /// </summary>
        public void Set(ResGuildDungeonMemberInfo info)
        {
            this.nCid = info.infoCharDef.nCid;
            this.nCuid = info.infoCharDef.nCuid;
            this.strCreateDate = info.infoCharDef.strCreateDate;
            this.strNick = info.infoCharDef.strNick;
            this.nEquipCostume = info.infoCharDef.nEquipCostumeId;

            this.WeaponId = info.infoCharDef.nWeaponId;
            this.WeaponEnchantCount = info.infoCharDef.nWeaponEnchantCount;

            this.nLv = info.infoCharLv.nLv;
            this.nTotalExp = info.infoCharLv.nTotalExp;
            this.nGuildId = info.infoCharDef.nGuildid;

            if (null != info.infoCharDef.infoGuildSmall)
            {
                this.eGuildPositionType = info.infoCharDef.infoGuildSmall.ePositionType;
                this.nBackGround = info.infoCharDef.infoGuildSmall.nBackground;
                this.nIcon = info.infoCharDef.infoGuildSmall.nEmblem;
                this.strGuildName = info.infoCharDef.infoGuildSmall.strName;
            }
            this.nChampionBridgeRankId = info.nChampionBridgeRankId;
            if (null == this.listEquipItem)
            {
                this.listEquipItem = new List<EquipItemData>();
            }
            this.listEquipItem.Clear();
            for (int nData = 0; nData < info.listEquipItem.Count; nData++)
            {
                EquipItemData equip = new EquipItemData();
                // Tables are loaded before SetData so that the stats SetData recomputes use this
                // item's rows.
                equip.SetTables(info.listEquipItem[nData].nItemId, info.listEquipItem[nData].nEnchant);
                equip.SetData(info.listEquipItem[nData]);
                this.listEquipItem.Add(equip);
            }
        }
    }

    /// <summary>
    /// Client equipment item with its table rows and computed stat arrays.
    /// </summary>
    public class EquipItemData
    {
        public EquipItemData() { }
        /// <summary>
        /// Copy constructor; the table rows and Status arrays are copied as references, so both
        /// objects share the same arrays until DataUpdate replaces them.
        /// </summary>
        public EquipItemData(EquipItemData itemData)
        {
            eSlot = itemData.eSlot;
            nEnchant = itemData.nEnchant;
            nItemId = itemData.nItemId;
            nIuid = itemData.nIuid;
            isBlessing = itemData.isBlessing;
            isStorage = itemData.isStorage;
            isLock = itemData.isLock;

            EquipmenTable = itemData.EquipmenTable;
            EnchantTable = itemData.EnchantTable;

            Status = itemData.Status;
            EnchantStatus = itemData.EnchantStatus;
        }

        public eEquipMountSlot eSlot;
        public uint nItemId;
        public ulong nIuid;
        public uint nEnchant;
        public bool isBlessing;
        public bool isStorage;
        public bool isLock;
        public uint nUpgradeCount;

        public ItemLowData.EquipmentInfo EquipmenTable;
        public ItemLowData.EnchantInfo EnchantTable;

        public float[] Status;
        public float[] EnchantStatus;

        /// <summary>
        /// Converts the server slot to the mount slot and recomputes stats from the rows already
        /// loaded; it does not reload tables, so a new nItemId needs SetTables.
        /// </summary>
        public void SetData(EquipItemInfo data)
        {
            this.eSlot = convertEquipMountSlot(data.eSlot);
            this.nEnchant = data.nEnchant;
            this.nItemId = data.nItemId;
            this.nIuid = data.nIuid;
            this.isBlessing = data.isHoly;
            this.isStorage = data.isStroage;
            this.isLock = data.isLock;
            DataUpdate();
        }

        public void SetData(EquipItemData data)
        {
            this.eSlot = data.eSlot;
            this.nEnchant = data.nEnchant;
            this.nItemId = data.nItemId;
            this.nIuid = data.nIuid;
            this.isBlessing = data.isBlessing;
            this.isStorage = data.isStorage;
            this.isLock = data.isLock;

            DataUpdate();
        }

        /// <summary>
        /// Ignores null and non-equipment infos. The item is treated as unmounted, and isStorage
        /// and isLock are left as they were.
        /// </summary>
        public void SetData(IntergrationItemInfo data)
        {
            if (null == data)
            {
                return;
            }

            if (data.eItemType != ItemType.Equip)
            {
                return;
            }

            this.eSlot = eEquipMountSlot.Empty;
            this.nEnchant = data.nEnchant;
            this.nItemId = data.nItemId;
            this.nIuid = data.nIuid;
            this.isBlessing = data.isHoly;

            SetTables(this.nItemId, this.nEnchant);
            UpdateEnchantTable(this.nEnchant, false);
        }

        /// <summary>
        /// EquipmenTable must be found, since its callEnchantIdx selects the enchant row.
        /// </summary>
        public void SetTables(uint ItemId, uint Enchant)
        {
            this.EquipmenTable = Immortal<LowDataMgr>.instance.GetEquipmentData(ItemId);
            this.EnchantTable = Immortal<LowDataMgr>.instance.GetEnchantData(this.EquipmenTable.callEnchantIdx, Enchant);
            DataUpdate();
        }

        /// <summary>
        /// Without an equipment row the enchant row is left as is. bDataUpdate chooses whether the
        /// stats are recomputed now.
        /// </summary>
        public void UpdateEnchantTable(uint Enchant, bool bDataUpdate)
        {
            if (null != this.EquipmenTable)
            {
                this.EnchantTable = Immortal<LowDataMgr>.instance.GetEnchantData(this.EquipmenTable.callEnchantIdx, Enchant);
            }

            if (bDataUpdate)
            {
                DataUpdate();
            }
        }

        /// <summary>
        /// Status depends on the equipment row and the blessing flag; EnchantStatus on the enchant
        /// row.
        /// </summary>
        private void DataUpdate()
        {
            this.Status = UIHelper.GetEquipmentStatus(this.EquipmenTable, this.isBlessing);
            this.EnchantStatus = UIHelper.GetEnchantStatus(this.EnchantTable);
        }

        /// <summary>
        /// Needs EquipmenTable, since its itemGroup is read.
        /// </summary>
        public eEquipGroupType EquipGroup
        {
            get
            {
                return UIMgr.EquipGroup((eEquipSlotType)this.EquipmenTable.itemGroup);
            }
        }
    }

    /// <summary>
    /// Stackable item and its counts in inventory and storage.
    /// </summary>
    public class ItemData
    {
        public ItemData() { }
        /// <summary>
        /// The copy shares the same ItemTable row object.
        /// </summary>
        public ItemData(ItemData itemData)
        {
            this.nItemId = itemData.nItemId;
            this.nCount = itemData.nCount;
            this.nDummyCount = itemData.nDummyCount;
            this.nStorageCnt = itemData.nStorageCnt;
            this.ItemTable = itemData.ItemTable;
        }
        public uint nItemId;
        public int nCount;
        public int nStorageCnt;
        public int nDummyCount;
        /// <summary>
        /// In ARENA mode, items 1501001, 1501002 and 1501003 report nDummyCount; every other case
        /// reports nCount.
        /// </summary>
        public int GetItemCount
        {
            get
            {
                if (G_GameInfo.GameMode == GAME_MODE.ARENA)
                {
                    if (this.nItemId == 1501001 || this.nItemId == 1501002 || this.nItemId == 1501003)
                    {
                        return this.nDummyCount;
                    }
                }

                return this.nCount;
            }
        }

        public ItemLowData.DataInfo ItemTable;

        /// <summary>
        /// Does not attach ItemTable; the AddItem callers resolve it.
        /// </summary>
        public void SetData(OtherItemInfo data)
        {
            this.nItemId = data.nItemId;
            this.nCount = data.nInvenCount;
            this.nStorageCnt = data.nStroageCount;
        }

        /// <summary>
        /// Copies the counts only; ItemTable stays.
        /// </summary>
        public void SetData(ItemData nItem)
        {
            this.nItemId = nItem.nItemId;
            this.nCount = nItem.nCount;
            this.nDummyCount = nItem.nDummyCount;
            this.nStorageCnt = nItem.nStorageCnt;
        }
        /// <summary>
        /// Equipment is ignored here; for other items the table row is looked up by id.
        /// </summary>
        public void SetData(IntergrationItemInfo data)
        {
            if (null == data)
            {
                return;
            }
            if(data.eItemType == ItemType.Equip)
            {
                return;
            }

            this.nItemId = data.nItemId;
            this.nCount = data.nCount;

            this.ItemTable = Immortal<LowDataMgr>.instance.GetItemData(this.nItemId);
        }
    }

    /// <summary>
    /// One entry per item id.
    /// </summary>
    public List<ItemData> ItemDatas = new List<ItemData>();
    /// <summary>
    /// Potion group to the absolute time its cooldown ends.
    /// </summary>
    private Dictionary<uint, DateTime> UsePotionCoolTimeDic = new Dictionary<uint, DateTime>();

    /// <summary>
    /// Upsert by item id. An update does not re-resolve the table row, since the id is the same.
    /// </summary>
    public void AddItem(OtherItemInfo data)
    {
        for (int nItem = 0; nItem < ItemDatas.Count; nItem++)
        {
            if (ItemDatas[nItem].nItemId == data.nItemId)
            {
                ItemDatas[nItem].SetData(data);
                return;
            }
        }

        ItemData newItem = new ItemData();
        newItem.SetData(data);
        newItem.ItemTable = Immortal<LowDataMgr>.instance.GetItemData(newItem.nItemId);
        ItemDatas.Add(newItem);
    }

    /// <summary>
    /// A match takes the counts of nItem; otherwise nItem itself is stored after its table row is
    /// attached.
    /// </summary>
    public void AddItem(ItemData nItem)
    {
        for (int nData = 0; nData < ItemDatas.Count; nData++)
        {
            if (ItemDatas[nData].nItemId == nItem.nItemId)
            {
                ItemDatas[nData].SetData(nItem);
                return;
            }
        }

        nItem.ItemTable = Immortal<LowDataMgr>.instance.GetItemData(nItem.nItemId);
        ItemDatas.Add(nItem);
    }

    /// <summary>
    /// Removes the first entry with this id.
    /// </summary>
    public void DeleteItem(uint id)
    {
        for (int nItem = 0; nItem < ItemDatas.Count; nItem++)
        {
            if (ItemDatas[nItem].nItemId == id)
            {
                ItemDatas.RemoveAt(nItem);
                return;
            }
        }
    }

    /// <summary>
    /// Sets the inventory count only. A missing item is created through the same path as
    /// AddItem(OtherItemInfo).
    /// </summary>
    public void RefreshItemCount(uint id, uint count)
    {
        for (int nItem = 0; nItem < ItemDatas.Count; nItem++)
        {
            if (ItemDatas[nItem].nItemId == id)
            {
                ItemDatas[nItem].nCount = (int)count;
                return;
            }
        }

        OtherItemInfo itemInfo = new OtherItemInfo();
        itemInfo.nItemId = id;
        itemInfo.nInvenCount = (int)count;

        ItemData newItem = new ItemData();
        newItem.SetData(itemInfo);
        newItem.ItemTable = Immortal<LowDataMgr>.instance.GetItemData(newItem.nItemId);
        ItemDatas.Add(newItem);
    }

    /// <summary>
    /// Returns null when absent.
    /// </summary>
    public ItemData GetItem(uint id)
    {
        return ItemDatas.Find(delegate (ItemData data)
        {
            return data.nItemId == id;
        });
    }

    /// <summary>
    /// Goes through the GetItemCount property, so the ARENA rule applies; 0 when absent.
    /// </summary>
    public int GetItemCount(uint id)
    {
        ItemData itemData = GetItem(id);
        if (null == itemData)
        {
            return 0;
        }
        return itemData.GetItemCount;
    }

    /// <summary>
    /// Cooldown is kept per potion group, so every potion of a group shares it; nCoolTime is in
    /// seconds.
    /// </summary>
    public void SetPotionCooltime(uint group, uint nCoolTime)
    {
        if (false == UsePotionCoolTimeDic.ContainsKey(group))
        {
            UsePotionCoolTimeDic.Add(group, DateTime.MinValue);
        }
        UsePotionCoolTimeDic[group] = DateTime.Now.AddSeconds(nCoolTime);
    }

    /// <summary>
    /// The table cooldown is in milliseconds and is scaled by 0.001: collTime 1500 gives 1.5 s. The
    /// item row must exist.
    /// </summary>
    public void UsePotion(uint id)
    {
        ItemLowData.DataInfo itemInfo = Immortal<LowDataMgr>.instance.GetItemData(id);
        uint nGroup = (uint)itemInfo.potionGroup;
        if (false == UsePotionCoolTimeDic.ContainsKey(nGroup))
        {
            UsePotionCoolTimeDic.Add(nGroup, DateTime.MinValue);
        }
        UsePotionCoolTimeDic[nGroup] = DateTime.Now.AddSeconds(itemInfo.collTime * 0.001f);
    }

    /// <summary>
    /// True when the group was never used or its end time has passed.
    /// </summary>
    public bool UsePotionCoolTimeCheck(uint id)
    {
        ItemLowData.DataInfo itemInfo = Immortal<LowDataMgr>.instance.GetItemData(id);
        uint nGroup = (uint)itemInfo.potionGroup;
        if (false == UsePotionCoolTimeDic.ContainsKey(nGroup))
        {
            return true;
        }
        return (UsePotionCoolTimeDic[nGroup] - DateTime.Now).TotalSeconds <= 0;
    }

    /// <summary>
    /// Remaining seconds for the potion's group, 0 when never used. The value is not clamped, so
    /// after expiry it is negative.
    /// </summary>
    public float GetPotionCoolTime(uint id, bool isPercent)
    {
        ItemLowData.DataInfo itemInfo = Immortal<LowDataMgr>.instance.GetItemData(id);
        uint nGroup = (uint)itemInfo.potionGroup;
        float fRemainTime = 0f;
        if (false == UsePotionCoolTimeDic.ContainsKey(nGroup))
        {
            return fRemainTime;
        }

        fRemainTime = (float)(UsePotionCoolTimeDic[nGroup] - DateTime.Now).TotalSeconds;
        if (isPercent)
        {
            // As a fraction of the full cooldown: collTime 2000 ms with 0.5 s left gives 0.25.
            return fRemainTime / (itemInfo.collTime * 0.001f);
        }
        return fRemainTime;
    }

    /// <summary>
    /// Costume pairing of an equipment row and a resource row.
    /// </summary>
    public class CostumeData
    {
        public ItemLowData.EquipmentInfo equipInfo;
        public ResourceLowData.UnitInfo resourceInfo;

        /// <summary>
        /// Both rows are looked up by the same index; a missing one is logged and left null.
        /// </summary>
        public void Set(uint nItemIdx)
        {
            LowDataMgr lowdataMgr = Immortal<LowDataMgr>.instance;
            this.equipInfo = lowdataMgr.GetEquipmentData(nItemIdx);
            this.resourceInfo = lowdataMgr.GetResourceUnitData(nItemIdx);
            if (null == equipInfo || null == resourceInfo)
            {
                Debug.Log(string.Format("equipInfo || resourceInfo 테이블 없음 : {0}", nItemIdx));
            }
        }

        /// <summary>
        /// equipTable must not be null; the resource row is looked up by its itemId.
        /// </summary>
        public void Set(ItemLowData.EquipmentInfo equipTable)
        {
            LowDataMgr lowdataMgr = Immortal<LowDataMgr>.instance;
            this.equipInfo = equipTable;
            this.resourceInfo = lowdataMgr.GetResourceUnitData(equipTable.itemId);
        }
    }

    /// <summary>
    /// One reward line: either a currency amount on a Goods entry, or an item or equipment with its
    /// table row.
    /// </summary>
    public class DropItemInfo
    {
        public uint Id;
        public uint Cnt;

        public long Gold;
        public long Ruby;
        public long Dia;
        public long Achievement;
        public long Honor;
        public long Mithril;
        public long HolyWater;
        public long KingdomsCoin;
        public long GuildCoin;
        public long Mileage;
        public long VipPoint;
        public long DarkCoin;
        public uint Exp;

        public uint GuildExp;

        public eItemType eType;
        public ItemLowData.DataInfo ItemInfo;
        public ItemLowData.EquipmentInfo EquipInfo;
        public uint Enchant;
        public bool IsBlessing;

        public DropItemInfo() { }
        /// <summary>
        /// Sets one currency field; a cost type not in the switch leaves all amounts 0 while the
        /// entry is still typed Goods.
        /// </summary>
        public DropItemInfo(eCostType costType, uint value)
        {
            eType = eItemType.Goods;
            switch (costType)
            {
                case eCostType.GOLD: Gold = value; break;
                case eCostType.RUBY: Ruby = value; break;
                case eCostType.DIA: Dia = value; break;
                case eCostType.MITHRIL: Mithril = value; break;
                case eCostType.ACHIEVEMENT: Achievement = value; break;
                case eCostType.HONOR: Honor = value; break;
                case eCostType.HOLYWATER: HolyWater = value; break;
                case eCostType.KINGDOMSCOIN: KingdomsCoin = value; break;
                case eCostType.GUILDCOIN: GuildCoin = value; break;
                case eCostType.MILEAGE: Mileage = value; break;
                case eCostType.VIPPOINT: VipPoint = value; break;
                case eCostType.DARKCOIN: DarkCoin = value; break;
            }
        }

        public DropItemInfo(ItemData data, uint count)
        {
            SetData(data, count);
        }

        public DropItemInfo(EquipItemData data, uint count)
        {
            SetData(data, count);
        }

        /// <summary>
        /// Leaves eType alone; each SetData writes it after checking for null.
        /// </summary>
        private void Clear()
        {
            this.Id = 0;
            this.Cnt = 0;

            Gold = 0;
            Ruby = 0;
            Dia = 0;
            Achievement = 0;
            Honor = 0;
            Mithril = 0;
            HolyWater = 0;
            KingdomsCoin = 0;
            GuildCoin = 0;
            Mileage = 0;
            VipPoint = 0;
            DarkCoin = 0;

            this.Exp = 0;
            this.GuildExp = 0;

            this.ItemInfo = null;
            this.EquipInfo = null;
            this.Enchant = 0;
            this.IsBlessing = false;
        }
        public void SetData(ItemData data, uint count)
        {
            Clear();
            if (null == data)
            {
                return;
            }

            Id = data.nItemId;
            // data.ItemTable must be attached, since its item type is read.
            eType = (eItemType)data.ItemTable.itemType;
            ItemInfo = data.ItemTable;
            Cnt = count;
        }

        public void SetData(EquipItemData data, uint count)
        {
            Clear();
            if (null == data)
            {
                return;
            }

            Id = data.nItemId;
            eType = (eItemType)data.EquipmenTable.itemType;
            EquipInfo = data.EquipmenTable;
            Enchant = data.nEnchant;
            IsBlessing = data.isBlessing;
            Cnt = count;
        }
    }

    /// <summary>
    /// Reward lines collected by the CreateGoodsDropInfo methods; nothing in this class clears it.
    /// </summary>
    public List<DropItemInfo> ListRewardItem = new List<DropItemInfo>();

    /// <summary>
    /// Appends a blank Goods entry and returns it so the caller sets exactly one currency on it.
    /// </summary>
    private DropItemInfo AddGoodsRewardItem()
    {
        DropItemInfo dropInfo = new DropItemInfo();
        dropInfo.eType = eItemType.Goods;
        ListRewardItem.Add(dropInfo);
        return dropInfo;
    }

    /// <summary>
    /// One entry per currency that is specified and positive, in a fixed order; zero and negative
    /// deltas add nothing. Gold 100 and ruby 5 give two entries.
    /// </summary>
    public void CreateGoodsDropInfo(ChangeMoneyInfo info)
    {
        if (null == info)
        {
            return;
        }

        if (info.nGoldSpecified && info.nGold > 0) AddGoodsRewardItem().Gold = info.nGold;
        if (info.nRubySpecified && info.nRuby > 0) AddGoodsRewardItem().Ruby = info.nRuby;
        if (info.nDiaSpecified && info.nDia > 0) AddGoodsRewardItem().Dia = info.nDia;
        if (info.nAchievementSpecified && info.nAchievement > 0) AddGoodsRewardItem().Achievement = info.nAchievement;
        if (info.nHonorSpecified && info.nHonor > 0) AddGoodsRewardItem().Honor = info.nHonor;
        if (info.nMithrilSpecified && info.nMithril > 0) AddGoodsRewardItem().Mithril = info.nMithril;
        if (info.nHolyWaterSpecified && info.nHolyWater > 0) AddGoodsRewardItem().HolyWater = info.nHolyWater;
        if (info.nKingdomsCoinSpecified && info.nKingdomsCoin > 0) AddGoodsRewardItem().KingdomsCoin = info.nKingdomsCoin;
        if (info.nGuildMoneySpecified && info.nGuildMoney > 0) AddGoodsRewardItem().GuildCoin = info.nGuildMoney;
        if (info.nMileageSpecified && info.nMileage > 0) AddGoodsRewardItem().Mileage = info.nMileage;
        if (info.nVipTokenSpecified && info.nVipToken > 0) AddGoodsRewardItem().VipPoint = info.nVipToken;
        if (info.nDarkcoinSpecified && info.nDarkcoin > 0) AddGoodsRewardItem().DarkCoin = info.nDarkcoin;
    }

    /// <summary>
    /// Same rule applied to a money snapshot.
    /// </summary>
    public void CreateGoodsDropInfo(MoneyInfo info)
    {
        if (null == info)
        {
            return;
        }

        if (info.nGoldSpecified && info.nGold > 0) AddGoodsRewardItem().Gold = info.nGold;
        if (info.nRubySpecified && info.nRuby > 0) AddGoodsRewardItem().Ruby = info.nRuby;
        if (info.nDiaSpecified && info.nDia > 0) AddGoodsRewardItem().Dia = info.nDia;
        if (info.nAchievementSpecified && info.nAchievement > 0) AddGoodsRewardItem().Achievement = info.nAchievement;
        if (info.nHonorSpecified && info.nHonor > 0) AddGoodsRewardItem().Honor = info.nHonor;
        if (info.nMithrilSpecified && info.nMithril > 0) AddGoodsRewardItem().Mithril = info.nMithril;
        if (info.nHolyWaterSpecified && info.nHolyWater > 0) AddGoodsRewardItem().HolyWater = info.nHolyWater;
        if (info.nKingdomsCoinSpecified && info.nKingdomsCoin > 0) AddGoodsRewardItem().KingdomsCoin = info.nKingdomsCoin;
        if (info.nGuildMoneySpecified && info.nGuildMoney > 0) AddGoodsRewardItem().GuildCoin = info.nGuildMoney;
        if (info.nMileageSpecified && info.nMileage > 0) AddGoodsRewardItem().Mileage = info.nMileage;
        if (info.nVipTokenSpecified && info.nVipToken > 0) AddGoodsRewardItem().VipPoint = info.nVipToken;
        if (info.nDarkcoinSpecified && info.nDarkcoin > 0) AddGoodsRewardItem().DarkCoin = info.nDarkcoin;
    }

    /// <summary>
    /// Equipment keyed by nIuid.
    /// </summary>
    public List<EquipItemData> EquipItemDatas = new List<EquipItemData>();

    /// <summary>
    /// Upsert by nIuid. Items outside a mount slot are also handed to AddEquipMgr when
    /// isAddEquipMgr is true.
    /// </summary>
    public void AddEquipItem(EquipItemInfo data, bool isAddEquipMgr = true)
    {
        for (int nEquip = 0; nEquip < EquipItemDatas.Count; nEquip++)
        {
            EquipItemData equipData = EquipItemDatas[nEquip];
            if (equipData.nIuid != data.nIuid)
            {
                continue;
            }

            // The enchant table is reloaded when there is none yet but the item carries an
            // enchant, or when the incoming enchant no longer matches the loaded row. The reload
            // passes false because SetData recomputes the stats right after.
            if ((null == equipData.EnchantTable && data.nEnchant > 0)
                || (null != equipData.EnchantTable && data.nEnchant != equipData.EnchantTable.enchantValue))
            {
                equipData.UpdateEnchantTable(data.nEnchant, false);
            }
            // Runs after the enchant reload so the stats recomputed here use the new row.
            equipData.SetData(data);
            // Tests the server slot before conversion.
            if (data.eSlot == EquipSlot.ESlot_Empty && isAddEquipMgr)
            {
                Immortal<AddEquipMgr>.instance.AddEquipItem(data.nIuid, equipData);
            }
            return;
        }

        // A new item loads its rows before SetData, so its first stats use this item's tables.
        EquipItemData newEquip = new EquipItemData();
        newEquip.SetTables(data.nItemId, data.nEnchant);
        newEquip.SetData(data);
        EquipItemDatas.Add(newEquip);
        // Tests the converted mount slot against 0.
        if (newEquip.eSlot == 0 && isAddEquipMgr)
        {
            Immortal<AddEquipMgr>.instance.AddEquipItem(newEquip.nIuid, newEquip);
        }
    }

    /// <summary>
    /// Same upsert from a client object. A new item is stored as the passed object itself, not a
    /// copy.
    /// </summary>
    public void AddEquipItem(EquipItemData nData, bool isAddEquipMgr = true)
    {
        for (int nEquip = 0; nEquip < EquipItemDatas.Count; nEquip++)
        {
            EquipItemData equipData = EquipItemDatas[nEquip];
            if (equipData.nIuid != nData.nIuid)
            {
                continue;
            }

            if ((null == equipData.EnchantTable && nData.nEnchant > 0)
                || (null != equipData.EnchantTable && nData.nEnchant != equipData.EnchantTable.enchantValue))
            {
                equipData.UpdateEnchantTable(nData.nEnchant, false);
            }
            equipData.SetData(nData);
            if (nData.eSlot == 0 && isAddEquipMgr)
            {
                Immortal<AddEquipMgr>.instance.AddEquipItem(nData.nIuid, equipData);
            }
            return;
        }

        // SetData with the object itself copies fields onto themselves; its effect is to recompute
        // stats from the rows SetTables just loaded.
        nData.SetTables(nData.nItemId, nData.nEnchant);
        nData.SetData(nData);
        EquipItemDatas.Add(nData);
        if (nData.eSlot == 0 && isAddEquipMgr)
        {
            Immortal<AddEquipMgr>.instance.AddEquipItem(nData.nIuid, nData);
        }
    }

    /// <summary>
    /// Removes the first item with this nIuid.
    /// </summary>
    public void RemoveEquipItem(ulong idx)
    {
        for (int nEquip = 0; nEquip < EquipItemDatas.Count; nEquip++)
        {
            if (EquipItemDatas[nEquip].nIuid == idx)
            {
                EquipItemDatas.RemoveAt(nEquip);
                return;
            }
        }
    }

    /// <summary>
    /// Linear search by nIuid; null when absent.
    /// </summary>
    public EquipItemData GetEquipitem(ulong gsn)
    {
        for (int nEquip = 0; nEquip < EquipItemDatas.Count; nEquip++)
        {
            if (EquipItemDatas[nEquip].nIuid == gsn)
            {
                return EquipItemDatas[nEquip];
            }
        }
        return null;
    }

    /// <summary>
    /// The first item in list order mounted in the slot. Passing Empty returns the first unmounted
    /// item.
    /// </summary>
    public EquipItemData GetMountItem(eEquipMountSlot eSlot)
    {
        // Costume always yields null.
        if (eSlot == eEquipMountSlot.Costume)
        {
            return null;
        }

        for (int nEquip = 0; nEquip < EquipItemDatas.Count; nEquip++)
        {
            if (EquipItemDatas[nEquip].eSlot == eSlot)
            {
                return EquipItemDatas[nEquip];
            }
        }
        return null;
    }

    /// <summary>
    /// Server slot to mount slot; a value not listed falls back to Empty.
    /// </summary>
    public static eEquipMountSlot convertEquipMountSlot(EquipSlot eSlot)
    {
        eEquipMountSlot eMountSlot = eEquipMountSlot.Empty;
        switch (eSlot)
        {
            case EquipSlot.ESlot_Empty: eMountSlot = eEquipMountSlot.Empty; break;
            case EquipSlot.ESlot_Weapon: eMountSlot = eEquipMountSlot.Weapon; break;
            case EquipSlot.ESlot_SubWeapon: eMountSlot = eEquipMountSlot.SubWeapon; break;
            case EquipSlot.ESlot_Helmet: eMountSlot = eEquipMountSlot.Helmet; break;
            case EquipSlot.ESlot_Armor: eMountSlot = eEquipMountSlot.Armor; break;
            case EquipSlot.ESlot_Pants: eMountSlot = eEquipMountSlot.Pants; break;
            case EquipSlot.ESlot_Gloves: eMountSlot = eEquipMountSlot.Gloves; break;
            case EquipSlot.ESlot_Cloak: eMountSlot = eEquipMountSlot.Cloak; break;
            case EquipSlot.ESlot_Shoes: eMountSlot = eEquipMountSlot.Shoes; break;
            case EquipSlot.ESlot_Necklace: eMountSlot = eEquipMountSlot.Necklace; break;
            case EquipSlot.ESlot_Ring1: eMountSlot = eEquipMountSlot.Ring1; break;
            case EquipSlot.ESlot_Ring2: eMountSlot = eEquipMountSlot.Ring2; break;
            case EquipSlot.ESlot_Ring3: eMountSlot = eEquipMountSlot.Ring3; break;
            case EquipSlot.ESlot_Ring4: eMountSlot = eEquipMountSlot.Ring4; break;
            case EquipSlot.ESlot_Belt: eMountSlot = eEquipMountSlot.Belt; break;
            case EquipSlot.ESlot_Earring1: eMountSlot = eEquipMountSlot.Earring1; break;
            case EquipSlot.ESlot_Earring2: eMountSlot = eEquipMountSlot.Earring2; break;
        }
        return eMountSlot;
    }

    /// <summary>
    /// Reverse mapping; a slot not listed, such as Costume, falls back to ESlot_Empty.
    /// </summary>
    public static EquipSlot convertEquipMountSlot(eEquipMountSlot eSlot)
    {
        EquipSlot eNetSlot = EquipSlot.ESlot_Empty;
        switch (eSlot)
        {
            case eEquipMountSlot.Empty: eNetSlot = EquipSlot.ESlot_Empty; break;
            case eEquipMountSlot.Weapon: eNetSlot = EquipSlot.ESlot_Weapon; break;
            case eEquipMountSlot.SubWeapon: eNetSlot = EquipSlot.ESlot_SubWeapon; break;
            case eEquipMountSlot.Helmet: eNetSlot = EquipSlot.ESlot_Helmet; break;
            case eEquipMountSlot.Armor: eNetSlot = EquipSlot.ESlot_Armor; break;
            case eEquipMountSlot.Pants: eNetSlot = EquipSlot.ESlot_Pants; break;
            case eEquipMountSlot.Gloves: eNetSlot = EquipSlot.ESlot_Gloves; break;
            case eEquipMountSlot.Cloak: eNetSlot = EquipSlot.ESlot_Cloak; break;
            case eEquipMountSlot.Shoes: eNetSlot = EquipSlot.ESlot_Shoes; break;
            case eEquipMountSlot.Necklace: eNetSlot = EquipSlot.ESlot_Necklace; break;
            case eEquipMountSlot.Ring1: eNetSlot = EquipSlot.ESlot_Ring1; break;
            case eEquipMountSlot.Ring2: eNetSlot = EquipSlot.ESlot_Ring2; break;
            case eEquipMountSlot.Ring3: eNetSlot = EquipSlot.ESlot_Ring3; break;
            case eEquipMountSlot.Ring4: eNetSlot = EquipSlot.ESlot_Ring4; break;
            case eEquipMountSlot.Belt: eNetSlot = EquipSlot.ESlot_Belt; break;
            case eEquipMountSlot.Earring1: eNetSlot = EquipSlot.ESlot_Earring1; break;
            case eEquipMountSlot.Earring2: eNetSlot = EquipSlot.ESlot_Earring2; break;
        }
        return eNetSlot;
    }

    public List<uint> costumeIdxList = new List<uint>();

    /// <summary>
    /// List&lt;uint&gt;.Find returns 0 when nothing matches, so a non-zero result means the index
    /// is already listed.
    /// </summary>
    public void AddCostumeList(uint nCostumeIdx)
    {
        uint nFind = costumeIdxList.Find(delegate (uint inData)
        {
            return inData == nCostumeIdx;
        });

        if (0 != nFind)
        {
            return;
        }
        costumeIdxList.Add(nCostumeIdx);
    }

    /// <summary>
    /// One rune page: its free-slot level and four premium slots.
    /// </summary>
    public class RunePageInfo
    {
        public RuneSlotType eRunePage;
        public uint nFreeOpenGroup;
        /// <summary>
        /// Fixed at four; SetRunePagePremiumSlotInfo indexes it with a 1-based slot number.
        /// </summary>
        public bool[] isOpen = new bool[4];

        public RunePageInfo() { }
        public void SetData(RuneSlotInfo data)
        {
            this.eRunePage = (RuneSlotType)data.nSlotType;
            this.nFreeOpenGroup = data.nNormalSlotLv;
            this.isOpen[0] = data.isOpenPremiumSlot1;
            this.isOpen[1] = data.isOpenPremiumSlot2;
            this.isOpen[2] = data.isOpenPremiumSlot3;
            this.isOpen[3] = data.isOpenPremiumSlot4;
        }
        /// <summary>
        /// Copies element by element so the two pages do not share one array.
        /// </summary>
        public void SetData(RunePageInfo info)
        {
            this.eRunePage = info.eRunePage;
            this.nFreeOpenGroup = info.nFreeOpenGroup;
            for (int nData = 0; nData < this.isOpen.Length; nData++)
            {
                this.isOpen[nData] = info.isOpen[nData];
            }
        }
    }
    public List<RunePageInfo> listRunePageInfo = new List<RunePageInfo>();

    /// <summary>
    /// Upsert keyed by page type, compared as uint with the network slot type.
    /// </summary>
    public void AddRunePageInfo(RuneSlotInfo data)
    {
        for (int nPage = 0; nPage < listRunePageInfo.Count; nPage++)
        {
            if ((uint)listRunePageInfo[nPage].eRunePage == data.nSlotType)
            {
                listRunePageInfo[nPage].SetData(data);
                return;
            }
        }

        RunePageInfo newPage = new RunePageInfo();
        newPage.SetData(data);
        listRunePageInfo.Add(newPage);
    }

    /// <summary>
    /// No-op when the page is not held.
    /// </summary>
    public void SetRunePageFreeSlotLevel(RuneSlotType ePage, uint normalSlotLv)
    {
        RunePageInfo pageInfo = listRunePageInfo.Find(delegate (RunePageInfo info)
        {
            return info.eRunePage == ePage;
        });

        if (null != pageInfo)
        {
            pageInfo.nFreeOpenGroup = normalSlotLv;
        }
    }

    /// <summary>
    /// Applies only when the page is held.
    /// </summary>
    public void SetRunePagePremiumSlotInfo(RuneSlotType ePage, uint slotidx, bool isOpen)
    {
        // Slot numbers start at 1: slot 1 is index 0, slot 4 index 3. Slot 0 or above 4 throws
        // IndexOutOfRangeException.
        int nSlotIndex = (int)slotidx - 1;
        RunePageInfo pageInfo = listRunePageInfo.Find(delegate (RunePageInfo info)
        {
            return info.eRunePage == ePage;
        });

        if (null != pageInfo)
        {
            pageInfo.isOpen[nSlotIndex] = isOpen;
        }
    }

    /// <summary>
    /// A rune item and the stat it grants, copied from its table row by DataUpdate.
    /// </summary>
    public class RuneItemData
    {
        public uint nItemId;
        public ulong nIuid;
        public uint nSlot;
        public uint nOptionID;
        public RuneSlotType eRunePage;

        public ItemLowData.RuneInfo RuneTable;
        public byte byStatusType = 0;
        public float fStatusPer = 0.0f;
        public uint nStatusValue = 0;

        public RuneItemData() { }
        /// <summary>
        /// itemData.RuneTable must not be null.
        /// </summary>
        public RuneItemData(RuneItemData itemData)
        {
            this.nItemId = itemData.nItemId;
            this.nIuid = itemData.nIuid;
            this.nSlot = itemData.nSlot;
            this.nOptionID = itemData.nOptionID;
            this.eRunePage = itemData.eRunePage;

            RuneTable = itemData.RuneTable;
            byStatusType = RuneTable.attrType;
            fStatusPer = RuneTable.attrVal;
        }

        /// <summary>
        /// Keeps the current RuneTable, so it must be set before this call.
        /// </summary>
        public void SetData(RuneItemInfo data)
        {
            this.nItemId = data.nItemId;
            this.nIuid = data.nIuid;
            this.nSlot = data.uiSlot;
            this.nOptionID = data.nOptionId;
            this.eRunePage = data.eSlotType;
            DataUpdate();
        }
        /// <summary>
        /// Copies the table row too, then refreshes the stat fields from it.
        /// </summary>
        public void SetData(RuneItemData data)
        {
            this.nItemId = data.nItemId;
            this.nIuid = data.nIuid;
            this.nSlot = data.nSlot;
            this.nOptionID = data.nOptionID;
            this.eRunePage = data.eRunePage;
            this.RuneTable = data.RuneTable;
            DataUpdate();
        }

        public void SetTables(uint ItemId)
        {
            this.RuneTable = Immortal<LowDataMgr>.instance.GetRuneInfo(ItemId);
            DataUpdate();
        }

        /// <summary>
        /// RuneTable must be set; nStatusValue is not written here.
        /// </summary>
        private void DataUpdate()
        {
            this.byStatusType = this.RuneTable.attrType;
            this.fStatusPer = this.RuneTable.attrVal;
        }
    }
    public List<RuneItemData> RuneItemDatas = new List<RuneItemData>();

    /// <summary>
    /// Upsert by nIuid. A new rune loads its table first so DataUpdate in SetData has a row.
    /// </summary>
    public void AddRuneItem(RuneItemInfo data)
    {
        for (int nRune = 0; nRune < RuneItemDatas.Count; nRune++)
        {
            if (RuneItemDatas[nRune].nIuid == data.nIuid)
            {
                RuneItemDatas[nRune].SetData(data);
                return;
            }
        }

        RuneItemData newRune = new RuneItemData();
        newRune.SetTables(data.nItemId);
        newRune.SetData(data);
        RuneItemDatas.Add(newRune);
    }

    /// <summary>
    /// A new rune is stored as the passed object itself.
    /// </summary>
    public void AddRuneItem(RuneItemData data)
    {
        for (int nRune = 0; nRune < RuneItemDatas.Count; nRune++)
        {
            if (RuneItemDatas[nRune].nIuid == data.nIuid)
            {
                RuneItemDatas[nRune].SetData(data);
                return;
            }
        }

        data.SetTables(data.nItemId);
        data.SetData(data);
        RuneItemDatas.Add(data);
    }

    public void RemoveRuneItem(ulong idx)
    {
        for (int nRune = 0; nRune < RuneItemDatas.Count; nRune++)
        {
            if (RuneItemDatas[nRune].nIuid == idx)
            {
                RuneItemDatas.RemoveAt(nRune);
                return;
            }
        }
    }

    /// <summary>
    /// Removes the rune in this slot and page, only for the PvE and PvP pages; other pages are left
    /// untouched.
    /// </summary>
    public void RemoveRuneItem(uint nSlot, RuneSlotType ePage)
    {
        for (int nRune = 0; nRune < RuneItemDatas.Count; nRune++)
        {
            if (RuneItemDatas[nRune].nSlot == nSlot && RuneItemDatas[nRune].eRunePage == ePage)
            {
                if (ePage == RuneSlotType.RuneSlotType_PvE || ePage == RuneSlotType.RuneSlotType_PvP)
                {
                    RuneItemDatas.RemoveAt(nRune);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Null when no rune has this nIuid.
    /// </summary>
    public RuneItemData GetRuneitem(ulong gsn)
    {
        for (int nRune = 0; nRune < RuneItemDatas.Count; nRune++)
        {
            if (RuneItemDatas[nRune].nIuid == gsn)
            {
                return RuneItemDatas[nRune];
            }
        }
        return null;
    }

    /// <summary>
    /// Null when the slot is empty.
    /// </summary>
    public RuneItemData GetMountRune(RuneSlotType ePage, uint nSlot)
    {
        for (int nRune = 0; nRune < RuneItemDatas.Count; nRune++)
        {
            if (RuneItemDatas[nRune].eRunePage == ePage && RuneItemDatas[nRune].nSlot == nSlot)
            {
                return RuneItemDatas[nRune];
            }
        }
        return null;
    }

    /// <summary>
    /// One quest-like entry from any of four sources; only the table field matching its source is
    /// set, the others stay null.
    /// </summary>
    public class QuestData
    {
        public uint QuestId;
        public uint CurrentCount;
        public uint GoalCount;
        public ulong Quid;
        public eQuestType QuestType;
        public string sDate;
        public string eDate;
        public QuestLowData.QuestDataInfo QuestInfoTable;
        public QuestLowData.QuestDailyDataInfo DailyQuesInfoTable;
        public QuestLowData.MissionDailyDataInfo MissionInfoTable;
        public QuestLowData.ScrollQuestInfo ScrollInfoTable;

        /// <summary>
        /// Leaves QuestId, sDate and eDate, so a reused entry keeps its old dates unless the new
        /// source writes them.
        /// </summary>
        private void Clear()
        {
            this.QuestType = eQuestType.None;
            this.CurrentCount = 0;
            this.GoalCount = 0;
            this.Quid = 0;
            this.QuestInfoTable = null;
            this.DailyQuesInfoTable = null;
            this.MissionInfoTable = null;
            this.ScrollInfoTable = null;
        }

        /// <summary>
        /// Field copy from another QuestData, table rows included; Quid remains as Clear left it.
        /// </summary>
        public void SetData(QuestData info)
        {
            Clear();
            if (null == info)
            {
                return;
            }

            this.QuestId = info.QuestId;
            this.CurrentCount = info.CurrentCount;
            this.GoalCount = info.GoalCount;
            this.QuestInfoTable = info.QuestInfoTable;
            this.DailyQuesInfoTable = info.DailyQuesInfoTable;
            this.MissionInfoTable = info.MissionInfoTable;
            this.ScrollInfoTable = info.ScrollInfoTable;
            this.QuestType = info.QuestType;
            this.sDate = info.sDate;
            this.eDate = info.eDate;
        }
        /// <summary>
        /// Type and dates come from the quest table; without a row the type stays None.
        /// </summary>
        public void SetData(QuestInfo info)
        {
            Clear();
            if (null == info)
            {
                return;
            }

            this.QuestId = info.nQuestId;
            this.CurrentCount = info.nCurrentCount;
            this.GoalCount = info.nGoalCount;
            this.QuestInfoTable = Immortal<LowDataMgr>.instance.GetQuestData(this.QuestId);
            this.DailyQuesInfoTable = null;
            this.MissionInfoTable = null;
            this.ScrollInfoTable = null;
            if (null != this.QuestInfoTable)
            {
                this.QuestType = (eQuestType)this.QuestInfoTable.questType;
                this.sDate = this.QuestInfoTable.sDate;
                this.eDate = this.QuestInfoTable.eDate;
            }
        }

        /// <summary>
        /// Daily quests carry a server unique id and take their type from the daily table.
        /// </summary>
        public void SetData(QuestDailyInfo info)
        {
            Clear();
            if (null == info)
            {
                return;
            }

            this.QuestId = info.nQuestId;
            this.CurrentCount = info.nCurrentCount;
            this.GoalCount = info.nGoalCount;
            this.Quid = info.nQuid;
            this.QuestInfoTable = null;
            this.DailyQuesInfoTable = Immortal<LowDataMgr>.instance.GetDailyQuestData(this.QuestId);
            this.MissionInfoTable = null;
            this.ScrollInfoTable = null;
            if (null != this.DailyQuesInfoTable)
            {
                this.QuestType = (eQuestType)this.DailyQuesInfoTable.questType;
            }
        }

        /// <summary>
        /// The mission id is stored as QuestId in the same list as quests, so a mission and a quest
        /// with the same id share one entry.
        /// </summary>
        public void SetData(MissionDailyInfo info)
        {
            Clear();
            if (null == info)
            {
                return;
            }

            this.QuestId = info.nMissionId;
            this.CurrentCount = info.nCurrentCount;
            this.GoalCount = info.nGoalCount;
            this.Quid = info.nMuid;
            this.QuestInfoTable = null;
            this.DailyQuesInfoTable = null;
            this.MissionInfoTable = Immortal<LowDataMgr>.instance.GetMissionInfo(this.QuestId);
            this.ScrollInfoTable = null;
            if (null != this.MissionInfoTable)
            {
                this.QuestType = (eQuestType)this.MissionInfoTable.questType;
            }
        }

        /// <summary>
        /// Scroll quests take their type from the scroll table.
        /// </summary>
        public void SetData(QuestScrollInfo info)
        {
            Clear();
            if (null == info)
            {
                return;
            }

            this.QuestId = info.nQuestId;
            this.CurrentCount = info.nCurrentCount;
            this.GoalCount = info.nGoalCount;
            this.QuestInfoTable = null;
            this.DailyQuesInfoTable = null;
            this.MissionInfoTable = null;
            this.ScrollInfoTable = Immortal<LowDataMgr>.instance.GetScrollQuestInfo(this.QuestId);
            if (null != this.ScrollInfoTable)
            {
                this.QuestType = (eQuestType)this.ScrollInfoTable.questType;
            }
        }

        /// <summary>
        /// Builds a scroll entry from raw counts.
        /// </summary>
        public void SetData(uint questid, uint current, uint goal)
        {
            Clear();
            this.QuestId = questid;
            this.CurrentCount = current;
            this.GoalCount = goal;
            this.QuestInfoTable = null;
            this.DailyQuesInfoTable = null;
            this.MissionInfoTable = null;
            this.ScrollInfoTable = Immortal<LowDataMgr>.instance.GetScrollQuestInfo(this.QuestId);
            if (null != this.ScrollInfoTable)
            {
                this.QuestType = (eQuestType)this.ScrollInfoTable.questType;
            }
        }
    }
    /// <summary>
    /// Shared by quests, daily quests, missions and scroll quests, keyed only by QuestId.
    /// </summary>
    public List<QuestData> QuestDatas = new List<QuestData>();

    /// <summary>
    /// Upsert by QuestId.
    /// </summary>
    public void AddQuestInfo(QuestInfo info)
    {
        for (int nQuest = 0; nQuest < QuestDatas.Count; nQuest++)
        {
            if (QuestDatas[nQuest].QuestId == info.nQuestId)
            {
                QuestDatas[nQuest].SetData(info);
                return;
            }
        }

        QuestData newQuest = new QuestData();
        newQuest.SetData(info);
        QuestDatas.Add(newQuest);
    }

    /// <summary>
    /// Upsert by QuestId.
    /// </summary>
    public void AddDailyQuestInfo(QuestDailyInfo info)
    {
        for (int nQuest = 0; nQuest < QuestDatas.Count; nQuest++)
        {
            if (QuestDatas[nQuest].QuestId == info.nQuestId)
            {
                QuestDatas[nQuest].SetData(info);
                return;
            }
        }

        QuestData newQuest = new QuestData();
        newQuest.SetData(info);
        QuestDatas.Add(newQuest);
    }

    /// <summary>
    /// Upsert by mission id.
    /// </summary>
    public void AddDailyMissionInfo(MissionDailyInfo info)
    {
        for (int nQuest = 0; nQuest < QuestDatas.Count; nQuest++)
        {
            if (QuestDatas[nQuest].QuestId == info.nMissionId)
            {
                QuestDatas[nQuest].SetData(info);
                return;
            }
        }

        QuestData newQuest = new QuestData();
        newQuest.SetData(info);
        // A new mission is marked Mission whatever its table says; an update keeps the table's
        // type, or None without a row.
        newQuest.QuestType = eQuestType.Mission;
        QuestDatas.Add(newQuest);
    }

    /// <summary>
    /// Upsert by QuestId; a new entry is marked Scroll.
    /// </summary>
    public void AddQuestScrollInfo(QuestScrollInfo info)
    {
        for (int nQuest = 0; nQuest < QuestDatas.Count; nQuest++)
        {
            if (QuestDatas[nQuest].QuestId == info.nQuestId)
            {
                QuestDatas[nQuest].SetData(info);
                return;
            }
        }

        QuestData newQuest = new QuestData();
        newQuest.SetData(info);
        newQuest.QuestType = eQuestType.Scroll;
        QuestDatas.Add(newQuest);
    }

    /// <summary>
    /// Same, fed from raw counts.
    /// </summary>
    public void AddQuestScrollInfo(uint questid, uint current, uint goal)
    {
        for (int nQuest = 0; nQuest < QuestDatas.Count; nQuest++)
        {
            if (QuestDatas[nQuest].QuestId == questid)
            {
                QuestDatas[nQuest].SetData(questid, current, goal);
                return;
            }
        }

        QuestData newQuest = new QuestData();
        newQuest.SetData(questid, current, goal);
        newQuest.QuestType = eQuestType.Scroll;
        QuestDatas.Add(newQuest);
    }

    /// <summary>
    /// Null when absent.
    /// </summary>
    public QuestData GetQuestData(uint questid)
    {
        return QuestDatas.Find(delegate (QuestData data)
        {
            return data.QuestId == questid;
        });
    }

    /// <summary>
    /// Removes the first entry with this id.
    /// </summary>
    public void RemoveQuestInfo(uint questid)
    {
        for (int nQuest = 0; nQuest < QuestDatas.Count; nQuest++)
        {
            if (QuestDatas[nQuest].QuestId == questid)
            {
                QuestDatas.RemoveAt(nQuest);
                return;
            }
        }
    }

    /// <summary>
    /// Removes daily quests, plus repeat quests whose daily table row has a loop type above 0.
    /// </summary>
    public void RemoveAllQuestDaily()
    {
        // Walks backwards so RemoveAt does not shift an entry that has not been checked yet.
        for (int nQuest = QuestDatas.Count - 1; nQuest >= 0; nQuest--)
        {
            QuestData quest = QuestDatas[nQuest];
            bool isDaily = quest.QuestType == eQuestType.Daily;
            // Only entries built from a daily quest info carry a daily table row, so other repeat
            // entries are kept.
            bool isLoopRepeat = quest.QuestType == eQuestType.Repeat
                && null != quest.DailyQuesInfoTable && quest.DailyQuesInfoTable.questLooptype > 0;
            if (isDaily || isLoopRepeat)
            {
                QuestDatas.RemoveAt(nQuest);
            }
        }
    }

    /// <summary>
    /// Free and paid scroll quest counts.
    /// </summary>
    public ScrollQuestManager _scrollQuestManager = new ScrollQuestManager();
    public class ScrollQuestManager
    {
        public uint FreeCnt;
        public uint PayCnt;
    }

    public class EnemyData
    {
        public int nSuid;
        public int nCid;
        public uint nCurrentHp;
    }

    /// <summary>
    /// The player's own characters, keyed by nCuid.
    /// </summary>
    public List<UnitData> UnitDatas = new List<UnitData>();
    /// <summary>
    /// Units in the current game, keyed by nSuid; private and reached through the methods below.
    /// </summary>
    private List<UnitData> GameUnitDatas = new List<UnitData>();
    /// <summary>
    /// Team id to the controllers created for that team.
    /// </summary>
    public Dictionary<int, List<PlayerController>> PlayerControllerDic = new Dictionary<int, List<PlayerController>>();
    public Dictionary<uint, EnemySpawnData> EnemySpawnInfoDic = new Dictionary<uint, EnemySpawnData>();
    /// <summary>
    /// Spawn data for one enemy; a new object is a visible Enemy on team 1.
    /// </summary>
    public class EnemySpawnData
    {
        public uint nCid;
        public uint MonsterGroup;
        public short GroupIdx;

        public eUnitType enemyType;
        public Vector3 SpawnPos;
        public bool visible;
        public uint nCurrentHp;
        public uint TeamId;
        public EnemySpawnData()
        {
            this.nCid = 0;
            this.MonsterGroup = 0;
            this.GroupIdx = 0;

            this.enemyType = eUnitType.Enemy;
            this.SpawnPos = Vector3.zero;
            this.visible = true;

            this.TeamId = 1;
        }
    }

    //게임 유닛 데이터=======================================================================================
    public void AddMyUnitData(UnitData data)
    {
        // Upsert by nCuid: an existing entry gets the partial refresh of UnitData.Set, otherwise
        // the passed object itself is stored.
        bool bContain = false;
        for (int nUnit = 0; nUnit < UnitDatas.Count; nUnit++)
        {
            if (UnitDatas[nUnit].nCuid == data.nCuid)
            {
                bContain = true;
                UnitDatas[nUnit].Set(data);
                break;
            }
        }

        if (false == bContain)
        {
            UnitDatas.Add(data);
        }
    }

    /// <summary>
    /// The cuid is cast to int to compare with the stored value.
    /// </summary>
    public void RemoveMyUnitData(ulong cuid)
    {
        for (int nUnit = 0; nUnit < UnitDatas.Count; nUnit++)
        {
            if (UnitDatas[nUnit].nCuid == (int)cuid)
            {
                UnitDatas.RemoveAt(nUnit);
                break;
            }
        }
    }
    /// <summary>
    /// Replaces by nSuid without merging fields: the old entry is removed and the new one appended
    /// at the end.
    /// </summary>
    public void AddGameUnitData(UnitData data)
    {
        for (int nUnit = 0; nUnit < GameUnitDatas.Count; nUnit++)
        {
            if (GameUnitDatas[nUnit].nSuid == data.nSuid)
            {
                GameUnitDatas.RemoveAt(nUnit);
                break;
            }
        }

        GameUnitDatas.Add(data);
    }

    /// <summary>
    /// Null when absent.
    /// </summary>
    public UnitData GetGameUnitData(int suid)
    {
        for (int nUnit = 0; nUnit < GameUnitDatas.Count; nUnit++)
        {
            if (GameUnitDatas[nUnit].nSuid == suid)
            {
                return GameUnitDatas[nUnit];
            }
        }
        return null;
    }

    /// <summary>
    /// First match by nCuid; null when absent.
    /// </summary>
    public UnitData GetGameUnitData_fromCuid(int nCuid)
    {
        for (int nUnit = 0; nUnit < GameUnitDatas.Count; nUnit++)
        {
            if (GameUnitDatas[nUnit].nCuid == nCuid)
            {
                return GameUnitDatas[nUnit];
            }
        }
        return null;
    }

    /// <summary>
    /// Also removes and destroys the unit's controller.
    /// </summary>
    public void RemoveGameUnitData(ulong suid)
    {
        for (int nUnit = 0; nUnit < GameUnitDatas.Count; nUnit++)
        {
            if (GameUnitDatas[nUnit].nSuid == (int)suid)
            {
                GameUnitDatas.RemoveAt(nUnit);
                RemovePlayerController(suid);
                break;
            }
        }
    }

    /// <summary>
    /// Destroys the controller of each tracked unit, then empties the list; controllers of units
    /// not in the list stay.
    /// </summary>
    public void AllRemoveGameUnitData()
    {
        for (int nUnit = 0; nUnit < GameUnitDatas.Count; nUnit++)
        {
            RemovePlayerController((ulong)GameUnitDatas[nUnit].nSuid);
        }
        GameUnitDatas.Clear();
    }

    //게임 유닛 생성========================================================================================
    public PlayerController MainPlayerController;
    /// <summary>
    /// Adds a PlayerController component to this object's GameObject and files it under its team.
    /// </summary>
    public PlayerController CreatePlayerController(string name, byte teamid, int suid, bool Reset = true)
    {
        // Team 0 with Reset destroys every existing controller of every team first.
        if (teamid == 0 && Reset)
        {
            ClearPlayerController();
        }

        PlayerController AddCom = gameObject.AddComponent<PlayerController>();
        AddCom.Init(name, teamid, suid);

        // The key is the TeamID read after Init.
        if (PlayerControllerDic.ContainsKey((int)AddCom.TeamID) == false)
        {
            PlayerControllerDic.Add((int)AddCom.TeamID, new List<PlayerController>());
        }
        for (int nUnit = 0; nUnit < PlayerControllerDic[(int)AddCom.TeamID].Count; nUnit++)
        {
            if (PlayerControllerDic[(int)AddCom.TeamID][nUnit].nSuid == suid)
            {
                // Stale entries with the same suid are dropped from the list; the decrement makes
                // the next pass check the element that slid into this index.
                PlayerControllerDic[(int)AddCom.TeamID].RemoveAt(nUnit--);
                continue;
            }
        }

        // MainUnit must be set, since its nSuid is compared here.
        if (suid == MainUnit.nSuid)
        {
            MainPlayerController = AddCom;
        }

        PlayerControllerDic[(int)AddCom.TeamID].Add(AddCom);
        // The controller just added, which is the last element of its team list.
        return PlayerControllerDic[(int)AddCom.TeamID][PlayerControllerDic[(int)AddCom.TeamID].Count - 1];
    }

    /// <summary>
    /// Searches every team and handles the first match in each: DeleteUnit, destroy the component,
    /// then drop it from the list.
    /// </summary>
    public void RemovePlayerController(ulong suid)
    {
        Dictionary<int, List<PlayerController>>.Enumerator iter = PlayerControllerDic.GetEnumerator();
        while (iter.MoveNext())
        {
            for (int nUnit = 0; nUnit < iter.Current.Value.Count; nUnit++)
            {
                if (iter.Current.Value[nUnit].nSuid == (int)suid)
                {
                    iter.Current.Value[nUnit].DeleteUnit();
                    UnityEngine.Object.Destroy(iter.Current.Value[nUnit]);
                    // Only the list inside the dictionary changes, not the dictionary, so the
                    // enumerator stays valid.
                    PlayerControllerDic[iter.Current.Key].RemoveAt(nUnit);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Runs DeleteUnit and destroys every controller, then empties the dictionary,
    /// MainPlayerController aside.
    /// </summary>
    public void ClearPlayerController()
    {
        Dictionary<int, List<PlayerController>>.Enumerator iter = PlayerControllerDic.GetEnumerator();
        while (iter.MoveNext())
        {
            for (int nUnit = 0; nUnit < iter.Current.Value.Count; nUnit++)
            {
                iter.Current.Value[nUnit].DeleteUnit();
                UnityEngine.Object.Destroy(iter.Current.Value[nUnit]);
            }
        }
        PlayerControllerDic.Clear();
    }

    public void CreatePet()
    {
    }

    /// <summary>
    /// Table values for one dungeon.
    /// </summary>
    public class DungeonData
    {
        public uint Id;
        public uint ContentNameId;
        public string StageResource;
        public short FloorLevel;
        public uint RequireId;
        public float TakeGoldValue;
        public uint ClearBonusValue;
        public string MonsterIcon;

        public uint DayClearReward;
    }

    /// <summary>
    /// Entry state of the elite dungeon: kill counts per stage, stages opened with ruby, and the
    /// target enemy.
    /// </summary>
    public class EliteDungeonInfo
    {
        public bool SingleBossSpawnActive;
        public float SingleBossSpawnValue;
        public TargetEnemyInfo TargetEnemyInfo = new TargetEnemyInfo();

        public Dictionary<uint, EliteDungeon_MonsterKillInfo> dic_MonsterKillInfo = new Dictionary<uint, EliteDungeon_MonsterKillInfo>();

        public List<uint> list_RubyOpenStage = new List<uint>();

        public uint nPayRemainCount;
        public DateTime dtRemainTime;

        /// <summary>
        /// Resets every field; the remaining time goes to DateTime.MinValue.
        /// </summary>
        public void Clear()
        {
            this.dic_MonsterKillInfo.Clear();
            this.list_RubyOpenStage.Clear();

            this.TargetEnemyInfo.Clear();
            this.SingleBossSpawnActive = false;
            this.SingleBossSpawnValue = 0f;

            this.nPayRemainCount = 0;
            this.dtRemainTime = DateTime.MinValue;
        }

        /// <summary>
        /// A stage opened with ruby passes at once; otherwise level, kill count and story progress
        /// are checked in that order and the first failure returns false.
        /// </summary>
        public bool checkEnterCondition(uint nStageIdx)
        {
            uint nData = this.list_RubyOpenStage.Find(delegate (uint indata)
            {
                return indata == nStageIdx;
            });

            if (nData == nStageIdx)
            {
                return true;
            }

            StageInfoLowData.DataInfo stageInfo = Immortal<LowDataMgr>.instance.GetStageData(nStageIdx);

            if (false == checkEnterCondition_Lv(nStageIdx))
            {
                return false;
            }
            if (false == checkEnterCondition_KillCnt(nStageIdx))
            {
                return false;
            }
            if (false == checkEnterCondition_StoryClear(nStageIdx))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fails when the stage's open level is above MainUnit.nLv.
        /// </summary>
        public bool checkEnterCondition_Lv(uint nStageIdx)
        {
            StageInfoLowData.DataInfo stageInfo = Immortal<LowDataMgr>.instance.GetStageData(nStageIdx);
            if (stageInfo.openLevel > Immortal<NetData>.instance.MainUnit.nLv)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A stage without a kill record fails. The required count is the first entry of
        /// mirrorOpen.list, parsed as uint: "50" with 49 kills fails, with 50 it passes.
        /// </summary>
        public bool checkEnterCondition_KillCnt(uint nStageIdx)
        {
            if (false == this.dic_MonsterKillInfo.ContainsKey(nStageIdx))
            {
                return false;
            }
            StageInfoLowData.DataInfo stageInfo = Immortal<LowDataMgr>.instance.GetStageData(nStageIdx);
            if (uint.Parse(stageInfo.mirrorOpen.list[0]) > this.dic_MonsterKillInfo[nStageIdx].nMonsterKillCount)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The second entry of mirrorOpen.list names the required story; a missing row on either
        /// side fails.
        /// </summary>
        public bool checkEnterCondition_StoryClear(uint nStageIdx)
        {
            StageInfoLowData.DataInfo stageInfo = Immortal<LowDataMgr>.instance.GetStageData(nStageIdx);

            StoryLowData.StoryInfoInfo myStoryInfo = Immortal<LowDataMgr>.instance.GetStoryInfo(Immortal<NetData>.instance.nLastClearStoryChapterId);
            StoryLowData.StoryInfoInfo reqStoryInfo = Immortal<LowDataMgr>.instance.GetStoryInfo(uint.Parse(stageInfo.mirrorOpen.list[1]));

            if (null == myStoryInfo || null == reqStoryInfo)
            {
                return false;
            }

            // Compares Group, then Array within the same group: cleared (2,5) against required
            // (2,7) fails, (3,1) passes.
            if (myStoryInfo.Group < reqStoryInfo.Group ||
                (myStoryInfo.Group == reqStoryInfo.Group && myStoryInfo.Array < reqStoryInfo.Array))
            {
                return false;
            }

            return true;
        }
    }
    /// <summary>
    /// Kill counts of one stage, copied by the constructors and Set.
    /// </summary>
    public class EliteDungeon_MonsterKillInfo
    {
        public uint nMonsterKillCount;
        public uint nRegionBossKillCount;
        public uint nStageId;

        public EliteDungeon_MonsterKillInfo()
        {
            nMonsterKillCount = 0;
            nRegionBossKillCount = 0;
            nStageId = 0;
        }
        public EliteDungeon_MonsterKillInfo(StageMonsterKillInfo MonsterKillInfo)
        {
            nMonsterKillCount = MonsterKillInfo.nMonsterKillCount;
            nRegionBossKillCount = MonsterKillInfo.nRegionBossKillCount;
            nStageId = MonsterKillInfo.nStageId;
        }
        public EliteDungeon_MonsterKillInfo(EliteDungeon_MonsterKillInfo MonsterKillInfo)
        {
            nMonsterKillCount = MonsterKillInfo.nMonsterKillCount;
            nRegionBossKillCount = MonsterKillInfo.nRegionBossKillCount;
            nStageId = MonsterKillInfo.nStageId;
        }

        public void Set(StageMonsterKillInfo MonsterKillInfo)
        {
            nMonsterKillCount = MonsterKillInfo.nMonsterKillCount;
            nRegionBossKillCount = MonsterKillInfo.nRegionBossKillCount;
            nStageId = MonsterKillInfo.nStageId;
        }

        public void Set(EliteDungeon_MonsterKillInfo MonsterKillInfo)
        {
            nMonsterKillCount = MonsterKillInfo.nMonsterKillCount;
            nRegionBossKillCount = MonsterKillInfo.nRegionBossKillCount;
            nStageId = MonsterKillInfo.nStageId;
        }
    }

    /// <summary>
    /// One gacha result: the type and the uid of the equipment or rune; the other uid keeps its
    /// value.
    /// </summary>
    public class GachaData
    {
        public eGachaType Type;
        public ulong EquipUid;
        public ulong RuneUid;

        public void Set(EquipItemData data)
        {
            if (null == data)
            {
                return;
            }

            this.Type = eGachaType.Equip;
            this.EquipUid = data.nIuid;
        }

        public void Set(RuneItemData data)
        {
            if (null == data)
            {
                return;
            }

            this.Type = eGachaType.Rune;
            this.RuneUid = data.nIuid;
        }
    }

    /// <summary>
    /// Appended on every call; there is no duplicate check.
    /// </summary>
    public List<GachaData> _gachaDataList = new List<GachaData>();

    public void AddGachaData(EquipItemData _data)
    {
        GachaData gachaData = new GachaData();
        gachaData.Set(_data);
        _gachaDataList.Add(gachaData);
    }

    public void AddGachaData(RuneItemData _data)
    {
        GachaData gachaData = new GachaData();
        gachaData.Set(_data);
        _gachaDataList.Add(gachaData);
    }

    /// <summary>
    /// One crafting recipe from one of three tables; only the table field of that kind is set.
    /// </summary>
    public class ProductionInfo
    {
        public List<uint> ClassIds = new List<uint>();
        public uint index;
        public byte ItemType;
        public uint ItemLink;
        public uint NameId;
        public uint Rate;
        public uint ResultValue;
        public eCostType CostType = eCostType.GOLD;
        public uint CostValue;
        public eProduction eType;

        public ItemMakingLowData.AlchemyInfoInfo AlchemyTableInfo;
        public ItemMakingLowData.ComposeInfoInfo ComposeInfoTableInfo;
        public ItemMakingLowData.UpgradeInfoInfo UpgradeInfoTableInfo;

        /// <summary>
        /// Leaves ClassIds alone, so each SetData call adds to that list.
        /// </summary>
        private void Clear()
        {
            this.index = 0;
            this.AlchemyTableInfo = null;
            this.ComposeInfoTableInfo = null;
            this.UpgradeInfoTableInfo = null;
        }

        public void SetData(ItemMakingLowData.AlchemyInfoInfo info)
        {
            Clear();
            if (null == info)
            {
                return;
            }

            this.index = info.index;
            this.ItemType = info.itemType;
            this.ItemLink = info.itemId;
            this.NameId = info.name;

            this.Rate = info.rate;
            this.ClassIds.Add(info.classId);
            this.CostType = (eCostType)info.costType;
            this.CostValue = info.costValue;
            this.eType = (eProduction)info.tabGroup;

            this.AlchemyTableInfo = info;
        }

        public void SetData(ItemMakingLowData.ComposeInfoInfo info)
        {
            Clear();
            if (null == info)
            {
                return;
            }

            this.index = info.index;
            this.ItemType = info.itemType;
            this.ItemLink = info.itemId;
            this.NameId = info.name;

            this.Rate = info.rate;
            // Class ids are text in the table and parsed with uint.Parse; a non-numeric entry
            // throws FormatException.
            for (int nClass = 0; nClass < info.classId.list.Count; nClass++)
            {
                this.ClassIds.Add(uint.Parse(info.classId.list[nClass]));
            }

            this.CostType = (eCostType)info.costType;
            this.CostValue = info.costValue;
            this.eType = (eProduction)info.tabGroup;

            this.ComposeInfoTableInfo = info;
        }


        public void SetData(ItemMakingLowData.UpgradeInfoInfo info)
        {
            Clear();
            if (null == info)
            {
                return;
            }

            this.index = info.index;
            this.ItemType = info.itemType;
            this.ItemLink = info.itemId;
            this.NameId = info.name;

            this.Rate = info.rate;
            this.ClassIds.Add(info.classId);
            this.CostType = (eCostType)info.costType;
            this.CostValue = info.costValue;
            this.eType = (eProduction)info.tabGroup;

            this.UpgradeInfoTableInfo = info;
        }
    }

    /// <summary>
    /// The player's rank and record plus the listed users.
    /// </summary>
    public class RankingData
    {
        public uint MyRanking;
        public uint TotalRanking;
        public uint VictoryOrKillCnt;
        public uint FailOrDeath;
        public uint PointValue;
        public List<UserRankingData> ListUserRanking = new List<UserRankingData>();
    }

    public class UserRankingData
    {
        public uint Ranking;
        public uint Cid;
        public string NickName = string.Empty;
        public ulong Exp;
        public string GuildName = string.Empty;
        public uint RankingIdx;
    }


    /// <summary>
    /// Load and state of one channel.
    /// </summary>
    public class ChannelInfo
    {
        public uint ChannelId;
        public uint nCurrent;
        public uint nMax;
        public eCHANNEL_STATE eState;
    }

    /// <summary>
    /// Exchange paging, registration counts and the listed entries.
    /// </summary>
    public class ExChange
    {
        public uint PageNum;
        public uint EndPageNum;
        public uint RegisterCurCount;
        public uint RegisterMaxCount;
        public List<ExChangeData> ListExChangeData = new List<ExChangeData>();
    }

    /// <summary>
    /// One exchange listing or history row, holding either equipment or a stackable item.
    /// </summary>
    public class ExChangeData
    {
        public eCostType eCostType;
        public eExchangeType eExchangeType;
        public eExchangeRegisterType eExchangeRegisterType;
        public EquipItemData EquipData;
        public ItemData ItemData;
        private ExchangeHistoryType eExchangeHistoryType;
        public int CostValue;
        public ulong Idx;
        public uint ItemClass;
        public uint ItemLv;
        public ulong SellerCuid;
        public string strDate;

        /// <summary>
        /// Leaves the enum fields alone; SetData writes them after the null check.
        /// </summary>
        private void Clear()
        {
            this.EquipData = null;
            this.ItemData = null;
            this.CostValue = 0;
            this.Idx = 0;
            this.ItemClass = 0;
            this.ItemLv = 0;
            this.SellerCuid = 0;
            this.strDate = string.Empty;
        }

        /// <summary>
        /// infoExchangeItem must not be null; its item type decides whether EquipData or ItemData
        /// is filled.
        /// </summary>
        public void SetData(ExchangeInfo data, eExchangeType type)
        {
            Clear();

            if (null == data)
            {
                return;
            }
            this.eExchangeType = type;
            this.eCostType = (eCostType)data.eCostType;
            this.eExchangeRegisterType = (eExchangeRegisterType)data.eType;
            this.CostValue = data.nCostValue;
            this.Idx = data.nIdx;
            this.ItemClass = data.nItemClass;
            this.ItemLv = data.nItemLv;
            this.SellerCuid = data.nSellerCuid;
            this.strDate = data.strDate;

            if (data.infoExchangeItem.eItemType == ItemType.Equip)
            {
                this.EquipData = new EquipItemData();
                this.EquipData.SetData(data.infoExchangeItem);
            }
            else
            {
                this.ItemData = new ItemData();
                this.ItemData.SetData(data.infoExchangeItem);
            }
        }

        /// <summary>
        /// Same layout for a history row; the buyer or seller cuid goes into SellerCuid, and the
        /// cost is cast to int.
        /// </summary>
        public void SetData(ExchangeHistoryInfo data, eExchangeType type)
        {
            Clear();

            if (null == data)
            {
                return;
            }

            this.eExchangeType = type;
            this.eCostType = (eCostType)data.eCostType;
            this.eExchangeHistoryType = data.eType;
            this.CostValue = (int)data.nCostValue;
            this.SellerCuid = data.nCuid;
            this.Idx = data.nIdx;
            this.ItemClass = data.nItemClass;
            this.ItemLv = data.nItemLv;
            this.strDate = data.strDate;

            if (data.infoExchangeItem.eItemType == ItemType.Equip)
            {
                this.EquipData = new EquipItemData();
                this.EquipData.SetData(data.infoExchangeItem);
            }
            else
            {
                this.ItemData = new ItemData();
                this.ItemData.SetData(data.infoExchangeItem);
            }
        }
    }

    /// <summary>
    /// The player's party, join requests, invites and search results.
    /// </summary>
    public PartyInfo _partyInfo = new PartyInfo();
    public List<PartyMemberInfo> _partyJoinList = new List<PartyMemberInfo>();

    public List<PartyInfo> _partyInviteList = new List<PartyInfo>();

    public PartySearchOrInviteInfo _partySearchOrInviteInfo = new PartySearchOrInviteInfo();

    /// <summary>
    /// A party and its members; a new object starts cleared with an empty member list.
    /// </summary>
    public class PartyInfo
    {
        public ulong nPartyIdx;
        public eSTAGEIDX eStageIdx;
        public bool isAutoApply;
        public List<PartyMemberInfo> listPartyMemberInfo;
        public DateTime dtInviteLimitTime;

        public PartyInfo()
        {
            Clear();
        }

        /// <summary>
        /// Keeps the list object and empties it; dtInviteLimitTime is not reset.
        /// </summary>
        public void Clear()
        {
            this.nPartyIdx = 0;
            this.eStageIdx = eSTAGEIDX.NONE;
            this.isAutoApply = false;
            if (null == this.listPartyMemberInfo)
            {
                this.listPartyMemberInfo = new List<PartyMemberInfo>();
            }
            this.listPartyMemberInfo.Clear();
        }

        /// <summary>
        /// Refused with false once the party holds GameDefine.nMaxPartyMemberCnt members;
        /// duplicates are not checked.
        /// </summary>
        public bool AddMember(PartyMemberInfo memberInfo)
        {
            if (this.listPartyMemberInfo.Count >= GameDefine.nMaxPartyMemberCnt)
            {
                return false;
            }
            this.listPartyMemberInfo.Add(memberInfo);
            return true;
        }

        /// <summary>
        /// Same cap; the member is built from the network info.
        /// </summary>
        public bool AddMember(PartyCharInfo memberInfo)
        {
            if (this.listPartyMemberInfo.Count >= GameDefine.nMaxPartyMemberCnt)
            {
                return false;
            }
            PartyMemberInfo partyMemberInfo = new PartyMemberInfo();
            partyMemberInfo.SetData(memberInfo);
            this.listPartyMemberInfo.Add(partyMemberInfo);
            return true;
        }

        /// <summary>
        /// Replaces the matching member with the passed object; false when none matches.
        /// </summary>
        public bool SetMember(PartyMemberInfo memberInfo)
        {
            for (int nMembr = 0; nMembr < this.listPartyMemberInfo.Count; nMembr++)
            {
                if (this.listPartyMemberInfo[nMembr].nCuid == memberInfo.nCuid)
                {
                    this.listPartyMemberInfo[nMembr] = memberInfo;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Updates the matching member in place; false when none matches.
        /// </summary>
        public bool SetMember(PartyCharInfo memberInfo)
        {
            for (int nMembr = 0; nMembr < this.listPartyMemberInfo.Count; nMembr++)
            {
                if (this.listPartyMemberInfo[nMembr].nCuid == memberInfo.nCuid)
                {
                    this.listPartyMemberInfo[nMembr].SetData(memberInfo);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// False when no member has this cuid.
        /// </summary>
        public bool DeleteMember(int nCuid)
        {
            for (int nMembr = 0; nMembr < this.listPartyMemberInfo.Count; nMembr++)
            {
                if (this.listPartyMemberInfo[nMembr].nCuid == nCuid)
                {
                    this.listPartyMemberInfo.RemoveAt(nMembr);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A cuid of 0 means the main character's own cuid.
        /// </summary>
        public PartyMemberInfo GetMemberInfo(int nCuid = 0)
        {
            if (nCuid == 0)
            {
                nCuid = Immortal<NetData>.instance.MainUnit.nCuid;
            }

            return this.listPartyMemberInfo.Find(delegate (PartyMemberInfo inData)
            {
                return (inData.nCuid == nCuid);
            });
        }
    }

    /// <summary>
    /// One party member's status as shown in party lists.
    /// </summary>
    public class PartyMemberInfo
    {
        public bool isMaster;
        public GAME_MODE eCurrentMode;
        public uint nCurrentStageIdx;
        public uint nChannelNum;
        public string strNickName;
        public string strGuildName;
        public uint nCuid;
        public uint nSuid;
        public int nCid;
        public uint nLv;

        public DateTime dtInviteLimitTime;

        /// <summary>
        /// isMaster is true only for the manager class type.
        /// </summary>
        public void SetData(PartyCharInfo memberInfo)
        {
            this.isMaster = memberInfo.eClassType == PartyClassType.PCT_Manager ? true : false;
            // Mode states 0 to 11 map to game modes; any other value leaves eCurrentMode
            // unchanged.
            switch (memberInfo.nModeState)
            {
                case 0: this.eCurrentMode = GAME_MODE.NONE; break;
                case 1: this.eCurrentMode = GAME_MODE.TOWN; break;
                case 2: this.eCurrentMode = GAME_MODE.OPENSTAGE; break;
                case 3: this.eCurrentMode = GAME_MODE.SINGLE; break;
                case 4: this.eCurrentMode = GAME_MODE.GOLD_DUNGEON; break;
                case 5: this.eCurrentMode = GAME_MODE.INFINITE_DUNGEON; break;
                case 6: this.eCurrentMode = GAME_MODE.ARENA; break;
                case 7: this.eCurrentMode = GAME_MODE.STORY; break;
                case 8: this.eCurrentMode = GAME_MODE.GUILD_DUNGEON; break;
                case 9: this.eCurrentMode = GAME_MODE.MIRROR_DUNGEON; break;
                case 10: this.eCurrentMode = GAME_MODE.ABYSS; break;
                case 11: this.eCurrentMode = GAME_MODE.COLOSSEUM; break;
            }
            this.nCurrentStageIdx = memberInfo.nStageId;
            this.nChannelNum = memberInfo.nChannelNo;

            this.strNickName = memberInfo.strNick;
            this.strGuildName = memberInfo.strGuildName;
            this.nCuid = (uint)memberInfo.nCuid;
            this.nSuid = memberInfo.nSuid;
            this.nCid = (int)memberInfo.nCid;
            this.nLv = memberInfo.nLevel;
        }
        /// <summary>
        /// A join request, not yet in a game mode; the invite expires the given milliseconds after
        /// now.
        /// </summary>
        public void SetData(PartyJoinAckInfo memberInfo)
        {
            this.isMaster = false;
            this.eCurrentMode = GAME_MODE.NONE;
            this.nCurrentStageIdx = 0;
            this.nChannelNum = 0;

            this.strNickName = memberInfo.strNick;
            this.strGuildName = string.Empty;
            this.nCuid = (uint)memberInfo.nCuid;
            this.nSuid = 0;
            this.nCid = (int)memberInfo.nCid;
            this.nLv = memberInfo.nLevel;
            this.dtInviteLimitTime = DateTime.Now.AddMilliseconds(memberInfo.nStandByMSec);
        }
    }

    /// <summary>
    /// One page of party search or invite results.
    /// </summary>
    public class PartySearchOrInviteInfo
    {
        public int PageNum;
        public int MaxPageNum;
        public List<PartyInfo> listPartyInfo = new List<PartyInfo>();

        private void Clear()
        {
            this.PageNum = 0;
            this.listPartyInfo.Clear();
        }
        /// <summary>
        /// Refreshes the listed party with the same index; a party not listed is ignored.
        /// </summary>
        public void SetData(NetData.PartyInfo info)
        {
            if (null == info)
            {
                return;
            }
            for (int nData = 0; nData < this.listPartyInfo.Count; nData++)
            {
                if (this.listPartyInfo[nData].nPartyIdx == info.nPartyIdx)
                {
                    this.listPartyInfo[nData].eStageIdx = info.eStageIdx;
                    this.listPartyInfo[nData].isAutoApply = info.isAutoApply;
                    // Members are rebuilt through AddMember, so the party size cap applies.
                    this.listPartyInfo[nData].listPartyMemberInfo.Clear();
                    for (int nMemberInfo = 0; nMemberInfo < info.listPartyMemberInfo.Count; nMemberInfo++)
                    {
                        this.listPartyInfo[nData].AddMember(info.listPartyMemberInfo[nMemberInfo]);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// A listed party is refreshed through SetData; a new one is stored as the passed object
        /// itself.
        /// </summary>
        public void AddPartyInfo(NetData.PartyInfo info)
        {
            for (int nData = 0; nData < this.listPartyInfo.Count; nData++)
            {
                if (this.listPartyInfo[nData].nPartyIdx == info.nPartyIdx)
                {
                    SetData(info);
                    return;
                }
            }

            this.listPartyInfo.Add(info);
        }
    }

    /// <summary>
    /// One PvP encounter record.
    /// </summary>
    public class PvpHistoryInfo
    {
        public uint StageId;
        public PvPActionType eActionType;
        public string NickName;
        public uint Cid;
        public uint GuildEmblem;
        public uint GuildBackGround;
        public string GuildName;
        public DateTime BattleTime;
        public uint nIdx;
        public uint nRevengeCnt;

        public PvpHistoryInfo() { }
        /// <summary>
        /// BattleTime defaults to now and the action to a kill.
        /// </summary>
        private void Clear()
        {
            StageId = 0;
            eActionType = PvPActionType.PvP_Kill;
            NickName = string.Empty;
            Cid = 0;
            GuildEmblem = 0;
            GuildBackGround = 0;
            GuildName = string.Empty;
            BattleTime = DateTime.Now;
        }

        public void SetData(PvPHistoryInfo info)
        {
            Clear();

            if (null == info)
            {
                return;
            }

            this.StageId = info.nStageId;
            this.eActionType = info.eType;
            this.NickName = info.strNickName;
            this.Cid = info.nCid;
            this.GuildEmblem = info.nEmblem;
            this.GuildBackGround = info.nBackground;
            this.GuildName = info.strGuildName;
            // The server sends a Unix timestamp, converted by UIHelper.
            this.BattleTime = UIHelper.UnixTimestampToDateTime(info.nUnixTimeStamp);
            this.nIdx = (uint)info.nIdx;
            this.nRevengeCnt = info.nRevengeCnt;
        }
    }

    public List<PvpHistoryInfo> ListPvpHistoryInfo = new List<PvpHistoryInfo>();

    /// <summary>
    /// Server list, one entry per nId.
    /// </summary>
    public List<ServerInfo> _listServerInfo = new List<ServerInfo>();
    /// <summary>
    /// One server's address, load and maintenance state; the two SetData overloads copy the same
    /// fields.
    /// </summary>
    public class ServerInfo
    {
        public uint nCurrentUserCnt;
        public uint nId;
        public uint nMaxUserCnt;
        public uint nPort;
        public string strIp;
        public string strName;
        public string strCreateDate;
        public string strData;
        public bool isCheck;
        public string strCheckMessage;

        public void SetData(darkload_auth_info.ServerInfo info)
        {
            if (null == info)
            {
                return;
            }

            this.nCurrentUserCnt = info.nCurrentUserCnt;
            this.nId = info.nId;
            this.nMaxUserCnt = info.nMaxUserCnt;
            this.nPort = info.nPort;
            this.strIp = info.strIp;
            this.strName = info.strName;
            this.strCreateDate = info.strCreateDate;
            this.strData = info.strData;
            this.isCheck = info.isCheck;
            this.strCheckMessage = info.strCheckMessage;
        }
        public void SetData(NetData.ServerInfo info)
        {
            if (null == info)
            {
                return;
            }

            this.nCurrentUserCnt = info.nCurrentUserCnt;
            this.nId = info.nId;
            this.nMaxUserCnt = info.nMaxUserCnt;
            this.nPort = info.nPort;
            this.strIp = info.strIp;
            this.strName = info.strName;
            this.strCreateDate = info.strCreateDate;
            this.strData = info.strData;
            this.isCheck = info.isCheck;
            this.strCheckMessage = info.strCheckMessage;
        }
    }

    /// <summary>
    /// Upsert by nId.
    /// </summary>
    public void AddServerInfo(darkload_auth_info.ServerInfo info)
    {
        for (int nServer = 0; nServer < _listServerInfo.Count; nServer++)
        {
            if (_listServerInfo[nServer].nId == info.nId)
            {
                _listServerInfo[nServer].SetData(info);
                return;
            }
        }

        ServerInfo newServer = new ServerInfo();
        newServer.SetData(info);
        _listServerInfo.Add(newServer);
    }

    /// <summary>
    /// Null when absent.
    /// </summary>
    public ServerInfo GetServerInfo(uint id)
    {
        return _listServerInfo.Find(delegate (ServerInfo data)
        {
            return data.nId == id;
        });
    }

    /// <summary>
    /// Purchased packages and their step.
    /// </summary>
    public List<MyPackageInfo> _MyPackageInfoList = new List<MyPackageInfo>();
    public class MyPackageInfo
    {
        public uint PackageId;
        public uint Step;

        public MyPackageInfo()
        {

        }

        /// <summary>
        /// A null info leaves id and step at 0.
        /// </summary>
        public MyPackageInfo(MonthlyGoodsInfo info)
        {
            if (null == info)
            {
                return;
            }

            PackageId = info.nPackageId;
            Step = info.nStep;
        }

        public MyPackageInfo(GrowthInfo info)
        {
            if (null == info)
            {
                return;
            }
            PackageId = info.nPackageId;
            Step = info.nStep;
        }
    }

    /// <summary>
    /// Only the step is updated on a match.
    /// </summary>
    public void AddMyPackageInfo(MonthlyGoodsInfo info)
    {
        for (int nPackage = 0; nPackage < _MyPackageInfoList.Count; nPackage++)
        {
            if (_MyPackageInfoList[nPackage].PackageId == info.nPackageId)
            {
                _MyPackageInfoList[nPackage].Step = info.nStep;
                return;
            }
        }
        _MyPackageInfoList.Add(new MyPackageInfo(info));
    }

    public void AddMyPackageInfo(GrowthInfo info)
    {
        for (int nPackage = 0; nPackage < _MyPackageInfoList.Count; nPackage++)
        {
            if (_MyPackageInfoList[nPackage].PackageId == info.nPackageId)
            {
                _MyPackageInfoList[nPackage].Step = info.nStep;
                return;
            }
        }
        _MyPackageInfoList.Add(new MyPackageInfo(info));
    }

    /// <summary>
    /// Same upsert from raw values.
    /// </summary>
    public void AddMyPackageInfo(uint packageId, uint step)
    {
        for (int nPackage = 0; nPackage < _MyPackageInfoList.Count; nPackage++)
        {
            if (_MyPackageInfoList[nPackage].PackageId == packageId)
            {
                _MyPackageInfoList[nPackage].Step = step;
                return;
            }
        }

        MyPackageInfo newPackage = new MyPackageInfo();
        newPackage.PackageId = packageId;
        newPackage.Step = step;
        _MyPackageInfoList.Add(newPackage);
    }

    public MyPackageInfo GetMyPackageInfoInfo(uint packageId)
    {
        return _MyPackageInfoList.Find(delegate (MyPackageInfo data)
        {
            return data.PackageId == packageId;
        });
    }

    /// <summary>
    /// Returns 0 both when the package is missing and when its step is 0; use IsMyPackage to tell
    /// them apart.
    /// </summary>
    public uint GetMyPackageStep(uint packageId)
    {
        MyPackageInfo packageInfo = GetMyPackageInfoInfo(packageId);
        if (null != packageInfo)
        {
            return packageInfo.Step;
        }
        return 0;
    }

    /// <summary>
    /// Removes the first entry with this id.
    /// </summary>
    public void RemoveMyPackage(uint packageId)
    {
        for (int nPackage = 0; nPackage < _MyPackageInfoList.Count; nPackage++)
        {
            if (_MyPackageInfoList[nPackage].PackageId == packageId)
            {
                _MyPackageInfoList.RemoveAt(nPackage);
                return;
            }
        }
    }

    public bool IsMyPackage(uint packageId)
    {
        return null != GetMyPackageInfoInfo(packageId);
    }

    /// <summary>
    /// Reward count per combination recipe.
    /// </summary>
    public List<CombinationInfo> _combinationInfoList = new List<CombinationInfo>();
    public class CombinationInfo
    {
        public uint id;
        public uint rewardCount;

        public CombinationInfo(EventCombinationRewardCountInfo info)
        {
            if (null == info)
            {
                return;
            }

            this.id = info.nRecipeId;
            this.rewardCount = info.nCount;
        }
    }

    /// <summary>
    /// Only the count is updated on a match.
    /// </summary>
    public void AddCombinationInfo(EventCombinationRewardCountInfo info)
    {
        for (int nInfo = 0; nInfo < _combinationInfoList.Count; nInfo++)
        {
            if (_combinationInfoList[nInfo].id == info.nRecipeId)
            {
                _combinationInfoList[nInfo].rewardCount = info.nCount;
                return;
            }
        }
        _combinationInfoList.Add(new CombinationInfo(info));
    }

    public CombinationInfo GetCombinationInfo(uint id)
    {
        return _combinationInfoList.Find(delegate (CombinationInfo data)
        {
            return data.id == id;
        });
    }

    /// <summary>
    /// 0 when the recipe is unknown.
    /// </summary>
    public uint GetCombinationRewardCount(uint id)
    {
        CombinationInfo combinationInfo = GetCombinationInfo(id);
        if (null != combinationInfo)
        {
            return combinationInfo.rewardCount;
        }
        return 0;
    }

    /// <summary>
    /// Keyed by group, grade and tier; a match updates only enchant, otherwise the passed object
    /// itself is stored.
    /// </summary>
    public void AddEnchantBookInfo(EnchantBookInfo _EnchantBookInfo)
    {
        for (int nEnchant = 0; nEnchant < EnchantBookInfos.Count; nEnchant++)
        {
            if (EnchantBookInfos[nEnchant].itemgroup == _EnchantBookInfo.itemgroup
                && EnchantBookInfos[nEnchant].itemgrade == _EnchantBookInfo.itemgrade && EnchantBookInfos[nEnchant].tier == _EnchantBookInfo.tier)
            {
                EnchantBookInfos[nEnchant].enchant = _EnchantBookInfo.enchant;
                return;
            }
        }
        this.EnchantBookInfos.Add(_EnchantBookInfo);
    }
    /// <summary>
    /// 0 when no entry matches.
    /// </summary>
    public uint GetEnchantBookEnchant(uint _itemgroup, uint _itemgrade, byte tier)
    {
        for (int nEnchant = 0; nEnchant < EnchantBookInfos.Count; nEnchant++)
        {
            if (EnchantBookInfos[nEnchant].itemgroup == _itemgroup
                && EnchantBookInfos[nEnchant].itemgrade == _itemgrade && EnchantBookInfos[nEnchant].tier == tier)
            {
                return EnchantBookInfos[nEnchant].enchant;
            }
        }
        return 0;
    }

    /// <summary>
    /// Keyed by equip type and slot; a match is replaced by the passed object.
    /// </summary>
    public void AddCharacterAwakeInfo(CharacterAwakeInfo _CharacterAwakeInfo)
    {
        for (int nAwake = 0; nAwake < CharacterAwakeInfos.Count; nAwake++)
        {
            if (CharacterAwakeInfos[nAwake].equiptype == _CharacterAwakeInfo.equiptype
                && CharacterAwakeInfos[nAwake].slot == _CharacterAwakeInfo.slot)
            {
                CharacterAwakeInfos[nAwake] = _CharacterAwakeInfo;
                return;
            }
        }
        this.CharacterAwakeInfos.Add(_CharacterAwakeInfo);
    }

    /// <summary>
    /// Enchant value for one group, grade and tier.
    /// </summary>
    public class EnchantBookInfo
    {
        public uint itemgroup;
        public uint itemgrade;
        public uint enchant;
        public uint tier;
        public EnchantBookInfo(uint _itemgroup, uint _itemgrade, uint _enchant, uint _tier)
        {
            itemgroup = _itemgroup;
            itemgrade = _itemgrade;
            enchant = _enchant;
            tier = _tier;
        }
    }

    /// <summary>
    /// Client copy of an awakening slot; the constructor below takes the landario type of the same
    /// name.
    /// </summary>
    public class CharacterAwakeInfo
    {
        public uint equiptype;
        public uint equipid;
        public uint slot;
        public uint status_type;
        public float status_value;
        public uint status_targetidx;
        public uint ready_status_type1;
        public float ready_status_value1;
        public uint ready_status_targetidx1;
        public uint ready_status_type2;
        public float ready_status_value2;
        public uint ready_status_targetidx2;
        public uint ready_status_type3;
        public float ready_status_value3;
        public uint ready_status_targetidx3;

        public CharacterAwakeInfo()
        {
        }

        public CharacterAwakeInfo(landario.CharacterAwakeInfo info)
        {
            equiptype = info.equiptype;
            equipid = info.equipid;
            slot = info.slot;
            status_type = info.status_type;
            status_value = info.status_value;
            status_targetidx = info.status_targetidx;
            ready_status_type1 = info.ready_status_type1;
            ready_status_value1 = info.ready_status_value1;
            ready_status_targetidx1 = info.ready_status_targetidx1;
            ready_status_type2 = info.ready_status_type2;
            ready_status_value2 = info.ready_status_value2;
            ready_status_targetidx2 = info.ready_status_targetidx2;
            ready_status_type3 = info.ready_status_type3;
            ready_status_value3 = info.ready_status_value3;
            ready_status_targetidx3 = info.ready_status_targetidx3;
        }
    }
}
