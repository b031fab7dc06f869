// Stand-in for the update server (not in the tree): serves the files of a folder as one zip pack, cut into
// numbered chunks that the client asks for by the names NewFiles gives, and the version (first line) and
// release notes (the other lines) of the folder's UpdateInfo.txt, which the pack leaves out.
using System.IO;
using System.Linq;
using System.ServiceModel;
using ICSharpCode.SharpZipLib.Zip;

namespace AutoUpdate
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Service1 : IService1
    {
        public const string InfoFile = "UpdateInfo.txt";
        readonly string[] info;
        readonly byte[] pack;
        readonly int chunkSize;

        public Service1(string folder, int chunkSize)
        {
            info = File.ReadAllLines(Path.Combine(folder, InfoFile));
            var stream = new MemoryStream();
            new FastZip().CreateZip(stream, folder, true, @"-[\\/]" + InfoFile.Replace(".", @"\.") + "$", null);
            pack = stream.ToArray();
            this.chunkSize = chunkSize;
        }

        public string ServerVer()
        {
            return info[0].Trim();
        }

        public string[] NewFiles()
        {
            return Enumerable.Range(0, (pack.Length + chunkSize - 1) / chunkSize).Select(i => i.ToString()).ToArray();
        }

        public int AllFileSize()
        {
            return pack.Length;
        }

        public byte[] GetNewFile(string requestFileName)
        {
            return pack.Skip(int.Parse(requestFileName) * chunkSize).Take(chunkSize).ToArray();
        }

        public string[] GetUpdateShuoMing()
        {
            return info.Skip(1).ToArray();
        }
    }
}
