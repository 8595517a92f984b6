/*
 * Holds up to twelve optional unsigned amounts as a protobuf-net message, using the same field
 * names and wire numbers 1 to 12 as ChangeMoneyInfo but with uint values, so none of them can be
 * negative. Presence is tracked by nullable backing fields: null means absent and any stored value
 * means present. The public properties read 0 for absent fields, and the Specified flags report
 * and toggle presence. The private ShouldSerialize and Reset methods let protobuf-net skip absent
 * fields when writing, and unknown tags are kept in the IExtensible extension object.
 */
namespace landario
{
    /// <summary>
    /// The contract name is the message name protobuf-net uses for this type. Serializable lets
    /// field-based .NET serializers copy the nullable fields, which keeps presence intact.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MoneyInfo")]
    public class MoneyInfo : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// The field is uint? rather than uint so that an absent gold amount and a zero one stay
        /// distinguishable. The other eleven backing fields follow the same rule.
        /// </summary>
        private uint? _nGold;
        private uint? _nRuby;
        private uint? _nDia;
        private uint? _nHonor;
        private uint? _nAchievement;
        private uint? _nMithril;
        private uint? _nHolyWater;
        private uint? _nKingdomsCoin;
        private uint? _nGuildMoney;
        private uint? _nMileage;
        private uint? _nVipToken;
        private uint? _nDarkcoin;
        /// <summary>
        /// Stays null until protobuf-net requests it with createIfMissing set, which happens when
        /// incoming data carries a tag this class does not map. It holds those fields so they
        /// survive a read and write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Tag 1, the same number nGold uses in ChangeMoneyInfo. For a uint, TwosComplement writes
        /// a plain varint, so 0 to 127 takes one byte and uint.MaxValue takes five. With IsRequired
        /// false, a missing tag leaves the field absent without error.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nGold
        {
            // An absent field reads as 0. Because uint cannot go below zero, 0 is both the lowest
            // amount and the fallback value, and only nGoldSpecified can tell them apart.
            get { return _nGold ?? default(uint); }
            // Storing any value, 0 included, marks the field present so that it is written.
            set { _nGold = value; }
        }
        /// <summary>
        /// Kept out of XML elements and property grids, since it reports presence rather than an
        /// amount.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGoldSpecified
        {
            get { return _nGold != null; }
            // Changes nothing if the field is already in the requested state. With _nGold at 300,
            // setting true leaves 300 in place, and setting false nulls it. With _nGold null,
            // setting false does nothing, and setting true stores the getter's fallback, 0.
            set { if (value == (_nGold== null)) _nGold = value ? this.nGold : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds this private method by its ShouldSerialize-plus-name pattern and
        /// omits tag 1 while it returns false.
        /// </summary>
        private bool ShouldSerializenGold() { return nGoldSpecified; }
        /// <summary>
        /// Returns nGold to absent by way of the Specified setter, so the value stored before is
        /// discarded.
        /// </summary>
        private void ResetnGold() { nGoldSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRuby", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRuby
        {
            get { return _nRuby ?? default(uint); }
            set { _nRuby = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRubySpecified
        {
            get { return _nRuby != null; }
            set { if (value == (_nRuby== null)) _nRuby = value ? this.nRuby : (uint?)null; }
        }
        private bool ShouldSerializenRuby() { return nRubySpecified; }
        private void ResetnRuby() { nRubySpecified = false; }

        /// <summary>
        /// Tags 2 through 12 copy the tag 1 shape, changing only the number and the backing field.
        /// Keeping these tags equal to ChangeMoneyInfo's keeps the two messages' field numbers
        /// aligned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nDia", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDia
        {
            get { return _nDia ?? default(uint); }
            set { _nDia = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDiaSpecified
        {
            get { return _nDia != null; }
            set { if (value == (_nDia== null)) _nDia = value ? this.nDia : (uint?)null; }
        }
        private bool ShouldSerializenDia() { return nDiaSpecified; }
        private void ResetnDia() { nDiaSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nHonor
        {
            get { return _nHonor ?? default(uint); }
            set { _nHonor = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nHonorSpecified
        {
            get { return _nHonor != null; }
            set { if (value == (_nHonor== null)) _nHonor = value ? this.nHonor : (uint?)null; }
        }
        private bool ShouldSerializenHonor() { return nHonorSpecified; }
        private void ResetnHonor() { nHonorSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nAchievement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nAchievement
        {
            get { return _nAchievement ?? default(uint); }
            set { _nAchievement = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAchievementSpecified
        {
            get { return _nAchievement != null; }
            set { if (value == (_nAchievement== null)) _nAchievement = value ? this.nAchievement : (uint?)null; }
        }
        private bool ShouldSerializenAchievement() { return nAchievementSpecified; }
        private void ResetnAchievement() { nAchievementSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nMithril", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nMithril
        {
            get { return _nMithril ?? default(uint); }
            set { _nMithril = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMithrilSpecified
        {
            get { return _nMithril != null; }
            set { if (value == (_nMithril== null)) _nMithril = value ? this.nMithril : (uint?)null; }
        }
        private bool ShouldSerializenMithril() { return nMithrilSpecified; }
        private void ResetnMithril() { nMithrilSpecified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nHolyWater", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nHolyWater
        {
            get { return _nHolyWater ?? default(uint); }
            set { _nHolyWater = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nHolyWaterSpecified
        {
            get { return _nHolyWater != null; }
            set { if (value == (_nHolyWater== null)) _nHolyWater = value ? this.nHolyWater : (uint?)null; }
        }
        private bool ShouldSerializenHolyWater() { return nHolyWaterSpecified; }
        private void ResetnHolyWater() { nHolyWaterSpecified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nKingdomsCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nKingdomsCoin
        {
            get { return _nKingdomsCoin ?? default(uint); }
            set { _nKingdomsCoin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nKingdomsCoinSpecified
        {
            get { return _nKingdomsCoin != null; }
            set { if (value == (_nKingdomsCoin== null)) _nKingdomsCoin = value ? this.nKingdomsCoin : (uint?)null; }
        }
        private bool ShouldSerializenKingdomsCoin() { return nKingdomsCoinSpecified; }
        private void ResetnKingdomsCoin() { nKingdomsCoinSpecified = false; }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nGuildMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nGuildMoney
        {
            get { return _nGuildMoney ?? default(uint); }
            set { _nGuildMoney = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildMoneySpecified
        {
            get { return _nGuildMoney != null; }
            set { if (value == (_nGuildMoney== null)) _nGuildMoney = value ? this.nGuildMoney : (uint?)null; }
        }
        private bool ShouldSerializenGuildMoney() { return nGuildMoneySpecified; }
        private void ResetnGuildMoney() { nGuildMoneySpecified = false; }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nMileage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nMileage
        {
            get { return _nMileage ?? default(uint); }
            set { _nMileage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMileageSpecified
        {
            get { return _nMileage != null; }
            // As with every flag in this class, clearing and then setting nMileageSpecified leaves
            // the amount at 0, not at the value it held before.
            set { if (value == (_nMileage== null)) _nMileage = value ? this.nMileage : (uint?)null; }
        }
        private bool ShouldSerializenMileage() { return nMileageSpecified; }
        private void ResetnMileage() { nMileageSpecified = false; }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nVipToken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nVipToken
        {
            get { return _nVipToken ?? default(uint); }
            set { _nVipToken = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nVipTokenSpecified
        {
            get { return _nVipToken != null; }
            set { if (value == (_nVipToken== null)) _nVipToken = value ? this.nVipToken : (uint?)null; }
        }
        private bool ShouldSerializenVipToken() { return nVipTokenSpecified; }
        private void ResetnVipToken() { nVipTokenSpecified = false; }

        /// <summary>
        /// Tag 12 is the highest number this class maps. Any higher tag in incoming data is kept in
        /// the extension object and is not exposed as a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nDarkcoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDarkcoin
        {
            get { return _nDarkcoin ?? default(uint); }
            set { _nDarkcoin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDarkcoinSpecified
        {
            get { return _nDarkcoin != null; }
            set { if (value == (_nDarkcoin== null)) _nDarkcoin = value ? this.nDarkcoin : (uint?)null; }
        }
        private bool ShouldSerializenDarkcoin() { return nDarkcoinSpecified; }
        private void ResetnDarkcoin() { nDarkcoinSpecified = false; }
        /// <summary>
        /// This explicit IExtensible member gives protobuf-net access to the unmapped fields.
        /// Extensible.GetExtensionObject takes extensionObject by ref, so an instance it creates is
        /// stored there and reused on later calls. With createIfMissing false and no unmapped
        /// fields read yet, the result can be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
