// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A view whose content scrolls.
    /// </summary>
    public class ScrollView : View
    {
    }
}
