using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core;

namespace Syncfusion.Maui.Backdrop
{
    /// <summary>
    /// Represents the front layer of the <see cref="SfBackdropPage"/>, which slides down to reveal the back layer.
    /// </summary>
    public class BackdropFrontLayer : SfContentView
    {
        /// <summary>
        /// Identifies the <see cref="RevealedHeight"/> dependency property.
        /// </summary>
        public static readonly BindableProperty RevealedHeightProperty =
            BindableProperty.Create(nameof(RevealedHeight), typeof(double), typeof(BackdropFrontLayer), 50d, BindingMode.OneWay);

        /// <summary>
        /// Identifies the <see cref="EnableSwiping"/> dependency property.
        /// </summary>
        public static readonly BindableProperty EnableSwipingProperty =
            BindableProperty.Create(nameof(EnableSwiping), typeof(bool), typeof(BackdropFrontLayer), true, BindingMode.OneWay);

        private Brush? frontLayerBrush;

        /// <summary>
        /// Gets or sets the height of the front layer left in view when the back layer is revealed, which is also the header that a swipe starts on.
        /// </summary>
        public double RevealedHeight
        {
            get { return (double)GetValue(RevealedHeightProperty); }
            set { SetValue(RevealedHeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a swipe on the header moves the front layer.
        /// </summary>
        public bool EnableSwiping
        {
            get { return (bool)GetValue(EnableSwipingProperty); }
            set { SetValue(EnableSwipingProperty, value); }
        }

        internal Brush? FrontLayerBrush
        {
            get
            {
                return this.frontLayerBrush;
            }

            set
            {
                this.frontLayerBrush = value;
                this.InvalidateDrawable();
            }
        }

        /// <inheritdoc/>
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            if (Brush.IsNullOrEmpty(this.FrontLayerBrush))
            {
                canvas.FillColor = this.BackgroundColor;
            }
            else
            {
                canvas.SetFillPaint(this.FrontLayerBrush!, dirtyRect);
            }

            canvas.FillRectangle(dirtyRect);
        }
    }
}
