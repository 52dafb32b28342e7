// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// An element of the visual tree.
    /// </summary>
    public abstract class Element : BindableObject
    {
        /// <summary>
        /// Gets or sets the element that holds this one.
        /// </summary>
        public Element? Parent { get; set; }
    }
}
