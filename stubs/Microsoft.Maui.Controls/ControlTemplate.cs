// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Defines the visual structure of a templated control.
    /// </summary>
    public class ControlTemplate
    {
    }
}
