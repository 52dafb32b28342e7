using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Backdrop
{
    /// <summary>
    /// Represents the theme dictionary of the <see cref="SfBackdropPage"/>.
    /// </summary>
    public class SfBackdropPageStyles : ResourceDictionary
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SfBackdropPageStyles"/> class.
        /// </summary>
        public SfBackdropPageStyles()
        {
            this["SfBackdropPageTheme"] = "CommonTheme";
        }
    }
}
