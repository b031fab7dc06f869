/*
 * Wraps Thread.Sleep so callers pass whole seconds: the value is multiplied by 1000, so an
 * argument of 3 blocks the calling thread for 3000 ms.
 */
using System . Collections . Generic ; 
using System . Linq ; 
using System . Text ; 
using System . Threading . Tasks ; 
using System . Threading ; 

namespace EldeLio
{
    public class ObrivexThread { 

    /// <summary>
    /// .NET敏捷开发库函数，线程控制系列
    /// </summary>
    /// <param name="seconds"></param>
    public static void Sleep(int seconds)
        {
            Thread.Sleep(seconds * 1000);
        }
    }
} 
