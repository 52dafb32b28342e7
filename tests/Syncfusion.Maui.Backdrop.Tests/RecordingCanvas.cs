using System.Reflection;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.Backdrop.Tests
{
    /// <summary>
    /// An ICanvas, made with DispatchProxy.Create, that keeps the color of the last rectangle filled.
    /// </summary>
    public class RecordingCanvas : DispatchProxy
    {
        /// <summary>
        /// The current fill, set by whichever of FillColor or SetFillPaint came last.
        /// </summary>
        private Color? fillColor;

        /// <summary>
        /// Gets the color of the last rectangle filled.
        /// </summary>
        public Color? FilledColor { get; private set; }

        /// <inheritdoc/>
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
        {
            switch (targetMethod!.Name)
            {
                // A property setter reaches Invoke under its accessor name, so nameof cannot match
                // it.
                case "set_FillColor":
                    this.fillColor = (Color?)args![0];
                    break;
                case nameof(ICanvas.SetFillPaint):
                    this.fillColor = ((SolidPaint)args![0]!).Color;
                    break;
                case nameof(ICanvas.FillRectangle):
                    // Only the last fill is kept, so each rectangle filled overwrites the color of
                    // the one before.
                    this.FilledColor = this.fillColor;
                    break;
            }

            // Every call gets null, which only void methods and methods with reference results can
            // take.
            return null;
        }
    }
}
