// Stand-in for Syncfusion.Maui.Themes: only the members that this project calls.
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Themes
{
    /// <summary>
    /// A theme element that holds its own theme dictionary.
    /// </summary>
    public interface IParentThemeElement : IThemeElement
    {
        /// <summary>
        /// Gets the element's theme dictionary.
        /// </summary>
        ResourceDictionary GetThemeDictionary();
    }
}
