/*
 * Declares protobuf-net message contracts for mail, quest, daily, quest-scroll, custom-skill and
 * world-boss data; the classes hold data and serialization hooks only, with no game logic. Each
 * optional scalar keeps a nullable backing field, so a field that was never assigned stays
 * distinct from one assigned its default. The public getter hides null behind a fallback value,
 * the matching Specified property reports presence, and protobuf-net calls the private
 * ShouldSerialize and Reset pair to decide whether to write or clear the field. Repeated members
 * are read-only lists created with the object, so callers fill them in place. Every class also
 * keeps an extension slot, so fields with tags it does not declare survive a read followed by a
 * rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace quarotor {
    /// <summary>
    /// The contract Name is a schema-level label. On the wire, fields are identified only by their
    /// tag numbers, so renaming the class leaves the bytes unchanged, but changing a tag does not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotiMailAdd")]
    public class NotiMailAdd : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Stays null until GetExtensionObject is asked to create it, which happens when
        /// protobuf-net must store a field whose tag this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// A reference member has no Specified flag: null means absent, and a null value is not
        /// written. When the field arrives, protobuf-net builds a landario.MailInfo and reads the
        /// nested message into it.
        /// </summary>
        private landario.MailInfo _stMailInfo = null;
        /// <summary>
        /// DataFormat.Default on a message-typed member writes it as a length-prefixed nested
        /// message under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stMailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.MailInfo stMailInfo {
            get { return _stMailInfo; }
            set { _stMailInfo = value; }
        }
        /// <summary>
        /// This is an explicit interface implementation, reachable only through an IExtensible
        /// reference. Passing the field by ref lets the helper create and store the extension
        /// object on first use when createIfMissing is true, and otherwise leave it null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A request carrying one optional enum. Its presence rules matter because an unset value and
    /// an explicit Exist read the same through the getter.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReqMailInfoAllUpdate")]
    public class ReqMailInfoAllUpdate : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Null means the value was neither received nor assigned.
        /// </summary>
        private landario.MailStateType? _eUpdateStateType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"eUpdateStateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.MailStateType eUpdateStateType
        {
            // An unset value reads as MailStateType.Exist, so callers cannot tell "absent" from
            // "Exist" through this getter and must check eUpdateStateTypeSpecified.
            get { return _eUpdateStateType ?? landario.MailStateType.Exist; }
            set { _eUpdateStateType = value; }
        }
        /// <summary>
        /// This is a presence flag, not data. XmlIgnore keeps it out of XML output, and
        /// Browsable(false) hides it from designers and property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eUpdateStateTypeSpecified
        {
            get { return _eUpdateStateType != null; }
            set
            {
                // Acts only when the requested state differs from the current one. For example,
                // with the field null, setting true stores the getter's fallback (Exist), so that
                // value is now written explicitly. With a value present, setting false clears it
                // back to null. Setting true on a present value, or false on a null one, changes
                // nothing.
                if (value == (_eUpdateStateType == null)) _eUpdateStateType = value ? this.eUpdateStateType : (landario.MailStateType?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this private method by its ShouldSerialize name pattern and writes
        /// tag 1 only when it returns true. A value that was never assigned therefore adds no bytes
        /// to the message.
        /// </summary>
        private bool ShouldSerializeeUpdateStateType() { return eUpdateStateTypeSpecified; }
        /// <summary>
        /// Found by the Reset name pattern. Clearing through the Specified setter returns the field
        /// to null instead of storing a fallback.
        /// </summary>
        private void ReseteUpdateStateType() { eUpdateStateTypeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ResMailInfoAllUpdate")]
    public class ResMailInfoAllUpdate : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The list is created with the instance and has no setter, so the property never returns
        /// null. Callers add entries to it, and deserialization appends each received entry to
        /// whatever the list already holds.
        /// </summary>
        private readonly System.Collections.Generic.List<landario.MailInfo> _listMailInfo = new System.Collections.Generic.List<landario.MailInfo>();
        /// <summary>
        /// There is no IsRequired or Specified pair because a repeated field's presence is its item
        /// count; an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listMailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<landario.MailInfo> listMailInfo
        {
            get { return _listMailInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A notification that pairs an item list with an optional weight; either field may be absent
    /// independently of the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiMailTakeAllItemBox")]
    public class NotiMailTakeAllItemBox : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Follows the same fill-in-place rule as listMailInfo: a read-only reference, appended to
        /// during deserialization.
        /// </summary>
        private readonly System.Collections.Generic.List<landario.IntergrationItemInfo> _listTakeItem = new System.Collections.Generic.List<landario.IntergrationItemInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listTakeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<landario.IntergrationItemInfo> listTakeItem
        {
            get { return _listTakeItem; }
        }
  
        /// <summary>
        /// Nullable so that an explicitly sent weight of 0 can be told apart from no weight. Both
        /// read as 0 through nCurrentWeight; only nCurrentWeightSpecified differs.
        /// </summary>
        private int? _nCurrentWeight;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative weight occupies ten bytes
        /// on the wire, while small non-negative values take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurrentWeight
        {
            get { return _nCurrentWeight ?? default(int); }
            set { _nCurrentWeight = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentWeightSpecified
        {
            get { return _nCurrentWeight != null; }
            set
            {
                // Follows the same toggle rule as eUpdateStateTypeSpecified: turning it on while
                // unset stores 0 and marks the field for writing.
                if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null;
            }
        }
        private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
        private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This and the following notification classes each wrap a single repeated list at tag 1 plus
    /// the extension slot, and nothing else.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiNewQuest")]
    public class NotiNewQuest : global::ProtoBuf.IExtensible {
        /// <summary>
        /// A read-only list that receivers read items from and senders fill before serializing. An
        /// empty list produces an empty message body.
        /// </summary>
        private readonly System.Collections.Generic.List<landario.QuestInfo> _listNewQuestInfo = new System.Collections.Generic.List<landario.QuestInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listNewQuestInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<landario.QuestInfo> listNewQuestInfo
        {
            get { return _listNewQuestInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as NotiNewQuest, with QuestDailyInfo elements.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiNewQuestDaily")]
    public class NotiNewQuestDaily : global::ProtoBuf.IExtensible {
        private readonly System.Collections.Generic.List<landario.QuestDailyInfo> _listNewQuestDailyInfo = new System.Collections.Generic.List<landario.QuestDailyInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listNewQuestDailyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<landario.QuestDailyInfo> listNewQuestDailyInfo
        {
            get { return _listNewQuestDailyInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as NotiNewQuest, with MissionDailyInfo elements.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiNewMissionDaily")]
    public class NotiNewMissionDaily : global::ProtoBuf.IExtensible {
        private readonly System.Collections.Generic.List<landario.MissionDailyInfo> _listNewMissionDailyInfo = new System.Collections.Generic.List<landario.MissionDailyInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listNewMissionDailyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<landario.MissionDailyInfo> listNewMissionDailyInfo
        {
            get { return _listNewMissionDailyInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The field layout matches NotiNewQuest exactly, including the member name listNewQuestInfo
    /// and tag 1. The same bytes therefore deserialize into either class, and only the type the
    /// receiver chooses separates them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiUpdateQuest")]
    public class NotiUpdateQuest : global::ProtoBuf.IExtensible {
        private readonly System.Collections.Generic.List<landario.QuestInfo> _listNewQuestInfo = new System.Collections.Generic.List<landario.QuestInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listNewQuestInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<landario.QuestInfo> listNewQuestInfo
        {
            get { return _listNewQuestInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as NotiNewQuestDaily; only the contract name differs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiUpdateQuestDaily")]
    public class NotiUpdateQuestDaily : global::ProtoBuf.IExtensible {
        private readonly System.Collections.Generic.List<landario.QuestDailyInfo> _listNewQuestDailyInfo = new System.Collections.Generic.List<landario.QuestDailyInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listNewQuestDailyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<landario.QuestDailyInfo> listNewQuestDailyInfo
        {
            get { return _listNewQuestDailyInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as NotiNewMissionDaily; only the contract name differs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiUpdateMissionDaily")]
    public class NotiUpdateMissionDaily : global::ProtoBuf.IExtensible {
        private readonly System.Collections.Generic.List<landario.MissionDailyInfo> _listNewMissionDailyInfo = new System.Collections.Generic.List<landario.MissionDailyInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listNewMissionDailyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<landario.MissionDailyInfo> listNewMissionDailyInfo
        {
            get { return _listNewMissionDailyInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiUpdateQuestScroll")]
    public class NotiUpdateQuestScroll : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Holds QuestScrollInfo elements at tag 1, filled in place like the other lists.
        /// </summary>
        private readonly System.Collections.Generic.List<landario.QuestScrollInfo> _listNewScrollQuestInfo = new System.Collections.Generic.List<landario.QuestScrollInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listNewScrollQuestInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<landario.QuestScrollInfo> listNewScrollQuestInfo
        {
            get { return _listNewScrollQuestInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiQuestScrollIssuedCntRefresh")]
    public class NotiQuestScrollIssuedCntRefresh : global::ProtoBuf.IExtensible {
        /// <summary>
        /// A single optional nested message with no presence flag: null means it was not sent, and
        /// a null value is skipped when writing.
        /// </summary>
        private landario.QuestScrollDailyInfo _infoQuestScrollDailyInfo = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"infoQuestScrollDailyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.QuestScrollDailyInfo infoQuestScrollDailyInfo
        {
            get { return _infoQuestScrollDailyInfo; }
            set { _infoQuestScrollDailyInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A notification mixing presence-tracked scalars with a list. Each optional field has its own
    /// Specified, ShouldSerialize and Reset trio, so any subset of them may be sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiUseCustomSkill")]
    public class NotiUseCustomSkill : global::ProtoBuf.IExtensible {
        private uint? _nType;
        /// <summary>
        /// A uint with TwosComplement is written as an unsigned varint: values below 128 take one
        /// byte, and 300, for example, takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nType
        {
            get { return _nType ?? default(uint); }
            set { _nType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTypeSpecified
        {
            get { return _nType != null; }
            set
            {
                if (value == (_nType == null)) _nType = value ? this.nType : (uint?)null;
            }
        }
        private bool ShouldSerializenType() { return nTypeSpecified; }
        private void ResetnType() { nTypeSpecified = false; }

        /// <summary>
        /// An unset caster reads as 0, so a receiver that must distinguish a real id of 0 from a
        /// missing one has to consult nCurrentSuidSpecified.
        /// </summary>
        private uint? _nCasterSuid;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nCasterSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCasterSuid
        {
            get { return _nCasterSuid ?? default(uint); }
            set { _nCasterSuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCasterSuidSpecified
        {
            get { return _nCasterSuid != null; }
            set
            {
                if (value == (_nCasterSuid == null)) _nCasterSuid = value ? this.nCasterSuid : (uint?)null;
            }
        }
        private bool ShouldSerializenCasterSuid() { return nCasterSuidSpecified; }
        private void ResetnCasterSuid() { nCasterSuidSpecified = false; }

        private readonly System.Collections.Generic.List<uint> _listTargetSuid = new System.Collections.Generic.List<uint>();
        /// <summary>
        /// Without IsPacked, each element is written as its own tag-3 varint entry rather than as
        /// one packed block. The list's order is kept on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"listTargetSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<uint> listTargetSuid
        {
            get { return _listTargetSuid; }
        }
  
        private float? _CreatePos_X;
        /// <summary>
        /// FixedSize writes the float as four raw bytes. The three coordinates are independent, so
        /// a receiver may get X without Y or Z and will read the missing ones as 0 unless it checks
        /// their Specified flags.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"CreatePos_X", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float CreatePos_X
        {
            get { return _CreatePos_X ?? default(float); }
            set { _CreatePos_X = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool CreatePos_XSpecified
        {
            get { return _CreatePos_X != null; }
            set
            {
                if (value == (_CreatePos_X == null)) _CreatePos_X = value ? this.CreatePos_X : (float?)null;
            }
        }
        private bool ShouldSerializeCreatePos_X() { return CreatePos_XSpecified; }
        private void ResetCreatePos_X() { CreatePos_XSpecified = false; }

        private float? _CreatePos_Y;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"CreatePos_Y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float CreatePos_Y
        {
            get { return _CreatePos_Y ?? default(float); }
            set { _CreatePos_Y = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool CreatePos_YSpecified
        {
            get { return _CreatePos_Y != null; }
            set
            {
                if (value == (_CreatePos_Y == null)) _CreatePos_Y = value ? this.CreatePos_Y : (float?)null;
            }
        }
        private bool ShouldSerializeCreatePos_Y() { return CreatePos_YSpecified; }
        private void ResetCreatePos_Y() { CreatePos_YSpecified = false; }

        private float? _CreatePos_Z;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"CreatePos_Z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float CreatePos_Z
        {
            get { return _CreatePos_Z ?? default(float); }
            set { _CreatePos_Z = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool CreatePos_ZSpecified
        {
            get { return _CreatePos_Z != null; }
            set
            {
                if (value == (_CreatePos_Z == null)) _CreatePos_Z = value ? this.CreatePos_Z : (float?)null;
            }
        }
        private bool ShouldSerializeCreatePos_Z() { return CreatePos_ZSpecified; }
        private void ResetCreatePos_Z() { CreatePos_ZSpecified = false; }
        
        /// <summary>
        /// Null marks the name as unset; it is not written in that state.
        /// </summary>
        private string _strEffectName;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"strEffectName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strEffectName
        {
            // An unset name reads as an empty string rather than null, so callers can use the
            // result without a null check. Use strEffectNameSpecified to tell an empty name from a
            // missing one.
            get { return _strEffectName ?? ""; }
            set { _strEffectName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strEffectNameSpecified
        {
            get { return _strEffectName != null; }
            set
            {
                // Turning the flag on while unset stores the empty string, which is then written
                // as a zero-length field; turning it off clears the name back to null.
                if (value == (_strEffectName == null)) _strEffectName = value ? this.strEffectName : (string)null;
            }
        }
        private bool ShouldSerializestrEffectName() { return strEffectNameSpecified; }
        private void ResetstrEffectName() { strEffectNameSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three optional uints, each following the nullable-field-plus-Specified pattern, so any of
    /// them may be omitted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"NotiWorldBossData")]
    public class NotiWorldBossData : global::ProtoBuf.IExtensible {
        private uint? _ntype;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ntype
        {
            get { return _ntype ?? default(uint); }
            set { _ntype = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ntypeSpecified
        {
            get { return _ntype != null; }
            set
            {
                if (value == (_ntype == null)) _ntype = value ? this.ntype : (uint?)null;
            }
        }
        private bool ShouldSerializentype() { return ntypeSpecified; }
        private void Resetntype() { ntypeSpecified = false; }

        private uint? _nSuid;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSuid
        {
            get { return _nSuid ?? default(uint); }
            set { _nSuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSuidSpecified
        {
            get { return _nSuid != null; }
            set
            {
                if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null;
            }
        }
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        private void ResetnSuid() { nSuidSpecified = false; }

        /// <summary>
        /// Nullable, so a current value of 0 that was actually sent stays distinct from one that
        /// was never sent; both read as 0 through the getter.
        /// </summary>
        private uint? _nCurrentHp;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"nCurrentHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCurrentHp
        {
            get { return _nCurrentHp ?? default(uint); }
            set { _nCurrentHp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentHpSpecified
        {
            get { return _nCurrentHp != null; }
            set
            {
                if (value == (_nCurrentHp == null)) _nCurrentHp = value ? this.nCurrentHp : (uint?)null;
            }
        }
        private bool ShouldSerializenCurrentHp() { return nCurrentHpSpecified; }
        private void ResetnCurrentHp() { nCurrentHpSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A request with a single optional identifier.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReqQuestReward")]
    public class ReqQuestReward : global::ProtoBuf.IExtensible {
        /// <summary>
        /// If the sender never assigns nQuestId, nothing is written, and the receiver reads 0 with
        /// nQuestIdSpecified false.
        /// </summary>
        private uint? _nQuestId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nQuestId
        {
            get { return _nQuestId ?? default(uint); }
            set { _nQuestId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nQuestIdSpecified
        {
            get { return _nQuestId != null; }
            set
            {
                // Assigning 0 directly through nQuestId still sets the backing field, so tag 1 is
                // written, because ShouldSerializenQuestId tests presence, not value.
                if (value == (_nQuestId == null)) _nQuestId = value ? this.nQuestId : (uint?)null;
            }
        }
        private bool ShouldSerializenQuestId() { return nQuestIdSpecified; }
        private void ResetnQuestId() { nQuestIdSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
