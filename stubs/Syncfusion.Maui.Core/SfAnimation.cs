// Stand-in for Syncfusion.Maui.Core: only the members that this project calls.
using System;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Core
{
    /// <summary>
    /// Animates a value from <see cref="Start"/> to <see cref="End"/> over <see cref="Duration"/> seconds.
    /// </summary>
    public class SfAnimation
    {
        private const double FrameSeconds = 0.016;
        private readonly Action<double> callback;
        private readonly Action finished;

        /// <summary>
        /// Initializes a new instance of the <see cref="SfAnimation"/> class. The owner's frame clock and the easings
        /// belong to the platform, which is not rebuilt, so neither is kept: the values step evenly.
        /// </summary>
        public SfAnimation(VisualElement owner, Action<double> callback, Action finished, double start, double end, object? easing, double duration)
        {
            this.callback = callback;
            this.finished = finished;
            this.Start = start;
            this.End = end;
            this.Duration = duration;
        }

        /// <summary>
        /// Gets or sets the value that the animation starts from.
        /// </summary>
        public double Start { get; set; }

        /// <summary>
        /// Gets or sets the value that the animation ends at.
        /// </summary>
        public double End { get; set; }

        /// <summary>
        /// Gets or sets the length of the animation, in seconds.
        /// </summary>
        public double Duration { get; set; }

        /// <summary>
        /// Stops the animation and rewinds it to <see cref="Start"/>. <see cref="Forward"/> runs to the end before it
        /// returns, so nothing is left running, and the next run starts from <see cref="Start"/>.
        /// </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// Runs the animation: one value a 16 ms frame from <see cref="Start"/>, the last exactly <see cref="End"/>,
        /// then calls the finished action. There is no frame clock here (it is the platform's), so the frames run at once.
        /// </summary>
        public void Forward()
        {
            var frames = Math.Max(1, (int)Math.Ceiling(this.Duration / FrameSeconds));
            for (var frame = 0; frame < frames; frame++)
            {
                this.callback(this.Start + ((this.End - this.Start) * frame / frames));
            }

            this.callback(this.End);
            this.finished();
        }
    }
}
