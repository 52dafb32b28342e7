using System;

namespace Syncfusion.Maui.Backdrop
{
    /// <summary>
    /// Provides data for the <see cref="SfBackdropPage.BackLayerStateChanged"/> event.
    /// </summary>
    public class BackLayerStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the part of the page, in percent, that the front layer covers.
        /// </summary>
        public double CurrentPercentage { get; internal set; }
    }
}
