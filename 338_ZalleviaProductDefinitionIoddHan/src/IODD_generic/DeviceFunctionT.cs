/*
 * Groups the seven sections of a device function description: features, datatypes, variables,
 * process data, error types, events and user interface. The constructor fills each section with a
 * new instance through the property setters. Each setter throws ArgumentNullException on null, so
 * none of the seven properties can be null after construction. Callers may replace a section with
 * another instance but cannot clear it.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class DeviceFunctionT
    {
        /// <summary>
        /// These backing fields are written only by the null-checking setters, so once the
        /// constructor has run, none of them holds null.
        /// </summary>
        private DatatypeCollectionT datatypeCollectionField;
        private ErrorTypeCollectionT errorTypeCollectionField;
        private EventCollectionT eventCollectionField;
        private FeaturesT featuresField;
        private ProcessDataCollectionT processDataCollectionField;
        private UserInterfaceT userInterfaceField;
        private VariableCollectionT variableCollectionField;
        public DeviceFunctionT()
        {
            this.Features = new FeaturesT();
            // DatatypeCollectionT's parameterless constructor would leave its list null, so an
            // empty list is passed here to let callers add datatypes at once.
            this.DatatypeCollection = new DatatypeCollectionT(new List<DatatypeT>());
            this.VariableCollection = new VariableCollectionT();
            this.ProcessDataCollection = new ProcessDataCollectionT();
            // ErrorTypeCollectionT and EventCollectionT create their own empty lists, so they need
            // no argument.
            this.ErrorTypeCollection = new ErrorTypeCollectionT();
            this.EventCollection = new EventCollectionT();
            this.UserInterface = new UserInterfaceT();
        }

        public FeaturesT Features
        {
            get
            {
                return featuresField;
            }
            set
            {
                // Every setter in this class repeats this check. The exception names the property
                // as the parameter name, for example "Features".
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Features");
                }
                featuresField = value;
            }
        }

        public DatatypeCollectionT DatatypeCollection
        {
            get
            {
                return datatypeCollectionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("DatatypeCollection");
                }
                datatypeCollectionField = value;
            }
        }

        public VariableCollectionT VariableCollection
        {
            get
            {
                return variableCollectionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("VariableCollection");
                }
                variableCollectionField = value;
            }
        }

        public ProcessDataCollectionT ProcessDataCollection
        {
            get
            {
                return processDataCollectionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("ProcessDataCollection");
                }
                processDataCollectionField = value;
            }
        }

        public ErrorTypeCollectionT ErrorTypeCollection
        {
            get
            {
                return errorTypeCollectionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("ErrorTypeCollection");
                }
                errorTypeCollectionField = value;
            }
        }

        public EventCollectionT EventCollection
        {
            get
            {
                return eventCollectionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("EventCollection");
                }
                eventCollectionField = value;
            }
        }

        public UserInterfaceT UserInterface
        {
            get
            {
                return userInterfaceField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("UserInterface");
                }
                userInterfaceField = value;
            }
        }
    }
}
