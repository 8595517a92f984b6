/*
 * Holds a colosseum record of a signed score and unsigned kill and dead counts as a protobuf-net
 * message with optional fields tagged 1 to 3. Each value sits in a nullable backing field so that
 * 'never set' differs from 'set to 0'. Getters return 0 when a field is unset. The Specified
 * properties and the ShouldSerialize and Reset helpers expose that presence and let it be
 * controlled for the serializer.
 */
namespace landario
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ColosseumInfo")]
	public class ColosseumInfo : global::ProtoBuf.IExtensible
	{
		public ColosseumInfo() {}
		
		private int? _nScore;
		/// <summary>
		/// With TwosComplement a negative score is written as a ten-byte varint, while small
		/// positive scores take one or two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nScore
		{
			get { return _nScore ?? default(int); }
			set { _nScore = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nScoreSpecified
		{
			get { return _nScore != null; }
			// Acts only when the requested state differs from the current one: true on an unset
			// field stores the getter's 0, and false clears it. So after nScore = 5, setting false
			// then true leaves 0, not 5.
			set { if (value == (_nScore==null)) _nScore = value ? this.nScore : (int?)null; }
		}
		private bool ShouldSerializenScore() { return nScoreSpecified; }
		private void ResetnScore() { nScoreSpecified = false; }
		
		private uint? _nKillCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nKillCount
		{
			get { return _nKillCount ?? default(uint); }
			set { _nKillCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nKillCountSpecified
		{
			get { return _nKillCount != null; }
			set { if (value == (_nKillCount==null)) _nKillCount = value ? this.nKillCount : (uint?)null; }
		}
		private bool ShouldSerializenKillCount() { return nKillCountSpecified; }
		private void ResetnKillCount() { nKillCountSpecified = false; }
		
		private uint? _nDeadCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nDeadCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nDeadCount
		{
			get { return _nDeadCount ?? default(uint); }
			set { _nDeadCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nDeadCountSpecified
		{
			get { return _nDeadCount != null; }
			set { if (value == (_nDeadCount==null)) _nDeadCount = value ? this.nDeadCount : (uint?)null; }
		}
		private bool ShouldSerializenDeadCount() { return nDeadCountSpecified; }
		private void ResetnDeadCount() { nDeadCountSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
