using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using BaseApplication.Interface.Validation;
using System.Collections.ObjectModel;
using System.Windows;
using System.Collections.Specialized;

namespace BaseApplication.Interface.App
{

    /// <summary>
    /// Provides view model base functionalty
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Parameter expression name
        /// </summary>
        private const string PROPERTY_EXPRESSION_ARGUMENT_NAME = "propertyExpression";

        /// <summary>
        /// Properties with error list
        /// </summary>
        private readonly ObservableCollection<string> propertiesWithErrorsList;

        /// <summary>
        /// Is in design mode
        /// </summary>
        private bool? _isInDesignMode;

        /// <summary>
        /// Initializes a new instance of the ViewModelBase class.
        /// </summary>
        public ViewModelBase()
        {
            // Validators are added by derived classes; the indexer only finds a validator whose
            // PropertyName exactly matches the bound property name.
            PropertyValidators = new ObservableCollection<IPropertyValidator>();

            propertiesWithErrorsList = new ObservableCollection<string>();
            // Every add or remove raises PropertyChanged for Error, so bindings to Error refresh
            // whenever the indexer changes this list.
            propertiesWithErrorsList.CollectionChanged += OnPropertiesWithErrorsChanged;
        }

        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region IDataErrorInfo Members

        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        public string Error
        {
            get 
            { 
                // Aggregate throws on an empty sequence, so the empty case returns string.Empty
                // instead.
                if (propertiesWithErrorsList.Count > 0)
                {
                    // Joins the failing property names, e.g. "Email" and "Password" give "Email,
                    // Password".
                    return propertiesWithErrorsList.Aggregate((current, next) => current + ", " + next);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the <see cref="System.String" /> with the specified column name.
        /// </summary>
        /// <value>
        /// The <see cref="System.String" />.
        /// </value>
        public string this[string columnName]
        {
            // Reading this indexer also updates the error list, so each binding lookup keeps Error
            // in step. Each name is added at most once.
            get 
            {
                var validators = PropertyValidators.Where(x => x.PropertyName == columnName).ToList();

                // A property with no validators is never in error; any stale entry for it is
                // dropped.
                if (validators.Count == 0)
                {
                    if(propertiesWithErrorsList.Contains(columnName))
                    {
                        propertiesWithErrorsList.Remove(columnName);                
                    }

                    return string.Empty;
                }
                else
                {
                    var containsError = validators.Any(x => !x.IsValid);

                    if (containsError && !propertiesWithErrorsList.Contains(columnName))
                    {
                        propertiesWithErrorsList.Add(columnName);                     
                    }
                    else if(!containsError && propertiesWithErrorsList.Contains(columnName))
                    {
                        propertiesWithErrorsList.Remove(columnName);        
                    }

                    if(!containsError)
                    {
                        return string.Empty;
                    }

                    // At least one validator failed here, so this Aggregate has items; messages
                    // from several validators go on separate lines.
                    return validators.Where(x => !x.IsValid)
                                     .Select(x => x.GetValidationError())
                                     .Aggregate((current, next) => current + Environment.NewLine + next);
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets a value indicating whether the control is in design mode (running under Blend 
        /// or Visual Studio).
        /// </summary>
        public bool IsInDesignMode
        {
            get
            {
                // Read once and cached. The value is the registered default of
                // IsInDesignModeProperty, which designers set to true.
                if (!_isInDesignMode.HasValue)
                {
                    var prop = DesignerProperties.IsInDesignModeProperty;
                    _isInDesignMode
                        = (bool)DependencyPropertyDescriptor.FromProperty(prop, typeof(FrameworkElement))
                                                            .Metadata.DefaultValue;
                }

                return _isInDesignMode.Value;
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event if needed.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The handler is copied first so an unsubscribe between the null check and the call
            // cannot leave it null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event if needed.
        /// </summary>
        /// <typeparam name="T">The type of the property that changed.</typeparam>
        /// <param name="propertyExpression">The expression identifying the property.</param>
        protected virtual void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                // The name is only worked out when someone is listening.
                var propertyName = GetPropertyName(propertyExpression);
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <typeparam name="T">Type of property</typeparam>
        /// <param name="expression">Expression</param>
        /// <returns> Name of the property </returns>
        protected string GetPropertyName<T>(Expression<Func<T>> expression)
        {
            // Accepts only a property access such as () => Title, which gives "Title"; a field,
            // method call or other expression throws ArgumentException.
            if (expression == null)
            {
                throw new ArgumentNullException(PROPERTY_EXPRESSION_ARGUMENT_NAME);
            }

            var body = expression.Body as MemberExpression;

            if (body == null)
            {
                throw new ArgumentException(PROPERTY_EXPRESSION_ARGUMENT_NAME);
            }

            var property = body.Member as PropertyInfo;

            if (property == null)
            {
                throw new ArgumentException(PROPERTY_EXPRESSION_ARGUMENT_NAME);
            }

            return property.Name;
        }

        /// <summary>
        /// Gets the validation helper.
        /// </summary>
        /// <value>The validation helper.</value>
        public ObservableCollection<IPropertyValidator> PropertyValidators { get; private set; }

        /// <summary>
        /// Called when properties with errors list changes.
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="e">Event arguments</param>
        private void OnPropertiesWithErrorsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The string must match the Error property's name exactly, or bindings to Error never
            // refresh.
            RaisePropertyChanged("Error");
        }
    }
}
