/*
 * Notification wrapping one optional nested message as field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"NotiDailyInfo")]
    public class NotiDailyInfo : IExtensible
    {
        public NotiDailyInfo() {}
        
        /// <summary>
        /// Left null, field 1 is not written. A received message without field 1 leaves it null, so
        /// readers must check before use.
        /// </summary>
        private landario.DailyInfo _infoDaily = null;
        [ProtoMember(1, IsRequired = false, Name=@"infoDaily", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public landario.DailyInfo infoDaily
        {
            get { return _infoDaily; }
            set { _infoDaily = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
