namespace Support {
	using System.IO;

	internal class StreamHelper {
		internal static byte[] ReadAllBytes(Stream stream) {
			using (MemoryStream memory = new MemoryStream()) {
				stream.CopyTo(memory);
				return memory.ToArray();
			}
		}
	}
}
