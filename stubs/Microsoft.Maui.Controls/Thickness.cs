// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui
{
    /// <summary>
    /// The space around the four sides of a rectangle.
    /// </summary>
    public struct Thickness
    {
        /// <summary>
        /// Gets the space on the bottom.
        /// </summary>
        public double Bottom { get; }
    }
}
