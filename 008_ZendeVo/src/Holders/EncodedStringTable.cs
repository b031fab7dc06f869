namespace Holders
{
    /// <summary>
    /// Holds one byte table, filled once by the static constructor, from which ReadEncodedString
    /// pulls length-prefixed strings by byte offset.
    /// </summary>
    internal class EncodedStringTable
    {
        internal static readonly byte[] DecodedBytes;

        static EncodedStringTable()
        {
            if (DecodedBytes == null)
            {
                string s1 = "SnFiQ2xpZW50TGliSnFiQ2xpZW50TGli";
                byte[] buffer1 = Base64Converter.Invoke(s1);
                s1 = CipherTransformer.InvokeOnTarget(CipherKeyProvider.Invoke(),
                    buffer1, 0, buffer1.Length);
                System.IO.Stream stream1 = SharedHolder04.InvokeOnTarget(StateHolder133.Invoke(),
                    s1);
                DecodedBytes = AssemblyStreamDecoder.DecodeStream(stream1);
            }
        }

        public EncodedStringTable()
        {
        }

        /// <summary>
        /// i is a byte offset into DecodedBytes, not a string index, so callers must pass the exact
        /// start of a length prefix.
        /// </summary>
        internal static string ReadEncodedString(int i)
        {
            int num1 = 0;
            // Top bits pick the prefix width: 0xxxxxxx is one byte, 10xxxxxx two bytes, 11xxxxxx
            // four bytes. For example, 0x05 gives length 5, and 0x81 0x20 gives (0x01<<8)|0x20 =
            // 288.
            if ((DecodedBytes[i] & 128) == 0)
            {
                num1 = DecodedBytes[i];
                i += 1;
            }
            else if ((DecodedBytes[i] & 64) == 0)
            {
                num1 = (DecodedBytes[i] & -129) << 8;
                num1 |= DecodedBytes[i + 1];
                i += 2;
            }
            else
            {
                num1 = (DecodedBytes[i] & -193) << 24;
                num1 |= DecodedBytes[i + 1] << 16;
                num1 |= DecodedBytes[i + 2] << 8;
                num1 |= DecodedBytes[i + 3];
                i += 4;
            }
            // A zero length returns an empty string without touching the payload bytes.
            if (num1 < 1)
            {
                return string.Empty;
            }
            string str1 = CipherTransformer.InvokeOnTarget(StateHolder56.Invoke(), DecodedBytes, i,
                num1);
            return SingletonHolder026.Invoke(str1);
        }
    }
}
