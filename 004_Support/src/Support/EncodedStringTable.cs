/*
 * Loads a byte table from a manifest resource, whose name comes from a Base64 literal decoded as
 * UTF-8, and reads length-prefixed UTF-16 strings out of it by byte offset.
 */
namespace Support {
	using System;
	using System.Text;
	using System.IO;
	using System.Reflection;

	internal class EncodedStringTable {
        internal static readonly byte[] stringTable;

        static EncodedStringTable() {
			if (stringTable == null) {
				string encoded = "RG91YmxlVXBEb3duUG9wdXBEb3VibGVVcERvd25Qb3B1cA==";
				byte[] dataEncoded = System.Convert.FromBase64String(encoded);
				encoded = System.Text.Encoding.UTF8.GetString(dataEncoded, 0, dataEncoded.Length);
				
				Stream res = Assembly.GetExecutingAssembly().GetManifestResourceStream(encoded);
				stringTable = StreamHelper.ReadAllBytes(res);
			}
		}

		internal static string ReadEncodedString(int index) {
			int number = 0;
			// Prefix with top bit 0 is one byte (0–127); bits 10 give a 14-bit two-byte length;
			// bits 11 give a 30-bit four-byte length.
			if ((stringTable[index] & 128) == 0) {
				number = stringTable[index];
				index += 1;
			} else if ((stringTable[index] & 64) == 0) {
				// Example: bytes 0x81 0x04 give (1 << 8) | 4 = 260.
				number = ((((int)stringTable[index]) & (~128)) << 8);
				number |= stringTable[index + 1];
				index += 2;
			} else {
				number = ((((int)stringTable[index]) & (~(128 + 64))) << 24);
				number |= stringTable[index + 1] << 16;
				number |= stringTable[index + 2] << 8;
				number |= stringTable[index + 3];
				index += 4;
			}
			if (number < 1)
				return string.Empty;

			// The length counts bytes, not characters, so 260 bytes decode to 130 UTF-16
			// characters; interning makes equal strings share one instance.
			string value = Encoding.Unicode.GetString(stringTable, index, number);
			return string.Intern(value);
		}
	}
}
