/*
 * Defines one protobuf-net message with four optional numeric fields at tags 1 to 4. Each field is
 * held in a nullable backing value, so the message can tell a field that was never set from one
 * set to zero. The public property reads zero when the field is absent. The paired Specified
 * property, ShouldSerialize method and Reset method all use that same null check, and protobuf-net
 * writes a tag only when ShouldSerialize returns true. Fields the contract does not declare are
 * kept in the extension object.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
    [Serializable]
    [ProtoContract(Name = @"NotiPartyMemberChangeArea")]
    public class NotiPartyMemberChangeArea : IExtensible
    {
        /// <summary>
        /// Null means the field was absent on the wire or never assigned; any assignment through
        /// the property, even of 0, makes it present.
        /// </summary>
        private uint? _nStageId;
        private uint? _nModeState;
        private uint? _nChannelNo;
        private ulong? _nCuid;
        private IExtension extensionObject;

        public NotiPartyMemberChangeArea() {}
    
        [ProtoMember(1, IsRequired = false, Name=@"nStageId", DataFormat = DataFormat.TwosComplement)]
        public uint nStageId
        {
            // Returns 0 when the field is absent, so code that needs to know presence must check
            // nStageIdSpecified rather than compare against 0.
            get { return _nStageId ?? default(uint); }
            set { _nStageId = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nStageIdSpecified
        {
            get { return _nStageId != null; }
            // Acts only when the requested state differs from the current one. Example: with
            // _nStageId null, setting true stores nStageId, which reads 0, so the field becomes
            // present with value 0. With _nStageId 7, setting true keeps 7 and setting false
            // clears it to null.
            set { if (value == (_nStageId == null)) _nStageId = value ? nStageId : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name; returning false skips tag 1 on output.
        /// </summary>
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }
    
        [ProtoMember(2, IsRequired = false, Name=@"nModeState", DataFormat = DataFormat.TwosComplement)]
        public uint nModeState
        {
            get { return _nModeState ?? default(uint); }
            set { _nModeState = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nModeStateSpecified
        {
            get { return _nModeState != null; }
            set { if (value == (_nModeState == null)) _nModeState = value ? nModeState : (uint?)null; }
        }
        private bool ShouldSerializenModeState() { return nModeStateSpecified; }
        private void ResetnModeState() { nModeStateSpecified = false; }
    
        [ProtoMember(3, IsRequired = false, Name=@"nChannelNo", DataFormat = DataFormat.TwosComplement)]
        public uint nChannelNo
        {
            get { return _nChannelNo ?? default(uint); }
            set { _nChannelNo = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nChannelNoSpecified
        {
            get { return _nChannelNo != null; }
            set { if (value == (_nChannelNo == null)) _nChannelNo = value ? nChannelNo : (uint?)null; }
        }
        private bool ShouldSerializenChannelNo() { return nChannelNoSpecified; }
        private void ResetnChannelNo() { nChannelNoSpecified = false; }
    
        [ProtoMember(4, IsRequired = false, Name=@"nCuid", DataFormat = DataFormat.TwosComplement)]
        public ulong nCuid
        {
            get { return _nCuid ?? default(ulong); }
            set { _nCuid = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nCuidSpecified
        {
            get { return _nCuid != null; }
            set { if (value == (_nCuid == null)) _nCuid = value ? nCuid : (ulong?)null; }
        }
        private bool ShouldSerializenCuid() { return nCuidSpecified; }
        private void ResetnCuid() { nCuidSpecified = false; }
        #region IExtensible Members
        
        /// <summary>
        /// Creates the holder on demand or returns the existing one, so unknown fields survive a
        /// read followed by a rewrite.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
