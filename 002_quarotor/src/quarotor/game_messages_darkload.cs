/*
 * Defines protobuf-net message contracts: request, response and notification bodies that the
 * program converts to and from protocol buffer bytes. Each optional scalar field lives in a
 * nullable backing field, so an unset field can be told apart from one set to zero or to an empty
 * string. The public getter hides that difference by returning the type default, while the paired
 * Specified property, ShouldSerialize method and Reset method expose and control presence for
 * protobuf-net and for XML and component-model tooling. Message-typed fields use null for absence,
 * and repeated fields are read-only lists created with the object. Every class keeps an extension
 * store, so fields it does not declare survive a read followed by a rewrite.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace quarotor {
    /// <summary>
    /// Two optional unsigned fields at tags 1 and 2. Only the tag numbers matter to the binary
    /// encoding; the Name values show up in generated schemas, so renaming a C# property does not
    /// break the wire format but changing a tag does.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiGrowthInfoUpdate")]
    public class NotiGrowthInfoUpdate : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Null means field 1 was neither read nor assigned. A 0 that actually arrives on the wire
        /// is stored as 0, not null, so presence survives a round trip.
        /// </summary>
        private uint? _nPackageId = null;
        /// <summary>
        /// TwosComplement writes the uint as a plain varint, so small ids stay short: 5 at tag 1
        /// encodes as the key byte 0x08 (field 1 shifted left 3, wire type 0) followed by 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nPackageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nPackageId {
            // An absent field reads as 0, which looks the same as an explicit 0; check
            // nPackageIdSpecified when that difference matters. Assigning any value, including 0,
            // marks the field present.
            get { return _nPackageId ?? default(uint); }
            set { _nPackageId = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the flag from being written as its own XML element, and Browsable(false)
        /// hides it from property grids; neither attribute changes the protobuf encoding.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPackageIdSpecified {
            // Presence is simply whether the backing field is non-null.
            get { return _nPackageId != null; }
            // The assignment runs only when the requested state differs from the current one.
            // Setting true on an absent field stores the getter's default, 0, so the field becomes
            // present with value 0. Setting false on a present field clears it to null. Repeating
            // the current state does nothing and keeps any stored value.
            set { if (value == (_nPackageId == null)) _nPackageId = value ? this.nPackageId : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net looks for a method named ShouldSerialize plus the property name. Returning
        /// false here makes it skip tag 1 entirely, so an unset id adds no bytes.
        /// </summary>
        private bool ShouldSerializenPackageId() { return nPackageIdSpecified; }
        /// <summary>
        /// Reset plus the property name is the component-model convention for restoring a default;
        /// here it clears presence rather than storing 0.
        /// </summary>
        private void ResetnPackageId() { nPackageIdSpecified = false; }

        /// <summary>
        /// Same pattern as the field above, at tag 2. Setting only nPackageId leaves nStep absent,
        /// so it is not written.
        /// </summary>
        private uint? _nStep = null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStep {
            get { return _nStep ?? default(uint); }
            set { _nStep = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStepSpecified {
            get { return _nStep != null; }
            set { if (value == (_nStep == null)) _nStep = value ? this.nStep : (uint?)null; }
        }
        private bool ShouldSerializenStep() { return nStepSpecified; }
        private void ResetnStep() { nStepSpecified = false; }

        /// <summary>
        /// Holds wire fields this class does not declare. It stays null until something asks for it
        /// with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference. The
        /// helper creates the store on demand when createIfMissing is true; otherwise it returns
        /// the existing store, or null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the optional tag-1 id, with the same presence rules as the update message
    /// above. An instance with no id set and no captured extension data encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiGrowthEnd")]
    public class NotiGrowthEnd : global::ProtoBuf.IExtensible {
        private uint? _nPackageId = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nPackageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nPackageId {
            get { return _nPackageId ?? default(uint); }
            set { _nPackageId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPackageIdSpecified {
            get { return _nPackageId != null; }
            set { if (value == (_nPackageId == null)) _nPackageId = value ? this.nPackageId : (uint?)null; }
        }
        private bool ShouldSerializenPackageId() { return nPackageIdSpecified; }
        private void ResetnPackageId() { nPackageIdSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so its encoded body is empty apart from any unknown fields kept in the
    /// extension store. Because the bytes carry no type marker, code that receives them has to know
    /// the message type from framing outside these bytes.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqPing")]
    public class ReqPing : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Also field-less. Decoding bytes that contain only unknown fields still succeeds, and those
    /// fields end up in the extension store.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResPong")]
    public class ResPong : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One optional uint at tag 1; the only way to tell absent from 0 is nSuidSpecified.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiAlreadyDie")]
    public class NotiAlreadyDie : global::ProtoBuf.IExtensible {
        private uint? _nSuid = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSuid {
            get { return _nSuid ?? default(uint); }
            set { _nSuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSuidSpecified {
            get { return _nSuid != null; }
            set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
        }
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        private void ResetnSuid() { nSuidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Mixes a string at tag 1 and a uint at tag 2. Each is written only when it is present.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqSetPushKey")]
    public class ReqSetPushKey : global::ProtoBuf.IExtensible {
        /// <summary>
        /// For strings, null plays the role that an empty Nullable plays for numbers: it marks the
        /// field as absent.
        /// </summary>
        private string _strPushKey = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strPushKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strPushKey {
            // The getter turns absence into "", so callers never see null. An explicitly assigned
            // "" is still present and is written as a zero-length field, whereas null is skipped.
            get { return _strPushKey ?? ""; }
            // Assigning null here clears presence. The numeric properties cannot do that, because
            // their setters take a non-nullable uint.
            set { _strPushKey = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strPushKeySpecified {
            get { return _strPushKey != null; }
            // Setting true on an absent key stores "", so the field becomes present and empty;
            // setting false drops it back to null.
            set { if (value == (_strPushKey == null)) _strPushKey = value ? this.strPushKey : (string)null; }
        }
        private bool ShouldSerializestrPushKey() { return strPushKeySpecified; }
        private void ResetstrPushKey() { strPushKeySpecified = false; }

        /// <summary>
        /// Uint at tag 2, independent of the string. Either, both or neither may be present.
        /// </summary>
        private uint? _nClientType = null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nClientType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nClientType {
            get { return _nClientType ?? default(uint); }
            set { _nClientType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nClientTypeSpecified {
            get { return _nClientType != null; }
            set { if (value == (_nClientType == null)) _nClientType = value ? this.nClientType : (uint?)null; }
        }
        private bool ShouldSerializenClientType() { return nClientTypeSpecified; }
        private void ResetnClientType() { nClientTypeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-less response; any content arriving for it is kept only as extension data.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResSetPushKey")]
    public class ResSetPushKey : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-less notification. Its encoded body matches the other empty classes in this namespace,
    /// so the class alone does not identify it on the wire.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiInitWeeklyPackage")]
    public class NotiInitWeeklyPackage : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Another empty body; it differs from the weekly one only in class and contract name.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiInitMonthlyPackage")]
    public class NotiInitMonthlyPackage : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single optional string at tag 1.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqNickNameChangeUseItem")]
    public class ReqNickNameChangeUseItem : global::ProtoBuf.IExtensible {
        private string _strChangeNick = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strChangeNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strChangeNick {
            get { return _strChangeNick ?? ""; }
            set { _strChangeNick = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strChangeNickSpecified {
            get { return _strChangeNick != null; }
            set { if (value == (_strChangeNick == null)) _strChangeNick = value ? this.strChangeNick : (string)null; }
        }
        private bool ShouldSerializestrChangeNick() { return strChangeNickSpecified; }
        private void ResetstrChangeNick() { strChangeNickSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same tag, wire type and field name as the request, so one byte sequence decodes as either
    /// class with the same value.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResNickNameChangeUseItem")]
    public class ResNickNameChangeUseItem : global::ProtoBuf.IExtensible {
        private string _strChangeNick = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strChangeNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strChangeNick {
            get { return _strChangeNick ?? ""; }
            set { _strChangeNick = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strChangeNickSpecified {
            get { return _strChangeNick != null; }
            set { if (value == (_strChangeNick == null)) _strChangeNick = value ? this.strChangeNick : (string)null; }
        }
        private bool ShouldSerializestrChangeNick() { return strChangeNickSpecified; }
        private void ResetstrChangeNick() { strChangeNickSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One optional string at tag 1. It encodes exactly like the nickname messages even though the
    /// property name differs.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqGuildNameChangeUseItem")]
    public class ReqGuildNameChangeUseItem : global::ProtoBuf.IExtensible {
        private string _strGuildName = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strGuildName {
            get { return _strGuildName ?? ""; }
            set { _strGuildName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strGuildNameSpecified {
            get { return _strGuildName != null; }
            set { if (value == (_strGuildName == null)) _strGuildName = value ? this.strGuildName : (string)null; }
        }
        private bool ShouldSerializestrGuildName() { return strGuildNameSpecified; }
        private void ResetstrGuildName() { strGuildNameSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one nested message at tag 1 and no scalar fields.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResGuildNameChangeUseItem")]
    public class ResGuildNameChangeUseItem : global::ProtoBuf.IExtensible {
        /// <summary>
        /// For message-typed fields, null means absent and the getter returns null rather than an
        /// empty object, so callers must null-check. DefaultValue(null) marks null as the default,
        /// and a null value writes nothing. A non-null value is written as a length-delimited
        /// embedded message.
        /// </summary>
        private landario.IntergrationItemInfo _infoDeleteItem = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"infoDeleteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public landario.IntergrationItemInfo infoDeleteItem {
            get { return _infoDeleteItem; }
            set { _infoDeleteItem = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A 64-bit id at tag 1 and a string at tag 2, both optional.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiGuildNameChange")]
    public class NotiGuildNameChange : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The ulong varint grows with magnitude: values below 128 take one byte, and the largest
        /// values take ten.
        /// </summary>
        private ulong? _nGuildIdx = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nGuildIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nGuildIdx {
            get { return _nGuildIdx ?? default(ulong); }
            set { _nGuildIdx = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildIdxSpecified {
            get { return _nGuildIdx != null; }
            set { if (value == (_nGuildIdx == null)) _nGuildIdx = value ? this.nGuildIdx : (ulong?)null; }
        }
        private bool ShouldSerializenGuildIdx() { return nGuildIdxSpecified; }
        private void ResetnGuildIdx() { nGuildIdxSpecified = false; }

        /// <summary>
        /// Same string presence rules as above. An unset name reads as "" but is not written, so a
        /// receiver cannot tell it from an explicit empty name without strGuildNameSpecified.
        /// </summary>
        private string _strGuildName = null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strGuildName {
            get { return _strGuildName ?? ""; }
            set { _strGuildName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strGuildNameSpecified {
            get { return _strGuildName != null; }
            set { if (value == (_strGuildName == null)) _strGuildName = value ? this.strGuildName : (string)null; }
        }
        private bool ShouldSerializestrGuildName() { return strGuildNameSpecified; }
        private void ResetstrGuildName() { strGuildNameSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two optional uints at tags 1 and 2.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqRemoveBuff")]
    public class ReqRemoveBuff : global::ProtoBuf.IExtensible {
        private uint? _nSuid = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSuid {
            get { return _nSuid ?? default(uint); }
            set { _nSuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSuidSpecified {
            get { return _nSuid != null; }
            set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
        }
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        private void ResetnSuid() { nSuidSpecified = false; }

        /// <summary>
        /// Because absent reads as 0, code that uses only the getter cannot tell an unset index
        /// from an explicit 0; the Specified flag can.
        /// </summary>
        private uint? _nRemoveBuffIdx = null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nRemoveBuffIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRemoveBuffIdx {
            get { return _nRemoveBuffIdx ?? default(uint); }
            set { _nRemoveBuffIdx = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRemoveBuffIdxSpecified {
            get { return _nRemoveBuffIdx != null; }
            set { if (value == (_nRemoveBuffIdx == null)) _nRemoveBuffIdx = value ? this.nRemoveBuffIdx : (uint?)null; }
        }
        private bool ShouldSerializenRemoveBuffIdx() { return nRemoveBuffIdxSpecified; }
        private void ResetnRemoveBuffIdx() { nRemoveBuffIdxSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Empty like the weekly and monthly notifications; only the surrounding framing distinguishes
    /// them.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiInitDailyPackage")]
    public class NotiInitDailyPackage : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One nested message at tag 1.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiAutoRevival")]
    public class NotiAutoRevival : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Null means absent, as with the other message-typed fields. A non-null value is written
        /// even if all of its own fields are unset, which yields an empty embedded message.
        /// </summary>
        private landario.BaseCharInfo _infoRevivalChar = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"infoRevivalChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public landario.BaseCharInfo infoRevivalChar {
            get { return _infoRevivalChar; }
            set { _infoRevivalChar = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One nested message at tag 1, with the same null-means-absent rule.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiUpdateStoreBuffUseCount")]
    public class NotiUpdateStoreBuffUseCount : global::ProtoBuf.IExtensible {
        private landario.StoreBuffUseInfo _infoStoreBuffUse = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"infoStoreBuffUse", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public landario.StoreBuffUseInfo infoStoreBuffUse {
            get { return _infoStoreBuffUse; }
            set { _infoStoreBuffUse = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One optional uint at tag 1. An unset id is not written, and the receiver reads it as 0.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqUpgradeClass")]
    public class ReqUpgradeClass : global::ProtoBuf.IExtensible {
        private uint? _nUpgradeClassId = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nUpgradeClassId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nUpgradeClassId {
            get { return _nUpgradeClassId ?? default(uint); }
            set { _nUpgradeClassId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUpgradeClassIdSpecified {
            get { return _nUpgradeClassId != null; }
            set { if (value == (_nUpgradeClassId == null)) _nUpgradeClassId = value ? this.nUpgradeClassId : (uint?)null; }
        }
        private bool ShouldSerializenUpgradeClassId() { return nUpgradeClassIdSpecified; }
        private void ResetnUpgradeClassId() { nUpgradeClassIdSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The largest contract here: an optional uint at tag 1, repeated fields at tags 2, 3 and 7,
    /// and three optional nested messages at tags 4 to 6.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResUpgradeClass")]
    public class ResUpgradeClass : global::ProtoBuf.IExtensible {
        private uint? _nUpgradeClassId = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nUpgradeClassId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nUpgradeClassId {
            get { return _nUpgradeClassId ?? default(uint); }
            set { _nUpgradeClassId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUpgradeClassIdSpecified {
            get { return _nUpgradeClassId != null; }
            set { if (value == (_nUpgradeClassId == null)) _nUpgradeClassId = value ? this.nUpgradeClassId : (uint?)null; }
        }
        private bool ShouldSerializenUpgradeClassId() { return nUpgradeClassIdSpecified; }
        private void ResetnUpgradeClassId() { nUpgradeClassIdSpecified = false; }

        /// <summary>
        /// Repeated fields have no IsRequired flag or Specified pair. An empty list writes nothing,
        /// so presence is just Count greater than zero. The list is read-only and created with the
        /// object, so it is never null and callers fill it with Add rather than assigning.
        /// Deserializing into an instance that already holds items appends to them.
        /// </summary>
        private readonly List<landario.SkillInfo> _listSkill = new List<landario.SkillInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"listSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<landario.SkillInfo> listSkill {
            get { return _listSkill; }
        }

        /// <summary>
        /// Same list rules at tag 3. Each element is written as its own length-delimited entry, in
        /// list order.
        /// </summary>
        private readonly List<landario.EquipItemInfo> _listEquipItem = new List<landario.EquipItemInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"listEquipItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<landario.EquipItemInfo> listEquipItem {
            get { return _listEquipItem; }
        }

        /// <summary>
        /// The PVE and PVP stats are separate nested messages of the same type at tags 4 and 5.
        /// Either may be null independently of the other.
        /// </summary>
        private landario.CharStatInfo _infoStatPVE = null;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public landario.CharStatInfo infoStatPVE {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }

        private landario.CharStatInfo _infoStatPVP = null;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public landario.CharStatInfo infoStatPVP {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }

        /// <summary>
        /// Tag 6, with the same null-means-absent rule.
        /// </summary>
        private landario.HpMpInfo _infoHpMp = null;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public landario.HpMpInfo infoHpMp {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }

        /// <summary>
        /// Without IsPacked, each id is written as its own tag-7 varint. For example, three ids of
        /// value 1 take six bytes: the key byte 0x38 (7 shifted left 3) plus one value byte for
        /// each id.
        /// </summary>
        private readonly List<uint> _listAcquireItemId = new List<uint>();
        [global::ProtoBuf.ProtoMemberAttribute(7, Name = @"listAcquireItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> listAcquireItemId {
            get { return _listAcquireItemId; }
        }

        /// <summary>
        /// The extension store also keeps any tags above 7 that this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
