// Stand-in for .NET MAUI: only the members that this project calls.
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A layout that places each child by its layout bounds and flags.
    /// </summary>
    public class AbsoluteLayout : Layout
    {
        /// <summary>
        /// Identifies the LayoutBounds attached property.
        /// </summary>
        public static readonly BindableProperty LayoutBoundsProperty =
            BindableProperty.Create("LayoutBounds", typeof(Rect), typeof(AbsoluteLayout), new Rect(0, 0, -1, -1));

        /// <summary>
        /// Identifies the LayoutFlags attached property.
        /// </summary>
        public static readonly BindableProperty LayoutFlagsProperty =
            BindableProperty.Create("LayoutFlags", typeof(AbsoluteLayoutFlags), typeof(AbsoluteLayout), AbsoluteLayoutFlags.None);

        /// <summary>
        /// Gets the layout bounds of a child.
        /// </summary>
        public static Rect GetLayoutBounds(BindableObject bindable)
        {
            return (Rect)bindable.GetValue(LayoutBoundsProperty);
        }

        /// <summary>
        /// Sets the layout bounds of a child.
        /// </summary>
        public static void SetLayoutBounds(BindableObject bindable, Rect bounds)
        {
            bindable.SetValue(LayoutBoundsProperty, bounds);
        }

        /// <summary>
        /// Sets the layout flags of a child.
        /// </summary>
        public static void SetLayoutFlags(BindableObject bindable, AbsoluteLayoutFlags flags)
        {
            bindable.SetValue(LayoutFlagsProperty, flags);
        }
    }
}
