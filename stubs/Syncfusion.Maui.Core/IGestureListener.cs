// Stand-in for Syncfusion.Maui.Core: only the members that this project calls.
namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>
    /// A listener of the gestures made on a view.
    /// </summary>
    public interface IGestureListener
    {
    }
}
