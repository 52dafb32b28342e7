// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A page with a flyout beside its detail page.
    /// </summary>
    public class FlyoutPage : Page
    {
        private Page? detail;

        /// <summary>
        /// Gets or sets the page shown beside the flyout.
        /// </summary>
        public Page? Detail
        {
            get
            {
                return this.detail;
            }

            set
            {
                // Null is accepted here; MAUI throws once a detail is set.
                this.detail = value;
                if (value != null)
                {
                    value.Parent = this;
                }
            }
        }
    }
}
