using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Xunit;

namespace Tests.TalviBex
{
    /// <summary>
    /// The compute server's state is static, so its tests run one after another; the server is
    /// set up once with the name "guest" and the password "pw".
    /// </summary>
    [CollectionDefinition("TalviBex")]
    public class TalviBexCollection : ICollectionFixture<TalviBexHost>
    {
    }

    public class TalviBexHost
    {
        public TalviBexHost()
        {
            global::RalneDex.Program.ServerInit(new[] { "guest", "pw" });
        }

        /// <summary>The binding of TalviBex's App.config.</summary>
        public static NetTcpBinding Binding()
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            return binding;
        }

        /// <summary>A free loopback port of this machine.</summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Hosts a service in this process on a free port of this machine.</summary>
        public static ServiceHost Open(Type service, Type contract, out EndpointAddress address)
        {
            address = new EndpointAddress("net.tcp://localhost:" + FreePort() + "/" + service.Name);
            return Open(service, contract, address);
        }

        public static ServiceHost Open(Type service, Type contract, EndpointAddress address)
        {
            ServiceHost host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, Binding(), address.Uri);
            host.Open();
            return host;
        }

        public static T Channel<T>(EndpointAddress address)
        {
            return new ChannelFactory<T>(Binding(), address).CreateChannel();
        }

        /// <summary>Starts a program of the tree beside the tests under Mono (xvfb-run for a WinForms one).</summary>
        public static Process Start(string exe, string args, bool xvfb)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
            ProcessStartInfo info = new ProcessStartInfo(xvfb ? "xvfb-run" : "mono", (xvfb ? "-a mono " : "") + "\"" + path + "\" " + args);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            Process process = Process.Start(info);
            process.OutputDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            return process;
        }
    }
}
