/*
 * Response holding optional scalar fields (nQuestId, nAddExp, nAddLevel, nCurrentWeight), a
 * repeated list of dropped items, and three optional nested messages: two CharStatInfo blocks and
 * one HpMpInfo. Scalars keep nullable backing fields plus Specified, ShouldSerialize and Reset
 * members that protobuf-net consults before writing each tag. Nested messages are omitted when
 * null. The list is always present and written once per item. Tag numbers, not declaration order,
 * identify fields on the wire; here they are 1 and then 3 through 9.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"ResScrollQuestReward")]
    public class ResScrollQuestReward : IExtensible
    {
        public ResScrollQuestReward() {}
        
        /// <summary>
        /// Declared as uint in this message. A value assigned through the setter is always marked
        /// specified, even 0.
        /// </summary>
        private uint? _nQuestId;
        [ProtoMember(1, IsRequired = false, Name=@"nQuestId", DataFormat = DataFormat.TwosComplement)]
        public uint nQuestId
        {
            get { return _nQuestId ?? default(uint); }
            set { _nQuestId = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nQuestIdSpecified
        {
            get { return _nQuestId != null; }
            set 
            { 
                if(value == (_nQuestId == null))
                    _nQuestId = value ? this.nQuestId : (uint?)null;
            }
        }
        private bool ShouldSerializenQuestId()
        {
            return nQuestIdSpecified;
        }
        private void ResetnQuestId()
        {
            nQuestIdSpecified = false;
        }
        private uint? _nAddExp;
        [ProtoMember(3, IsRequired = false, Name=@"nAddExp", DataFormat = DataFormat.TwosComplement)]
        public uint nAddExp
        {
            get { return _nAddExp ?? default(uint); }
            set { _nAddExp = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nAddExpSpecified
        {
            get { return _nAddExp != null; }
            set 
            { 
                // Transition guard: on while unset stores 0, so an explicit 0 is written. Off
                // while set clears it, and field 3 is skipped.
                if(value == (_nAddExp == null))
                    _nAddExp = value ? this.nAddExp : (uint?)null;
            }
        }
        private bool ShouldSerializenAddExp()
        {
            return nAddExpSpecified;
        }
        private void ResetnAddExp()
        {
            nAddExpSpecified = false;
        }
        private uint? _nAddLevel;
        [ProtoMember(4, IsRequired = false, Name=@"nAddLevel", DataFormat = DataFormat.TwosComplement)]
        public uint nAddLevel
        {
            get { return _nAddLevel ?? default(uint); }
            set { _nAddLevel = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nAddLevelSpecified
        {
            get { return _nAddLevel != null; }
            set 
            { 
                if(value == (_nAddLevel == null))
                    _nAddLevel = value ? this.nAddLevel : (uint?)null;
            }
        }
        private bool ShouldSerializenAddLevel()
        {
            return nAddLevelSpecified;
        }
        private void ResetnAddLevel()
        {
            nAddLevelSpecified = false;
        }
        /// <summary>
        /// Readonly and getter-only, so the list is never null. Each added item becomes its own
        /// field 5 entry, and an empty list writes nothing.
        /// </summary>
        private readonly List<landario.IntergrationItemInfo> _listDropItem = new List<landario.IntergrationItemInfo>();
        [ProtoMember(5, Name=@"listDropItem", DataFormat = DataFormat.Default)]
        public List<landario.IntergrationItemInfo> listDropItem
        {
            get { return _listDropItem; }
        }
  
        /// <summary>
        /// Null means field 6 is omitted. Fields 6 and 7 share a type but are separate tags, so
        /// swapping their numbers would read each block into the other property.
        /// </summary>
        private landario.CharStatInfo _infoStatPVE = null;
        [ProtoMember(6, IsRequired = false, Name=@"infoStatPVE", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public landario.CharStatInfo infoStatPVE
        {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }
        private landario.CharStatInfo _infoStatPVP = null;
        [ProtoMember(7, IsRequired = false, Name=@"infoStatPVP", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public landario.CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }
        /// <summary>
        /// Null means field 8 was not sent, so readers should check before use.
        /// </summary>
        private landario.HpMpInfo _infoHpMp = null;
        [ProtoMember(8, IsRequired = false, Name=@"infoHpMp", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public landario.HpMpInfo infoHpMp
        {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }
        /// <summary>
        /// Signed int in plain varint form. TwosComplement sign-extends to 64 bits instead of
        /// zigzag encoding, so a negative weight such as -1 is written as ten bytes.
        /// </summary>
        private int? _nCurrentWeight;
        [ProtoMember(9, IsRequired = false, Name=@"nCurrentWeight", DataFormat = DataFormat.TwosComplement)]
        public int nCurrentWeight
        {
            get { return _nCurrentWeight ?? default(int); }
            set { _nCurrentWeight = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nCurrentWeightSpecified
        {
            get { return _nCurrentWeight != null; }
            set 
            { 
                // On while unset stores 0, and off while set nulls it. Repeating the same setting
                // does nothing.
                if(value == (_nCurrentWeight == null))
                    _nCurrentWeight = value ? this.nCurrentWeight : (int?)null;
            }
        }
        private bool ShouldSerializenCurrentWeight()
        {
            return nCurrentWeightSpecified;
        }
        private void ResetnCurrentWeight()
        {
            nCurrentWeightSpecified = false;
        }
        /// <summary>
        /// Holds fields read from the wire that match no declared tag, so re-serializing passes
        /// them along.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
