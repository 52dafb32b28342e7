// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A view that holds one view.
    /// </summary>
    public class ContentView : View
    {
        /// <summary>
        /// Gets or sets the view that this view holds.
        /// </summary>
        public View? Content { get; set; }

        /// <inheritdoc/>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return this.Content?.Measure(widthConstraint, heightConstraint) ?? default;
        }
    }
}
