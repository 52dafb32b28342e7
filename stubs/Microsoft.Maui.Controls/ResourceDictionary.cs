// Stand-in for .NET MAUI: only the members that this project calls.
using System.Collections.Generic;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Resources found by their keys.
    /// </summary>
    public class ResourceDictionary : Dictionary<string, object>
    {
    }
}
