// Stand-in for Syncfusion.Maui.Core: only the members that this project calls.
using System;

namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>
    /// A touch made on a view.
    /// </summary>
    public class PointerEventArgs : EventArgs
    {
    }
}
