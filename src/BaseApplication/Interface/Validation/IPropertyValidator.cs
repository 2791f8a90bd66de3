namespace BaseApplication.Interface.Validation
{
    /// <summary>
    /// Validates one property of a view model.
    /// </summary>
    public interface IPropertyValidator
    {
        /// <summary>
        /// Gets the name of the validated property.
        /// </summary>
        string PropertyName { get; }

        /// <summary>
        /// Gets a value indicating whether the property is valid.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Gets the validation error.
        /// </summary>
        /// <returns>The validation error.</returns>
        string GetValidationError();
    }
}
