/*
 * Drives periodic callbacks. TimerInit keeps a reference to the caller's nested dictionary and
 * starts a 3-second System.Timers.Timer. Each tick walks every inner entry and calls OnTimer with
 * the current time on each non-null Cli. TimerInit must run first, since the handler reads the
 * stored dictionary.
 */
using System;
using System.Collections.Generic;
using ZendeVo;
using SolbeTix;

namespace LordaZa
{
    class TimerEvent
    {
        /// <summary>
        /// The caller's dictionary itself is stored, not a copy, so entries it adds or removes
        /// later are seen by the next tick.
        /// </summary>
        private Dictionary<string, Dictionary<int, DllRunHighHelp>> jqbProxyObjectDictTmp;


        private System.Timers.Timer timer;

        public TimerEvent()
        {
        }

        public void TimerInit(Dictionary<string, Dictionary<int, DllRunHighHelp>> jqbProxyObjectDict)
        {
            jqbProxyObjectDictTmp = jqbProxyObjectDict;

            timer = new System.Timers.Timer();
            timer.Interval = 3000;
            timer.Enabled = true;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
        }

        /// <summary>
        /// Raised on a thread-pool thread, so OnTimer runs off the caller's thread.
        /// </summary>
        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            foreach (var callbackTmpT in jqbProxyObjectDictTmp)
            {

                foreach (var callbackTmp in callbackTmpT.Value)
                {
                    InterfaceForDll interfaceForDll = callbackTmp.Value.Cli;

                    if (interfaceForDll != null)
                    {
                        interfaceForDll.OnTimer(DateTime.Now);
                    }
                }

            }

        }



    }
}
