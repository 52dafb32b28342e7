// Stand-in for Syncfusion.Maui.Core: only the members that this project calls.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.Core
{
    /// <summary>
    /// A content view that draws itself.
    /// </summary>
    public class SfContentView : ContentView, IDrawable
    {
        /// <summary>
        /// Asks the platform to draw the view again. There is no renderer here, so it does nothing.
        /// </summary>
        public void InvalidateDrawable()
        {
        }

        void IDrawable.Draw(ICanvas canvas, RectF dirtyRect)
        {
            this.OnDraw(canvas, dirtyRect);
        }

        /// <summary>
        /// Draws the view.
        /// </summary>
        protected virtual void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
        }
    }
}
