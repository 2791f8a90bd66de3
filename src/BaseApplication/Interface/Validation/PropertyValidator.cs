using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BaseApplication.Interface.Validation
{
    /// <summary>
    /// Provides property validation for property and item.
    /// </summary>
    /// <typeparam name="T">Type of property validator.</typeparam>
    public class PropertyValidator<T> : INotifyPropertyChanged, IPropertyValidator
    {
        /// <summary>
        /// Name of the is valid property.
        /// </summary>
        private const string IS_VALID_PROPERTY_NAME = "IsValid";

        /// <summary>
        /// The default property display name.
        /// </summary>
        private const string DEFAULT_PROPERTY_DISPLAY_NAME = "";

        /// <summary>
        /// Item to validate.
        /// </summary>
        private readonly T _item;

        /// <summary>
        /// List of validations.
        /// </summary>
        private readonly IList<Func<T, string>> _validationFuncs;

        /// <summary>
        /// Initializes a new instance of the PropertyValidator class.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="validationFuncs">The validation funcs.</param>
        /// <param name="propertyDisplayName">Display name of the property.</param>
        public PropertyValidator(T item, string propertyName, IList<Func<T, string>> validationFuncs, string propertyDisplayName = DEFAULT_PROPERTY_DISPLAY_NAME)
        {
            // A blank display name falls back to propertyName.
            PropertyDisplayName = string.IsNullOrWhiteSpace(propertyDisplayName) ? propertyName : propertyDisplayName;

            PropertyName = propertyName;
            // The item is kept by reference; each validation reads its state at the time of the
            // call.
            _item = item;
            _validationFuncs = validationFuncs;
        }

        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public bool IsValid
        {
            // Computed on every read. A null, empty or whitespace result passes, as
            // GetValidationError drops it. All stops at the first failing func.
            get { return _validationFuncs.All(x => string.IsNullOrWhiteSpace(x.Invoke(_item))); }
        }

        /// <summary>
        /// Gets or sets the display name of the property.
        /// </summary>
        /// <value>The display name of the property.</value>
        public string PropertyDisplayName { get; set; }

        /// <summary>
        /// Gets the validation error.
        /// </summary>
        /// <returns>The validation error.</returns>
        public string GetValidationError()
        {
            // Call only when at least one func returns a non-blank message: blank results are
            // dropped, and Aggregate throws if nothing remains. For results "" and "Required" this
            // returns "Required".
            return _validationFuncs.Count > 0
                       ? _validationFuncs.Select(x => x.Invoke(_item)).Where(x => !string.IsNullOrWhiteSpace(x)).Aggregate(
                           (current, next) => current + Environment.NewLine + next)
                       : string.Empty;
        }


        /// <summary>
        /// Forces the validation refresh.
        /// </summary>
        public void ForceValidationRefresh()
        {
            // IsValid has no setter, so bindings re-read it only when this is raised.
            RaisePropertyChanged(IS_VALID_PROPERTY_NAME);
        }

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void RaisePropertyChanged(string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
