using System;
using System.Net.Sockets ;

namespace ClientMethodClass
{
    public class ObrivexBytesHelp
    {
        public static Byte[] ObrivexBytesRemoveIndex(Byte[] bytesIn)
        {
            int length;
            Byte[] bytesReturn;

            length = BitConverter.ToInt32(bytesIn, 0);
            // The prefix counts itself, so a valid length is at least 4 and no more than the
            // buffer; bytes beyond that length are ignored.
            if (length < 4 || length > bytesIn.Length)
            {
                throw new ArgumentException("The length prefix does not match the message size.", "bytesIn");
            }
            // A prefix of 4 yields an empty payload.
            bytesReturn = new Byte[length - 4];
            System.Array.ConstrainedCopy(bytesIn, 4, bytesReturn, 0, length - 4);

            return bytesReturn;
        }

        public static Byte[] ObrivexBytesRemoveIndex(Object obj)
        {
            Byte[] bytesIn;
            // Anything other than a byte array throws here.
            bytesIn = (Byte[])(obj);
            return ObrivexBytesHelp.ObrivexBytesRemoveIndex(bytesIn);
        }
    }
}
