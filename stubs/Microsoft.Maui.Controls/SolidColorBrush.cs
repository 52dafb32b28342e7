// Stand-in for .NET MAUI: only the members that this project calls.
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A brush that paints one color.
    /// </summary>
    public class SolidColorBrush : Brush
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SolidColorBrush"/> class.
        /// </summary>
        public SolidColorBrush(Color color)
        {
            this.Color = color;
        }

        /// <summary>
        /// Gets the color that the brush paints.
        /// </summary>
        public Color Color { get; }

        /// <inheritdoc/>
        public override bool IsEmpty
        {
            get { return this.Color == null; }
        }
    }
}
