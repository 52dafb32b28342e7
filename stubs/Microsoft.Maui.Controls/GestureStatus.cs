// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui
{
    /// <summary>
    /// The stage of a gesture.
    /// </summary>
    public enum GestureStatus
    {
        /// <summary>
        /// The gesture has begun.
        /// </summary>
        Started,

        /// <summary>
        /// The gesture goes on.
        /// </summary>
        Running,

        /// <summary>
        /// The gesture has ended.
        /// </summary>
        Completed,

        /// <summary>
        /// The gesture was cancelled.
        /// </summary>
        Canceled,
    }
}
