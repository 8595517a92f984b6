/*
 * Defines two protobuf-net message contracts for respawn notifications. Each stores optional
 * scalars in nullable backing fields, so a field that was never set stays distinct from one set to
 * zero, and only fields holding a value are written to the wire. NotiRespawnMulti keeps the
 * single-mode layout under the same tags 1 and 2 and adds a visibility flag as tag 3, so code that
 * reads the shared fields can handle both messages the same way. Unknown tags met while reading
 * are kept in each message's extension object.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using landario;

// -------------------------------------------------------------------------------------
// NotiRespawn : 리스폰 noti
// 
// (흐름)
// 1) 서버 -> NotiRespawnSingle : 싱글모드에서 리스폰될 때
// 2) 서버 -> NotiRespawnMulti : 멀티모드에서 리스폰될 때
// -------------------------------------------------------------------------------------

namespace quarotor
{
    [ProtoContract(Name=@"NotiRespawnSingle")]
    [global::System.Serializable]
    public partial class NotiRespawnSingle : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the id was never set, and the getter then reports 0, so test nSuidSpecified
        /// rather than comparing against 0.
        /// </summary>
        private uint? _nSuid;
        /// <summary>
        /// Tag 1 is this field's identity on the wire: changing the number breaks compatibility
        /// with peers that use the current numbering, while renaming the property does not.
        /// TwosComplement writes the uint as a plain varint, so 300 becomes the two bytes 0xAC
        /// 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = DataFormat.TwosComplement)]
        public uint nSuid
        {
            get { return _nSuid ?? default(uint); }
            set { _nSuid = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSuidSpecified
        {
            get { return _nSuid != null; }
            // Acts only when the flag flips. Setting true on an unset field stores the getter's 0,
            // which makes the zero explicit. Setting false on a set field clears it back to null.
            // Assigning the current state again does nothing, so a stored 5 survives Specified =
            // true.
            set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
        }
        /// <summary>
        /// ShouldSerialize and Reset follow a naming pattern that serializers and component-model
        /// tooling look up by name, so these methods stay private yet still decide whether tag 1 is
        /// written.
        /// </summary>
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        private void ResetnSuid() { nSuidSpecified = false; }

        /// <summary>
        /// A null reference means the position is absent and tag 2 is not written, so readers must
        /// null-check it before use.
        /// </summary>
        private landario.PositionInfo _infoPosition = null;
        [ProtoMember(2, IsRequired = false, Name=@"infoPosition", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.PositionInfo infoPosition
        {
            get { return _infoPosition; }
            set { _infoPosition = value; }
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare, so a message that is read and
        /// written again keeps them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name=@"NotiRespawnMulti")]
    [global::System.Serializable]
    public partial class NotiRespawnMulti : global::ProtoBuf.IExtensible
    {
        private uint? _nSuid;
        [ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = DataFormat.TwosComplement)]
        public uint nSuid
        {
            get { return _nSuid ?? default(uint); }
            set { _nSuid = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSuidSpecified
        {
            get { return _nSuid != null; }
            set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
        }
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        private void ResetnSuid() { nSuidSpecified = false; }

        /// <summary>
        /// Same tag and type as in NotiRespawnSingle, so both messages place the position
        /// identically on the wire.
        /// </summary>
        private landario.PositionInfo _infoPosition = null;
        [ProtoMember(2, IsRequired = false, Name=@"infoPosition", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.PositionInfo infoPosition
        {
            get { return _infoPosition; }
            set { _infoPosition = value; }
        }

        /// <summary>
        /// Unset and false are different states. An unset flag reads as false but
        /// isVisibleSpecified reports false. Only a stored value, including an explicit false, is
        /// written as tag 3.
        /// </summary>
        private bool? _isVisible;
        [ProtoMember(3, IsRequired = false, Name=@"isVisible", DataFormat = DataFormat.Default)]
        public bool isVisible
        {
            get { return _isVisible ?? default(bool); }
            set { _isVisible = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isVisibleSpecified
        {
            get { return _isVisible != null; }
            set { if (value == (_isVisible == null)) _isVisible = value ? this.isVisible : (bool?)null; }
        }
        private bool ShouldSerializeisVisible() { return isVisibleSpecified; }
        private void ResetisVisible() { isVisibleSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
