// Stand-in for .NET MAUI: only the members that this project calls.
using System;

namespace Microsoft.Maui.Layouts
{
    /// <summary>
    /// Which values of a child's layout bounds are proportional to the layout's size.
    /// </summary>
    [Flags]
    public enum AbsoluteLayoutFlags
    {
        /// <summary>
        /// All values are in device-independent units.
        /// </summary>
        None = 0,

        /// <summary>
        /// X is proportional.
        /// </summary>
        XProportional = 1,

        /// <summary>
        /// Y is proportional.
        /// </summary>
        YProportional = 2,

        /// <summary>
        /// The width is proportional.
        /// </summary>
        WidthProportional = 4,

        /// <summary>
        /// The height is proportional.
        /// </summary>
        HeightProportional = 8,

        /// <summary>
        /// All values are proportional.
        /// </summary>
        All = ~None,
    }
}
