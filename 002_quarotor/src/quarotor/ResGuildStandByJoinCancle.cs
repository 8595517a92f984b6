/*
 * Defines a protobuf message with one optional unsigned 64-bit field, tag 1, written as a plain
 * varint. Reading nGuildId when it is unset yields 0, so nGuildIdSpecified is the only way to tell
 * an absent id from a zero one.
 */
namespace quarotor {
	using System;
	using System.ComponentModel;
	using ProtoBuf;

	
	[Serializable, ProtoContract(Name=@"ResGuildStandByJoinCancle")]
	public class ResGuildStandByJoinCancle : IExtensible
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
		private bool ShouldSerializenGuildId() { return nGuildIdSpecified; }
		/// <summary>
		/// Reset clears presence through the Specified setter, which nulls the backing field only
		/// if a value is currently stored.
		/// </summary>
		private void ResetnGuildId() { nGuildIdSpecified = false; }
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
