// Stand-in for .NET MAUI: only the members that this project calls.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// A page whose look a control template can define.
    /// </summary>
    public class TemplatedPage : Page
    {
        /// <summary>
        /// Identifies the <see cref="ControlTemplate"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ControlTemplateProperty =
            BindableProperty.Create(nameof(ControlTemplate), typeof(ControlTemplate), typeof(TemplatedPage), null);

        /// <summary>
        /// Gets or sets the template that defines the page's look.
        /// </summary>
        public ControlTemplate? ControlTemplate
        {
            get { return (ControlTemplate?)this.GetValue(ControlTemplateProperty); }
            set { this.SetValue(ControlTemplateProperty, value); }
        }
    }
}
