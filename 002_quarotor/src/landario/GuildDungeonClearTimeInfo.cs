/*
 * Pairs a dungeon id with a clear time as an optional two-field protobuf-net message, tags 1 and
 * 2. Each field sits in a nullable uint so presence is tracked apart from value. Getters return 0
 * when a field is unset, and the Specified properties report or toggle presence. ShouldSerialize
 * and Reset follow the naming pattern serializers use to skip or clear a field.
 */
namespace landario
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDungeonClearTimeInfo")]
	public class GuildDungeonClearTimeInfo : global::ProtoBuf.IExtensible
	{
		public GuildDungeonClearTimeInfo() {}
		
		private uint? _nDungeonId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nDungeonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nDungeonId
		{
			get { return _nDungeonId ?? default(uint); }
			set { _nDungeonId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nDungeonIdSpecified
		{
			get { return _nDungeonId != null; }
			set { if (value == (_nDungeonId==null)) _nDungeonId = value ? this.nDungeonId : (uint?)null; }
		}
		private bool ShouldSerializenDungeonId() { return nDungeonIdSpecified; }
		private void ResetnDungeonId() { nDungeonIdSpecified = false; }
		
		/// <summary>
		/// A clear time of 0 assigned here is still sent, unlike an unset field, which also reads
		/// back as 0 but is left out.
		/// </summary>
		private uint? _nClearTimeSec;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nClearTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nClearTimeSec
		{
			get { return _nClearTimeSec ?? default(uint); }
			set { _nClearTimeSec = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nClearTimeSecSpecified
		{
			get { return _nClearTimeSec != null; }
			set { if (value == (_nClearTimeSec==null)) _nClearTimeSec = value ? this.nClearTimeSec : (uint?)null; }
		}
		private bool ShouldSerializenClearTimeSec() { return nClearTimeSecSpecified; }
		private void ResetnClearTimeSec() { nClearTimeSecSpecified = false; }
		
		/// <summary>
		/// Holds wire fields this class has no member for; GetExtensionObject creates it only when
		/// called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
