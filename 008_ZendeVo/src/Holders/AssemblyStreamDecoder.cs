/*
 * Turns a source stream into a byte array, reading one flag byte from the stream first. When the
 * flag has bit value 2, the next eight bytes go to a DES provider through DesKeyInitializer and
 * the eight after through SingletonHolder016. An all-zero second field is replaced by bytes taken
 * from the PublicKeyToken in an assembly's display text. The rest of the source is then decrypted
 * block by block into a static MemoryStream. When bit value 8 is set, the current stream,
 * decrypted or original, is inflated through a DeflateStream into a second static MemoryStream.
 * Both buffers persist across calls, so every decode runs under the shared syncRoot lock.
 */
namespace Holders
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Reflection;
    using System.Resources;
    using System.Security.Cryptography;

    internal class AssemblyStreamDecoder
    {
        /// <summary>
        /// Created on the first encrypted call and then reused: each later call rewinds it to
        /// position 0 instead of allocating.
        /// </summary>
        private static MemoryStream decryptedStream;
        /// <summary>
        /// Created on the first compressed call and rewound on later calls, like decryptedStream.
        /// </summary>
        private static MemoryStream inflatedStream;
        /// <summary>
        /// Shared lock guarding both static streams for the whole of DecodeStream.
        /// </summary>
        private static object syncRoot;
        private static int decryptedCapacity;
        private static int inflatedCapacity;

        static AssemblyStreamDecoder()
        {
            // int.MaxValue marks that no size is preset, so the first decrypt sizes
            // decryptedStream from SingletonHolder067 on the source.
            decryptedCapacity = 0x7fffffff;
            // int.MinValue marks that no size is preset, so the first inflate uses twice
            // SingletonHolder067 of the input stream; for example, 5000 gives 10000.
            inflatedCapacity = -2147483648;
            decryptedStream = null;
            inflatedStream = null;
            syncRoot = NewObject.Invoke();
        }

        public AssemblyStreamDecoder()
        {
        }

        private static string GetAssemblySimpleName(Assembly assembly)
        {
            string text1 = SpareWrapperFour.InvokeOnTarget(assembly);
            int num1 = CharIndexFinder.InvokeOnTarget(text1, ',');
            if (num1 >= 0)
            {
                text1 = SubstringGetter.InvokeOnTarget(text1, 0, num1);
            }
            return text1;
        }

        /// <summary>
        /// Returns null when neither spelling of the marker is found, when the value starts with n
        /// or N, or when any step throws.
        /// </summary>
        private static byte[] GetPublicKeyTokenBytes(Assembly assembly)
        {
            try
            {
                string text1 = SpareWrapperFour.InvokeOnTarget(assembly);
                int num1 = SubstringIndexFinder.InvokeOnTarget(text1, "PublicKeyToken=");
                if (num1 < 0)
                {
                    num1 = SubstringIndexFinder.InvokeOnTarget(text1, "publickeytoken=");
                }
                if (num1 < 0)
                {
                    return null;
                }
                // 15 is the length of "PublicKeyToken=", so num1 now points at the first character
                // of the token value.
                num1 += 15;
                // A value such as "null" has no hex digits to parse, so no bytes are produced.
                if ((SingletonHolder140.InvokeOnTarget(text1, num1) == 'n') || (SingletonHolder140.InvokeOnTarget(text1, num1) == 'N'))
                {
                    return null;
                }
                // Sixteen hex digits fill one 64-bit long; any exception from this or the next
                // steps lands in the empty catch and gives null.
                string text2 = SubstringGetter.InvokeOnTarget(text1, num1, 16);
                long num2 = SpareHelperEight.Invoke(text2, NumberStyles.HexNumber);
                byte[] buffer1 = BytesFromLongConverter.Invoke(num2);
                StateHolder22.Invoke(buffer1);
                return buffer1;
            }
            catch
            {
            }
            return null;
        }

        internal static byte[] DecodeStream(Stream source)
        {
            object obj1;
            byte[] result;

            // The static streams are shared by every caller, and StateHolder71 in the finally
            // releases the lock even when a step throws.
            MonitorEnterer.Invoke(obj1 = syncRoot);
            try
            {
                Stream stream1 = source;
                MemoryStream stream2 = null;
                byte num1 = (byte)SharedInstanceHolder06.InvokeOnTarget(source);
                if ((num1 & 2) != 0)
                {
                    DESCryptoServiceProvider provider1 = StateHolder144.Invoke();
                    byte[] buffer1 = new byte[8];
                    StreamReadExact.InvokeOnTarget(source, buffer1, 0, 8);
                    DesKeyInitializer.InvokeOnTarget(provider1, buffer1);
                    byte[] buffer2 = new byte[8];
                    StreamReadExact.InvokeOnTarget(source, buffer2, 0, 8);
                    // An all-zero second field means the value is taken from
                    // GetPublicKeyTokenBytes instead, which can itself be null.
                    bool flag1 = true;
                    foreach (byte num2 in buffer2)
                    {
                        if (num2 != 0)
                        {
                            flag1 = false;
                            break;
                        }
                    }
                    if (flag1)
                    {
                        buffer2 = GetPublicKeyTokenBytes(StateHolder133.Invoke());
                    }
                    SingletonHolder016.InvokeOnTarget(provider1, buffer2);
                    if (decryptedStream == null)
                    {
                        if (decryptedCapacity == 0x7fffffff)
                        {
                            decryptedStream = SingletonHolder036.Invoke(
                                (int)SingletonHolder067.InvokeOnTarget(source));
                        }
                        else
                        {
                            decryptedStream = SingletonHolder036.Invoke(decryptedCapacity);
                        }
                    }
                    StreamPositionSetter.InvokeOnTarget(decryptedStream, 0L);
                    ICryptoTransform transform1 = DesDecryptorFactory.InvokeOnTarget(provider1);
                    int num4 = SingletonHolder006.InvokeOnTarget(transform1);
                    SingletonHolder038.InvokeOnTarget(transform1);
                    byte[] buffer3 = new byte[SingletonHolder038.InvokeOnTarget(transform1)];
                    byte[] buffer4 = new byte[SingletonHolder006.InvokeOnTarget(transform1)];
                    // num5 tracks the read position. With SingletonHolder024 at 17,
                    // SingletonHolder067 at 41 and num4 at 8, the loop runs at 17 and 25 and stops
                    // at 33. That leaves 8 bytes, so the last block always goes to
                    // FinalBlockTransformer.
                    int num5 = (int)SingletonHolder024.InvokeOnTarget(source);
                    while ((num5 + num4) < SingletonHolder067.InvokeOnTarget(source))
                    {
                        StreamReadExact.InvokeOnTarget(source, buffer4, 0, num4);
                        int num6 = SharedInstanceHolder07.InvokeOnTarget(transform1, buffer4, 0, num4, buffer3, 0);
                        StateHolder89.InvokeOnTarget(decryptedStream, buffer3, 0, num6);
                        num5 += num4;
                    }
                    StreamReadExact.InvokeOnTarget(source, buffer4, 0,
                        (int)(SingletonHolder067.InvokeOnTarget(source) - num5));
                    byte[] buffer5 = FinalBlockTransformer.InvokeOnTarget(transform1, buffer4, 0,
                        (int)(SingletonHolder067.InvokeOnTarget(source) - num5));
                    StateHolder89.InvokeOnTarget(decryptedStream, buffer5, 0, buffer5.Length);
                    stream1 = decryptedStream;
                    // Rewinding lets the inflate step, or SingletonHolder126, read the decrypted
                    // data from its start.
                    StreamPositionSetter.InvokeOnTarget(stream1, 0L);
                    stream2 = decryptedStream;
                }
                if ((num1 & 8) != 0)
                {
                    try
                    {
                        if (inflatedStream == null)
                        {
                            if (inflatedCapacity == -2147483648)
                            {
                                inflatedStream = SingletonHolder036.Invoke(
                                    ((int)SingletonHolder067.InvokeOnTarget(stream1)) * 2);
                            }
                            else
                            {
                                inflatedStream = SingletonHolder036.Invoke(inflatedCapacity);
                            }
                        }
                        StreamPositionSetter.InvokeOnTarget(inflatedStream, 0L);
                        DeflateStream stream3 = SingletonHolder009.Invoke(stream1, CompressionMode.Decompress);
                        // Data is pulled in 1000-byte chunks, and the loop ends on the first read
                        // that returns fewer than 1000 bytes, including zero.
                        int num7 = 0x3e8;
                        byte[] buffer6 = new byte[num7];
                        int num8;
                        do
                        {
                            num8 = StreamReadExact.InvokeOnTarget(stream3, buffer6, 0, num7);
                            if (num8 > 0)
                            {
                                StateHolder89.InvokeOnTarget(inflatedStream, buffer6, 0, num8);
                            }
                        }
                        while (num8 >= num7);
                        // Set only when inflating finishes. If it throws, the catch discards the
                        // error and stream2 keeps the decrypted stream or null.
                        stream2 = inflatedStream;
                    }
                    catch (Exception)
                    {
                    }
                }
                if (stream2 != null)
                {
                    result = SingletonHolder126.InvokeOnTarget(stream2);
                }
                else
                {
                    // With no output stream, the bytes between SingletonHolder024 and
                    // SingletonHolder067 are copied directly; for example, 1 and 101 give a
                    // 100-byte array.
                    byte[] buffer7 = new byte[SingletonHolder067.InvokeOnTarget(source) -
                                              SingletonHolder024.InvokeOnTarget(source)];
                    StreamReadExact.InvokeOnTarget(source, buffer7, 0, buffer7.Length);
                    result = buffer7;
                }
            }
            finally
            {
                StateHolder71.Invoke(obj1);
            }
            return result;
        }
    }
}
