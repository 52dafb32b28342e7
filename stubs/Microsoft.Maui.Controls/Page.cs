// Stand-in for .NET MAUI: only the members that this project calls.
using System.Collections.Generic;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A visual element that fills the screen or most of it.
    /// </summary>
    public class Page : VisualElement
    {
        /// <summary>
        /// Identifies the <see cref="Padding"/> bindable property.
        /// </summary>
        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Page), default(Thickness));

        /// <summary>
        /// Gets or sets the space between the page's edges and its content.
        /// </summary>
        public Thickness Padding
        {
            get { return (Thickness)this.GetValue(PaddingProperty); }
            set { this.SetValue(PaddingProperty, value); }
        }

        /// <summary>
        /// Gets the items of the page's toolbar.
        /// </summary>
        public IList<ToolbarItem> ToolbarItems { get; } = new List<ToolbarItem>();

        /// <summary>
        /// Gets the navigation that the page is in.
        /// </summary>
        public INavigation Navigation
        {
            get { return new NavigationProxy(this); }
        }

        /// <summary>
        /// Called by the host when the page is about to be shown.
        /// </summary>
        public void SendAppearing()
        {
            this.OnAppearing();
        }

        /// <summary>
        /// Called by the host when the page is no longer shown.
        /// </summary>
        public void SendDisappearing()
        {
            this.OnDisappearing();
        }

        /// <summary>
        /// Called when the page is about to be shown.
        /// </summary>
        protected virtual void OnAppearing()
        {
        }

        /// <summary>
        /// Called when the page is no longer shown.
        /// </summary>
        protected virtual void OnDisappearing()
        {
        }
    }
}
