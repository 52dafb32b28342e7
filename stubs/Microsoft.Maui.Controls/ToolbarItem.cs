// Stand-in for .NET MAUI: only the members that this project calls.
using System;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// An item of a page's toolbar.
    /// </summary>
    public class ToolbarItem : Element
    {
        /// <summary>
        /// Occurs when the item is tapped.
        /// </summary>
        public event EventHandler? Clicked;

        /// <summary>
        /// Gets or sets the text of the item.
        /// </summary>
        public string? Text { get; set; }

        /// <summary>
        /// Gets or sets the priority of the item among the others.
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Gets or sets where the item is shown.
        /// </summary>
        public ToolbarItemOrder Order { get; set; }

        /// <summary>
        /// Gets or sets the icon of the item.
        /// </summary>
        public ImageSource? IconImageSource { get; set; }

        /// <summary>
        /// Called by the platform when the item is tapped.
        /// </summary>
        public void Activate()
        {
            this.Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
