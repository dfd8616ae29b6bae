using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolToTool.Contract;
using log4net;

namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    ///     Parameter model.
    /// </summary>
    public abstract class Parameter
    {

        /// <summary>
        ///     Initializes a new instance of the <see cref="Parameter" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        protected Parameter(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; }

        /// <summary>
        /// Gets or sets the templating hint.
        /// </summary>
        /// <value>The template.</value>
        internal string Template { get; set; }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public virtual object Clone()
        {
            // A shallow copy: Name, Template and, in Parameter<T>, the value itself are shared
            // with the original.
            return MemberwiseClone();
        }
    }

    /// <summary>
    ///     Parameter model with value.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public class Parameter<T> : Parameter, IParameter
    {
        /// <summary>
        ///     The value changed.
        /// </summary>
        private EventHandler _valueChanged;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Parameter{T}"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public Parameter(string name)
            : this(name, default(T))
        {
        }

        /// <summary>
        /// The synchronization root
        /// </summary>
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="Parameter{T}"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public Parameter(string name, T value)
            : base(name)
        {
            // The field is set directly so building a parameter never raises ValueChanged.
            _value = value;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Parameter{T}"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <param name="template">The template hint.</param>
        public Parameter(string name, T value, string template)
            : this(name, value)
        {
            Template = template;
        }

        #endregion

        #region IParameter Members

        /// <summary>
        /// Occurs when the value of the parameter changes.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add
            {
                lock (_syncRoot)
                {
                    _valueChanged += value;
                }
            }

            remove
            {
                lock (_syncRoot)
                {
                    _valueChanged -= value;
                }
            }
        }

        /// <summary>
        /// Gets the type of the value as string, usually the result of Type.GetType().FullName.
        /// </summary>
        /// <value>The type of the value.</value>
        public string ValueType => typeof(T).FullName;

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <returns>
        /// The value of the parameter.
        /// </returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        TValue IParameter.GetValue<TValue>()
        {
            var value = Value;
            // A value that already is TValue is returned without conversion; a null value fails
            // this test and goes on to the conversion below.
            if (value is TValue)
            {
                return (TValue)(object)value;
            }

            try
            {
                // Conversion uses the invariant culture, so the result does not depend on the
                // user's regional settings.
                return (TValue)Convert.ChangeType(value, typeof(TValue), CultureInfo.InvariantCulture);
            }
            catch
            {
                // ignored literally, an exception is thrown anyway
            }

            // Reached whenever the type test and the conversion both fail; the conversion's own
            // exception is dropped.
            throw new InvalidOperationException("Cannot set the value of parameter '" + Name + "' because of incompatible type '" + typeof(TValue).FullName + "'");
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="value">The value to set.</param>
        /// <exception cref="System.InvalidOperationException">Cannot set the value of parameter '{0}' because of incompatible type '{1}'!</exception>
        void IParameter.SetValue<TValue>(TValue value)
        {
            // A value that already is T is assigned as it is; anything else, null included, goes
            // through the conversion below.
            if (value is T)
            {
                Value = (T)(object)value;
                return;
            }

            try
            {
                // Conversion uses the invariant culture, so text such as "1.5" converts the same
                // on every machine.
                Value = (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Cannot set the value of parameter '{0}' because of incompatible type '{1}'!", Name, typeof(TValue)));
            }
        }

        #endregion

        /// <summary>
        /// Raises the <see cref="E:ValueChanged" /> event.
        /// </summary>
        protected void OnValueChanged()
        {
            // Runs with no lock taken here; handler exceptions are logged and do not reach the
            // code that set the value.
            RemotingHelper.InvokeEvent(ref _valueChanged, () => new object[] { this, EventArgs.Empty }, ex => EventExceptionHandler("Parameter.ValueChanged", ex));
        }

        private bool EventExceptionHandler(string eventName, Exception ex)
        {
            _logger.Error(
                () => "Unhandled Exception when raising event '" + eventName + "'", ex);
            return true;
        }

        /// <summary>
        /// The logger instance.
        /// </summary>
        private static readonly Log _logger = new Log(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The value.
        /// </summary>
        private T _value;

        /// <summary>
        ///     Gets or sets the value.
        /// </summary>
        /// <value>
        ///     The value.
        /// </value>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations",
            Justification = "Needed for compilation"),
         SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly",
             Justification = "Setter is accessible from derived classes.")]
        public T Value
        {
            get
            {
                return _value;
            }

            set
            {
                // Setting an equal value raises no ValueChanged, so handlers run only on a real
                // change.
                if (EqualityComparer<T>.Default.Equals(value, _value))
                {
                    return;
                }


                _value = value;

                OnValueChanged();
            }
        }

        /// <summary>
        ///     Clone the value.
        /// </summary>
        /// <returns>
        ///     A deep copy.
        /// </returns>
        public override object Clone()
        {
            var parameter = (Parameter<T>)base.Clone();
            // The clone starts without subscribers; otherwise it would share the original's
            // handlers, including the collection that owns the original.
            parameter._valueChanged = null;
            return parameter;
        }
    }
}
