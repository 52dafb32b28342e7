// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A visual element that a layout can hold.
    /// </summary>
    public class View : VisualElement
    {
    }
}
