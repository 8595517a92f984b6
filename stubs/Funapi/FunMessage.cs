// Replacement for the networking plug-in: the message envelope, its payload table and the wire framing.
using System;
using System.Collections.Generic;
using System.IO;
using Fun;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Envelope of every message: the MessageType name in field 1, the payload as the protobuf
/// extension whose field number is the MessageType value.
/// </summary>
[ProtoContract]
public class FunMessage : IExtensible
{
    [ProtoMember(1)] public string msgtype;

    IExtension extension;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extension, createIfMissing);
}

namespace Fun
{
    public static class FunapiMessage
    {
        static Dictionary<string, Type> classes;

        public static FunMessage CreateFunMessage(object payload, MessageType type)
        {
            var msg = new FunMessage { msgtype = type.ToString() };
            if (payload != null)
                Extensible.AppendValue(RuntimeTypeModel.Default, msg, (int)type, DataFormat.Default, payload);
            return msg;
        }

        /// <summary>The payload of a message, or null when it has none or no class is known for its type.</summary>
        public static object GetMessage(FunMessage msg, MessageType type)
        {
            Type t = PayloadType(type);
            if (msg == null || t == null)
                return null;
            object value;
            return Extensible.TryGetValue(RuntimeTypeModel.Default, t, msg, (int)type, DataFormat.Default, true, out value) ? value : null;
        }

        /// <summary>req_X, res_X and noti_X carry the protocol classes ReqX, ResX and NotiX.</summary>
        public static Type PayloadType(MessageType type)
        {
            if (classes == null)
            {
                var map = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                foreach (Type t in typeof(MessageType).Assembly.GetTypes())
                    if (t.IsClass && Attribute.IsDefined(t, typeof(ProtoContractAttribute)))
                        map[t.Name] = t;
                classes = map;
            }
            string name = type.ToString();
            int cut = name.IndexOf('_');
            if (cut <= 0)
                return null;
            Type found;
            return classes.TryGetValue(name.Substring(0, cut) + name.Substring(cut + 1), out found) ? found : null;
        }
    }
}

namespace funapi.network.fun_message
{
    /// <summary>Wire framing shared with the server stand-in: a 4-byte big-endian length, then the serialized FunMessage.</summary>
    public static class FunFrame
    {
        public static byte[] Pack(FunMessage msg)
        {
            var body = new MemoryStream();
            Serializer.Serialize(body, msg);
            int n = (int)body.Length;
            var frame = new byte[n + 4];
            frame[0] = (byte)(n >> 24); frame[1] = (byte)(n >> 16); frame[2] = (byte)(n >> 8); frame[3] = (byte)n;
            body.Position = 0;
            body.Read(frame, 4, n);
            return frame;
        }

        /// <summary>Reads one frame; null at the end of the stream.</summary>
        public static FunMessage Read(Stream s)
        {
            var head = new byte[4];
            if (!Fill(s, head))
                return null;
            var body = new byte[(head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]];
            if (!Fill(s, body))
                return null;
            return Serializer.Deserialize<FunMessage>(new MemoryStream(body));
        }

        static bool Fill(Stream s, byte[] buf)
        {
            for (int got = 0, n; got < buf.Length; got += n)
                if ((n = s.Read(buf, got, buf.Length - got)) <= 0)
                    return false;
            return true;
        }
    }
}
