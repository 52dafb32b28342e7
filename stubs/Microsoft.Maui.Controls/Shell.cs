// Stand-in for .NET MAUI: only the members that this project calls.
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A page that holds an app's flyout and its items.
    /// </summary>
    public class Shell : Page
    {
        private ShellItem? currentItem;

        /// <summary>
        /// Gets the app's Shell, when its main page is one.
        /// </summary>
        public static Shell? Current
        {
            get { return Application.Current?.MainPage as Shell; }
        }

        /// <summary>
        /// Gets or sets the item that the Shell shows.
        /// </summary>
        public ShellItem? CurrentItem
        {
            get
            {
                return this.currentItem;
            }

            set
            {
                this.currentItem = value;
                if (value != null)
                {
                    value.Parent = this;
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the flyout.
        /// </summary>
        public Color FlyoutBackgroundColor { get; set; } = null!;
    }
}
