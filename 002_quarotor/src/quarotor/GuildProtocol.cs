/*
 * Defines the protobuf contracts for guild messages: level and experience, join conditions, notice
 * text, buff, quest, position and member lists, single-member changes, gold, weekly score,
 * connection status, and the icon request, response and notification. Each optional scalar sits in
 * a nullable backing field, so "never set" is kept apart from "set to the default". A matching
 * Specified property and the ShouldSerialize/Reset methods expose that state to protobuf-net, and
 * only set fields are written. List fields are read-only and built with their object. Each class
 * holds an extension object that keeps fields it does not declare.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace quarotor
{

    /// <summary>
    /// Carries a guild's level and experience; both fields are optional, so a receiver can tell a
    /// reported 0 from a field that was never sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildLvUp")]
    public class NotiGuildLvUp : global::ProtoBuf.IExtensible
    {
        public NotiGuildLvUp() {}
        
        /// <summary>
        /// Null means the field was never set or never read from the wire; any non-null value,
        /// including 0, counts as present and is serialized.
        /// </summary>
        private uint? _nLv;
        /// <summary>
        /// Tag 1 identifies this field on the wire, so changing the number breaks compatibility
        /// with peers that still use it; TwosComplement writes the uint as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLv
        {
            // An unset field reads as 0, so callers that must tell "absent" from "zero" check
            // nLvSpecified rather than this getter.
            get { return _nLv ?? default(uint); }
            set { _nLv = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep the presence flag out of XML output and property
        /// grids, so only the value itself shows there.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLvSpecified
        {
            get { return _nLv != null; }
            set
            {
                // The setter acts only when the flag would change. Setting true on an unset field
                // stores the getter's default: null becomes 0 and the field is then serialized.
                // Setting false on a set field clears it to null. Setting true when already set,
                // or false when already unset, leaves the stored value alone, so an existing 5
                // stays 5.
                if( (value == (_nLv == null)) )
                    _nLv = value ? nLv : (uint?)null;
            }
        }
        /// <summary>
        /// protobuf-net and the ComponentModel conventions call this by name to decide whether to
        /// write the field, so renaming the property without renaming this method changes what is
        /// sent.
        /// </summary>
        private bool ShouldSerializenLv() { return nLvSpecified; }
        /// <summary>
        /// Clearing through the Specified setter returns the field to null, which drops it from
        /// output. Writing 0 would keep it present.
        /// </summary>
        private void ResetnLv() { nLvSpecified = false; }
        
        /// <summary>
        /// Tag 2 follows the same nullable pattern: an unset experience reads as 0 and is omitted
        /// on write.
        /// </summary>
        private uint? _nExp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nExp
        {
            get { return _nExp ?? default(uint); }
            set { _nExp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nExpSpecified
        {
            get { return _nExp != null; }
            set
            {
                if( (value == (_nExp == null)) )
                    _nExp = value ? nExp : (uint?)null;
            }
        }
        private bool ShouldSerializenExp() { return nExpSpecified; }
        private void ResetnExp() { nExpSpecified = false; }
        
        /// <summary>
        /// Holds wire fields that no ProtoMember here declares. Because they are kept, reading and
        /// then writing a message from a newer peer passes those fields on.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface member is only reachable through IExtensible. With
        /// createIfMissing true the shared helper allocates the store on first use; otherwise it
        /// may return the current null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
  
    /// <summary>
    /// Carries a guild's join requirements: a level threshold (tag 1) and an acceptance mode (tag
    /// 2). Both follow the optional-field pattern.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildJoinCondition")]
    public class NotiGuildJoinCondition : global::ProtoBuf.IExtensible
    {
        public NotiGuildJoinCondition() {}
        
        private uint? _nCheckLv;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCheckLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCheckLv
        {
            get { return _nCheckLv ?? default(uint); }
            set { _nCheckLv = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCheckLvSpecified
        {
            get { return _nCheckLv != null; }
            set
            {
                if( (value == (_nCheckLv == null)) )
                    _nCheckLv = value ? nCheckLv : (uint?)null;
            }
        }
        private bool ShouldSerializenCheckLv() { return nCheckLvSpecified; }
        private void ResetnCheckLv() { nCheckLvSpecified = false; }
        
        /// <summary>
        /// Stores the enum as nullable, so "no mode sent" stays apart from an explicit Automatic.
        /// </summary>
        private global::landario.GuildAcceptCaseType? _eAcceptCase;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eAcceptCase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::landario.GuildAcceptCaseType eAcceptCase
        {
            // An unset mode reads as Automatic. A sender that means Automatic but never assigns it
            // sends nothing, and the receiver still sees Automatic through this getter.
            get { return _eAcceptCase ?? global::landario.GuildAcceptCaseType.Automatic; }
            set { _eAcceptCase = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eAcceptCaseSpecified
        {
            get { return _eAcceptCase != null; }
            set
            {
                // Setting eAcceptCaseSpecified true on an unset field stores Automatic, the
                // getter's fallback, and that value is then serialized.
                if( (value == (_eAcceptCase == null)) )
                    _eAcceptCase = value ? eAcceptCase : (global::landario.GuildAcceptCaseType?)null;
            }
        }
        private bool ShouldSerializeeAcceptCase() { return eAcceptCaseSpecified; }
        private void ReseteAcceptCase() { eAcceptCaseSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
  
    /// <summary>
    /// Carries the guild notice text as one optional string under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildNoticeUpdate")]
    public class NotiGuildNoticeUpdate : global::ProtoBuf.IExtensible
    {
        public NotiGuildNoticeUpdate() {}
        
        /// <summary>
        /// Null means absent. An empty string is a real value and is serialized as a zero-length
        /// field.
        /// </summary>
        private string _strNotice;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strNotice
        {
            // An absent notice reads as "", so the getter cannot tell "no notice sent" from
            // "notice cleared to empty"; strNoticeSpecified can.
            get { return _strNotice ?? ""; }
            // Assigning null unsets the field and drops it from output, while assigning "" keeps
            // it present.
            set { _strNotice = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strNoticeSpecified
        {
            get { return _strNotice != null; }
            set
            {
                // Setting true on an absent notice stores "" and makes it present; setting false
                // discards any current text.
                if( (value == (_strNotice == null)) )
                    _strNotice = value ? strNotice : (string)null;
            }
        }
        private bool ShouldSerializestrNotice() { return strNoticeSpecified; }
        private void ResetstrNotice() { strNoticeSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
  
    /// <summary>
    /// Carries a list of guild buff entries under tag 1 and has no scalar fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildBuffLvUp")]
    public class NotiGuildBuffLvUp : global::ProtoBuf.IExtensible
    {
        public NotiGuildBuffLvUp() {}
        
        /// <summary>
        /// The list is created with the object and the field is readonly, so the property never
        /// returns null and callers fill it in place rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::landario.GuildBuffInfo> _listGuildBuffLvInfo = new global::System.Collections.Generic.List<global::landario.GuildBuffInfo>();
        /// <summary>
        /// Without IsRequired or a Specified pair, the field's presence is the item count: an empty
        /// list writes nothing, and each element is written as its own tag-1 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"listGuildBuffLvInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::landario.GuildBuffInfo> listGuildBuffLvInfo
        {
            get { return _listGuildBuffLvInfo; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>
    /// Carries guild quest entries under tag 1. Like the buff list, it is never null, filled in
    /// place, and omitted when empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildQuestUpdate")]
    public class NotiGuildQuestUpdate : global::ProtoBuf.IExtensible
    {
        public NotiGuildQuestUpdate() {}
        
        private readonly global::System.Collections.Generic.List<global::landario.GuildQuestInfo> _listGuildQuest = new global::System.Collections.Generic.List<global::landario.GuildQuestInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"listGuildQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::landario.GuildQuestInfo> listGuildQuest
        {
            get { return _listGuildQuest; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>
    /// Carries guild position entries under tag 1, with the same read-only, created-once list rule
    /// as the other list messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildPositionUpdate")]
    public class NotiGuildPositionUpdate : global::ProtoBuf.IExtensible
    {
        public NotiGuildPositionUpdate() {}
        
        /// <summary>
        /// No setter exists, so a caller replacing the contents must clear and re-add on this
        /// instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::landario.GuildPositionInfo> _listGuildPositionInfo = new global::System.Collections.Generic.List<global::landario.GuildPositionInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"listGuildPositionInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::landario.GuildPositionInfo> listGuildPositionInfo
        {
            get { return _listGuildPositionInfo; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>
    /// Pairs a change kind (tag 1) with an optional member record (tag 2); the tags, not the order
    /// in the source, decide wire identity.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildMemberUpdate")]
    public class NotiGuildMemberUpdate : global::ProtoBuf.IExtensible
    {
        public NotiGuildMemberUpdate() {}
        
        /// <summary>
        /// As a reference type the member record needs no Specified flag: null means absent, and
        /// DefaultValue(null) marks null as the value to leave out.
        /// </summary>
        private global::landario.GuildMemberInfo _infoMember = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infoMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::landario.GuildMemberInfo infoMember
        {
            get { return _infoMember; }
            // Storing null here removes the record from the next serialization; the eType field is
            // unaffected.
            set { _infoMember = value; }
        }
        
        /// <summary>
        /// Nullable storage keeps an unsent change kind apart from an explicit MemberUpdateType_In.
        /// </summary>
        private global::landario.GuildMemberUpdateType? _eType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::landario.GuildMemberUpdateType eType
        {
            // An unset kind reads as MemberUpdateType_In, so a message built without assigning
            // eType looks like that kind to a reader while sending no tag 1.
            get { return _eType ?? global::landario.GuildMemberUpdateType.MemberUpdateType_In; }
            set { _eType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eTypeSpecified
        {
            get { return _eType != null; }
            set
            {
                if( (value == (_eType == null)) )
                    _eType = value ? eType : (global::landario.GuildMemberUpdateType?)null;
            }
        }
        private bool ShouldSerializeeType() { return eTypeSpecified; }
        private void ReseteType() { eTypeSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>
    /// Carries the guild's gold amount as one optional uint under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildGoldUpdate")]
    public class NotiGuildGoldUpdate : global::ProtoBuf.IExtensible
    {
        public NotiGuildGoldUpdate() {}
        
        private uint? _nGold;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nGold
        {
            // Absent gold reads as 0; check nGoldSpecified where a missing amount must not be
            // taken as an empty treasury.
            get { return _nGold ?? default(uint); }
            set { _nGold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGoldSpecified
        {
            get { return _nGold != null; }
            set
            {
                if( (value == (_nGold == null)) )
                    _nGold = value ? nGold : (uint?)null;
            }
        }
        private bool ShouldSerializenGold() { return nGoldSpecified; }
        private void ResetnGold() { nGoldSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>
    /// Reports one member's weekly score: the member id under tag 1 and the score under tag 2, each
    /// independently optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildMemberWeekScoreUpdate")]
    public class NotiGuildMemberWeekScoreUpdate : global::ProtoBuf.IExtensible
    {
        public NotiGuildMemberWeekScoreUpdate() {}
        
        /// <summary>
        /// The id is a ulong varint. When unset, nMemberId reads as 0, so a message missing tag 1
        /// looks like member 0 unless nMemberIdSpecified is checked.
        /// </summary>
        private ulong? _nMemberId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nMemberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nMemberId
        {
            get { return _nMemberId ?? default(ulong); }
            set { _nMemberId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMemberIdSpecified
        {
            get { return _nMemberId != null; }
            set
            {
                if( (value == (_nMemberId == null)) )
                    _nMemberId = value ? nMemberId : (ulong?)null;
            }
        }
        private bool ShouldSerializenMemberId() { return nMemberIdSpecified; }
        private void ResetnMemberId() { nMemberIdSpecified = false; }
        
        /// <summary>
        /// The score reads as 0 when unset; nWeekScoreSpecified tells a reported zero from a
        /// missing field.
        /// </summary>
        private uint? _nWeekScore;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nWeekScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nWeekScore
        {
            get { return _nWeekScore ?? default(uint); }
            set { _nWeekScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWeekScoreSpecified
        {
            get { return _nWeekScore != null; }
            set
            {
                if( (value == (_nWeekScore == null)) )
                    _nWeekScore = value ? nWeekScore : (uint?)null;
            }
        }
        private bool ShouldSerializenWeekScore() { return nWeekScoreSpecified; }
        private void ResetnWeekScore() { nWeekScoreSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
  
    /// <summary>
    /// Reports one member's connection state: id (tag 1), connected flag (tag 2) and a
    /// connected-date string (tag 3), each optional on its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildMemberConnectUpdate")]
    public class NotiGuildMemberConnectUpdate : global::ProtoBuf.IExtensible
    {
        public NotiGuildMemberConnectUpdate() {}
        
        private ulong? _nMemberId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nMemberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nMemberId
        {
            get { return _nMemberId ?? default(ulong); }
            set { _nMemberId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMemberIdSpecified
        {
            get { return _nMemberId != null; }
            set
            {
                if( (value == (_nMemberId == null)) )
                    _nMemberId = value ? nMemberId : (ulong?)null;
            }
        }
        private bool ShouldSerializenMemberId() { return nMemberIdSpecified; }
        private void ResetnMemberId() { nMemberIdSpecified = false; }
        
        /// <summary>
        /// A nullable bool gives three states: absent, false and true. Only the last two are
        /// serialized.
        /// </summary>
        private bool? _isConnect;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isConnect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isConnect
        {
            // Absent reads as false, so a message without tag 2 looks like "disconnected" unless
            // isConnectSpecified is checked.
            get { return _isConnect ?? default(bool); }
            set { _isConnect = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isConnectSpecified
        {
            get { return _isConnect != null; }
            set
            {
                // Setting isConnectSpecified true on an absent flag stores false and makes it
                // present, so false is then sent explicitly.
                if( (value == (_isConnect == null)) )
                    _isConnect = value ? isConnect : (bool?)null;
            }
        }
        private bool ShouldSerializeisConnect() { return isConnectSpecified; }
        private void ResetisConnect() { isConnectSpecified = false; }
        
        /// <summary>
        /// The date is kept as a string with no parsing here. Null means absent, and an empty
        /// string is sent as present.
        /// </summary>
        private string _strConnectedDate;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strConnectedDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strConnectedDate
        {
            // An absent date reads as "", the same as one sent empty; strConnectedDateSpecified
            // tells them apart.
            get { return _strConnectedDate ?? ""; }
            set { _strConnectedDate = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strConnectedDateSpecified
        {
            get { return _strConnectedDate != null; }
            set
            {
                if( (value == (_strConnectedDate == null)) )
                    _strConnectedDate = value ? strConnectedDate : (string)null;
            }
        }
        private bool ShouldSerializestrConnectedDate() { return strConnectedDateSpecified; }
        private void ResetstrConnectedDate() { strConnectedDateSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
  
    /// <summary>
    /// Request to change the guild icon: an emblem id under tag 1 and a background id under tag 2,
    /// each optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqGuildIconChange")]
    public class ReqGuildIconChange : global::ProtoBuf.IExtensible
    {
        public ReqGuildIconChange() {}
        
        /// <summary>
        /// Unset ids read as 0 and are omitted. A request that must send 0 as a chosen emblem has
        /// to assign it, which marks it present.
        /// </summary>
        private uint? _nEmblem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nEmblem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEmblem
        {
            get { return _nEmblem ?? default(uint); }
            set { _nEmblem = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEmblemSpecified
        {
            get { return _nEmblem != null; }
            set
            {
                if( (value == (_nEmblem == null)) )
                    _nEmblem = value ? nEmblem : (uint?)null;
            }
        }
        private bool ShouldSerializenEmblem() { return nEmblemSpecified; }
        private void ResetnEmblem() { nEmblemSpecified = false; }
        
        /// <summary>
        /// The background follows the same pattern on its own, so a request may carry only the
        /// emblem, only the background, or both.
        /// </summary>
        private uint? _nBackGround;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nBackGround", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nBackGround
        {
            get { return _nBackGround ?? default(uint); }
            set { _nBackGround = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBackGroundSpecified
        {
            get { return _nBackGround != null; }
            set
            {
                if( (value == (_nBackGround == null)) )
                    _nBackGround = value ? nBackGround : (uint?)null;
            }
        }
        private bool ShouldSerializenBackGround() { return nBackGroundSpecified; }
        private void ResetnBackGround() { nBackGroundSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>
    /// Response to the icon change. It has the same two optional fields with the same tags as the
    /// request, so the two classes read the same wire layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResGuildIconChange")]
    public class ResGuildIconChange : global::ProtoBuf.IExtensible
    {
        public ResGuildIconChange() {}
        
        private uint? _nEmblem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nEmblem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEmblem
        {
            get { return _nEmblem ?? default(uint); }
            set { _nEmblem = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEmblemSpecified
        {
            get { return _nEmblem != null; }
            set
            {
                if( (value == (_nEmblem == null)) )
                    _nEmblem = value ? nEmblem : (uint?)null;
            }
        }
        private bool ShouldSerializenEmblem() { return nEmblemSpecified; }
        private void ResetnEmblem() { nEmblemSpecified = false; }
        
        private uint? _nBackGround;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nBackGround", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nBackGround
        {
            get { return _nBackGround ?? default(uint); }
            set { _nBackGround = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBackGroundSpecified
        {
            get { return _nBackGround != null; }
            set
            {
                if( (value == (_nBackGround == null)) )
                    _nBackGround = value ? nBackGround : (uint?)null;
            }
        }
        private bool ShouldSerializenBackGround() { return nBackGroundSpecified; }
        private void ResetnBackGround() { nBackGroundSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>
    /// Notification of an icon change, built the same way as the request and response: emblem under
    /// tag 1, background under tag 2, both optional and omitted when unset.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiGuildIconChange")]
    public class NotiGuildIconChange : global::ProtoBuf.IExtensible
    {
        public NotiGuildIconChange() {}
        
        private uint? _nEmblem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nEmblem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEmblem
        {
            get { return _nEmblem ?? default(uint); }
            set { _nEmblem = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEmblemSpecified
        {
            get { return _nEmblem != null; }
            set
            {
                if( (value == (_nEmblem == null)) )
                    _nEmblem = value ? nEmblem : (uint?)null;
            }
        }
        private bool ShouldSerializenEmblem() { return nEmblemSpecified; }
        private void ResetnEmblem() { nEmblemSpecified = false; }
        
        private uint? _nBackGround;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nBackGround", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nBackGround
        {
            get { return _nBackGround ?? default(uint); }
            set { _nBackGround = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBackGroundSpecified
        {
            get { return _nBackGround != null; }
            set
            {
                if( (value == (_nBackGround == null)) )
                    _nBackGround = value ? nBackGround : (uint?)null;
            }
        }
        private bool ShouldSerializenBackGround() { return nBackGroundSpecified; }
        private void ResetnBackGround() { nBackGroundSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Like the other classes, this keeps unknown tags in its extension store, so fields added
        /// later by a peer survive a read-and-write round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
