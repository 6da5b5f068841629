/*
 * Frames a message as one type byte, a four-byte length and the body. ToBytes writes this layout
 * and Parse reads it back, both using Converter for the length bytes.
 */
using ixbenex.updater.util;
using System;

namespace ixbenex.updater.engines
{
    public struct PipeMessage
    {
        public byte MessageType;
        public int MessageLength;
        public byte[] MessageBody;

        /// <summary>
        /// A 3-byte body gives 3 + 4 + 1 = 8 bytes; a null MessageBody throws here.
        /// </summary>
        public int BytesLength
        {
            //1(MessageType) + 4(MessageLength)
            get { return MessageBody.Length + 4 + 1; }
        }

        internal Byte[] ToBytes()
        {
            var bytes = new byte[BytesLength];
            bytes[0] = MessageType;
            // Writes the MessageLength field, not the body length, so senders must keep the two
            // equal for Parse to read the body back.
            Array.Copy(Converter.ToBytes(MessageLength), 0, bytes, 1, 4);
            Array.Copy(MessageBody, 0, bytes, 5, MessageBody.Length);
            return bytes;
        }

        /// <summary> 从收到的字节中解析一条消息（ToBytes 的逆过程） </summary>
        internal static PipeMessage Parse(byte[] bytes)
        {
            // Trusts the length in bytes 1 to 4 and copies exactly that many bytes from offset 5;
            // the array must hold at least 5 + length bytes.
            var message = new PipeMessage { MessageType = bytes[0], MessageLength = Converter.ToInt32(new[] { bytes[1], bytes[2], bytes[3], bytes[4] }) };
            message.MessageBody = new byte[message.MessageLength];
            Array.Copy(bytes, 5, message.MessageBody, 0, message.MessageLength);
            return message;
        }
    }
}
