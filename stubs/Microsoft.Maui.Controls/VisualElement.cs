// Stand-in for .NET MAUI: only the members that this project calls.
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// An element that takes space on the screen.
    /// </summary>
    public class VisualElement : Element
    {
        /// <summary>
        /// Identifies the <see cref="BackgroundColor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(VisualElement), null);

        /// <summary>
        /// Identifies the <see cref="Background"/> bindable property.
        /// </summary>
        public static readonly BindableProperty BackgroundProperty =
            BindableProperty.Create(nameof(Background), typeof(Brush), typeof(VisualElement), null);

        /// <summary>
        /// Gets or sets the color that fills the element.
        /// </summary>
        public Color BackgroundColor
        {
            get { return (Color)this.GetValue(BackgroundColorProperty); }
            set { this.SetValue(BackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the brush that fills the element.
        /// </summary>
        public Brush Background
        {
            get { return (Brush)this.GetValue(BackgroundProperty); }
            set { this.SetValue(BackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the vertical offset of the element from where it is laid out.
        /// </summary>
        public double TranslationY { get; set; }

        /// <summary>
        /// Gets or sets the width that the element asks for, or -1 for none.
        /// </summary>
        public double WidthRequest { get; set; } = -1;

        /// <summary>
        /// Gets or sets the height that the element asks for, or -1 for none.
        /// </summary>
        public double HeightRequest { get; set; } = -1;

        /// <summary>
        /// Gets the width that the element was laid out at, or -1 before its first layout.
        /// </summary>
        public double Width { get; private set; } = -1;

        /// <summary>
        /// Gets the height that the element was laid out at, or -1 before its first layout.
        /// </summary>
        public double Height { get; private set; } = -1;

        /// <summary>
        /// Gets or sets the resources of the element.
        /// </summary>
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();

        /// <summary>
        /// Measures the element: its WidthRequest and HeightRequest where set, else the size of what it holds.
        /// </summary>
        public SizeRequest Measure(double widthConstraint, double heightConstraint)
        {
            var content = this.OnMeasure(widthConstraint, heightConstraint).Request;
            return new SizeRequest(new Size(this.WidthRequest >= 0 ? this.WidthRequest : content.Width, this.HeightRequest >= 0 ? this.HeightRequest : content.Height));
        }

        /// <summary>
        /// Lays the element out, as the host does: it takes the size of the bounds and, when that changed, allocates it.
        /// </summary>
        public void Layout(Rect bounds)
        {
            var sizeChanged = this.Width != bounds.Width || this.Height != bounds.Height;
            this.Width = bounds.Width;
            this.Height = bounds.Height;
            if (sizeChanged)
            {
                this.OnSizeAllocated(this.Width, this.Height);
            }
        }

        /// <summary>
        /// Measures what the element holds: nothing, unless a derived element says otherwise.
        /// </summary>
        protected virtual SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return default;
        }

        /// <summary>
        /// Called when the element has been given a new size.
        /// </summary>
        protected virtual void OnSizeAllocated(double width, double height)
        {
        }
    }
}
