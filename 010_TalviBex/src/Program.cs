using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using TalviBex;
using ZendeVo;

namespace RalneDex
{
    /// <summary>
    /// TalviBex, the compute server: hosts the local client's, the other PCs', the workers' and
    /// the close services (endpoints in App.config) until CloseComputerServer is called. It holds
    /// the state Service2ForOtherPc reads: the queue of requesting PCs, the server's name and
    /// password (start arguments "name password", else the app settings) and the sharing timer.
    /// </summary>
    public class Program
    {
        public static ObrivexTaskWaitHelp obrivexTaskWaitHelp = new ObrivexTaskWaitHelp();
        public static string nameSet = ConfigurationManager.AppSettings["nameSet"];
        public static string passwordSet = ConfigurationManager.AppSettings["passwordSet"];
        public static object lockObj = new object();
        public static System.Timers.Timer timerForCloundWorkEsc = new System.Timers.Timer(5000);
        public static ObrivexMachineInfo obrivexMachineInfo = new ObrivexMachineInfo();
        public static List<ServiceHost> serviceHostList = new List<ServiceHost>();
        public static ManualResetEvent closeEvent = new ManualResetEvent(false);

        static void Main(string[] args)
        {
            ServerInit(args);
            ServiceHostsOpen();
            closeEvent.WaitOne();
            ServiceHostsClose();
        }

        public static void ServerInit(string[] args)
        {
            if (args.Length > 1)
            {
                nameSet = args[0];
                passwordSet = args[1];
            }
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            try
            {
                Wmi.WmiInit();
            }
            catch (Exception e)
            {
                ObrivexLogHelp.SaveLog2AndShowMessage(e.Message);
            }
            // Without WMI (Mono) the logical processor count comes from the runtime.
            if (Wmi.countOfLogicCpu < 1) Wmi.countOfLogicCpu = Environment.ProcessorCount;
            obrivexMachineInfo = Wmi.GetMachineInfo();
            obrivexTaskWaitHelp.TaskWaitInit(lockObj, 10);
            timerForCloundWorkEsc.Elapsed += Service2ForOtherPc.timerForCloundWorkEsc_Elapsed;
        }

        public static void ServiceHostsOpen()
        {
            foreach (Type serviceType in new Type[] { typeof(Service1ForLocal), typeof(Service2ForOtherPc), typeof(Service3ForComputer), typeof(Service9ForClose) })
            {
                ServiceHost serviceHost = new ServiceHost(serviceType);
                serviceHost.Open();
                serviceHostList.Add(serviceHost);
                ObrivexLogHelp.SaveLog2AndShowMessage(serviceType.Name + " " + serviceHost.Description.Endpoints[0].Address);
            }
        }

        public static void ServiceHostsClose()
        {
            foreach (ServiceHost serviceHost in serviceHostList)
            {
                serviceHost.Close();
            }
            serviceHostList.Clear();
        }
    }
}
