/*
 * Converts between an int and a 4-byte little-endian array. ToBytes writes the lowest byte first,
 * and ToInt32 rebuilds the value starting from the last byte, so 0x01020304 becomes {04, 03, 02,
 * 01} and back.
 */
using System;

namespace ixbenex.updater.util {
    public static class Converter {

        private const byte ByteMask = 0xFF;
        private const byte BitsOfByte = 8;

        /// <summary> 将一个整数转换成4字节数组 </summary>
        /// <param name="value">被转换的整数</param>
        public static byte[] ToBytes(int value) {
            var bytes = new byte[4];
            for (int i = 0; i < bytes.Length; i++) {
                bytes[i] = (byte)(value & ByteMask);
                value >>= BitsOfByte;
            }

            return bytes;
        }

        /// <summary> 将4字节数组（低位在前）转换成整数 </summary>
        public static int ToInt32(byte[] bytes) {
            int value = 0;
            for (int i = bytes.Length - 1; i >= 0; i--) {
                // Each step shifts the earlier result up 8 bits, so with more than 4 bytes the
                // highest-index bytes are shifted out.
                value = (value << BitsOfByte) | bytes[i];
            }

            return value;
        }
    }
}
