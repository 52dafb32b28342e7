// Stand-in for Syncfusion.Maui.Core: only the members that this project calls.
using System;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>
    /// A stage of a pan made on a view.
    /// </summary>
    public class PanEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PanEventArgs"/> class.
        /// </summary>
        public PanEventArgs(GestureStatus status, Point touchPoint, Point velocity)
        {
            this.Status = status;
            this.TouchPoint = touchPoint;
            this.Velocity = velocity;
        }

        /// <summary>
        /// Gets the stage of the pan.
        /// </summary>
        public GestureStatus Status { get; }

        /// <summary>
        /// Gets where the finger is, in the view's coordinates.
        /// </summary>
        public Point TouchPoint { get; }

        /// <summary>
        /// Gets the speed of the finger, in units a second.
        /// </summary>
        public Point Velocity { get; }
    }
}
