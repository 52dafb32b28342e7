namespace Syncfusion.Maui.Backdrop
{
    /// <summary>
    /// Defines how far the front layer moves down to reveal the back layer.
    /// </summary>
    public enum RevealOption
    {
        /// <summary>
        /// The front layer moves down the page's height less its RevealedHeight.
        /// </summary>
        Fill,

        /// <summary>
        /// The front layer moves down by the height of the back layer's content.
        /// </summary>
        Auto,
    }
}
