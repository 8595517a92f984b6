/*
 * Declares the protobuf-net contracts for the mail exchange: a bare request for the mail list, a
 * response holding that list, an update request naming one mail id and a target state, the updated
 * mail sent back, and a notice carrying an item taken from mail together with a current weight.
 * Optional scalars keep nullable backing fields with Specified, ShouldSerialize and Reset members
 * that control whether they are written. Each class holds an extension object so that unknown wire
 * fields survive a round trip.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using landario;

// Messages

namespace quarotor
{
	#region ReqMailInfo
	/// <summary>
	/// 메일 정보 요청 (ReqMailInfo)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ReqMailInfo")]
	public partial class ReqMailInfo : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region ResMailInfo
	/// <summary>
	/// 메일 정보 요청 결과 (ResMailInfo)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ResMailInfo")]
	public partial class ResMailInfo : IExtensible
	{
		/// <summary>
		/// A read-only, never-null list; received mail entries are appended to it during
		/// deserialization, and an empty list puts nothing on the wire.
		/// </summary>
		private readonly List<landario.MailInfo> _listMailInfo = new List<landario.MailInfo>();

		[global::ProtoBuf.ProtoMember(1, Name=@"listMailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<landario.MailInfo> listMailInfo
		{
			get { return _listMailInfo; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region ReqMailInfoUpdate
	/// <summary>
	/// 메일 정보 업데이트 (조회, 수령) 요청 (ReqMailInfoUpdate)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ReqMailInfoUpdate")]
	public partial class ReqMailInfoUpdate : IExtensible
	{
		/// <summary>
		/// Both fields are optional, so a request can be built without a mail id; nMailid then
		/// reads as 0, and only nMailidSpecified shows that it was absent.
		/// </summary>
		private ulong? _nMailid;
		private MailStateType? _eUpdateStateType;
		private IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nMailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong nMailid
		{
			get { return _nMailid ?? default(ulong); }
			set { _nMailid = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nMailidSpecified
		{
			get { return _nMailid != null; }
			set { if (value == (_nMailid == null)) _nMailid = value ? this.nMailid : (ulong?)null; }
		}

		private bool ShouldSerializenMailid() { return nMailidSpecified; }
		private void ResetnMailid() { nMailidSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eUpdateStateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public MailStateType eUpdateStateType
		{
			// When unset, the state reads as MailStateType.Exist, so an update request without a
			// state cannot be told apart from one asking for Exist unless
			// eUpdateStateTypeSpecified is checked.
			get { return _eUpdateStateType ?? landario.MailStateType.Exist; }
			set { _eUpdateStateType = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool eUpdateStateTypeSpecified
		{
			get { return _eUpdateStateType != null; }
			set { if (value == (_eUpdateStateType == null)) _eUpdateStateType = value ? this.eUpdateStateType : (MailStateType?)null; }
		}

		private bool ShouldSerializeeUpdateStateType() { return eUpdateStateTypeSpecified; }
		private void ReseteUpdateStateType() { eUpdateStateTypeSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region ResMailInfoUpdate
	/// <summary>
	/// 메일 정보 업데이트 (조회, 수령) 결과 (ResMailInfoUpdate)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ResMailInfoUpdate")]
	public partial class ResMailInfoUpdate : IExtensible
	{
        /// <summary>
        /// A null mail info is the absent state and is skipped when writing.
        /// </summary>
        private landario.MailInfo _stMailInfo = null;
		private IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stMailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
        public landario.MailInfo stMailInfo
        {
            get { return _stMailInfo; }
            set { _stMailInfo = value; }
        }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region NotiMailTakeItemBox
	/// <summary>
	/// 메일 아이템 수령 - 인벤토리 부족 (NotiMailTakeItemBox)
	/// </summary>
	[Serializable, ProtoContract(Name = @"NotiMailTakeItemBox")]
	public partial class NotiMailTakeItemBox : IExtensible
	{
		/// <summary>
		/// Unlike the other scalars in these messages this one is a signed int, so it can hold
		/// negative values; under TwosComplement a negative number takes the full ten-byte varint.
		/// </summary>
		private int? _nCurrentWeight;
        private landario.IntergrationItemInfo _stTakeItem = null;
		private IExtension extensionObject;

		/// <summary>
		/// The item is tag 1 and the weight is tag 2 on the wire, even though the weight field is
		/// declared first.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stTakeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
        public landario.IntergrationItemInfo stTakeItem
        {
            get { return _stTakeItem; }
            set { _stTakeItem = value; }
        }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCurrentWeight
		{
			get { return _nCurrentWeight ?? default(int); }
			set { _nCurrentWeight = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nCurrentWeightSpecified
		{
			get { return _nCurrentWeight != null; }
			set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null; }
		}

		private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
		private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }
		/// <summary>
		/// Same lazy extension lookup as in the other mail messages; nothing is allocated unless
		/// createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion
}
