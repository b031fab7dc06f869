using System;
using System.Collections.Generic;
using System.Threading;
using RalneDex;
using SolbeTix;
using TellaDex.ServiceReference3ForComputer;

namespace TellaDexExample
{
    /// <summary>
    /// An example worker of the compute server (TalviBex's Service3ForComputer, address in
    /// App.config) through TellaDex's client: it fetches the job, then takes the waiting parameter
    /// sets one at a time and returns a result for each until none waits. The back test itself is
    /// the worker program's, which is not in the tree: each result carries the job's model and
    /// the parameter set, with no figures.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // Made before any RalneDex type is touched: Mono finds the configured contract by
            // reading the types of the loaded assemblies, and RalneDex's WPF types do not load.
            Work(new Service3ForComputerClient());
        }

        static void Work(Service3ForComputerClient client)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            YouHuaBaseInfo youHuaBaseInfo = null;
            Action<YouHuaBaseInfo> jobFetched = info =>
            {
                youHuaBaseInfo = info;
                Console.WriteLine("job: " + (info == null ? "none" : info.brineDorClassName));
                client.RequestCanShuListAsync();
            };
            // The job in the form it was sent: plain from the local client, else the pipe form.
            client.RequestDataBaseCompleted += (sender, e) =>
            {
                if (e.Result != null) jobFetched(e.Result.youHuaBaseInfo);
                else client.RequestDataBasePipeAsync();
            };
            client.RequestDataBasePipeCompleted += (sender, e) => jobFetched(e.Result == null ? null : e.Result.youHuaBaseInfo);
            client.RequestCanShuListCompleted += (sender, e) =>
            {
                if (e.Result.Count == 0)
                {
                    done.Set();
                    return;
                }
                Console.WriteLine(CanShuShowHelp.CanShuListToString(e.Result));
                client.SendJieGuoAsync(new YouHuaReturnClass { youHuaBaseInfo = youHuaBaseInfo, canShuList = e.Result });
            };
            client.SendJieGuoCompleted += (sender, e) => client.RequestCanShuListAsync();
            client.RequestDataBaseAsync();
            done.WaitOne();
        }
    }
}
