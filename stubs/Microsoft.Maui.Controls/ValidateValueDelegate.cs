// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Tells whether a value is valid for a bindable property.
    /// </summary>
    public delegate bool ValidateValueDelegate(BindableObject bindable, object value);
}
