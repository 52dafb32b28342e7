// Stand-in for Syncfusion.Maui.Core: only the members that this project calls.
namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>
    /// A listener of the touches made on a view.
    /// </summary>
    public interface ITouchListener : IGestureListener
    {
        /// <summary>
        /// Called when the view is touched.
        /// </summary>
        void OnTouch(PointerEventArgs e);
    }
}
