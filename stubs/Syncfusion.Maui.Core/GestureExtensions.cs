// Stand-in for Syncfusion.Maui.Core: only the members that this project calls.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>
    /// Joins gesture listeners to views.
    /// </summary>
    public static class GestureExtensions
    {
        private static readonly ConditionalWeakTable<View, List<IGestureListener>> Listeners = new ConditionalWeakTable<View, List<IGestureListener>>();

        /// <summary>
        /// Adds a listener of the gestures made on a view.
        /// </summary>
        public static void AddGestureListener(this View view, IGestureListener listener)
        {
            Listeners.GetOrCreateValue(view).Add(listener);
        }

        /// <summary>
        /// Hands a pan made on a view to the view's pan listeners. The touch screen is a device and is not rebuilt:
        /// this is what its pan recognizer calls.
        /// </summary>
        public static void SendPan(this View view, PanEventArgs e)
        {
            foreach (var listener in Listeners.GetOrCreateValue(view).OfType<IPanGestureListener>())
            {
                listener.OnPan(e);
            }
        }
    }
}
