// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// The running app.
    /// </summary>
    public class Application : Element
    {
        /// <summary>
        /// Gets or sets the running app.
        /// </summary>
        public static Application? Current { get; set; }

        /// <summary>
        /// Gets or sets the app's first page.
        /// </summary>
        public Page? MainPage { get; set; }
    }
}
