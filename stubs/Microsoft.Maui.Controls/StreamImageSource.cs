// Stand-in for .NET MAUI: only the members that this project calls.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// An image loaded from a stream.
    /// </summary>
    public class StreamImageSource : ImageSource
    {
        /// <summary>
        /// Gets or sets the function that opens the image's stream.
        /// </summary>
        public Func<CancellationToken, Task<Stream>>? Stream { get; set; }
    }
}
