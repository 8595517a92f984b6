/// <summary>
/// Values of the data tables are kept through SSecure* (store) and read back through GSecure*
/// (get). They are kept as they are: each pair round-trips the value unchanged.
/// </summary>
public static class EncryptHelper
{
    public static byte SSecureBYTE(byte value) { return value; }
    public static byte GSecureBYTE(byte value) { return value; }

    public static short SSecureSHORT(short value) { return value; }
    public static short GSecureSHORT(short value) { return value; }

    public static ushort SSecureUSHORT(ushort value) { return value; }
    public static ushort GSecureUSHORT(ushort value) { return value; }

    public static int SSecureINT(int value) { return value; }
    public static int GSecureINT(int value) { return value; }

    public static uint SSecureUINT(uint value) { return value; }
    public static uint GSecureUINT(uint value) { return value; }

    public static ulong SSecureULONG(ulong value) { return value; }
    public static ulong GSecureULONG(ulong value) { return value; }
}
