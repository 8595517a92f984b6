/*
 * Defines the protobuf-net contracts for the login exchange. A client sends ReqAuthentication, and
 * the ResAuthentication reply carries block state, account keys and a list of ServerInfo entries.
 * ReqServerListRefresh and ResServerListRefresh fetch that same kind of list again later. Fields
 * are identified on the wire by their ProtoMember numbers, not their property names, so both sides
 * must agree on those numbers. Every class implements IExtensible, so fields it does not declare
 * survive a read and are written back out.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace darkload_auth_info
{
    /// <summary>
    /// One entry in the server lists of both ResAuthentication and ResServerListRefresh. After a
    /// read, absent strings stay null and absent numbers stay zero, so a consumer cannot tell a
    /// missing user count from a zero one.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ServerInfo")]
    public class ServerInfo : IExtensible
    {
        /// <summary>
        /// Tags 1 to 10 are the wire identity of these fields. Renumbering or reusing a tag breaks
        /// reading messages from a peer that still uses the old number, while renaming a property
        /// changes nothing on the wire.
        /// </summary>
        [ProtoMember(1, Name = @"nId")] public uint nId { get; set; }
        [ProtoMember(2, Name = @"strName")] public string strName { get; set; }
        [ProtoMember(3, Name = @"strIp")] public string strIp { get; set; }
        [ProtoMember(4, Name = @"nPort")] public uint nPort { get; set; }
        [ProtoMember(5, Name = @"nCurrentUserCnt")] public uint nCurrentUserCnt { get; set; }
        [ProtoMember(6, Name = @"nMaxUserCnt")] public uint nMaxUserCnt { get; set; }
        [ProtoMember(7, Name = @"strCreateDate")] public string strCreateDate { get; set; }
        [ProtoMember(8, Name = @"strData")] public string strData { get; set; }
        [ProtoMember(9, Name = @"isCheck")] public bool isCheck { get; set; }
        [ProtoMember(10, Name = @"strCheckMessage")] public string strCheckMessage { get; set; }
        /// <summary>
        /// Holds any fields read from the wire whose numbers this class does not declare.
        /// Extensible.GetExtensionObject creates it lazily, only when createIfMissing is true, so
        /// it stays null for messages without unknown fields.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
namespace darkload_auth_messages
{
    [global::System.Serializable, ProtoContract(Name = @"ReqAuthentication")]
    public class ReqAuthentication : IExtensible
    {
        [ProtoMember(1, Name = @"eType")] public darkload_auth_info.ClientType eType { get; set; }
        [ProtoMember(2, Name = @"strId")] public string strId { get; set; }
        [ProtoMember(3, Name = @"strPushKey")] public string strPushKey { get; set; }
        [ProtoMember(4, Name = @"isPushAgree")] public bool isPushAgree { get; set; }
        [ProtoMember(5, Name = @"strEMail")] public string strEMail { get; set; }
        [ProtoMember(6, Name = @"strPhoneNumber")] public string strPhoneNumber { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResAuthentication")]
    public class ResAuthentication : IExtensible
    {
        [ProtoMember(1, Name = @"nBlockType")] public darkload_common_info.BlockType nBlockType { get; set; }
        [ProtoMember(2, Name = @"nRemainBlockSec")] public uint nRemainBlockSec { get; set; }
        [ProtoMember(3, Name = @"strBlockReason")] public string strBlockReason { get; set; }
        [ProtoMember(4, Name = @"isNormalPushAgree")] public bool isNormalPushAgree { get; set; }
        [ProtoMember(5, Name = @"isNightPushAgree")] public bool isNightPushAgree { get; set; }
        /// <summary>
        /// The list is get-only, so protobuf-net appends decoded entries to this one instance. A
        /// fresh message starts with an empty list, and an empty list puts nothing on the wire.
        /// </summary>
        private readonly List<darkload_auth_info.ServerInfo> _listServer = new List<darkload_auth_info.ServerInfo>();
        [ProtoMember(6, Name = @"listServer")] public List<darkload_auth_info.ServerInfo> listServer { get { return _listServer; } }
        [ProtoMember(7, Name = @"nAuid")] public ulong nAuid { get; set; }
        [ProtoMember(8, Name = @"strAuthKey")] public string strAuthKey { get; set; }
        [ProtoMember(9, Name = @"nLastConnectedServerId")] public uint nLastConnectedServerId { get; set; }
        [ProtoMember(10, Name = @"strSeed")] public string strSeed { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqServerListRefresh")]
    public class ReqServerListRefresh : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResServerListRefresh")]
    public class ResServerListRefresh : IExtensible
    {
        private readonly List<darkload_auth_info.ServerInfo> _listServer = new List<darkload_auth_info.ServerInfo>();
        [ProtoMember(1, Name = @"listServer")] public List<darkload_auth_info.ServerInfo> listServer { get { return _listServer; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
