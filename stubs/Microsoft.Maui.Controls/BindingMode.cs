// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// The direction in which a binding carries values.
    /// </summary>
    public enum BindingMode
    {
        /// <summary>
        /// The property's own default mode.
        /// </summary>
        Default,

        /// <summary>
        /// From the source to the target.
        /// </summary>
        OneWay,
    }
}
