/*
 * Declares protobuf-net message contracts: requests and replies that carry transaction IDs,
 * signatures and payment IDs, plus three notification messages. Every scalar member follows one
 * pattern. A nullable backing field is the only record of whether the field is present, and the
 * public property reads a zero or empty default when it is absent. A Specified property reports or
 * toggles presence, and private ShouldSerialize/Reset methods let protobuf-net skip absent fields
 * when writing. The classes share no state and never call each other; a caller fills one,
 * serializes it, and reads it back after deserialization. Each class also holds an extension
 * object so that unrecognised fields survive a read-then-write round trip.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Security;

namespace quarotor
{
    /// <summary>
    /// On the wire only the tag numbers 1 to 4 and their encodings identify these members. The Name
    /// values in the attributes do not, so renaming a property keeps compatibility, but renumbering
    /// or changing a type breaks any peer built against the same tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqOneStoreCashPaymentVerify")]
    public class ReqOneStoreCashPaymentVerify : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Null here means the field was never set, or was absent from the decoded bytes. The
        /// public property hides this null, so this field is the only place presence is recorded.
        /// </summary>
        private string _strTxId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strTxId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTxId
        {
            // Reading gives "" when the field is absent, so an empty string that was sent and a
            // missing field look the same here. Use strTxIdSpecified to tell them apart.
            get { return _strTxId ?? ""; }
            // Assigning null makes the field absent again. Assigning "" makes it present, so it is
            // written as a zero-length string field rather than skipped.
            set { _strTxId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTxIdSpecified
        {
            get { return _strTxId != null; }
            // Only a change of presence does anything. With the field null, setting true stores ""
            // (the getter's fallback). With the field "abc", setting true leaves it alone. Setting
            // false stores null whatever the field held.
            set { if (value == (_strTxId == null)) _strTxId = value ? this.strTxId : (string)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize{Name} and Reset{Name} by name through reflection,
        /// even when they are private. Renaming the property without renaming both methods silently
        /// stops the library from skipping absent values.
        /// </summary>
        private bool ShouldSerializestrTxId() { return strTxIdSpecified; }
        /// <summary>
        /// Reset goes through the Specified setter, so the field ends up null and the member counts
        /// as absent, not as "".
        /// </summary>
        private void ResetstrTxId() { strTxIdSpecified = false; }

        private string _strAppId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"strAppId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strAppId
        {
            get { return _strAppId ?? ""; }
            set { _strAppId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strAppIdSpecified
        {
            get { return _strAppId != null; }
            set { if (value == (_strAppId == null)) _strAppId = value ? this.strAppId : (string)null; }
        }
        private bool ShouldSerializestrAppId() { return strAppIdSpecified; }
        private void ResetstrAppId() { strAppIdSpecified = false; }

        private string _strSignData;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"strSignData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSignData
        {
            get { return _strSignData ?? ""; }
            set { _strSignData = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strSignDataSpecified
        {
            get { return _strSignData != null; }
            set { if (value == (_strSignData == null)) _strSignData = value ? this.strSignData : (string)null; }
        }
        private bool ShouldSerializestrSignData() { return strSignDataSpecified; }
        private void ResetstrSignData() { strSignDataSpecified = false; }

        /// <summary>
        /// A nullable ulong lets 0 be sent deliberately. Without the null, a zero payment ID could
        /// not be told apart from no payment ID.
        /// </summary>
        private ulong? _nPaymentId;
        /// <summary>
        /// For an unsigned type, TwosComplement is a plain varint. Values below 128 take one byte,
        /// and the top of the ulong range takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nPaymentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nPaymentId
        {
            // An absent value reads as 0, so callers that treat 0 as "no payment" should check
            // nPaymentIdSpecified instead.
            get { return _nPaymentId ?? default(ulong); }
            // Any assignment, 0 included, marks the field present, so setting 0 puts tag 4 with
            // value 0 on the wire.
            set { _nPaymentId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPaymentIdSpecified
        {
            get { return _nPaymentId != null; }
            // Setting true on an absent field stores 0. Setting false discards whatever number was
            // held.
            set { if (value == (_nPaymentId == null)) _nPaymentId = value ? this.nPaymentId : (ulong?)null; }
        }
        private bool ShouldSerializenPaymentId() { return nPaymentIdSpecified; }
        private void ResetnPaymentId() { nPaymentIdSpecified = false; }
        /// <summary>
        /// This stays null until protobuf-net meets a tag this class does not declare, or a caller
        /// asks for the object with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface method passes the field by ref, so the library can create the
        /// extension store lazily and write it back into this instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A reply contract with two unsigned integers and two strings at tags 1 to 4. It declares no
    /// members in common with the request above it, so every value is copied between them through
    /// the properties.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResOneStoreCashPaymentVerify")]
    public class ResOneStoreCashPaymentVerify : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nullable so that a status of 0 that was sent can be told apart from a status that was
        /// never sent. The getter alone cannot make that distinction.
        /// </summary>
        private uint? _nStatus;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStatus
        {
            get { return _nStatus ?? default(uint); }
            set { _nStatus = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStatusSpecified
        {
            get { return _nStatus != null; }
            // As with the other flags, setting true on an absent status stores 0, and setting
            // false clears it to null.
            set { if (value == (_nStatus == null)) _nStatus = value ? this.nStatus : (uint?)null; }
        }
        private bool ShouldSerializenStatus() { return nStatusSpecified; }
        private void ResetnStatus() { nStatusSpecified = false; }

        /// <summary>
        /// nDetail is a separate optional field at tag 2. Its presence is tracked independently of
        /// nStatus, so either can arrive without the other.
        /// </summary>
        private uint? _nDetail;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nDetail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDetail
        {
            get { return _nDetail ?? default(uint); }
            set { _nDetail = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDetailSpecified
        {
            get { return _nDetail != null; }
            set { if (value == (_nDetail == null)) _nDetail = value ? this.nDetail : (uint?)null; }
        }
        private bool ShouldSerializenDetail() { return nDetailSpecified; }
        private void ResetnDetail() { nDetailSpecified = false; }

        /// <summary>
        /// strTid and strTxid are distinct tags, 3 and 4. The casing of strTxid differs from the
        /// request's strTxId, but only tag numbers matter on the wire.
        /// </summary>
        private string _strTid;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"strTid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTid
        {
            get { return _strTid ?? ""; }
            set { _strTid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTidSpecified
        {
            get { return _strTid != null; }
            set { if (value == (_strTid == null)) _strTid = value ? this.strTid : (string)null; }
        }
        private bool ShouldSerializestrTid() { return strTidSpecified; }
        private void ResetstrTid() { strTidSpecified = false; }

        private string _strTxid;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"strTxid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTxid
        {
            // An absent strTxid reads as "", the same as in every other string member in these
            // contracts.
            get { return _strTxid ?? ""; }
            set { _strTxid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTxidSpecified
        {
            get { return _strTxid != null; }
            set { if (value == (_strTxid == null)) _strTxid = value ? this.strTxid : (string)null; }
        }
        private bool ShouldSerializestrTxid() { return strTxidSpecified; }
        private void ResetstrTxid() { strTxidSpecified = false; }
        /// <summary>
        /// Unknown fields in a decoded reply land here, and serializing this instance again writes
        /// them back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries two optional unsigned integers. Since both read as 0 when absent, a receiver has to
    /// check the Specified flags to know whether a store ID or store type was supplied.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqIAPIssueTID")]
    public class ReqIAPIssueTID : global::ProtoBuf.IExtensible
    {
        private uint? _nStoreId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nStoreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStoreId
        {
            get { return _nStoreId ?? default(uint); }
            set { _nStoreId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStoreIdSpecified
        {
            get { return _nStoreId != null; }
            // Example: with nStoreId never set, nStoreIdSpecified = true makes it present with
            // value 0, so ShouldSerializenStoreId then returns true and tag 1 is written.
            set { if (value == (_nStoreId == null)) _nStoreId = value ? this.nStoreId : (uint?)null; }
        }
        private bool ShouldSerializenStoreId() { return nStoreIdSpecified; }
        private void ResetnStoreId() { nStoreIdSpecified = false; }

        private uint? _nStoreType;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nStoreType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStoreType
        {
            get { return _nStoreType ?? default(uint); }
            set { _nStoreType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStoreTypeSpecified
        {
            get { return _nStoreType != null; }
            // Same presence toggle for tag 2. nStoreType and nStoreId can be present or absent
            // independently of each other.
            set { if (value == (_nStoreType == null)) _nStoreType = value ? this.nStoreType : (uint?)null; }
        }
        private bool ShouldSerializenStoreType() { return nStoreTypeSpecified; }
        private void ResetnStoreType() { nStoreTypeSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Puts the payment ID at tag 2, whereas the two verify requests in this file carry it at tag
    /// 4. Moving the value across must go through the properties, not the raw bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResIAPIssueTID")]
    public class ResIAPIssueTID : global::ProtoBuf.IExtensible
    {

        private string _strTID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"strTID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTID
        {
            get { return _strTID ?? ""; }
            set { _strTID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTIDSpecified
        {
            get { return _strTID != null; }
            // Setting false drops any held string to null, so the TID is omitted when written.
            // Setting true keeps an existing value.
            set { if (value == (_strTID == null)) _strTID = value ? this.strTID : (string)null; }
        }
        private bool ShouldSerializestrTID() { return strTIDSpecified; }
        private void ResetstrTID() { strTIDSpecified = false; }

        private ulong? _nPaymentId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nPaymentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nPaymentId
        {
            // Reads 0 when the payment ID is missing from the reply.
            get { return _nPaymentId ?? default(ulong); }
            set { _nPaymentId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPaymentIdSpecified
        {
            get { return _nPaymentId != null; }
            set { if (value == (_nPaymentId == null)) _nPaymentId = value ? this.nPaymentId : (ulong?)null; }
        }
        private bool ShouldSerializenPaymentId() { return nPaymentIdSpecified; }
        private void ResetnPaymentId() { nPaymentIdSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags 1 to 4 match the first request contract in this file in number, type and encoding, and
    /// tag 5 is added. If such a message is decoded as the first contract, tag 5 goes into that
    /// object's extension store rather than being lost.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqIAPVerify")]
    public class ReqIAPVerify : global::ProtoBuf.IExtensible
    {
        private string _strTxId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"strTxId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTxId
        {
            get { return _strTxId ?? ""; }
            set { _strTxId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTxIdSpecified
        {
            get { return _strTxId != null; }
            // Same toggle rule as the other string flags: true on null stores "", and false stores
            // null.
            set { if (value == (_strTxId == null)) _strTxId = value ? this.strTxId : (string)null; }
        }
        private bool ShouldSerializestrTxId() { return strTxIdSpecified; }
        private void ResetstrTxId() { strTxIdSpecified = false; }

        private string _strAppId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"strAppId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strAppId
        {
            get { return _strAppId ?? ""; }
            set { _strAppId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strAppIdSpecified
        {
            get { return _strAppId != null; }
            set { if (value == (_strAppId == null)) _strAppId = value ? this.strAppId : (string)null; }
        }
        private bool ShouldSerializestrAppId() { return strAppIdSpecified; }
        private void ResetstrAppId() { strAppIdSpecified = false; }

        private string _strSignData;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"strSignData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSignData
        {
            get { return _strSignData ?? ""; }
            set { _strSignData = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strSignDataSpecified
        {
            get { return _strSignData != null; }
            set { if (value == (_strSignData == null)) _strSignData = value ? this.strSignData : (string)null; }
        }
        private bool ShouldSerializestrSignData() { return strSignDataSpecified; }
        private void ResetstrSignData() { strSignDataSpecified = false; }

        /// <summary>
        /// Tag 4, like nPaymentId in the first request. The two classes must keep this number in
        /// step if they are meant to read each other's bytes.
        /// </summary>
        private ulong? _nPaymentId;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nPaymentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nPaymentId
        {
            get { return _nPaymentId ?? default(ulong); }
            set { _nPaymentId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPaymentIdSpecified
        {
            get { return _nPaymentId != null; }
            set { if (value == (_nPaymentId == null)) _nPaymentId = value ? this.nPaymentId : (ulong?)null; }
        }
        private bool ShouldSerializenPaymentId() { return nPaymentIdSpecified; }
        private void ResetnPaymentId() { nPaymentIdSpecified = false; }

        /// <summary>
        /// The only member beyond the shared tags 1 to 4. Absent reads as 0, so only
        /// nStoreTypeSpecified shows whether a store type was sent.
        /// </summary>
        private uint? _nStoreType;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nStoreType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStoreType
        {
            get { return _nStoreType ?? default(uint); }
            set { _nStoreType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStoreTypeSpecified
        {
            get { return _nStoreType != null; }
            // Example: a caller that sets nStoreType = 0 and a caller that sets
            // nStoreTypeSpecified = true on an empty message both produce a present tag 5 with
            // value 0.
            set { if (value == (_nStoreType == null)) _nStoreType = value ? this.nStoreType : (uint?)null; }
        }
        private bool ShouldSerializenStoreType() { return nStoreTypeSpecified; }
        private void ResetnStoreType() { nStoreTypeSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply contract whose tags 1 to 4 match the other reply in number, type and encoding, with an
    /// added string at tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResIAPVerify")]
    public class ResIAPVerify : global::ProtoBuf.IExtensible
    {

        private uint? _nStatus;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStatus
        {
            get { return _nStatus ?? default(uint); }
            set { _nStatus = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStatusSpecified
        {
            get { return _nStatus != null; }
            // Setting true on an absent status yields 0. Setting false clears a received status so
            // that it is not written out again.
            set { if (value == (_nStatus == null)) _nStatus = value ? this.nStatus : (uint?)null; }
        }
        private bool ShouldSerializenStatus() { return nStatusSpecified; }
        private void ResetnStatus() { nStatusSpecified = false; }

        private uint? _nDetail;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nDetail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDetail
        {
            get { return _nDetail ?? default(uint); }
            set { _nDetail = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDetailSpecified
        {
            get { return _nDetail != null; }
            set { if (value == (_nDetail == null)) _nDetail = value ? this.nDetail : (uint?)null; }
        }
        private bool ShouldSerializenDetail() { return nDetailSpecified; }
        private void ResetnDetail() { nDetailSpecified = false; }

        private string _strTid;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"strTid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTid
        {
            get { return _strTid ?? ""; }
            set { _strTid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTidSpecified
        {
            get { return _strTid != null; }
            // Presence of strTid is independent of strTxid, so a reply may carry either one, both
            // or neither.
            set { if (value == (_strTid == null)) _strTid = value ? this.strTid : (string)null; }
        }
        private bool ShouldSerializestrTid() { return strTidSpecified; }
        private void ResetstrTid() { strTidSpecified = false; }

        private string _strTxid;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"strTxid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTxid
        {
            get { return _strTxid ?? ""; }
            set { _strTxid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTxidSpecified
        {
            get { return _strTxid != null; }
            set { if (value == (_strTxid == null)) _strTxid = value ? this.strTxid : (string)null; }
        }
        private bool ShouldSerializestrTxid() { return strTxidSpecified; }
        private void ResetstrTxid() { strTxidSpecified = false; }

        /// <summary>
        /// The extra string at tag 5. When this reply is decoded as the other reply contract, which
        /// lacks tag 5, it is kept in that object's extension store.
        /// </summary>
        private string _strRecvUserNick;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"strRecvUserNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strRecvUserNick
        {
            // Absent reads as "", so callers cannot tell an empty value that was sent from a
            // missing one without checking strRecvUserNickSpecified.
            get { return _strRecvUserNick ?? ""; }
            set { _strRecvUserNick = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strRecvUserNickSpecified
        {
            get { return _strRecvUserNick != null; }
            // Same toggle rule: true on null stores "", and false stores null.
            set { if (value == (_strRecvUserNick == null)) _strRecvUserNick = value ? this.strRecvUserNick : (string)null; }
        }
        private bool ShouldSerializestrRecvUserNick() { return strRecvUserNickSpecified; }
        private void ResetstrRecvUserNick() { strRecvUserNickSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps one nested message at tag 1. Because that member is a reference type, null itself
    /// marks absence, and no Specified or ShouldSerialize members are needed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiMonthlyGoodsUpdate")]
    public class NotiMonthlyGoodsUpdate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null until it is assigned or decoded. After deserialization it stays null if tag 1 was
        /// not in the bytes, so readers must null-check it.
        /// </summary>
        private landario.MonthlyGoodsInfo _infoMonthlyGoods = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoMonthlyGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public landario.MonthlyGoodsInfo infoMonthlyGoods
        {
            // Unlike the scalar getters in this file, this getter has no fallback and can return
            // null.
            get { return _infoMonthlyGoods; }
            set { _infoMonthlyGoods = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a single optional signed integer at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiMonthlyGoodsEnd")]
    public class NotiMonthlyGoodsEnd : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Nullable so that a package ID of 0 can be sent and told apart from an absent one.
        /// </summary>
        private int? _nPackageId;
        /// <summary>
        /// A signed int with TwosComplement encoding: any negative value takes ten bytes on the
        /// wire. Switching to ZigZag would shrink those values but change the encoding and break
        /// existing peers.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nPackageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPackageId
        {
            // Reads 0 when the ID was not sent, so nPackageIdSpecified is the only reliable
            // presence check.
            get { return _nPackageId ?? default(int); }
            set { _nPackageId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPackageIdSpecified
        {
            get { return _nPackageId != null; }
            // Setting true on an absent ID stores 0. Setting false discards a held ID, including a
            // negative one.
            set { if (value == (_nPackageId == null)) _nPackageId = value ? this.nPackageId : (int?)null; }
        }
        private bool ShouldSerializenPackageId() { return nPackageIdSpecified; }
        private void ResetnPackageId() { nPackageIdSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A single optional count at tag 1, encoded as a plain varint because the type is unsigned.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiWaitingCountRefresh")]
    public class NotiWaitingCountRefresh : global::ProtoBuf.IExtensible
    {
        private uint? _nWaitingCount;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nWaitingCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nWaitingCount
        {
            // An absent count reads as 0, the same as a count of zero that was actually sent.
            get { return _nWaitingCount ?? default(uint); }
            set { _nWaitingCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWaitingCountSpecified
        {
            get { return _nWaitingCount != null; }
            // Example: with the count never set, nWaitingCountSpecified = true stores 0 and makes
            // tag 1 present. A later nWaitingCountSpecified = false clears it back to null.
            set { if (value == (_nWaitingCount == null)) _nWaitingCount = value ? this.nWaitingCount : (uint?)null; }
        }
        private bool ShouldSerializenWaitingCount() { return nWaitingCountSpecified; }
        private void ResetnWaitingCount() { nWaitingCountSpecified = false; }
        /// <summary>
        /// Stays null unless a decoded notification contains a tag other than 1, or a caller
        /// requests the object with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
