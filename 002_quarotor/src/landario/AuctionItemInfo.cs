/*
 * Holds one auction entry as a protobuf message of eight optional fields: cost type and cost, item
 * type, group, count and id, enchant level and a holy flag. Each field sits in a nullable backing
 * member whose null means absent. The public getter substitutes a default, the matching Specified
 * property reports or toggles presence, and the private ShouldSerialize and Reset methods let
 * protobuf-net skip or clear absent fields. Fields the contract does not declare are kept in an
 * extension object so they survive a read and rewrite.
 */
using System;
using System.Xml.Serialization;

namespace landario
{
    /// <summary>
    /// The contract name and each ProtoMember number fix the wire layout; renumbering or reusing a
    /// member number makes older payloads decode into the wrong property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AuctionItemInfo")]
    public class AuctionItemInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Null means the field was never set or was read from a message that omitted it; any
      /// assigned value, even Cash, counts as present and gets written.
      /// </summary>
      private CostType? _eCostType;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"eCostType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public CostType eCostType
      {
        // Absent reads as CostType.Cash, so callers cannot tell an omitted cost type from an
        // explicit Cash without checking eCostTypeSpecified.
        get { return _eCostType ?? CostType.Cash; }
        set { _eCostType = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool eCostTypeSpecified
      {
        get { return _eCostType != null; }
        // Changes state only when asked to flip presence: with the field absent, setting true
        // stores the current getter value, here Cash; with it present, setting false nulls it.
        // Setting true on a present field or false on an absent one leaves it as is.
        set { if (value == (_eCostType == null)) _eCostType = value ? this.eCostType : (CostType?)null; }
      }
      /// <summary>
      /// protobuf-net calls this by naming convention and writes eCostType only when it returns
      /// true, so absent fields add no bytes.
      /// </summary>
      private bool ShouldSerializeeCostType() { return eCostTypeSpecified; }
      /// <summary>
      /// Clears presence rather than storing a default, so a later read falls back to Cash through
      /// the getter.
      /// </summary>
      private void ReseteCostType() { eCostTypeSpecified = false; }

      private uint? _nCost;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint nCost
      {
        // An explicit nCost of 0 is stored and serialized, unlike an absent one, though both read
        // back as 0.
        get { return _nCost ?? default(uint); }
        set { _nCost = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nCostSpecified
      {
        get { return _nCost != null; }
        set { if (value == (_nCost == null)) _nCost = value ? this.nCost : (uint?)null; }
      }
      private bool ShouldSerializenCost() { return nCostSpecified; }
      private void ResetnCost() { nCostSpecified = false; }

      private ItemType? _eItemType;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"eItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ItemType eItemType
      {
        get { return _eItemType ?? ItemType.Item_None; }
        set { _eItemType = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool eItemTypeSpecified
      {
        get { return _eItemType != null; }
        set { if (value == (_eItemType == null)) _eItemType = value ? this.eItemType : (ItemType?)null; }
      }
      private bool ShouldSerializeeItemType() { return eItemTypeSpecified; }
      private void ReseteItemType() { eItemTypeSpecified = false; }

      private uint? _nItemGroup;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nItemGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

      private int? _nCount;
      /// <summary>
      /// ZigZag keeps negative counts short on the wire: -1 maps to 1 and 1 to 2 before varint
      /// encoding, whereas two's-complement would spend ten bytes on any negative value.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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

      private uint? _nItemId;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

      private uint? _nEnchant;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nEnchant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

      private bool? _isHoly;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"isHoly", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool isHoly
      {
        // Writing false still marks isHoly present and serializes it, so false and absent read the
        // same but differ in isHolySpecified.
        get { return _isHoly ?? false; }
        set { _isHoly = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool isHolySpecified
      {
        get { return _isHoly != null; }
        set { if (value == (_isHoly == null)) _isHoly = value ? this.isHoly : (bool?)null; }
      }
      private bool ShouldSerializeisHoly() { return isHolySpecified; }
      private void ResetisHoly() { isHolySpecified = false; }
      /// <summary>
      /// Lazily holds data for field numbers this class does not declare, so decoding and
      /// re-encoding a newer message keeps those fields.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Called by protobuf-net through the interface; with createIfMissing false it returns null
      /// when no unknown data was seen, with true it creates the store on demand.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
