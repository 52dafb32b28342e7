// Stand-in for .NET MAUI: only the members that this project calls.
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui
{
    /// <summary>
    /// The size that an element asks for.
    /// </summary>
    public struct SizeRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SizeRequest"/> struct.
        /// </summary>
        public SizeRequest(Size request)
        {
            this.Request = request;
        }

        /// <summary>
        /// Gets the size asked for.
        /// </summary>
        public Size Request { get; }
    }
}
