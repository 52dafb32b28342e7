// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// An item of a <see cref="Shell"/>.
    /// </summary>
    public class ShellItem : Element
    {
    }
}
