/*
 * Identifies a VIP buff and its level as an optional two-field protobuf-net message, tags 1 and 2,
 * each held in a nullable uint so that unset and 0 stay distinct. Getters return 0 when a field is
 * absent. The Specified properties and the ShouldSerialize and Reset methods expose that presence
 * to callers and the serializer, and unknown tags go into a lazily created extension object.
 */
namespace landario
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipBuffInfo")]
	public class VipBuffInfo : global::ProtoBuf.IExtensible
	{
		public VipBuffInfo() {}
		
		private uint? _nBuffId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nBuffId
		{
			get { return _nBuffId ?? default(uint); }
			set { _nBuffId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nBuffIdSpecified
		{
			get { return _nBuffId != null; }
			set { if (value == (_nBuffId==null)) _nBuffId = value ? this.nBuffId : (uint?)null; }
		}
		private bool ShouldSerializenBuffId() { return nBuffIdSpecified; }
		private void ResetnBuffId() { nBuffIdSpecified = false; }
		
		/// <summary>
		/// nBuffLV is set independently of nBuffId. A message may carry a level with no id, in
		/// which case nBuffId reads 0 and nBuffIdSpecified is false.
		/// </summary>
		private uint? _nBuffLV;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nBuffLV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nBuffLV
		{
			get { return _nBuffLV ?? default(uint); }
			set { _nBuffLV = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nBuffLVSpecified
		{
			get { return _nBuffLV != null; }
			set { if (value == (_nBuffLV==null)) _nBuffLV = value ? this.nBuffLV : (uint?)null; }
		}
		private bool ShouldSerializenBuffLV() { return nBuffLVSpecified; }
		private void ResetnBuffLV() { nBuffLVSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
