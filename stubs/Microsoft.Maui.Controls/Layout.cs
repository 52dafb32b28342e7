// Stand-in for .NET MAUI: only the members that this project calls.
using System.Collections.Generic;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A view that holds child views.
    /// </summary>
    public abstract class Layout : View
    {
        /// <summary>
        /// Gets the child views, in the order they are drawn.
        /// </summary>
        public IList<View> Children { get; } = new List<View>();
    }
}
