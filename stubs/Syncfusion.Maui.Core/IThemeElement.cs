// Stand-in for Syncfusion.Maui.Themes: only the members that this project calls.
namespace Syncfusion.Maui.Themes
{
    /// <summary>
    /// An element that follows the app's theme.
    /// </summary>
    public interface IThemeElement
    {
        /// <summary>
        /// Called when the control's theme has changed.
        /// </summary>
        void OnControlThemeChanged(string oldTheme, string newTheme);

        /// <summary>
        /// Called when the common theme has changed.
        /// </summary>
        void OnCommonThemeChanged(string oldTheme, string newTheme);
    }
}
