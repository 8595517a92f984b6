/*
 * Defines protobuf-net message contracts for a guild war: one message carries a guild's kill and
 * death counts and the top killer on each side, two carry a kill event, and a pair carries no
 * fields at all. Every optional field has the same shape. A nullable backing field records whether
 * the value was set, the public getter replaces an unset value with 0 or "", and a Specified
 * property reports or changes that set state. The ShouldSerialize and Reset methods let the
 * serializer skip unset fields. Each class keeps its own extension object, and the classes share
 * no state.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace quarotor
{
    /// <summary>
    /// The numbers in ProtoMember (1 to 6 here) are the field identities on the wire, so
    /// renumbering or reusing one breaks compatibility with peers using the same schema, while
    /// renaming a property does not.
    /// </summary>
    [Serializable(), ProtoContract(Name = @"ResGuildWarGuildInfo")]
    public class ResGuildWarGuildInfo : IExtensible
        {
            /// <summary>
            /// Null means the field is absent from the message, which is kept distinct from an
            /// explicit 0.
            /// </summary>
            private uint? _nKill;
            /// <summary>
            /// With TwosComplement a uint is written as a plain varint, so small counts take one
            /// byte and the largest values take five.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"nKill", DataFormat = DataFormat.TwosComplement)]
            public uint nKill
            {
                // Returns 0 when unset, so a caller reading nKill alone cannot tell "absent" from
                // "zero"; check nKillSpecified for that.
                get { return _nKill ?? default(uint); }
                // Any assignment, including 0, marks the field present, so it will be written on
                // the next serialize.
                set { _nKill = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool nKillSpecified
            {
                get { return _nKill != null; }
                set
                {
                    // Acts only when the requested state differs from the current one. If _nKill
                    // is null and value is true, it stores nKill, which is 0, so the field becomes
                    // present as 0. If _nKill is 5 and value is false, it becomes null. If _nKill
                    // is 5 and value is true, the test fails and 5 is kept.
                    if (value == (_nKill == null))
                        _nKill = value ? nKill : (uint?)null;
                }
            }
            /// <summary>
            /// protobuf-net looks for a ShouldSerialize method named after the member and writes
            /// the field only when it returns true, so unset fields are left out of the output.
            /// </summary>
            private bool ShouldSerializenKill() { return nKillSpecified; }
            /// <summary>
            /// Clears the field back to absent by way of the Specified setter, after which nKill
            /// reads 0 again.
            /// </summary>
            private void ResetnKill() { nKillSpecified = false; }

            /// <summary>
            /// Same optional pattern as nKill, with tag 2 on the wire.
            /// </summary>
            private uint? _nDie;
            [ProtoMember(2, IsRequired = false, Name = @"nDie", DataFormat = DataFormat.TwosComplement)]
            public uint nDie
            {
                get { return _nDie ?? default(uint); }
                set { _nDie = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool nDieSpecified
            {
                get { return _nDie != null; }
                set
                {
                    if (value == (_nDie == null))
                        _nDie = value ? nDie : (uint?)null;
                }
            }
            private bool ShouldSerializenDie() { return nDieSpecified; }
            private void ResetnDie() { nDieSpecified = false; }

            /// <summary>
            /// Null means no ally top killer id was sent, while a present 0 is a separate case that
            /// only nAllyTopKillerCidSpecified can reveal.
            /// </summary>
            private uint? _nAllyTopKillerCid;
            [ProtoMember(3, IsRequired = false, Name = @"nAllyTopKillerCid", DataFormat = DataFormat.TwosComplement)]
            public uint nAllyTopKillerCid
            {
                get { return _nAllyTopKillerCid ?? default(uint); }
                set { _nAllyTopKillerCid = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool nAllyTopKillerCidSpecified
            {
                get { return _nAllyTopKillerCid != null; }
                set
                {
                    if (value == (_nAllyTopKillerCid == null))
                        _nAllyTopKillerCid = value ? nAllyTopKillerCid : (uint?)null;
                }
            }
            private bool ShouldSerializenAllyTopKillerCid() { return nAllyTopKillerCidSpecified; }
            private void ResetnAllyTopKillerCid() { nAllyTopKillerCidSpecified = false; }

            /// <summary>
            /// For strings, null marks the field absent, and the getter hides that by returning "".
            /// An assigned "" counts as present and is written as an empty string.
            /// </summary>
            private string _strAllyTopKillerNick;
            [ProtoMember(4, IsRequired = false, Name = @"strAllyTopKillerNick", DataFormat = DataFormat.Default)]
            public string strAllyTopKillerNick
            {
                get { return _strAllyTopKillerNick ?? ""; }
                set { _strAllyTopKillerNick = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool strAllyTopKillerNickSpecified
            {
                get { return _strAllyTopKillerNick != null; }
                set
                {
                    // Setting the flag to true on an unset string stores "" from the getter, so
                    // the field is then sent as empty text rather than omitted.
                    if (value == (_strAllyTopKillerNick == null))
                        _strAllyTopKillerNick = value ? strAllyTopKillerNick : null;
                }
            }
            private bool ShouldSerializestrAllyTopKillerNick() { return strAllyTopKillerNickSpecified; }
            private void ResetstrAllyTopKillerNick() { strAllyTopKillerNickSpecified = false; }

            /// <summary>
            /// Tag 5 is the enemy-side counterpart of tag 3 and follows the same absent-versus-0
            /// rule.
            /// </summary>
            private uint? _nEnemyTopKillerCid;
            [ProtoMember(5, IsRequired = false, Name = @"nEnemyTopKillerCid", DataFormat = DataFormat.TwosComplement)]
            public uint nEnemyTopKillerCid
            {
                get { return _nEnemyTopKillerCid ?? default(uint); }
                set { _nEnemyTopKillerCid = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool nEnemyTopKillerCidSpecified
            {
                get { return _nEnemyTopKillerCid != null; }
                set
                {
                    if (value == (_nEnemyTopKillerCid == null))
                        _nEnemyTopKillerCid = value ? nEnemyTopKillerCid : (uint?)null;
                }
            }
            private bool ShouldSerializenEnemyTopKillerCid() { return nEnemyTopKillerCidSpecified; }
            private void ResetnEnemyTopKillerCid() { nEnemyTopKillerCidSpecified = false; }

            /// <summary>
            /// Tag 6 is the enemy-side counterpart of tag 4, so an unset nick reads "" but is not
            /// serialized.
            /// </summary>
            private string _strEnemyTopKillerNick;
            [ProtoMember(6, IsRequired = false, Name = @"strEnemyTopKillerNick", DataFormat = DataFormat.Default)]
            public string strEnemyTopKillerNick
            {
                get { return _strEnemyTopKillerNick ?? ""; }
                set { _strEnemyTopKillerNick = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool strEnemyTopKillerNickSpecified
            {
                get { return _strEnemyTopKillerNick != null; }
                set
                {
                    if (value == (_strEnemyTopKillerNick == null))
                        _strEnemyTopKillerNick = value ? strEnemyTopKillerNick : null;
                }
            }
            private bool ShouldSerializestrEnemyTopKillerNick() { return strEnemyTopKillerNickSpecified; }
            private void ResetstrEnemyTopKillerNick() { strEnemyTopKillerNickSpecified = false; }

            /// <summary>
            /// Holds fields read from the wire whose tags this class does not declare, so they can
            /// be kept when the message is written back out. It stays null until a call with
            /// createIfMissing true asks Extensible.GetExtensionObject to create it.
            /// </summary>
            private IExtension extensionObject;
            /// <summary>
            /// This is implemented explicitly, so it is reached only through an IExtensible
            /// reference, as the serializer uses it.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        /// <summary>
        /// Kill event with three optional strings under tags 1 to 3. Each one reads "" when unset
        /// and is omitted from output unless set.
        /// </summary>
        [Serializable(), ProtoContract(Name = @"NotiGuildWarKill")]
        public class NotiGuildWarKill : IExtensible
        {
            /// <summary>
            /// Tag 1 here matches the murderer nick tag in NotiGuildWarDie, but the other two
            /// fields in these messages do not line up.
            /// </summary>
            private string _strMurdererNick;
            [ProtoMember(1, IsRequired = false, Name = @"strMurdererNick", DataFormat = DataFormat.Default)]
            public string strMurdererNick
            {
                get { return _strMurdererNick ?? ""; }
                set { _strMurdererNick = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool strMurdererNickSpecified
            {
                get { return _strMurdererNick != null; }
                set
                {
                    if (value == (_strMurdererNick == null))
                        _strMurdererNick = value ? strMurdererNick : null;
                }
            }
            private bool ShouldSerializestrMurdererNick() { return strMurdererNickSpecified; }
            private void ResetstrMurdererNick() { strMurdererNickSpecified = false; }

            /// <summary>
            /// This field uses tag 2 in this message, while NotiGuildWarDie puts strVictimNick at
            /// tag 3, so bytes of one message cannot be parsed as the other.
            /// </summary>
            private string _strVictimNick;
            [ProtoMember(2, IsRequired = false, Name = @"strVictimNick", DataFormat = DataFormat.Default)]
            public string strVictimNick
            {
                get { return _strVictimNick ?? ""; }
                set { _strVictimNick = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool strVictimNickSpecified
            {
                get { return _strVictimNick != null; }
                set
                {
                    if (value == (_strVictimNick == null))
                        _strVictimNick = value ? strVictimNick : null;
                }
            }
            private bool ShouldSerializestrVictimNick() { return strVictimNickSpecified; }
            private void ResetstrVictimNick() { strVictimNickSpecified = false; }

            /// <summary>
            /// This class carries only the victim's guild name, whereas NotiGuildWarDie carries the
            /// murderer's guild name.
            /// </summary>
            private string _strVictimGuildName;
            [ProtoMember(3, IsRequired = false, Name = @"strVictimGuildName", DataFormat = DataFormat.Default)]
            public string strVictimGuildName
            {
                get { return _strVictimGuildName ?? ""; }
                set { _strVictimGuildName = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool strVictimGuildNameSpecified
            {
                get { return _strVictimGuildName != null; }
                set
                {
                    if (value == (_strVictimGuildName == null))
                        _strVictimGuildName = value ? strVictimGuildName : null;
                }
            }
            private bool ShouldSerializestrVictimGuildName() { return strVictimGuildNameSpecified; }
            private void ResetstrVictimGuildName() { strVictimGuildNameSpecified = false; }

            /// <summary>
            /// This is separate from the extension object in ResGuildWarGuildInfo, since each
            /// instance keeps its own unknown fields.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        /// <summary>
        /// Death event with three optional strings. Tag 2 is the murderer's guild and tag 3 is the
        /// victim's nick.
        /// </summary>
        [Serializable(), ProtoContract(Name = @"NotiGuildWarDie")]
        public class NotiGuildWarDie : IExtensible
        {
            private string _strMurdererNick;
            [ProtoMember(1, IsRequired = false, Name = @"strMurdererNick", DataFormat = DataFormat.Default)]
            public string strMurdererNick
            {
                get { return _strMurdererNick ?? ""; }
                set { _strMurdererNick = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool strMurdererNickSpecified
            {
                get { return _strMurdererNick != null; }
                set
                {
                    if (value == (_strMurdererNick == null))
                        _strMurdererNick = value ? strMurdererNick : null;
                }
            }
            private bool ShouldSerializestrMurdererNick() { return strMurdererNickSpecified; }
            private void ResetstrMurdererNick() { strMurdererNickSpecified = false; }

            /// <summary>
            /// An unset guild name reads "" but stays absent on the wire until it is assigned or
            /// strMurdererGuildNameSpecified is set to true.
            /// </summary>
            private string _strMurdererGuildName;
            [ProtoMember(2, IsRequired = false, Name = @"strMurdererGuildName", DataFormat = DataFormat.Default)]
            public string strMurdererGuildName
            {
                get { return _strMurdererGuildName ?? ""; }
                set { _strMurdererGuildName = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool strMurdererGuildNameSpecified
            {
                get { return _strMurdererGuildName != null; }
                set
                {
                    if (value == (_strMurdererGuildName == null))
                        _strMurdererGuildName = value ? strMurdererGuildName : null;
                }
            }
            private bool ShouldSerializestrMurdererGuildName() { return strMurdererGuildNameSpecified; }
            private void ResetstrMurdererGuildName() { strMurdererGuildNameSpecified = false; }

            /// <summary>
            /// This is the same name as in NotiGuildWarKill but a different tag number, so keep the
            /// tag when editing either class.
            /// </summary>
            private string _strVictimNick;
            [ProtoMember(3, IsRequired = false, Name = @"strVictimNick", DataFormat = DataFormat.Default)]
            public string strVictimNick
            {
                get { return _strVictimNick ?? ""; }
                set { _strVictimNick = value; }
            }
            [XmlIgnore, Browsable(false)]
            public bool strVictimNickSpecified
            {
                get { return _strVictimNick != null; }
                set
                {
                    if (value == (_strVictimNick == null))
                        _strVictimNick = value ? strVictimNick : null;
                }
            }
            private bool ShouldSerializestrVictimNick() { return strVictimNickSpecified; }
            private void ResetstrVictimNick() { strVictimNickSpecified = false; }

            /// <summary>
            /// This holds unrecognised fields for round-tripping and is created lazily.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        /// <summary>
        /// This request declares no fields, so the message itself is the content. It serializes to
        /// an empty payload unless extension data was captured when it was read.
        /// </summary>
        [Serializable(), ProtoContract(Name = @"ReqAddChampionBot")]
        public class ReqAddChampionBot : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        /// <summary>
        /// This response declares no fields either, so a reader learns only that it arrived. Any
        /// fields a peer sends end up in the extension object.
        /// </summary>
        [Serializable(), ProtoContract(Name = @"ResAddChampionBot")]
        public class ResAddChampionBot : IExtensible
        {
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
