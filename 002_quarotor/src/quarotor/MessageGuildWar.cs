/*
 * Defines protobuf-net message contracts for a guild war exchange: requests and responses for
 * record, proclaim and info lookups, plus notices that carry guild names or the opposing guild's
 * id. Each scalar is held in a nullable backing field, so "never set" differs from "set to zero or
 * empty". The public getter hides that by returning a default, and the matching Specified property
 * exposes it; the ShouldSerialize and Reset methods both go through Specified. Every class also
 * keeps a lazily created extension object, so fields this schema does not declare survive a
 * read-then-write round trip. The wire format is fixed by the ProtoMember numbers, not by property
 * names.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace quarotor
{
    #region ReqGuildWarRecorde
    
    /// <summary>
    /// Request carrying a single optional guild id; an instance with nothing set serializes to zero
    /// bytes, since its only field is written only when present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqGuildWarRecorde")]
    public class ReqGuildWarRecorde : global::ProtoBuf.IExtensible
    {
        #region Private Fields

        /// <summary>
        /// Null means the id was never assigned; this is what lets an explicitly sent 0 be told
        /// apart from an omitted field.
        /// </summary>
        private global::System.Nullable<ulong> _nTargetGuildId;
        /// <summary>
        /// Holds unknown fields read from the wire; stays null until protobuf-net asks for it with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        #endregion

        #region Public Properties

        /// <summary>
        /// Field number 1 is what goes on the wire; TwosComplement writes the ulong as a plain
        /// varint, so small ids take one byte and the largest take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nTargetGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nTargetGuildId
        {
            // An unset id reads as 0, so this getter cannot tell an absent id from id 0; use
            // nTargetGuildIdSpecified for that.
            get { return _nTargetGuildId ?? default(ulong); }
            // Any assignment, including 0, marks the field present, and it will then be written.
            set { _nTargetGuildId = value; }
        }
        /// <summary>
        /// Hidden from XML serialization and property grids; it only reports or changes presence,
        /// never the value itself.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTargetGuildIdSpecified
        {
            get { return _nTargetGuildId != null; }
            // Acts only when the requested state differs from the current one. For example, with
            // the field unset, setting true stores the getter's 0, making 0 present. With 42 held,
            // setting true does nothing and 42 stays, while setting false drops it to null.
            set { if (value == (_nTargetGuildId == null)) _nTargetGuildId = value ? nTargetGuildId : (global::System.Nullable<ulong>)null ; }
        }

        #endregion

        #region IExtensible Members

        /// <summary>
        /// Explicit interface implementation, so the extension store is reachable only through
        /// IExtensible, not as a public member of the message.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passes the field by ref so the helper can create and store the extension object on
            // first demand; with createIfMissing false and nothing stored, the field stays null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// protobuf-net finds this by its name pattern even though it is private, and writes field
        /// 1 only while it returns true.
        /// </summary>
        private bool ShouldSerializenTargetGuildId()
        {
            return nTargetGuildIdSpecified;
        }

        /// <summary>
        /// Clears the id back to absent through the Specified setter, so the next serialization
        /// omits field 1.
        /// </summary>
        private void ResetnTargetGuildId()
        {
            nTargetGuildIdSpecified = false;
        }
        #endregion
    }

    #endregion

    #region ResGuildWarRecorde
    
    /// <summary>
    /// Response with four optional scalars numbered 1 to 4; each follows the same nullable backing
    /// and Specified pattern as the request above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResGuildWarRecorde")]
    public class ResGuildWarRecorde : global::ProtoBuf.IExtensible
    {
        #region Private Fields

        /// <summary>
        /// Nullable so that an explicit false is sent, while an unset flag is omitted and read back
        /// as false.
        /// </summary>
        private global::System.Nullable<bool> _bCanGuildWarProclaim;
        private global::System.Nullable<uint> _nWin;
        private global::System.Nullable<uint> _nDraw;
        private global::System.Nullable<uint> _nLose;
        private global::ProtoBuf.IExtension extensionObject;
        #endregion

        #region Public Properties

        /// <summary>
        /// 攻城是否可用
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"bCanGuildWarProclaim", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bCanGuildWarProclaim
        {
            get { return _bCanGuildWarProclaim ?? default(bool); }
            set { _bCanGuildWarProclaim = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bCanGuildWarProclaimSpecified
        {
            get { return _bCanGuildWarProclaim != null; }
            // Same toggle rule as the other Specified setters: setting true on an unset flag
            // stores false as a present value.
            set { if (value == (_bCanGuildWarProclaim == null)) _bCanGuildWarProclaim = value ? bCanGuildWarProclaim : (global::System.Nullable<bool>)null ; }
        }

        /// <summary>
        /// 城战胜利数
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nWin
        {
            get { return _nWin ?? default(uint); }
            set { _nWin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWinSpecified
        {
            get { return _nWin != null; }
            // Setting true when unset makes 0 present, so a sender can transmit an explicit zero
            // count; through nWin, an explicit 0 and an absent field both read as 0.
            set { if (value == (_nWin == null)) _nWin = value ? nWin : (global::System.Nullable<uint>)null ; }
        }

        /// <summary>
        /// 城战平局数
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"nDraw", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDraw
        {
            get { return _nDraw ?? default(uint); }
            set { _nDraw = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDrawSpecified
        {
            get { return _nDraw != null; }
            set { if (value == (_nDraw == null)) _nDraw = value ? nDraw : (global::System.Nullable<uint>)null ; }
        }

        /// <summary>
        /// 城战失败数
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"nLose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLose
        {
            get { return _nLose ?? default(uint); }
            set { _nLose = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLoseSpecified
        {
            get { return _nLose != null; }
            set { if (value == (_nLose == null)) _nLose = value ? nLose : (global::System.Nullable<uint>)null ; }
        }

        #endregion

        #region IExtensible Members

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each ShouldSerialize and Reset pair below mirrors its own Specified property, so the
        /// four fields are written or omitted independently of one another.
        /// </summary>
        private bool ShouldSerializebCanGuildWarProclaim()
        {
            return bCanGuildWarProclaimSpecified;
        }

        private void ResetbCanGuildWarProclaim()
        {
            bCanGuildWarProclaimSpecified = false;
        }

        private bool ShouldSerializenWin()
        {
            return nWinSpecified;
        }

        private void ResetnWin()
        {
            nWinSpecified = false;
        }

        private bool ShouldSerializenDraw()
        {
            return nDrawSpecified;
        }

        private void ResetnDraw()
        {
            nDrawSpecified = false;
        }

        private bool ShouldSerializenLose()
        {
            return nLoseSpecified;
        }

        private void ResetnLose()
        {
            nLoseSpecified = false;
        }
        #endregion
    }

    #endregion

    #region ReqGuildWarProclaim
    
    /// <summary>
    /// Same shape as ReqGuildWarRecorde, with one optional ulong at field 1, but under its own
    /// contract name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqGuildWarProclaim")]
    public class ReqGuildWarProclaim : global::ProtoBuf.IExtensible
    {
        #region Private Fields

        private global::System.Nullable<ulong> _nTargetGuildId;
        private global::ProtoBuf.IExtension extensionObject;
        #endregion

        #region Public Properties

        /// <summary>
        /// 目标GuildId
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nTargetGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nTargetGuildId
        {
            get { return _nTargetGuildId ?? default(ulong); }
            set { _nTargetGuildId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTargetGuildIdSpecified
        {
            get { return _nTargetGuildId != null; }
            // Presence follows the shared rule: setting true on an unset id stores 0 as present,
            // and setting false clears whatever id was held.
            set { if (value == (_nTargetGuildId == null)) _nTargetGuildId = value ? nTargetGuildId : (global::System.Nullable<ulong>)null ; }
        }

        #endregion

        #region IExtensible Members

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion

        #region Public Methods

        private bool ShouldSerializenTargetGuildId()
        {
            return nTargetGuildIdSpecified;
        }

        private void ResetnTargetGuildId()
        {
            nTargetGuildIdSpecified = false;
        }
        #endregion
    }

    #endregion

    #region ResGuildWarProclaim
    
    /// <summary>
    /// Response whose only field is a nested message reference rather than a scalar, so it needs no
    /// Specified property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResGuildWarProclaim")]
    public class ResGuildWarProclaim : global::ProtoBuf.IExtensible
    {
        #region Private Fields

        /// <summary>
        /// Presence here is plain null or not: null leaves field 1 out, and any instance is written
        /// as a nested message.
        /// </summary>
        private landario.ChangeMoneyInfo _infoChangeMoney = null;
        private global::ProtoBuf.IExtension extensionObject;
        #endregion

        #region Public Properties

        /// <summary>
        /// 金钱变化通知
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.ChangeMoneyInfo infoChangeMoney
        {
            // Returns the stored reference itself, so changes made through it affect this message
            // before it is serialized.
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }

        #endregion

        #region IExtensible Members

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region NotiGuildWarProclaimToAll
    
    /// <summary>
    /// Notice carrying two optional strings at fields 1 and 2; either can be absent on its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildWarProclaimToAll")]
    public class NotiGuildWarProclaimToAll : global::ProtoBuf.IExtensible
    {
        #region Private Fields

        /// <summary>
        /// Null marks an absent name; an empty string is a present value and is still written.
        /// </summary>
        private string _strAttackGuildName;
        private string _strDefenceGuildName;
        private global::ProtoBuf.IExtension extensionObject;
        #endregion

        #region Public Properties

        /// <summary>
        /// 攻击方公会名
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strAttackGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strAttackGuildName
        {
            // An absent name reads as "", so callers need no null check, but "" cannot show
            // whether the name was sent empty or not sent; check strAttackGuildNameSpecified for
            // that.
            get { return _strAttackGuildName ?? ""; }
            // Assigning null through this setter makes the field absent again, unlike the numeric
            // setters, which can only make a field present.
            set { _strAttackGuildName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strAttackGuildNameSpecified
        {
            get { return _strAttackGuildName != null; }
            // Setting true on a null name stores "" as a present value; setting false discards the
            // current name.
            set { if (value == (_strAttackGuildName == null)) _strAttackGuildName = value ? strAttackGuildName : (global::System.String)null; }
        }

        /// <summary>
        /// 防御方公会名
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"strDefenceGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strDefenceGuildName
        {
            get { return _strDefenceGuildName ?? ""; }
            set { _strDefenceGuildName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strDefenceGuildNameSpecified
        {
            get { return _strDefenceGuildName != null; }
            // Same rule for the defence name; the two Specified flags are independent of each
            // other.
            set { if (value == (_strDefenceGuildName == null)) _strDefenceGuildName = value ? strDefenceGuildName : (global::System.String)null; }
        }

        #endregion

        #region IExtensible Members

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// These two pairs let protobuf-net skip each name on its own whenever its backing field is
        /// null.
        /// </summary>
        private bool ShouldSerializestrAttackGuildName()
        {
            return strAttackGuildNameSpecified;
        }

        private void ResetstrAttackGuildName()
        {
            strAttackGuildNameSpecified = false;
        }

        private bool ShouldSerializestrDefenceGuildName()
        {
            return strDefenceGuildNameSpecified;
        }

        private void ResetstrDefenceGuildName()
        {
            strDefenceGuildNameSpecified = false;
        }
        #endregion
    }

    #endregion

    #region NotiGuildWarProclaimToAttackGuild
    
    /// <summary>
    /// Notice with one optional ulong id at field 1, written only after the id has been assigned or
    /// marked present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildWarProclaimToAttackGuild")]
    public class NotiGuildWarProclaimToAttackGuild : global::ProtoBuf.IExtensible
    {
        #region Private Fields

        /// <summary>
        /// Null until assigned; an id of 0 assigned explicitly is still sent.
        /// </summary>
        private global::System.Nullable<ulong> _nDefenceGuildId;
        private global::ProtoBuf.IExtension extensionObject;
        #endregion

        #region Public Properties

        /// <summary>
        /// 被挑战方GuildId
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nDefenceGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nDefenceGuildId
        {
            get { return _nDefenceGuildId ?? default(ulong); }
            set { _nDefenceGuildId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDefenceGuildIdSpecified
        {
            get { return _nDefenceGuildId != null; }
            // Same toggle rule: true on an unset id stores 0 as present, and false clears the id.
            set { if (value == (_nDefenceGuildId == null)) _nDefenceGuildId = value ? nDefenceGuildId : (global::System.Nullable<ulong>)null ; }
        }

        #endregion

        #region IExtensible Members

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion

        #region Public Methods

        private bool ShouldSerializenDefenceGuildId()
        {
            return nDefenceGuildIdSpecified;
        }

        private void ResetnDefenceGuildId()
        {
            nDefenceGuildIdSpecified = false;
        }
        #endregion
    }

    #endregion

    #region NotiGuildWarProclaimToDefenceGuild
    
    /// <summary>
    /// Same wire layout as NotiGuildWarProclaimToAttackGuild, with a single ulong at field 1, so
    /// the bytes alone do not say which of the two notices was sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildWarProclaimToDefenceGuild")]
    public class NotiGuildWarProclaimToDefenceGuild : global::ProtoBuf.IExtensible
    {
        #region Private Fields

        /// <summary>
        /// Null means the id was never assigned, which keeps field 1 off the wire.
        /// </summary>
        private global::System.Nullable<ulong> _nAttackGuildId;
        private global::ProtoBuf.IExtension extensionObject;
        #endregion

        #region Public Properties

        /// <summary>
        /// 挑战方GuildId
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nAttackGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nAttackGuildId
        {
            get { return _nAttackGuildId ?? default(ulong); }
            set { _nAttackGuildId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAttackGuildIdSpecified
        {
            get { return _nAttackGuildId != null; }
            // Setting true on an unset id makes 0 present; setting false clears any id held.
            set { if (value == (_nAttackGuildId == null)) _nAttackGuildId = value ? nAttackGuildId : (global::System.Nullable<ulong>)null ; }
        }

        #endregion

        #region IExtensible Members

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion

        #region Public Methods

        private bool ShouldSerializenAttackGuildId()
        {
            return nAttackGuildIdSpecified;
        }

        private void ResetnAttackGuildId()
        {
            nAttackGuildIdSpecified = false;
        }
        #endregion
    }

    #endregion

    #region ReqGuildWarInfo
    
    /// <summary>
    /// Request with no declared fields; it serializes to zero bytes unless its extension object
    /// holds fields read earlier.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqGuildWarInfo")]
    public class ReqGuildWarInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only state here: anything received that this empty contract does not declare is kept
        /// in this object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;


        #region IExtensible Members

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ResGuildWarInfo
    
    /// <summary>
    /// Response combining an optional name, three optional counts and a repeated list at field 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResGuildWarInfo")]
    public class ResGuildWarInfo : global::ProtoBuf.IExtensible
    {
        #region Private Fields

        /// <summary>
        /// Same presence rules as the other string fields: null is absent, and "" is present.
        /// </summary>
        private string _strGuildName;
        private global::System.Nullable<uint> _nWin;
        private global::System.Nullable<uint> _nDraw;
        private global::System.Nullable<uint> _nLose;
        private global::ProtoBuf.IExtension extensionObject;
        #endregion

        #region Public Properties

        /// <summary>
        /// 公会名
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strGuildName
        {
            get { return _strGuildName ?? ""; }
            set { _strGuildName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strGuildNameSpecified
        {
            get { return _strGuildName != null; }
            set { if (value == (_strGuildName == null)) _strGuildName = value ? strGuildName : (global::System.String)null; }
        }

        /// <summary>
        /// Fields 2 to 4 repeat the count layout of ResGuildWarRecorde, but the two contracts
        /// differ at field 1, which holds a string here and a bool there.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nWin
        {
            get { return _nWin ?? default(uint); }
            set { _nWin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWinSpecified
        {
            get { return _nWin != null; }
            set { if (value == (_nWin == null)) _nWin = value ? nWin : (global::System.Nullable<uint>)null ; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"nDraw", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDraw
        {
            get { return _nDraw ?? default(uint); }
            set { _nDraw = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDrawSpecified
        {
            get { return _nDraw != null; }
            set { if (value == (_nDraw == null)) _nDraw = value ? nDraw : (global::System.Nullable<uint>)null ; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"nLose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLose
        {
            get { return _nLose ?? default(uint); }
            set { _nLose = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLoseSpecified
        {
            get { return _nLose != null; }
            // Setting true on an unset count stores 0 as present; setting false clears it back to
            // null.
            set { if (value == (_nLose == null)) _nLose = value ? nLose : (global::System.Nullable<uint>)null ; }
        }

        /// <summary>
        /// 挑战列表
        /// </summary>
        private readonly List<landario.GuildSmallInfo2> _listWarGuild = new List<landario.GuildSmallInfo2>();
        /// <summary>
        /// No IsRequired or Specified here: each element is written as its own field-5 entry, and
        /// an empty list writes nothing, so an empty list and an absent one look the same on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, Name = @"listWarGuild", DataFormat = DataFormat.Default)]
        public List<landario.GuildSmallInfo2> listWarGuild
        {
            // There is no setter. The list is created with the message and is never null, so
            // callers fill it with Add, and deserialization appends to it instead of replacing it.
            // Merging into an instance that already holds entries keeps the old ones.
            get { return _listWarGuild; }
        }

        #endregion

        #region IExtensible Members

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Serialization hooks exist only for the four scalars; the list needs none, since its
        /// emptiness already decides whether anything is written.
        /// </summary>
        private bool ShouldSerializestrGuildName()
        {
            return strGuildNameSpecified;
        }

        private void ResetstrGuildName()
        {
            strGuildNameSpecified = false;
        }

        private bool ShouldSerializenWin()
        {
            return nWinSpecified;
        }

        private void ResetnWin()
        {
            nWinSpecified = false;
        }

        private bool ShouldSerializenDraw()
        {
            return nDrawSpecified;
        }

        private void ResetnDraw()
        {
            nDrawSpecified = false;
        }

        private bool ShouldSerializenLose()
        {
            return nLoseSpecified;
        }

        private void ResetnLose()
        {
            nLoseSpecified = false;
        }
        #endregion
    }

    #endregion

    #region ReqGuildWarGuildInfo
    
    /// <summary>
    /// Request with one optional guild id at field 1, laid out like the other single-id requests in
    /// this file.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqGuildWarGuildInfo")]
    public class ReqGuildWarGuildInfo : global::ProtoBuf.IExtensible
    {
        #region Private Fields

        /// <summary>
        /// Null until assigned, so an omitted id and an explicit 0 stay distinguishable.
        /// </summary>
        private global::System.Nullable<ulong> _nGuildId;
        private global::ProtoBuf.IExtension extensionObject;
        #endregion

        #region Public Properties

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nGuildId
        {
            get { return _nGuildId ?? default(ulong); }
            set { _nGuildId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildIdSpecified
        {
            get { return _nGuildId != null; }
            // Setting true on an unset id stores 0 as present; setting false drops the id to null.
            set { if (value == (_nGuildId == null)) _nGuildId = value ? nGuildId : (global::System.Nullable<ulong>)null ; }
        }

        #endregion

        #region IExtensible Members

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// protobuf-net calls this by name to decide whether field 1 is written.
        /// </summary>
        private bool ShouldSerializenGuildId()
        {
            return nGuildIdSpecified;
        }

        /// <summary>
        /// Makes the id absent again, so the next serialization leaves field 1 out.
        /// </summary>
        private void ResetnGuildId()
        {
            nGuildIdSpecified = false;
        }
        #endregion
    }

    #endregion

}
