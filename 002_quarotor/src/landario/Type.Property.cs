/*
 * Defines the auction record exchanged as a protocol buffers message through protobuf-net, with
 * nine optional fields under tags 1 to 9. Each field keeps a nullable backing value so the object
 * can tell "never set" apart from "set to zero or empty". The public property reads the value or
 * its type's default. The matching Specified property reports or toggles presence, and the
 * ShouldSerialize and Reset methods expose that presence to the serializer so absent fields are
 * left off the wire. Tags this class does not declare are kept in the extension object when read,
 * so they can be written back out.
 */
using System;
using System.ComponentModel;


namespace landario
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MainAuctionInfo")]
    public partial class MainAuctionInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field is absent. Any assignment through AuctionIdx, even 0, stores a
        /// non-null value, so the field becomes present and is serialized.
        /// </summary>
        private uint? _AuctionIdx;
        /// <summary>
        /// Tag 1 is the field's identity on the wire, so renumbering it breaks exchange with any
        /// peer built from the same contract. TwosComplement writes the number as a plain varint,
        /// not a zigzag one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"AuctionIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint AuctionIdx
        {
            get { return _AuctionIdx ?? default(uint); }
            set { _AuctionIdx = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AuctionIdxSpecified
        {
            get { return _AuctionIdx != null; }
            // Acts only when the request changes presence. True on an absent field stores the
            // current getter value, so an unset AuctionIdx becomes a present 0. False on a present
            // field nulls it. True on a field that is already present leaves its value untouched.
            set { if (value == (_AuctionIdx == null)) _AuctionIdx = value ? AuctionIdx : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds these private methods by name: ShouldSerialize decides whether tag 1
        /// is written, and Reset clears presence.
        /// </summary>
        private bool ShouldSerializeAuctionIdx() { return AuctionIdxSpecified; }
        private void ResetAuctionIdx() { AuctionIdxSpecified = false; }

        /// <summary>
        /// Same presence pattern as AuctionIdx, but holding a 64-bit unsigned value under tag 2.
        /// Large values take up to ten varint bytes.
        /// </summary>
        private ulong? _AuctionCuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"AuctionCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong AuctionCuid
        {
            get { return _AuctionCuid ?? default(ulong); }
            set { _AuctionCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AuctionCuidSpecified
        {
            get { return _AuctionCuid != null; }
            set { if (value == (_AuctionCuid == null)) _AuctionCuid = value ? AuctionCuid : (ulong?)null; }
        }
        private bool ShouldSerializeAuctionCuid() { return AuctionCuidSpecified; }
        private void ResetAuctionCuid() { AuctionCuidSpecified = false; }

        /// <summary>
        /// Optional uint under tag 3, with the same absent-versus-zero distinction as the fields
        /// above.
        /// </summary>
        private uint? _TenderValue;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"TenderValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint TenderValue
        {
            get { return _TenderValue ?? default(uint); }
            set { _TenderValue = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool TenderValueSpecified
        {
            get { return _TenderValue != null; }
            set { if (value == (_TenderValue == null)) _TenderValue = value ? TenderValue : (uint?)null; }
        }
        private bool ShouldSerializeTenderValue() { return TenderValueSpecified; }
        private void ResetTenderValue() { TenderValueSpecified = false; }

        /// <summary>
        /// For strings, null is absence and the getter turns it into "". Assigning null through
        /// EndTime_dt makes the field absent again. Assigning "" keeps it present, so an empty
        /// string is still written.
        /// </summary>
        private string _EndTime_dt;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"EndTime_dt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string EndTime_dt
        {
            get { return _EndTime_dt ?? ""; }
            set { _EndTime_dt = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool EndTime_dtSpecified
        {
            get { return _EndTime_dt != null; }
            // Turning presence on for an absent string stores the getter's "", so the field is
            // then written as a zero-length string.
            set { if (value == (_EndTime_dt == null)) _EndTime_dt = value ? EndTime_dt : (string)null; }
        }
        private bool ShouldSerializeEndTime_dt() { return EndTime_dtSpecified; }
        private void ResetEndTime_dt() { EndTime_dtSpecified = false; }

        private float? _EndTime_Second;
        /// <summary>
        /// FixedSize writes the float as four bytes instead of a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"EndTime_Second", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float EndTime_Second
        {
            get { return _EndTime_Second ?? default(float); }
            set { _EndTime_Second = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool EndTime_SecondSpecified
        {
            get { return _EndTime_Second != null; }
            // Turning presence on for an absent float stores 0.0f.
            set { if (value == (_EndTime_Second == null)) _EndTime_Second = value ? EndTime_Second : (float?)null; }
        }
        private bool ShouldSerializeEndTime_Second() { return EndTime_SecondSpecified; }
        private void ResetEndTime_Second() { EndTime_SecondSpecified = false; }

        /// <summary>
        /// Tags 6 to 9 are four more optional uints following the same pattern. Each one is written
        /// only when it was assigned or its Specified flag was set to true.
        /// </summary>
        private uint? _ItemType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ItemType
        {
            get { return _ItemType ?? default(uint); }
            set { _ItemType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ItemTypeSpecified
        {
            get { return _ItemType != null; }
            set { if (value == (_ItemType == null)) _ItemType = value ? ItemType : (uint?)null; }
        }
        private bool ShouldSerializeItemType() { return ItemTypeSpecified; }
        private void ResetItemType() { ItemTypeSpecified = false; }

        private uint? _ItemGroup;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"ItemGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ItemGroup
        {
            get { return _ItemGroup ?? default(uint); }
            set { _ItemGroup = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ItemGroupSpecified
        {
            get { return _ItemGroup != null; }
            set { if (value == (_ItemGroup == null)) _ItemGroup = value ? ItemGroup : (uint?)null; }
        }
        private bool ShouldSerializeItemGroup() { return ItemGroupSpecified; }
        private void ResetItemGroup() { ItemGroupSpecified = false; }

        private uint? _ItemId;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ItemId
        {
            get { return _ItemId ?? default(uint); }
            set { _ItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ItemIdSpecified
        {
            get { return _ItemId != null; }
            set { if (value == (_ItemId == null)) _ItemId = value ? ItemId : (uint?)null; }
        }
        private bool ShouldSerializeItemId() { return ItemIdSpecified; }
        private void ResetItemId() { ItemIdSpecified = false; }

        /// <summary>
        /// Last declared tag. Any higher tag read from the wire lands in the extension object below
        /// rather than in a property.
        /// </summary>
        private uint? _ItemValue;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"ItemValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ItemValue
        {
            get { return _ItemValue ?? default(uint); }
            set { _ItemValue = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ItemValueSpecified
        {
            get { return _ItemValue != null; }
            set { if (value == (_ItemValue == null)) _ItemValue = value ? ItemValue : (uint?)null; }
        }
        private bool ShouldSerializeItemValue() { return ItemValueSpecified; }
        private void ResetItemValue() { ItemValueSpecified = false; }
        /// <summary>
        /// Stays null until protobuf-net requests it with createIfMissing true. It then holds the
        /// raw fields this class does not declare, so they survive a read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
