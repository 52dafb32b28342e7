// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Called when the value of a bindable property has changed.
    /// </summary>
    public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);
}
