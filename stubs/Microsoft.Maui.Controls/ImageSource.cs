// Stand-in for .NET MAUI: only the members that this project calls.
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Where an image is loaded from.
    /// </summary>
    public abstract class ImageSource : Element
    {
        /// <summary>
        /// Gets an image that is a manifest resource of an assembly: of sourceAssembly, or of the calling assembly when that is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImageSource FromResource(string resource, Assembly? sourceAssembly = null)
        {
            var assembly = sourceAssembly ?? Assembly.GetCallingAssembly();
            return new StreamImageSource { Stream = token => Task.FromResult(assembly.GetManifestResourceStream(resource)!) };
        }
    }
}
