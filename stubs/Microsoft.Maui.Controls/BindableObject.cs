// Stand-in for .NET MAUI: only the members that this project calls.
using System.Collections.Generic;
using System.ComponentModel;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// An object that keeps the values of its bindable properties and reports their changes.
    /// </summary>
    public abstract class BindableObject : INotifyPropertyChanged
    {
        private readonly Dictionary<BindableProperty, object?> values = new Dictionary<BindableProperty, object?>();

        /// <summary>
        /// Occurs when the value of a property has changed.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Gets or sets the object that the bindings of this object read.
        /// </summary>
        public object? BindingContext { get; set; }

        /// <summary>
        /// Gets the value of a bindable property: its default until one is set.
        /// </summary>
        public object GetValue(BindableProperty property)
        {
            return (this.values.TryGetValue(property, out var value) ? value : property.DefaultValue)!;
        }

        /// <summary>
        /// Sets the value of a bindable property and, when it differs from the current one, reports the change.
        /// </summary>
        public void SetValue(BindableProperty property, object? value)
        {
            var oldValue = this.GetValue(property);
            if (Equals(oldValue, value))
            {
                return;
            }

            this.values[property] = value;
            property.PropertyChanged?.Invoke(this, oldValue, value!);
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property.PropertyName));
        }
    }
}
