/*
 * Defines a protobuf message with one optional unsigned 64-bit field, tag 1, encoded as a plain
 * varint. A nullable backing field keeps set-versus-unset, and unknown tags read from the wire are
 * retained through IExtensible.
 */
namespace quarotor {
	using System;
	using System.ComponentModel;
	using ProtoBuf;

	
	[Serializable, ProtoContract(Name=@"ReqGuildStandByJoinCancle")]
	public class ReqGuildStandByJoinCancle : IExtensible
	{
		
		private ulong? _nGuildId;
		[ProtoMember(1, IsRequired = false, Name=@"nGuildId", DataFormat = DataFormat.TwosComplement)]
		public ulong nGuildId
		{
			get{ return _nGuildId ?? default(ulong);}
			set {_nGuildId = value;}
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool nGuildIdSpecified
		{
			get { return _nGuildId != null; }
			set { if(value == (_nGuildId==null)) _nGuildId = value ? this.nGuildId : (ulong?)null; }
		}
		/// <summary>
		/// protobuf-net finds this method by naming convention and uses it to decide whether to
		/// write tag 1. An unset id is omitted, while an explicitly set 0 is still written.
		/// </summary>
		private bool ShouldSerializenGuildId() { return nGuildIdSpecified; }
		private void ResetnGuildId() { nGuildIdSpecified = false; }
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
