// Stand-in for the update server's host program (not in the tree). Arguments: the folder to serve
// [address, default ObveLio's http://127.0.0.1:9001/Service1] [chunk size in bytes, default 65536].
using System;
using System.ServiceModel;
using System.Threading;

namespace AutoUpdate
{
    public class Program
    {
        public static ServiceHost Start(string folder, string address, int chunkSize)
        {
            var host = new ServiceHost(new Service1(folder, chunkSize));
            host.AddServiceEndpoint(typeof(IService1), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            string address = args.Length > 1 ? args[1] : "http://127.0.0.1:9001/Service1";
            Start(args[0], address, args.Length > 2 ? int.Parse(args[2]) : 65536);
            Console.WriteLine("Update server at " + address + ", serving " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
