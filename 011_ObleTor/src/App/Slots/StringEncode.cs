using System;
using System.Text;
using System.Reflection;

namespace App.Slots
{
    class StringEncode
    {
        internal static readonly byte[] blobData = null;
        static StringEncode()
        {
            if (blobData == null)
            {
                string str = "SnFiQ29tcHV0ZXJTZXJ2ZXJUdW9QYW5KcWJDb21wdXRlclNlcnZlclR1b1Bhbg==";
                byte[] tmp1 = Convert.FromBase64String(str);
                str = Encoding.UTF8.GetString(tmp1, 0, tmp1.Length);
                System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
                blobData = ResourceStreamDecoder.DecodeResource(stream);
            }
        }
        /// <summary>
        /// i is a byte offset into blobData. The length prefix takes 1, 2 or 4 bytes, chosen by the
        /// top two bits of the first byte.
        /// </summary>
        internal static string DecodeString(int i)
        {
            int length = 0;
            if ((blobData[i] & 0x80) == 0)
            {
                length = blobData[i];
                ++i;
            }
            else if ((blobData[i] & 0x40) == 0)
            {
                // Two-byte form, top bits 10. Bytes 0x81 0x02 give (0x01 << 8) | 0x02 = 258.
                length = ((blobData[i] & ~0x80) << 8);
                length |= blobData[i + 1];
                i += 2;
            }
            else
            {
                length = ((blobData[i] & ~0xc0) << 24);
                length |= blobData[i + 1] << 16;
                length |= blobData[i + 2] << 8;
                length |= blobData[i + 3];
                i += 4;
            }
            // A zero length returns empty without reading text bytes.
            if (length < 1)
            {
                return String.Empty;
            }
            else
            {
                string str = Encoding.UTF8.GetString(blobData, i, length);
                // Interning makes repeated calls for the same offset return one shared instance.
                return String.Intern(str);
            }
        }
    }
}
