/*
 * Declares the login and character-management messages as protobuf-net contracts: a login request
 * and reply, a character list request and reply, and requests and replies to create, delete and
 * select a character. Scalar and string fields use the nullable-backing pattern: the plain
 * property reads the value or its default, the Specified property tracks presence, and the
 * ShouldSerialize and Reset methods let the serializer skip absent fields. The character list is a
 * repeated field held in a read-only list. The created character is a nested message, and a null
 * reference means it is absent. Every class keeps unrecognised tags in its own extension object,
 * so they can be written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using landario;


namespace quarotor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqLogin")]
    public partial class ReqLogin : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field is absent. Assigning any value, including 0, makes it present, and
        /// it is then written under tag 1 as a varint.
        /// </summary>
        private ulong? _nAuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nAuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nAuid
        {
            get { return _nAuid ?? default(ulong); }
            set { _nAuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAuidSpecified
        {
            get { return _nAuid != null; }
            // Example: with _nAuid null, setting nAuidSpecified to true stores nAuid's default 0,
            // so the message now carries an explicit zero. Setting it to false afterwards nulls it
            // again. A request that matches the current state does nothing.
            set { if (value == (_nAuid == null)) _nAuid = value ? nAuid : (ulong?)null; }
        }
        private bool ShouldSerializenAuid() { return nAuidSpecified; }
        private void ResetnAuid() { nAuidSpecified = false; }

        /// <summary>
        /// String field: null is absence and reads back as "". Assigning null through strAuthkey
        /// removes the field, while "" keeps it present.
        /// </summary>
        private string _strAuthkey;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strAuthkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strAuthkey
        {
            get { return _strAuthkey ?? ""; }
            set { _strAuthkey = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strAuthkeySpecified
        {
            get { return _strAuthkey != null; }
            set { if (value == (_strAuthkey == null)) _strAuthkey = value ? strAuthkey : (string)null; }
        }
        private bool ShouldSerializestrAuthkey() { return strAuthkeySpecified; }
        private void ResetstrAuthkey() { strAuthkeySpecified = false; }

        /// <summary>
        /// Nullable so that an explicit false can be sent and distinguished from "not sent".
        /// DataFormat.Default writes the bool as a varint 0 or 1.
        /// </summary>
        private bool? _isReconnected;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"isReconnected", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isReconnected
        {
            get { return _isReconnected ?? default(bool); }
            set { _isReconnected = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isReconnectedSpecified
        {
            get { return _isReconnected != null; }
            // Turning presence on for an absent field stores false, so false is then written
            // explicitly.
            set { if (value == (_isReconnected == null)) _isReconnected = value ? isReconnected : (bool?)null; }
        }
        private bool ShouldSerializeisReconnected() { return isReconnectedSpecified; }
        private void ResetisReconnected() { isReconnectedSpecified = false; }

        /// <summary>
        /// Same string presence rules as strAuthkey, under tag 4.
        /// </summary>
        private string _strCookie;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strCookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strCookie
        {
            get { return _strCookie ?? ""; }
            set { _strCookie = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strCookieSpecified
        {
            get { return _strCookie != null; }
            set { if (value == (_strCookie == null)) _strCookie = value ? strCookie : (string)null; }
        }
        private bool ShouldSerializestrCookie() { return strCookieSpecified; }
        private void ResetstrCookie() { strCookieSpecified = false; }
        /// <summary>
        /// Stays null until the serializer asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResLogin")]
    public partial class ResLogin : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Single optional uint under tag 1. An absent value and 0 both read back as 0, and only
        /// nWaitingCountSpecified tells them apart.
        /// </summary>
        private uint? _nWaitingCount;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nWaitingCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nWaitingCount
        {
            get { return _nWaitingCount ?? default(uint); }
            set { _nWaitingCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWaitingCountSpecified
        {
            get { return _nWaitingCount != null; }
            set { if (value == (_nWaitingCount == null)) _nWaitingCount = value ? nWaitingCount : (uint?)null; }
        }
        private bool ShouldSerializenWaitingCount() { return nWaitingCountSpecified; }
        private void ResetnWaitingCount() { nWaitingCountSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqCharList")]
    public partial class ReqCharList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// No declared fields, so the message encodes as zero bytes unless extension data was read
        /// into it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResCharList")]
    public partial class ResCharList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created up front, so listChar is never null and the reference cannot be
        /// replaced. protobuf-net adds one decoded entry per occurrence of tag 1 to this same
        /// instance. An empty list writes nothing, and because there is no Specified flag, an empty
        /// list and an absent field cannot be told apart.
        /// </summary>
        private readonly global::System.Collections.Generic.List<landario.CharDefaultInfo> _listChar = new global::System.Collections.Generic.List<landario.CharDefaultInfo>();
        /// <summary>
        /// Repeated field, so it has no IsRequired flag and no ShouldSerialize or Reset pair. The
        /// list contents alone decide what is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"listChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.CharDefaultInfo> listChar
        {
            get { return _listChar; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqCreateChar")]
    public partial class ReqCreateChar : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Optional uint under tag 1, with the same absent-versus-zero distinction as the login
        /// fields.
        /// </summary>
        private uint? _nCid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCid
        {
            get { return _nCid ?? default(uint); }
            set { _nCid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCidSpecified
        {
            get { return _nCid != null; }
            // True on an absent field stores 0. False on a present field clears it. Other
            // combinations leave it unchanged.
            set { if (value == (_nCid == null)) _nCid = value ? nCid : (uint?)null; }
        }
        private bool ShouldSerializenCid() { return nCidSpecified; }
        private void ResetnCid() { nCidSpecified = false; }

        /// <summary>
        /// String under tag 2. Assigning null removes it, and assigning "" still sends an empty
        /// string.
        /// </summary>
        private string _strNick;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strNick
        {
            get { return _strNick ?? ""; }
            set { _strNick = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strNickSpecified
        {
            get { return _strNick != null; }
            set { if (value == (_strNick == null)) _strNick = value ? strNick : (string)null; }
        }
        private bool ShouldSerializestrNick() { return strNickSpecified; }
        private void ResetstrNick() { strNickSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResCreateChar")]
    public partial class ResCreateChar : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Presence is the reference itself: null leaves tag 1 unwritten, and DefaultValue(null)
        /// marks null as the default. There is no Specified pair, so clearing the field means
        /// assigning null.
        /// </summary>
        private landario.CharDefaultInfo _infoChar = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"infoChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharDefaultInfo infoChar
        {
            get { return _infoChar; }
            set { _infoChar = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqDeleteChar")]
    public partial class ReqDeleteChar : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Optional ulong under tag 1. Unset reads back as 0, so check nCuidSpecified to tell an
        /// unset field from an explicit 0.
        /// </summary>
        private ulong? _nCuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nCuid
        {
            get { return _nCuid ?? default(ulong); }
            set { _nCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCuidSpecified
        {
            get { return _nCuid != null; }
            // True on an absent field stores 0. False on a present field clears it.
            set { if (value == (_nCuid == null)) _nCuid = value ? nCuid : (ulong?)null; }
        }
        private bool ShouldSerializenCuid() { return nCuidSpecified; }
        private void ResetnCuid() { nCuidSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResDeleteChar")]
    public partial class ResDeleteChar : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same single-field layout as ReqDeleteChar: tag 1 as a twos-complement varint ulong.
        /// </summary>
        private ulong? _nCuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nCuid
        {
            get { return _nCuid ?? default(ulong); }
            set { _nCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCuidSpecified
        {
            get { return _nCuid != null; }
            // Enabling presence when absent writes an explicit 0. Disabling it drops tag 1 from
            // the output.
            set { if (value == (_nCuid == null)) _nCuid = value ? nCuid : (ulong?)null; }
        }
        private bool ShouldSerializenCuid() { return nCuidSpecified; }
        private void ResetnCuid() { nCuidSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqSelectChar")]
    public partial class ReqSelectChar : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same single-field layout as the delete messages, with its own backing field and
        /// extension object.
        /// </summary>
        private ulong? _nCuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nCuid
        {
            get { return _nCuid ?? default(ulong); }
            set { _nCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCuidSpecified
        {
            get { return _nCuid != null; }
            set { if (value == (_nCuid == null)) _nCuid = value ? nCuid : (ulong?)null; }
        }
        private bool ShouldSerializenCuid() { return nCuidSpecified; }
        private void ResetnCuid() { nCuidSpecified = false; }

        /// <summary>
        /// Each message class has its own extension store, so unknown tags read into one instance
        /// are never visible to another.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
