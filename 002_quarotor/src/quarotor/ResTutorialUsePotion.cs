/*
 * Declares a protobuf-net message of nine optional scalars under tags 1 to 9: seven uint fields
 * and two int fields, nUseCount and nCurrentWeight, all encoded as varints. Each field uses the
 * same pattern. A nullable backing field holds the value, the getter reads 0 when unset, and the
 * setter marks the field present. A Specified flag reports or toggles presence, and private
 * ShouldSerialize/Reset methods are found by name. The fields are independent, so any subset may
 * be present, and unknown tags go to the extension object.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResTutorialUsePotion")]
    public partial class ResTutorialUsePotion : global::ProtoBuf.IExtensible
    {
        public ResTutorialUsePotion() {}

        /// <summary>
        /// Unset and 0 read the same through nSuid, and only nSuidSpecified tells them apart. Only
        /// a set value is written under tag 1.
        /// </summary>
        private uint? _nSuid;
        /// <summary>
        /// ProtoMember is the same attribute as ProtoMemberAttribute on the other fields; C# lets
        /// the Attribute suffix be left off.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
          // Example: with _nSuid null, nSuidSpecified = true stores 0 and tag 1 is then written as
          // 0. A second true does nothing, and false sets it back to null.
          set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
        }
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        /// <summary>
        /// Clearing through the Specified flag means Reset leaves the field absent, not set to 0.
        /// </summary>
        private void ResetnSuid() { nSuidSpecified = false; }

        private uint? _nItemId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// Signed, unlike its neighbours. With TwosComplement, a negative value such as -1 is
        /// sign-extended to 64 bits and written as a ten-byte varint, while 0 to 127 take one byte.
        /// </summary>
        private int? _nUseCount;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nUseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nUseCount
        {
            // Returns 0 when unset, which a caller cannot tell apart from a stored 0 without
            // nUseCountSpecified.
            get { return _nUseCount ?? default(int); }
            set { _nUseCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUseCountSpecified
        {
          get { return _nUseCount != null; }
          // The (int?) cast gives the conditional a nullable type so both branches agree. The uint
          // fields cast to uint? instead, so the cast must match the backing type when this
          // pattern is copied.
          set { if (value == (_nUseCount == null)) _nUseCount = value ? this.nUseCount : (int?)null; }
        }
        private bool ShouldSerializenUseCount() { return nUseCountSpecified; }
        private void ResetnUseCount() { nUseCountSpecified = false; }

        /// <summary>
        /// nCurrentHp and nCurrentMp (tags 4 and 5) follow the nSuid pattern. A peer that omits
        /// them leaves both reading 0 with Specified false.
        /// </summary>
        private uint? _nCurrentHp;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nCurrentHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
          set { if (value == (_nCurrentHp == null)) _nCurrentHp = value ? this.nCurrentHp : (uint?)null; }
        }
        private bool ShouldSerializenCurrentHp() { return nCurrentHpSpecified; }
        private void ResetnCurrentHp() { nCurrentHpSpecified = false; }

        private uint? _nCurrentMp;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nCurrentMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCurrentMp
        {
            get { return _nCurrentMp ?? default(uint); }
            set { _nCurrentMp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentMpSpecified
        {
          get { return _nCurrentMp != null; }
          set { if (value == (_nCurrentMp == null)) _nCurrentMp = value ? this.nCurrentMp : (uint?)null; }
        }
        private bool ShouldSerializenCurrentMp() { return nCurrentMpSpecified; }
        private void ResetnCurrentMp() { nCurrentMpSpecified = false; }

        /// <summary>
        /// The second signed field; negative values take the same ten-byte encoding as nUseCount.
        /// </summary>
        private int? _nCurrentWeight;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
          set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null; }
        }
        private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
        private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }

        /// <summary>
        /// Tags 7 to 9 are three independent uint values. Each is written only when set, so a
        /// message can carry any subset of them.
        /// </summary>
        private uint? _nDungeonHpPotion;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"nDungeonHpPotion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDungeonHpPotion
        {
            get { return _nDungeonHpPotion ?? default(uint); }
            set { _nDungeonHpPotion = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDungeonHpPotionSpecified
        {
          get { return _nDungeonHpPotion != null; }
          set { if (value == (_nDungeonHpPotion == null)) _nDungeonHpPotion = value ? this.nDungeonHpPotion : (uint?)null; }
        }
        private bool ShouldSerializenDungeonHpPotion() { return nDungeonHpPotionSpecified; }
        private void ResetnDungeonHpPotion() { nDungeonHpPotionSpecified = false; }

        private uint? _nDungeonSpeedPotion;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"nDungeonSpeedPotion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDungeonSpeedPotion
        {
            get { return _nDungeonSpeedPotion ?? default(uint); }
            set { _nDungeonSpeedPotion = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDungeonSpeedPotionSpecified
        {
          get { return _nDungeonSpeedPotion != null; }
          set { if (value == (_nDungeonSpeedPotion == null)) _nDungeonSpeedPotion = value ? this.nDungeonSpeedPotion : (uint?)null; }
        }
        private bool ShouldSerializenDungeonSpeedPotion() { return nDungeonSpeedPotionSpecified; }
        private void ResetnDungeonSpeedPotion() { nDungeonSpeedPotionSpecified = false; }

        private uint? _nDungeonTransformPotion;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"nDungeonTransformPotion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDungeonTransformPotion
        {
            get { return _nDungeonTransformPotion ?? default(uint); }
            set { _nDungeonTransformPotion = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDungeonTransformPotionSpecified
        {
          get { return _nDungeonTransformPotion != null; }
          set { if (value == (_nDungeonTransformPotion == null)) _nDungeonTransformPotion = value ? this.nDungeonTransformPotion : (uint?)null; }
        }
        private bool ShouldSerializenDungeonTransformPotion() { return nDungeonTransformPotionSpecified; }
        private void ResetnDungeonTransformPotion() { nDungeonTransformPotionSpecified = false; }
        /// <summary>
        /// Null until protobuf-net stores an unknown tag here or a caller asks with createIfMissing
        /// true. Keeping those fields lets a decoded message be re-encoded without losing data this
        /// class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
