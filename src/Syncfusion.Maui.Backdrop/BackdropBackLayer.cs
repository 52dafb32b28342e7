using Syncfusion.Maui.Core;

namespace Syncfusion.Maui.Backdrop
{
    /// <summary>
    /// Represents the back layer of the <see cref="SfBackdropPage"/>, which the front layer reveals.
    /// </summary>
    public class BackdropBackLayer : SfContentView
    {
    }
}
