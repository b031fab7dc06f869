using System;

namespace LorvaRia
{
    /// <summary>
    /// Reads and writes 4-byte values inside a byte block, in machine byte order.
    /// </summary>
    public class InsertBytesAndGetBytesFromSqlHelp
    {
        public static void InsertBytesToByteArrayHelp(byte[] bytesIn, byte[] bytesTo, int index)
        {
            bytesIn.CopyTo(bytesTo, index);
        }

        public static uint GetUintFromByteArrayHelp(byte[] bytes, int index)
        {
            return BitConverter.ToUInt32(bytes, index);
        }

        public static int GetIntFromByteArrayHelp(byte[] bytes, int index)
        {
            return BitConverter.ToInt32(bytes, index);
        }
    }
}
