/*
 * Defines a protobuf message with a single optional nested landario.PositionInfo message, tag 1.
 * Leaving it null produces an empty message, and any unknown fields read in are held in the
 * extension object.
 */
namespace quarotor {
	using System;
	using System.ComponentModel;
	using ProtoBuf;

	
	[Serializable, ProtoContract(Name=@"ReqTeleportCharacter")]
	public class ReqTeleportCharacter : IExtensible
	{
		
		private landario.PositionInfo _infoPosition = null;
		[ProtoMember(1, IsRequired = false, Name=@"infoPosition", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public landario.PositionInfo infoPosition
		{
			get { return _infoPosition; }
			set { _infoPosition = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
