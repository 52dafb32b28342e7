// Stand-in for .NET MAUI: only the members that this project calls.
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// What an area is painted with.
    /// </summary>
    public abstract class Brush : Element
    {
        /// <summary>
        /// Gets the transparent brush.
        /// </summary>
        public static Brush Transparent { get; } = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// Gets a value indicating whether the brush paints nothing.
        /// </summary>
        public abstract bool IsEmpty { get; }

        /// <summary>
        /// Converts a brush to the paint that a canvas fills with: this stand-in holds solid color brushes only.
        /// </summary>
        public static implicit operator Paint(Brush brush)
        {
            // Only solid brushes convert here, and any other throws; MAUI also converts gradient
            // brushes.
            return new SolidPaint(((SolidColorBrush)brush).Color);
        }

        /// <summary>
        /// Tells whether a brush is null or paints nothing.
        /// </summary>
        public static bool IsNullOrEmpty(Brush? brush)
        {
            return brush == null || brush.IsEmpty;
        }
    }
}
