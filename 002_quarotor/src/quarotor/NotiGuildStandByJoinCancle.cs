/*
 * Defines a protobuf message with one optional unsigned 64-bit field, tag 1, written as a plain
 * varint. A nullable backing field records whether the field was set, so an explicit zero is still
 * sent.
 */
namespace quarotor {
	using System;
	using System.ComponentModel;
	using ProtoBuf;

	
	[Serializable, ProtoContract(Name=@"NotiGuildStandByJoinCancle")]
	public class NotiGuildStandByJoinCancle : IExtensible
	{
		
		private ulong? _nCancleCuid;
		[ProtoMember(1, IsRequired = false, Name=@"nCancleCuid", DataFormat = DataFormat.TwosComplement)]
		public ulong nCancleCuid
		{
			get{ return _nCancleCuid ?? default(ulong);}
			set {_nCancleCuid = value;}
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool nCancleCuidSpecified
		{
			get { return _nCancleCuid != null; }
			// This setter only acts when presence actually changes. Setting true on an unset field
			// stores 0, because the getter returns 0 for null. Setting false clears the field, so
			// nothing is written.
			set { if(value == (_nCancleCuid==null)) _nCancleCuid = value ? this.nCancleCuid : (ulong?)null; }
		}
		private bool ShouldSerializenCancleCuid() { return nCancleCuidSpecified; }
		private void ResetnCancleCuid() { nCancleCuidSpecified = false; }
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
