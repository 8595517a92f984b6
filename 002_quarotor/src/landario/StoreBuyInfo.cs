/*
 * Records a purchase count for one store entry as an optional two-field protobuf-net message, tags
 * 1 and 2. Both fields use nullable uint backing values, and getters give 0 when a field is unset.
 * The Specified properties report and toggle presence, and ShouldSerialize and Reset let the
 * serializer skip or clear each field on its own.
 */
namespace landario
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreBuyInfo")]
	public class StoreBuyInfo : global::ProtoBuf.IExtensible
	{
		public StoreBuyInfo() {}
		
		private uint? _nStoreId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStoreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nStoreId
		{
			get { return _nStoreId ?? default(uint); }
			set { _nStoreId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nStoreIdSpecified
		{
			get { return _nStoreId != null; }
			set { if (value == (_nStoreId==null)) _nStoreId = value ? this.nStoreId : (uint?)null; }
		}
		private bool ShouldSerializenStoreId() { return nStoreIdSpecified; }
		private void ResetnStoreId() { nStoreIdSpecified = false; }
		
		/// <summary>
		/// Assigning nBuyCount, even to 0, makes the count present and serialized; only
		/// nBuyCountSpecified = false or ResetnBuyCount drops it.
		/// </summary>
		private uint? _nBuyCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nBuyCount
		{
			get { return _nBuyCount ?? default(uint); }
			set { _nBuyCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nBuyCountSpecified
		{
			get { return _nBuyCount != null; }
			set { if (value == (_nBuyCount==null)) _nBuyCount = value ? this.nBuyCount : (uint?)null; }
		}
		private bool ShouldSerializenBuyCount() { return nBuyCountSpecified; }
		private void ResetnBuyCount() { nBuyCountSpecified = false; }
		
		/// <summary>
		/// Keeps unrecognised wire fields between a read and a later write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
