// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Where a toolbar item is shown.
    /// </summary>
    public enum ToolbarItemOrder
    {
        /// <summary>
        /// On the toolbar itself.
        /// </summary>
        Primary,
    }
}
