// Stand-in for .NET MAUI: only the members that this project calls.
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A page that shows one view.
    /// </summary>
    public class ContentPage : TemplatedPage
    {
        /// <summary>
        /// Identifies the <see cref="Content"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), null);

        /// <summary>
        /// Gets or sets the view that the page shows.
        /// </summary>
        public View? Content
        {
            get { return (View?)this.GetValue(ContentProperty); }
            set { this.SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// Lays the content out at the page's size, then lets the page see its new size.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            this.Content?.Layout(new Rect(0, 0, width, height));
            base.OnSizeAllocated(width, height);
        }
    }
}
