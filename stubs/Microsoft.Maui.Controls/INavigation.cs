// Stand-in for .NET MAUI: only the members that this project calls.
using System.Collections.Generic;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// The navigation that a page is in.
    /// </summary>
    public interface INavigation
    {
        /// <summary>
        /// Gets the pages of the navigation stack, the root first.
        /// </summary>
        IReadOnlyList<Page> NavigationStack { get; }
    }
}
