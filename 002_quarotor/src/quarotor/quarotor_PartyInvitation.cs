/*
 * Declares protobuf-net message contracts in Req, Res and Noti groups. They carry 64-bit ids,
 * bools, nick strings, a stage number and lists of landario records. Scalar fields use a nullable
 * backing value: the getter yields false, zero or an empty string when the field is absent, and
 * the Specified property reports or toggles presence. ShouldSerialize decides whether protobuf-net
 * writes the tag. Repeated fields are read-only lists created with the object, so deserialization
 * adds into them instead of replacing them. Every class keeps an extension object for fields it
 * does not declare.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
    /// <summary>
    /// Holds one optional unsigned 64-bit field at tag 1, encoded as a plain varint; a value of 0
    /// is still written while nInvitationCuidSpecified is true.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ReqPartyInvitation")]
    public class ReqPartyInvitation : IExtensible
    {
        private ulong? _nInvitationCuid;
        private IExtension extensionObject;

        public ReqPartyInvitation() {}

        [ProtoMember(1, IsRequired = false, Name=@"nInvitationCuid", DataFormat = DataFormat.TwosComplement)]
        public ulong nInvitationCuid
        {
            get { return _nInvitationCuid ?? default(ulong); }
            set { _nInvitationCuid = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nInvitationCuidSpecified
        {
            get { return _nInvitationCuid != null; }
            // Setting true on an absent field stores 0 as a present value. Setting false drops
            // whatever was held. Setting the state the field already has does nothing.
            set { if (value == (_nInvitationCuid == null)) _nInvitationCuid = value ? nInvitationCuid : (ulong?)null; }
        }
        private bool ShouldSerializenInvitationCuid() { return nInvitationCuidSpecified; }
        private void ResetnInvitationCuid() { nInvitationCuidSpecified = false; }
        #region IExtensible Members
        
        /// <summary>
        /// This is an explicit interface member, so it is reachable only through an IExtensible
        /// reference; protobuf-net calls it while reading to store tags the class does not declare.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Has the same tag, type and name as ReqPartyInvitation, so bytes written from one parse as
    /// the other.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ResPartyInvitation")]
    public class ResPartyInvitation : IExtensible
    {
        private ulong? _nInvitationCuid;
        private IExtension extensionObject;

        public ResPartyInvitation() {}
    

        [ProtoMember(1, IsRequired = false, Name=@"nInvitationCuid", DataFormat = DataFormat.TwosComplement)]
        public ulong nInvitationCuid
        {
            get { return _nInvitationCuid ?? default(ulong); }
            set { _nInvitationCuid = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nInvitationCuidSpecified
        {
            get { return _nInvitationCuid != null; }
            set { if (value == (_nInvitationCuid == null)) _nInvitationCuid = value ? nInvitationCuid : (ulong?)null; }
        }
        private bool ShouldSerializenInvitationCuid() { return nInvitationCuidSpecified; }
        private void ResetnInvitationCuid() { nInvitationCuidSpecified = false; }
        #region IExtensible Members
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Carries only a repeated field of landario.PartyInvitationInfo entries at tag 1.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"NotiPartyInvitation")]
    public class NotiPartyInvitation : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// The list is readonly and created with the object, so listParty never returns null. An
        /// instance with no entries writes nothing for tag 1, and callers fill it with Add because
        /// there is no setter.
        /// </summary>
        private readonly List<landario.PartyInvitationInfo> _listParty = new List<landario.PartyInvitationInfo>();

        public NotiPartyInvitation() {}

        /// <summary>
        /// There is no ShouldSerialize here, because a repeated field's presence is just its
        /// element count. By protobuf-net's default, decoding into an already filled instance
        /// appends to this list rather than clearing it.
        /// </summary>
        [ProtoMember(1, Name=@"listParty", DataFormat = DataFormat.Default)]
        public List<landario.PartyInvitationInfo> listParty
        {
            get { return _listParty; }
        }

        #region IExtensible Members
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Pairs a 64-bit id at tag 1 with a bool at tag 2; the bool goes out as a varint 0 or 1, and
    /// only when it is set.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ReqPartyInvitationApply")]
    public class ReqPartyInvitationApply : IExtensible
    {
        private ulong? _nPartyId;
        private bool? _isApply;
        private IExtension extensionObject;

        public ReqPartyInvitationApply() {}

        [ProtoMember(1, IsRequired = false, Name=@"nPartyId", DataFormat = DataFormat.TwosComplement)]
        public ulong nPartyId
        {
            get { return _nPartyId ?? default(ulong); }
            set { _nPartyId = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nPartyIdSpecified
        {
            get { return _nPartyId != null; }
            set { if (value == (_nPartyId == null)) _nPartyId = value ? nPartyId : (ulong?)null; }
        }
        private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
        private void ResetnPartyId() { nPartyIdSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name=@"isApply", DataFormat = DataFormat.Default)]
        public bool isApply
        {
            // Yields false when absent, so a missing tag and an explicit false read the same here;
            // only isApplySpecified tells them apart.
            get { return _isApply == null ? default(bool) : _isApply.Value; }
            set { _isApply = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool isApplySpecified
        {
            get { return _isApply != null; }
            set { if (value == (_isApply == null)) _isApply = value ? isApply : (bool?)null; }
        }
        private bool ShouldSerializeisApply() { return isApplySpecified; }
        private void ResetisApply() { isApplySpecified = false; }
        #region IExtensible Members
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Repeats the two fields of ReqPartyInvitationApply at the same tags and types, then adds tags
    /// 3 to 5.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ResPartyInvitationApply")]
    public class ResPartyInvitationApply : IExtensible
    {
        private ulong? _nPartyId;
        private bool? _isApply;
        /// <summary>
        /// The bool at tag 3 reads false when absent, like isApply.
        /// </summary>
        private bool? _isAutoJoinOption;
        private uint? _nStageId;
        /// <summary>
        /// Follows the same list rule as listParty: the list is never null, is filled by Add, and
        /// protobuf-net merges into it rather than replacing it.
        /// </summary>
        private readonly List<landario.PartyCharInfo> _listMember = new List<landario.PartyCharInfo>();
        private IExtension extensionObject;

        public ResPartyInvitationApply() {}

        [ProtoMember(1, IsRequired = false, Name=@"nPartyId", DataFormat = DataFormat.TwosComplement)]
        public ulong nPartyId
        {
            get { return _nPartyId ?? default(ulong); }
            set { _nPartyId = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nPartyIdSpecified
        {
            get { return _nPartyId != null; }
            set { if (value == (_nPartyId == null)) _nPartyId = value ? nPartyId : (ulong?)null; }
        }
        private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
        private void ResetnPartyId() { nPartyIdSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name=@"isApply", DataFormat = DataFormat.Default)]
        public bool isApply
        {
            get { return _isApply == null ? default(bool) : _isApply.Value; }
            set { _isApply = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool isApplySpecified
        {
            get { return _isApply != null; }
            set { if (value == (_isApply == null)) _isApply = value ? isApply : (bool?)null; }
        }
        private bool ShouldSerializeisApply() { return isApplySpecified; }
        private void ResetisApply() { isApplySpecified = false; }

        [ProtoMember(3, IsRequired = false, Name=@"isAutoJoinOption", DataFormat = DataFormat.Default)]
        public bool isAutoJoinOption
        {
            get { return _isAutoJoinOption == null ? default(bool) : _isAutoJoinOption.Value; }
            set { _isAutoJoinOption = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool isAutoJoinOptionSpecified
        {
            get { return _isAutoJoinOption != null; }
            set { if (value == (_isAutoJoinOption == null)) _isAutoJoinOption = value ? isAutoJoinOption : (bool?)null; }
        }
        private bool ShouldSerializeisAutoJoinOption() { return isAutoJoinOptionSpecified; }
        private void ResetisAutoJoinOption() { isAutoJoinOptionSpecified = false; }
    
        [ProtoMember(4, IsRequired = false, Name=@"nStageId", DataFormat = DataFormat.TwosComplement)]
        public uint nStageId
        {
            get { return _nStageId ?? default(uint); }
            set { _nStageId = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nStageIdSpecified
        {
            get { return _nStageId != null; }
            set { if (value == (_nStageId == null)) _nStageId = value ? nStageId : (uint?)null; }
        }
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        /// <summary>
        /// Tag 5 contributes no bytes when the list is empty, so a receiver cannot tell an empty
        /// member list from one that was never sent.
        /// </summary>
        [ProtoMember(5, Name=@"listMember", DataFormat = DataFormat.Default)]
        public List<landario.PartyCharInfo> listMember
        {
            get { return _listMember; }
        }
        #region IExtensible Members
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Holds a bool at tag 1 and a string at tag 2, each with its own presence flag.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"NotiPartyInvitationApply")]
    public class NotiPartyInvitationApply : IExtensible
    {
        private bool? _isApply;
        private string _strNick;
        private IExtension extensionObject;

        public NotiPartyInvitationApply() {}

        [ProtoMember(1, IsRequired = false, Name=@"isApply", DataFormat = DataFormat.Default)]
        public bool isApply
        {
            get { return _isApply == null ? default(bool) : _isApply.Value; }
            set { _isApply = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool isApplySpecified
        {
            get { return _isApply != null; }
            set { if (value == (_isApply == null)) _isApply = value ? isApply : (bool?)null; }
        }
        private bool ShouldSerializeisApply() { return isApplySpecified; }
        private void ResetisApply() { isApplySpecified = false; }

        [ProtoMember(2, IsRequired = false, Name=@"strNick", DataFormat = DataFormat.Default)]
        public string strNick
        {
            // Returns an empty string when absent, so this getter never returns null; only
            // strNickSpecified tells a missing nick from one assigned as empty.
            get { return _strNick ?? ""; }
            set { _strNick = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool strNickSpecified
        {
            get { return _strNick != null; }
            // Setting true on a null field stores the empty string that strNick returns, which
            // makes tag 2 present with zero length; setting false sets it back to null.
            set { if (value == (_strNick == null)) _strNick = value ? strNick : (string)null; }
        }
        private bool ShouldSerializestrNick() { return strNickSpecified; }
        private void ResetstrNick() { strNickSpecified = false; }
        #region IExtensible Members
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Holds one optional string at tag 1, with the same presence handling as strNick in
    /// NotiPartyInvitationApply.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ReqChatingGetPartyId")]
    public class ReqChatingGetPartyId : IExtensible
    {
        private string _strNick;
        private IExtension extensionObject;

        public ReqChatingGetPartyId() {}

        [ProtoMember(1, IsRequired = false, Name=@"strNick", DataFormat = DataFormat.Default)]
        public string strNick
        {
            get { return _strNick ?? ""; }
            set { _strNick = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool strNickSpecified
        {
            get { return _strNick != null; }
            set { if (value == (_strNick == null)) _strNick = value ? strNick : (string)null; }
        }
        private bool ShouldSerializestrNick() { return strNickSpecified; }
        private void ResetstrNick() { strNickSpecified = false; }
        #region IExtensible Members
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Returns one 64-bit id at tag 1. Reading nPartyId when the tag was absent gives 0, so check
    /// nPartyIdSpecified before treating 0 as a real id.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ResChatingGetPartyId")]
    public class ResChatingGetPartyId : IExtensible
    {
        private ulong? _nPartyId;
        private IExtension extensionObject;

        public ResChatingGetPartyId() {}

        [ProtoMember(1, IsRequired = false, Name=@"nPartyId", DataFormat = DataFormat.TwosComplement)]
        public ulong nPartyId
        {
            get { return _nPartyId ?? default(ulong); }
            set { _nPartyId = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nPartyIdSpecified
        {
            get { return _nPartyId != null; }
            set { if (value == (_nPartyId == null)) _nPartyId = value ? nPartyId : (ulong?)null; }
        }
        private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
        private void ResetnPartyId() { nPartyIdSpecified = false; }
        #region IExtensible Members
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Holds one optional bool at tag 1; ResPartyInvitationOption below has the same layout.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ReqPartyInvitationOption")]
    public class ReqPartyInvitationOption : IExtensible
    {
        private bool? _isApply;
        private IExtension extensionObject;

        public ReqPartyInvitationOption() {}

        [ProtoMember(1, IsRequired = false, Name=@"isApply", DataFormat = DataFormat.Default)]
        public bool isApply
        {
            get { return _isApply == null ? default(bool) : _isApply.Value; }
            set { _isApply = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool isApplySpecified
        {
            get { return _isApply != null; }
            set { if (value == (_isApply == null)) _isApply = value ? isApply : (bool?)null; }
        }
        private bool ShouldSerializeisApply() { return isApplySpecified; }
        private void ResetisApply() { isApplySpecified = false; }
        #region IExtensible Members
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Has the same tag, name and type as ReqPartyInvitationOption.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ResPartyInvitationOption")]
    public class ResPartyInvitationOption : IExtensible
    {
        private bool? _isApply;
        private IExtension extensionObject;

        public ResPartyInvitationOption() {}

        [ProtoMember(1, IsRequired = false, Name=@"isApply", DataFormat = DataFormat.Default)]
        public bool isApply
        {
            get { return _isApply == null ? default(bool) : _isApply.Value; }
            set { _isApply = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool isApplySpecified
        {
            get { return _isApply != null; }
            set { if (value == (_isApply == null)) _isApply = value ? isApply : (bool?)null; }
        }
        private bool ShouldSerializeisApply() { return isApplySpecified; }
        private void ResetisApply() { isApplySpecified = false; }
        #region IExtensible Members
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Pairs a 64-bit id at tag 1 with one nested landario.PartyCharInfo message at tag 2.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"NotiPartyMemberInfoChange")]
    public class NotiPartyMemberInfoChange : IExtensible
    {
        private ulong? _nPartyId;
        /// <summary>
        /// This reference field needs no separate presence flag because null means absent, which is
        /// why it has no Specified property or ShouldSerialize method.
        /// </summary>
        private landario.PartyCharInfo _infoMember = null;
        private IExtension extensionObject;

        public NotiPartyMemberInfoChange() {}

        [ProtoMember(1, IsRequired = false, Name=@"nPartyId", DataFormat = DataFormat.TwosComplement)]
        public ulong nPartyId
        {
            get { return _nPartyId ?? default(ulong); }
            set { _nPartyId = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nPartyIdSpecified
        {
            get { return _nPartyId != null; }
            set { if (value == (_nPartyId == null)) _nPartyId = value ? nPartyId : (ulong?)null; }
        }
        private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
        private void ResetnPartyId() { nPartyIdSpecified = false; }

        /// <summary>
        /// DefaultValue(null) states the default for component tooling; protobuf-net does not write
        /// tag 2 while the reference is null.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"infoMember", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public landario.PartyCharInfo infoMember
        {
            // Returns the stored reference itself, not a copy, so changes made through it show up
            // in this message; the result may be null.
            get { return _infoMember; }
            set { _infoMember = value; }
        }
        #region IExtensible Members
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
