// Stand-in for .NET MAUI: only the members that this project calls.
using System.Collections.Generic;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A page that shows a stack of pages under a navigation bar.
    /// </summary>
    public class NavigationPage : Page
    {
        /// <summary>
        /// Identifies the <see cref="BarBackgroundColor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty BarBackgroundColorProperty =
            BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(NavigationPage), null);

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationPage"/> class with its root page.
        /// </summary>
        public NavigationPage(Page root)
        {
            root.Parent = this;
            this.Stack.Add(root);
        }

        /// <summary>
        /// Gets or sets the color of the navigation bar.
        /// </summary>
        public Color BarBackgroundColor
        {
            get { return (Color)this.GetValue(BarBackgroundColorProperty); }
            set { this.SetValue(BarBackgroundColorProperty, value); }
        }

        internal List<Page> Stack { get; } = new List<Page>();
    }
}
