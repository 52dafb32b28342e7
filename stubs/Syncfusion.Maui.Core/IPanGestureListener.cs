// Stand-in for Syncfusion.Maui.Core: only the members that this project calls.
namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>
    /// A listener of the pans made on a view.
    /// </summary>
    public interface IPanGestureListener : IGestureListener
    {
        /// <summary>
        /// Called at each stage of a pan.
        /// </summary>
        void OnPan(PanEventArgs e);
    }
}
