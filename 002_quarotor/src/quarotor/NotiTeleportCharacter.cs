/*
 * Defines a protobuf message with an optional unsigned 32-bit field, tag 1, and an optional nested
 * landario.PositionInfo message, tag 2. The number keeps set-versus-unset in a nullable field,
 * while the position counts as absent whenever it is null.
 */
namespace quarotor {
	using System;
	using System.ComponentModel;
	using ProtoBuf;

	
	[Serializable, ProtoContract(Name=@"NotiTeleportCharacter")]
	public class NotiTeleportCharacter : IExtensible
	{
		
		private uint? _nSuid;
		[ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = DataFormat.TwosComplement)]
		public uint nSuid
		{
			get{ return _nSuid ?? default(uint);}
			set {_nSuid = value;}
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool nSuidSpecified
		{
			get { return _nSuid != null; }
			set { if(value == (_nSuid==null)) _nSuid = value ? this.nSuid : (uint?)null; }
		}
		private bool ShouldSerializenSuid() { return nSuidSpecified; }
		private void ResetnSuid() { nSuidSpecified = false; }
		
		/// <summary>
		/// Null means absent, because protobuf-net writes nothing for a null member.
		/// </summary>
		private landario.PositionInfo _infoPosition = null;
		[ProtoMember(2, IsRequired = false, Name=@"infoPosition", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public landario.PositionInfo infoPosition
		{
			get { return _infoPosition; }
			set { _infoPosition = value; }
		}
		
		private IExtension extensionObject;
		/// <summary>
		/// When createIfMissing is true, this lazily creates storage for unrecognised fields, so
		/// they survive a read followed by a rewrite.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
