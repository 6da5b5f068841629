using ixbenex.updater.util;
using System;

namespace ixbenex.updater.engines
{
    public struct PipeMessage
    {
        public byte MessageType;
        public int MessageLength;
        public byte[] MessageBody;

        public int BytesLength
        {
            //1(MessageType) + 4(MessageLength)
            get { return MessageBody.Length + 4 + 1; }
        }

        internal Byte[] ToBytes()
        {
            var bytes = new byte[BytesLength];
            bytes[0] = MessageType;
            Array.Copy(Converter.ToBytes(MessageLength), 0, bytes, 1, 4);
            Array.Copy(MessageBody, 0, bytes, 5, MessageBody.Length);
            return bytes;
        }
    }
}
