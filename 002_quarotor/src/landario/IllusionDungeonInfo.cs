/*
 * Carries three optional values for an illusion dungeon, the free and paid remaining counts and
 * the last clear id, as a protobuf-net message with tags 1 to 3. Values live in nullable uints, so
 * an unset counter, which reads as 0, can be told apart from an explicit 0 through the Specified
 * properties. Only present fields are serialized, and extra wire fields are stored in a lazily
 * made extension object.
 */
namespace landario
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IllusionDungeonInfo")]
	public class IllusionDungeonInfo : global::ProtoBuf.IExtensible
	{
		public IllusionDungeonInfo() {}
		
		/// <summary>
		/// Being unsigned, the remaining counts cannot go below 0. Code that decrements one past 0
		/// wraps to 4294967295 unless it runs in a checked context.
		/// </summary>
		private uint? _nFreeRemainCount;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nFreeRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nFreeRemainCount
		{
			get { return _nFreeRemainCount ?? default(uint); }
			set { _nFreeRemainCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nFreeRemainCountSpecified
		{
			get { return _nFreeRemainCount != null; }
			// Switching presence off clears the stored count, and switching it on from unset
			// stores 0. A call that matches the current state does nothing.
			set { if (value == (_nFreeRemainCount==null)) _nFreeRemainCount = value ? this.nFreeRemainCount : (uint?)null; }
		}
		private bool ShouldSerializenFreeRemainCount() { return nFreeRemainCountSpecified; }
		private void ResetnFreeRemainCount() { nFreeRemainCountSpecified = false; }
		
		private uint? _nPayRemainCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nPayRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nPayRemainCount
		{
			get { return _nPayRemainCount ?? default(uint); }
			set { _nPayRemainCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nPayRemainCountSpecified
		{
			get { return _nPayRemainCount != null; }
			set { if (value == (_nPayRemainCount==null)) _nPayRemainCount = value ? this.nPayRemainCount : (uint?)null; }
		}
		private bool ShouldSerializenPayRemainCount() { return nPayRemainCountSpecified; }
		private void ResetnPayRemainCount() { nPayRemainCountSpecified = false; }
		
		/// <summary>
		/// An id of 0 counts as present once assigned; only nLastClearIdSpecified tells it apart
		/// from an id that was never set.
		/// </summary>
		private uint? _nLastClearId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nLastClearId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nLastClearId
		{
			get { return _nLastClearId ?? default(uint); }
			set { _nLastClearId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nLastClearIdSpecified
		{
			get { return _nLastClearId != null; }
			set { if (value == (_nLastClearId==null)) _nLastClearId = value ? this.nLastClearId : (uint?)null; }
		}
		private bool ShouldSerializenLastClearId() { return nLastClearIdSpecified; }
		private void ResetnLastClearId() { nLastClearIdSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
