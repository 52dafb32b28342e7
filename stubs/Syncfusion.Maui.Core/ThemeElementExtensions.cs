// Stand-in for Syncfusion.Maui.Themes: only the members that this project calls.
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Themes
{
    /// <summary>
    /// Gives elements their theme resources.
    /// </summary>
    public static class ThemeElementExtensions
    {
        /// <summary>
        /// Merges the element's theme dictionary into its resources, unless the control's key resolves there already.
        /// </summary>
        public static void InitializeThemeResources(this VisualElement element, string controlKey)
        {
            if (element is IParentThemeElement themeElement && !element.Resources.ContainsKey(controlKey))
            {
                foreach (var resource in themeElement.GetThemeDictionary())
                {
                    element.Resources[resource.Key] = resource.Value;
                }
            }
        }
    }
}
