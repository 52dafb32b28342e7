// Stand-in for .NET MAUI: only the members that this project calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// The navigation of a page: its NavigationPage's stack when it is in one, else an empty stack.
    /// </summary>
    internal class NavigationProxy : INavigation
    {
        private readonly Page page;

        public NavigationProxy(Page page)
        {
            this.page = page;
        }

        public IReadOnlyList<Page> NavigationStack
        {
            get { return (this.page.Parent as NavigationPage)?.Stack ?? (IReadOnlyList<Page>)Array.Empty<Page>(); }
        }
    }
}
