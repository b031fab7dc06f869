using SolbeTix;
using RalneDex;
using System;

namespace RalneDex
{
    /// <summary>
    /// Argument strings passed to the admin-run program to choose an action. The receiving program
    /// must compare against exactly these texts, so renaming any value breaks that contract.
    /// </summary>
    public class ObrivexAdminRunProgamArgsConst
    {
        /// <summary>
        /// Each Add has a matching Del that undoes it.
        /// </summary>
        public const String ObrivexWindowsServiceAdd = "ObrivexWindowsServiceAdd";
        public const String ObrivexWindowsServiceDel = "ObrivexWindowsServiceDel";
        public const String ObrivexRunRegAfterLoginAdd = "ObrivexRunRegAfterLoginAdd";
        public const String ObrivexRunRegAfterLoginDel = "ObrivexRunRegAfterLoginDel";
        /// <summary>
        /// The combined values are the two single names joined with "And", so one launch can do
        /// both actions.
        /// </summary>
        public const String ObrivexWindowsServiceAddAndRunRegAdd = "ObrivexWindowsServiceAddAndObrivexRunRegAfterLoginAdd";
        public const String ObrivexWindowsServiceDelAndRunRegDel = "ObrivexWindowsServiceDelAndObrivexRunRegAfterLoginDel";
    }
}
