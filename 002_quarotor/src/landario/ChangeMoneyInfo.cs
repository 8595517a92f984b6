/*
 * Holds up to twelve optional signed integer amounts as a protobuf-net message, with one field for
 * each named counter on wire numbers 1 to 12. Each amount lives in a nullable backing field: null
 * means the field was absent, and any assigned value, zero included, means it is present. Each
 * public property is paired with a Specified flag and with private ShouldSerialize and Reset
 * methods that protobuf-net finds by name, so only present amounts are written. Tags the class
 * does not declare are kept in an extension object through IExtensible. The field names and
 * numbers match MoneyInfo, but these amounts are signed.
 */
namespace landario
{
    /// <summary>
    /// The contract name is the message name protobuf-net uses for this type. Serializable lets
    /// field-based .NET serializers copy the private nullable fields directly, so they keep track
    /// of which amounts are present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeMoneyInfo")]
    public class ChangeMoneyInfo : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Null here, not zero, is what marks nGold as absent. All twelve backing fields follow the
        /// same rule, so a decoded message with no tag 1 leaves this field null.
        /// </summary>
        private int? _nGold;
        private int? _nRuby;
        private int? _nDia;
        private int? _nHonor;
        private int? _nAchievement;
        private int? _nMithril;
        private int? _nHolyWater;
        private int? _nKingdomsCoin;
        private int? _nGuildMoney;
        private int? _nMileage;
        private int? _nVipToken;
        private int? _nDarkcoin;
        /// <summary>
        /// Starts null and is only created when protobuf-net asks for it with createIfMissing set,
        /// for example while reading a tag outside 1 to 12. It keeps those unmapped fields so they
        /// can be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Tag 1 on the wire. TwosComplement gives the standard int32 varint, so a small positive
        /// amount takes one or two bytes, while a negative one such as -5 is sign-extended and
        /// takes ten. Because IsRequired is false, a missing tag is not an error and leaves the
        /// field absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGold
        {
            // Falls back to 0 when the field is absent, so reading nGold alone cannot tell an
            // amount that was never sent from an explicit zero; nGoldSpecified makes that
            // distinction.
            get { return _nGold ?? default(int); }
            // Any assignment, 0 included, makes the field present, so it will be serialized.
            set { _nGold = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XML elements and property
        /// grids, because it records state rather than holding data.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGoldSpecified
        {
            get { return _nGold != null; }
            // Acts only when the requested state differs from the current one. With _nGold null,
            // setting true stores this.nGold, which is 0, so the field becomes present with value
            // 0. With _nGold at 7, setting false nulls it and the 7 is lost, and setting true
            // again then yields 0, not 7.
            set { if (value == (_nGold== null)) _nGold = value ? this.nGold : (int?)null; }
        }
        /// <summary>
        /// Although private, protobuf-net finds this method through the
        /// ShouldSerialize-plus-member-name convention and skips tag 1 whenever it returns false.
        /// </summary>
        private bool ShouldSerializenGold() { return nGoldSpecified; }
        /// <summary>
        /// Found through the Reset-plus-member-name convention. It returns the member to absent,
        /// exactly as setting nGoldSpecified to false does.
        /// </summary>
        private void ResetnGold() { nGoldSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRuby", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRuby
        {
            get { return _nRuby ?? default(int); }
            set { _nRuby = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRubySpecified
        {
            get { return _nRuby != null; }
            set { if (value == (_nRuby== null)) _nRuby = value ? this.nRuby : (int?)null; }
        }
        private bool ShouldSerializenRuby() { return nRubySpecified; }
        private void ResetnRuby() { nRubySpecified = false; }

        /// <summary>
        /// Tags 2 through 12 repeat the tag 1 pattern exactly, with only the field number and
        /// backing field changing. A new member needs all five pieces and an unused tag number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nDia", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDia
        {
            get { return _nDia ?? default(int); }
            set { _nDia = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDiaSpecified
        {
            get { return _nDia != null; }
            set { if (value == (_nDia== null)) _nDia = value ? this.nDia : (int?)null; }
        }
        private bool ShouldSerializenDia() { return nDiaSpecified; }
        private void ResetnDia() { nDiaSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHonor
        {
            get { return _nHonor ?? default(int); }
            set { _nHonor = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nHonorSpecified
        {
            get { return _nHonor != null; }
            set { if (value == (_nHonor== null)) _nHonor = value ? this.nHonor : (int?)null; }
        }
        private bool ShouldSerializenHonor() { return nHonorSpecified; }
        private void ResetnHonor() { nHonorSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nAchievement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAchievement
        {
            get { return _nAchievement ?? default(int); }
            set { _nAchievement = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAchievementSpecified
        {
            get { return _nAchievement != null; }
            set { if (value == (_nAchievement== null)) _nAchievement = value ? this.nAchievement : (int?)null; }
        }
        private bool ShouldSerializenAchievement() { return nAchievementSpecified; }
        private void ResetnAchievement() { nAchievementSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nMithril", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMithril
        {
            get { return _nMithril ?? default(int); }
            set { _nMithril = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMithrilSpecified
        {
            get { return _nMithril != null; }
            set { if (value == (_nMithril== null)) _nMithril = value ? this.nMithril : (int?)null; }
        }
        private bool ShouldSerializenMithril() { return nMithrilSpecified; }
        private void ResetnMithril() { nMithrilSpecified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nHolyWater", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHolyWater
        {
            get { return _nHolyWater ?? default(int); }
            set { _nHolyWater = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nHolyWaterSpecified
        {
            get { return _nHolyWater != null; }
            // As with every flag here, turning nHolyWaterSpecified off and then back on does not
            // restore the earlier amount; the amount comes back as 0.
            set { if (value == (_nHolyWater== null)) _nHolyWater = value ? this.nHolyWater : (int?)null; }
        }
        private bool ShouldSerializenHolyWater() { return nHolyWaterSpecified; }
        private void ResetnHolyWater() { nHolyWaterSpecified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nKingdomsCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nKingdomsCoin
        {
            get { return _nKingdomsCoin ?? default(int); }
            set { _nKingdomsCoin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nKingdomsCoinSpecified
        {
            get { return _nKingdomsCoin != null; }
            set { if (value == (_nKingdomsCoin== null)) _nKingdomsCoin = value ? this.nKingdomsCoin : (int?)null; }
        }
        private bool ShouldSerializenKingdomsCoin() { return nKingdomsCoinSpecified; }
        private void ResetnKingdomsCoin() { nKingdomsCoinSpecified = false; }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nGuildMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildMoney
        {
            get { return _nGuildMoney ?? default(int); }
            set { _nGuildMoney = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildMoneySpecified
        {
            get { return _nGuildMoney != null; }
            set { if (value == (_nGuildMoney== null)) _nGuildMoney = value ? this.nGuildMoney : (int?)null; }
        }
        private bool ShouldSerializenGuildMoney() { return nGuildMoneySpecified; }
        private void ResetnGuildMoney() { nGuildMoneySpecified = false; }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nMileage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMileage
        {
            get { return _nMileage ?? default(int); }
            set { _nMileage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMileageSpecified
        {
            get { return _nMileage != null; }
            set { if (value == (_nMileage== null)) _nMileage = value ? this.nMileage : (int?)null; }
        }
        private bool ShouldSerializenMileage() { return nMileageSpecified; }
        private void ResetnMileage() { nMileageSpecified = false; }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nVipToken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nVipToken
        {
            get { return _nVipToken ?? default(int); }
            set { _nVipToken = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nVipTokenSpecified
        {
            get { return _nVipToken != null; }
            set { if (value == (_nVipToken== null)) _nVipToken = value ? this.nVipToken : (int?)null; }
        }
        private bool ShouldSerializenVipToken() { return nVipTokenSpecified; }
        private void ResetnVipToken() { nVipTokenSpecified = false; }

        /// <summary>
        /// Tag 12 is the highest number this class maps. A tag of 13 or above in incoming data goes
        /// to the extension object instead.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nDarkcoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDarkcoin
        {
            get { return _nDarkcoin ?? default(int); }
            set { _nDarkcoin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDarkcoinSpecified
        {
            get { return _nDarkcoin != null; }
            set { if (value == (_nDarkcoin== null)) _nDarkcoin = value ? this.nDarkcoin : (int?)null; }
        }
        private bool ShouldSerializenDarkcoin() { return nDarkcoinSpecified; }
        private void ResetnDarkcoin() { nDarkcoinSpecified = false; }
        /// <summary>
        /// This explicit IExtensible member is what protobuf-net calls to store or fetch unmapped
        /// fields. Extensible.GetExtensionObject takes the field by ref, so an object it creates on
        /// demand is saved in extensionObject and reused on later calls. With createIfMissing false
        /// and nothing stored yet, the result can be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
