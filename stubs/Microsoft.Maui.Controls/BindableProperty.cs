// Stand-in for .NET MAUI: only the members that this project calls.
using System;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Identifies a property whose value a <see cref="BindableObject"/> keeps.
    /// </summary>
    public sealed class BindableProperty
    {
        private BindableProperty(string propertyName, object? defaultValue, BindingPropertyChangedDelegate? propertyChanged)
        {
            this.PropertyName = propertyName;
            this.DefaultValue = defaultValue;
            this.PropertyChanged = propertyChanged;
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        public string PropertyName { get; }

        /// <summary>
        /// Gets the value of the property until one is set.
        /// </summary>
        public object? DefaultValue { get; }

        internal BindingPropertyChangedDelegate? PropertyChanged { get; }

        /// <summary>
        /// Creates a bindable property. Binding modes and validation belong to the binding engine, which is not rebuilt.
        /// </summary>
        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object? defaultValue = null, BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate? validateValue = null, BindingPropertyChangedDelegate? propertyChanged = null)
        {
            return new BindableProperty(propertyName, defaultValue, propertyChanged);
        }
    }
}
