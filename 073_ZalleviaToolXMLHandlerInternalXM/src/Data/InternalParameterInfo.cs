/*
 * Holds descriptive data for one internal parameter of value type TType: its address, XML name and
 * description, data type definition, access and persistence flags, physical quantity, limits and
 * allowed values. Everything set in the constructor is read-only afterwards. The name and
 * description translations are the only mutable state; they change only through SetNameTranslation
 * and SetDescriptionTranslation, and each change raises PropertyChanged. Default, Minimum and
 * Maximum hand out the result of CloneObject when the stored value implements IToolCloneable, and
 * the stored value itself otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data
{
    public class InternalParameterInfo<TType> : IInternalParameterInfo, INotifyPropertyChanged
    {
        #region Private Fields

        private readonly TType _default;
        private readonly TType _maximum;
        private readonly TType _minimum;

        private string _descriptionTranslation;
        private string _nameTranslation;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Omitted limits become default(TType), e.g. 0 for int or null for a reference type. An
        /// omitted maxStringLength is 0 and omitted possibilities leave LegalPossibilities null.
        /// </summary>
        public InternalParameterInfo(InternalParameterAddress internalParameterAddress, string name, string description,
            InternalDataTypeDefinition dataTypeDefinition, bool isUserReadable, bool isUserWritable, bool doNotPersist, IPhysicalQuantity physicalQuantity, TType @default, TType minimum = default,
            TType maximum = default, uint maxStringLength = 0, IEnumerable<TType> possibilities = null)
        {
            InternalParameterAddress = internalParameterAddress;
            XmlName = name;
            XmlDescription = description;
            DataTypeDefinition = dataTypeDefinition;
            // Reads Type from dataTypeDefinition, so a null definition throws a
            // NullReferenceException here.
            ValueType = dataTypeDefinition.Type;
            IsUserReadable = isUserReadable;
            IsUserWritable = isUserWritable;
            _default = @default;
            _minimum = minimum;
            _maximum = maximum;
            LegalPossibilities = possibilities;
            PhysicalQuantity = physicalQuantity;
            MaxStringLength = maxStringLength;
            DoNotPersist = doNotPersist;
        }

        #endregion

        #region Public Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Public Properties

        public string NameTranslation
        {
            get => _nameTranslation;

            // The private setter keeps assignment behind SetNameTranslation, so every change
            // passes through OnPropertyChanged.
            private set
            {
                _nameTranslation = value;
                OnPropertyChanged();
            }
        }

        public bool DoNotPersist { get; }
        public IPhysicalQuantity PhysicalQuantity { get; }

        public uint MaxStringLength { get; }

        public Type ValueType { get; }

        public IDataTypeDefinition DataTypeDefinition { get; }

        public TType Default
        {
            get
            {
                // For a cloneable value, callers get the CloneObject result rather than the stored
                // instance. A value that does not implement IToolCloneable, such as an int, is
                // returned as stored.
                if (_default is IToolCloneable innerInstance)
                    return (TType) innerInstance.CloneObject();
                return _default;
            }
        }

        public string XmlDescription { get; }

        public string DescriptionTranslation
        {
            get => _descriptionTranslation;
            private set
            {
                _descriptionTranslation = value;
                OnPropertyChanged();
            }
        }

        public InternalParameterAddress InternalParameterAddress { get; }
        public bool IsUserReadable { get; }
        public bool IsUserWritable { get; }

        public TType Maximum
        {
            get
            {

                if (_maximum is IToolCloneable innerInstance)
                    return (TType) innerInstance.CloneObject();

                return _maximum;
            }
        }

        public IEnumerable<TType> LegalPossibilities { get; }

        public TType Minimum
        {
            get
            {
                if (_minimum is IToolCloneable innerInstance)
                    return (TType) innerInstance.CloneObject();
                return _minimum;
            }
        }

        public string XmlName { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Calls the private setter, which raises PropertyChanged with the name "NameTranslation".
        /// </summary>
        public void SetNameTranslation(string name)
        {
            NameTranslation = name;
        }

        /// <summary>
        /// Calls the private setter, which raises PropertyChanged with the name
        /// "DescriptionTranslation".
        /// </summary>
        public void SetDescriptionTranslation(string description)
        {
            DescriptionTranslation = description;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// CallerMemberName fills in the calling member. Called from a property setter, that is the
        /// property name. With no subscribers, the null-conditional call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
