/*
 * Defines five protobuf-net message contracts for item, sale, enchant and store-buff data. Each
 * optional field sits in a nullable backing field, so "never set" stays distinct from "set to
 * zero". The public property reads a default when the field is unset. The matching Specified
 * property reports or toggles presence, and the private ShouldSerialize/Reset pair lets the
 * serializer skip unset fields and clear them. Each class also keeps an extension object that
 * protobuf-net fills with wire fields the contract does not declare. Callers set properties before
 * serializing and read them after deserializing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

#pragma warning disable 1591, 0612, 3021
namespace landario
{
    /// <summary>
    /// The Name given here is the message name protobuf-net uses for this type. Serializable also
    /// lets the type go through .NET binary serialization, which is separate from the protobuf
    /// encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"OtherItemInfo")]
    [global::System.Serializable]
    public class OtherItemInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field was absent on the wire or never assigned. Every getter below turns
        /// null into zero, so use the Specified properties to tell an absent field from a real
        /// zero.
        /// </summary>
        private uint? _nItemId;
        private int? _nInvenCount;
        private int? _nStroageCount;
        private uint? _nEndTimeSec;
        private uint? _nNowTimeSec;


        /// <summary>
        /// Tag 1 is what identifies this field on the wire. The property can be renamed freely, but
        /// changing the tag number breaks compatibility with data already encoded. TwosComplement
        /// on a uint writes a plain unsigned varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nItemId
        {
            // Reading never throws on an unset field; it yields 0. Reading alone does not mark the
            // field as present.
            get { return _nItemId ?? default(uint); }
            set { _nItemId = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the presence flag out of XmlSerializer output, and Browsable(false)
        /// hides it from property grids. Only the data property itself is meant to show.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
            get { return _nItemId != null; }
            // The assignment runs only when the requested state differs from the current one. For
            // example, if _nItemId is null, setting true stores the getter's value, 0, making the
            // field present. If _nItemId is 7, setting false clears it to null. Setting true while
            // 7 or false while null changes nothing.
            set { if (value == (_nItemId == null)) _nItemId = value ? this.nItemId : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by name, even when they are
        /// private. Returning false here leaves tag 1 out of the encoded message entirely.
        /// </summary>
        private bool ShouldSerializenItemId() { return nItemIdSpecified; }

        /// <summary>
        /// Clears the field back to null through the Specified setter, so the next read returns 0
        /// and serialization omits it.
        /// </summary>
        private void ResetnItemId() { nItemIdSpecified = false; }


        /// <summary>
        /// ZigZag maps signed values so small negatives stay short: 0→0, -1→1, 1→2, -2→3. A count
        /// of -1 therefore takes one byte instead of the ten a two's-complement varint would need.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nInvenCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nInvenCount
        {
            get { return _nInvenCount ?? default(int); }
            set { _nInvenCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nInvenCountSpecified
        {
            get { return _nInvenCount != null; }
            set { if (value == (_nInvenCount == null)) _nInvenCount = value ? this.nInvenCount : (int?)null; }
        }
        private bool ShouldSerializenInvenCount() { return nInvenCountSpecified; }

        private void ResetnInvenCount() { nInvenCountSpecified = false; }


        /// <summary>
        /// The spelling of nStroageCount is also its wire and schema name in the Name argument.
        /// Renaming the property does not change the Name string, and the tag alone decides binary
        /// compatibility.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nStroageCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nStroageCount
        {
            get { return _nStroageCount ?? default(int); }
            set { _nStroageCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStroageCountSpecified
        {
            get { return _nStroageCount != null; }
            set { if (value == (_nStroageCount == null)) _nStroageCount = value ? this.nStroageCount : (int?)null; }
        }
        private bool ShouldSerializenStroageCount() { return nStroageCountSpecified; }

        private void ResetnStroageCount() { nStroageCountSpecified = false; }


        /// <summary>
        /// Stored and sent as an unsigned varint; values up to 127 take one byte. Nothing in this
        /// class relates it to nNowTimeSec.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nEndTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEndTimeSec
        {
            get { return _nEndTimeSec ?? default(uint); }
            set { _nEndTimeSec = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEndTimeSecSpecified
        {
            get { return _nEndTimeSec != null; }
            set { if (value == (_nEndTimeSec == null)) _nEndTimeSec = value ? this.nEndTimeSec : (uint?)null; }
        }
        private bool ShouldSerializenEndTimeSec() { return nEndTimeSecSpecified; }

        private void ResetnEndTimeSec() { nEndTimeSecSpecified = false; }


        /// <summary>
        /// Like nEndTimeSec, this is an independent unsigned varint with its own presence flag. An
        /// unset value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nNowTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nNowTimeSec
        {
            get { return _nNowTimeSec ?? default(uint); }
            set { _nNowTimeSec = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nNowTimeSecSpecified
        {
            get { return _nNowTimeSec != null; }
            // Same toggle rule as nItemIdSpecified: true on an unset field stores 0, and false on
            // a set field clears it.
            set { if (value == (_nNowTimeSec == null)) _nNowTimeSec = value ? this.nNowTimeSec : (uint?)null; }
        }
        private bool ShouldSerializenNowTimeSec() { return nNowTimeSecSpecified; }

        private void ResetnNowTimeSec() { nNowTimeSecSpecified = false; }

        /// <summary>
        /// Starts null. protobuf-net creates the extension object only when it asks with
        /// createIfMissing true, for example when it meets an undeclared tag while reading.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through an
        /// IExtensible reference. Extensible.GetExtensionObject may assign the field through the
        /// ref argument, which is why it is passed by reference.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries one item entry with a type, group, count, ids and enchant data. Fields 1 to 8 are
    /// each optional with their own presence flag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"IntergrationItemInfo")]
    [global::System.Serializable]
    public class IntergrationItemInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every member is nullable for the same reason as in OtherItemInfo. _eItemType holds the
        /// enum value that is written to the wire as a varint.
        /// </summary>
        private ItemType? _eItemType;
        private uint? _nItemGroup;
        private int? _nCount;
        private uint? _nItemId;
        private ulong? _nIuid;
        private uint? _nEnchant;
        private bool? _isHoly;
        private uint? _nAddOption;


        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"eItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ItemType eItemType
        {
            // Unlike the numeric getters, an unset type reads as ItemType.Item_None rather than
            // default(ItemType). The Specified setter below stores this Item_None value when it
            // marks the field present.
            get { return _eItemType ?? ItemType.Item_None; }
            set { _eItemType = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eItemTypeSpecified
        {
            get { return _eItemType != null; }
            // Setting true on an unset field stores Item_None, the getter's fallback. Setting
            // false clears the field, so the enum is omitted from output.
            set { if (value == (_eItemType == null)) _eItemType = value ? this.eItemType : (ItemType?)null; }
        }
        private bool ShouldSerializeeItemType() { return eItemTypeSpecified; }

        private void ReseteItemType() { eItemTypeSpecified = false; }


        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nItemGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nItemGroup
        {
            get { return _nItemGroup ?? default(uint); }
            set { _nItemGroup = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemGroupSpecified
        {
            get { return _nItemGroup != null; }
            set { if (value == (_nItemGroup == null)) _nItemGroup = value ? this.nItemGroup : (uint?)null; }
        }
        private bool ShouldSerializenItemGroup() { return nItemGroupSpecified; }

        private void ResetnItemGroup() { nItemGroupSpecified = false; }


        /// <summary>
        /// Signed count with ZigZag encoding, so negative counts stay compact; for example, -2
        /// encodes as 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nCount
        {
            get { return _nCount ?? default(int); }
            set { _nCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountSpecified
        {
            get { return _nCount != null; }
            set { if (value == (_nCount == null)) _nCount = value ? this.nCount : (int?)null; }
        }
        private bool ShouldSerializenCount() { return nCountSpecified; }

        private void ResetnCount() { nCountSpecified = false; }


        /// <summary>
        /// Tag 4 here, while OtherItemInfo and SellItemInfo use tag 1 for nItemId. Tags are local
        /// to each message, so the same name can carry different numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nItemId
        {
            get { return _nItemId ?? default(uint); }
            set { _nItemId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
            get { return _nItemId != null; }
            set { if (value == (_nItemId == null)) _nItemId = value ? this.nItemId : (uint?)null; }
        }
        private bool ShouldSerializenItemId() { return nItemIdSpecified; }

        private void ResetnItemId() { nItemIdSpecified = false; }


        /// <summary>
        /// A 64-bit unsigned varint; large values can take up to ten bytes. An unset value reads as
        /// 0, so check nIuidSpecified when 0 could be a real value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nIuid
        {
            get { return _nIuid ?? default(ulong); }
            set { _nIuid = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIuidSpecified
        {
            get { return _nIuid != null; }
            set { if (value == (_nIuid == null)) _nIuid = value ? this.nIuid : (ulong?)null; }
        }
        private bool ShouldSerializenIuid() { return nIuidSpecified; }

        private void ResetnIuid() { nIuidSpecified = false; }


        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nEnchant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEnchant
        {
            get { return _nEnchant ?? default(uint); }
            set { _nEnchant = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEnchantSpecified
        {
            get { return _nEnchant != null; }
            set { if (value == (_nEnchant == null)) _nEnchant = value ? this.nEnchant : (uint?)null; }
        }
        private bool ShouldSerializenEnchant() { return nEnchantSpecified; }

        private void ResetnEnchant() { nEnchantSpecified = false; }


        /// <summary>
        /// A bool is written as a varint of 0 or 1. An unset isHoly reads as false, which looks the
        /// same as an explicit false unless isHolySpecified is checked.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"isHoly", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isHoly
        {
            get { return _isHoly ?? default(bool); }
            set { _isHoly = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isHolySpecified
        {
            get { return _isHoly != null; }
            // Setting true on an unset flag stores false, making the field present with value
            // false. Setting false clears it.
            set { if (value == (_isHoly == null)) _isHoly = value ? this.isHoly : (bool?)null; }
        }
        private bool ShouldSerializeisHoly() { return isHolySpecified; }

        private void ResetisHoly() { isHolySpecified = false; }


        /// <summary>
        /// Plain unsigned varint under tag 8, the last declared tag. Unknown higher tags from other
        /// encoders go into extensionObject.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nAddOption", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nAddOption
        {
            get { return _nAddOption ?? default(uint); }
            set { _nAddOption = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAddOptionSpecified
        {
            get { return _nAddOption != null; }
            set { if (value == (_nAddOption == null)) _nAddOption = value ? this.nAddOption : (uint?)null; }
        }
        private bool ShouldSerializenAddOption() { return nAddOptionSpecified; }

        private void ResetnAddOption() { nAddOptionSpecified = false; }

        /// <summary>
        /// Holds wire fields with tags this class does not declare, so they can be kept rather than
        /// lost. It starts empty until protobuf-net asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A two-field message: an item id under tag 1 and a signed count under tag 2. Both are
    /// optional.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SellItemInfo")]
    [global::System.Serializable]
    public class SellItemInfo : global::ProtoBuf.IExtensible
    {
        private uint? _nItemId;
        private int? _nCount;
        /// <summary>
        /// Declared with the other fields here, but it plays the same role as extensionObject in
        /// the other classes.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;


        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nItemId
        {
            get { return _nItemId ?? default(uint); }
            set { _nItemId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
            get { return _nItemId != null; }
            set { if (value == (_nItemId == null)) _nItemId = value ? this.nItemId : (uint?)null; }
        }
        private bool ShouldSerializenItemId() { return nItemIdSpecified; }

        private void ResetnItemId() { nItemIdSpecified = false; }


        /// <summary>
        /// ZigZag-encoded signed count under tag 2. An unset value reads as 0, just like an
        /// explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nCount
        {
            get { return _nCount ?? default(int); }
            set { _nCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountSpecified
        {
            get { return _nCount != null; }
            set { if (value == (_nCount == null)) _nCount = value ? this.nCount : (int?)null; }
        }
        private bool ShouldSerializenCount() { return nCountSpecified; }

        private void ResetnCount() { nCountSpecified = false; }

        /// <summary>
        /// Same pass-through to Extensible.GetExtensionObject as in the other contracts, reached
        /// only through the IExtensible interface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three optional unsigned fields keyed by nIuid. Nothing here checks that nUpgradeCount and
    /// nEnchant agree.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnchantInfo")]
    [global::System.Serializable]
    public class EnchantInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// As in the other classes, null marks an absent field. All three fields use unsigned
        /// varints.
        /// </summary>
        private ulong? _nIuid;
        private uint? _nUpgradeCount;
        private uint? _nEnchant;


        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nIuid
        {
            get { return _nIuid ?? default(ulong); }
            set { _nIuid = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIuidSpecified
        {
            get { return _nIuid != null; }
            set { if (value == (_nIuid == null)) _nIuid = value ? this.nIuid : (ulong?)null; }
        }
        private bool ShouldSerializenIuid() { return nIuidSpecified; }

        private void ResetnIuid() { nIuidSpecified = false; }


        /// <summary>
        /// Tag 2 in this message; the value reads as 0 when unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nUpgradeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nUpgradeCount
        {
            get { return _nUpgradeCount ?? default(uint); }
            set { _nUpgradeCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUpgradeCountSpecified
        {
            get { return _nUpgradeCount != null; }
            set { if (value == (_nUpgradeCount == null)) _nUpgradeCount = value ? this.nUpgradeCount : (uint?)null; }
        }
        private bool ShouldSerializenUpgradeCount() { return nUpgradeCountSpecified; }

        private void ResetnUpgradeCount() { nUpgradeCountSpecified = false; }


        /// <summary>
        /// Tag 3 here, while IntergrationItemInfo sends nEnchant as tag 6. The two messages are
        /// encoded independently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nEnchant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEnchant
        {
            get { return _nEnchant ?? default(uint); }
            set { _nEnchant = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEnchantSpecified
        {
            get { return _nEnchant != null; }
            set { if (value == (_nEnchant == null)) _nEnchant = value ? this.nEnchant : (uint?)null; }
        }
        private bool ShouldSerializenEnchant() { return nEnchantSpecified; }

        private void ResetnEnchant() { nEnchantSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a buff id with a remaining-seconds value. Both are unsigned varints and both are
    /// optional.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"StoreBuffInfo")]
    [global::System.Serializable]
    public class StoreBuffInfo : global::ProtoBuf.IExtensible
    {
        private uint? _nStoreBuffId;
        private uint? _nRemainSec;


        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nStoreBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStoreBuffId
        {
            get { return _nStoreBuffId ?? default(uint); }
            set { _nStoreBuffId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStoreBuffIdSpecified
        {
            get { return _nStoreBuffId != null; }
            set { if (value == (_nStoreBuffId == null)) _nStoreBuffId = value ? this.nStoreBuffId : (uint?)null; }
        }
        private bool ShouldSerializenStoreBuffId() { return nStoreBuffIdSpecified; }

        private void ResetnStoreBuffId() { nStoreBuffIdSpecified = false; }


        /// <summary>
        /// The value is only stored; this class does not count it down. An unset value reads as 0,
        /// the same as a real 0, so check nRemainSecSpecified to tell them apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRemainSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRemainSec
        {
            get { return _nRemainSec ?? default(uint); }
            set { _nRemainSec = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRemainSecSpecified
        {
            get { return _nRemainSec != null; }
            set { if (value == (_nRemainSec == null)) _nRemainSec = value ? this.nRemainSec : (uint?)null; }
        }
        private bool ShouldSerializenRemainSec() { return nRemainSecSpecified; }

        private void ResetnRemainSec() { nRemainSecSpecified = false; }

        /// <summary>
        /// Kept per instance for fields this contract does not declare, and created only when
        /// protobuf-net asks with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore 1591, 0612, 3021
