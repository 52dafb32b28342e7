// Stand-in for Syncfusion.Maui.Core: only the members that this project calls.
using System;
using System.Threading;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Core
{
    /// <summary>
    /// Checks the licence of a control.
    /// </summary>
    public static class LicenseHelper
    {
        private static int noticeShown;

        /// <summary>
        /// Checks for a registered licence. None can be registered with this stand-in, so the check always refuses:
        /// it shows the trial notice, once a process, and the control goes on as an unlicensed one.
        /// </summary>
        public static bool ValidateLicense(Element element)
        {
            if (Interlocked.Exchange(ref noticeShown, 1) == 0)
            {
                Console.Error.WriteLine("No licence is registered for " + element.GetType().Name + ": it runs as a trial version.");
            }

            return false;
        }
    }
}
