/*
 * Describes one event by name and description text references, a 16-bit code and a severity value.
 */
using System;
using Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{

    public class EventDescT
    {
        private ushort codeField;
        private TextRefT descriptionField;
        private TextRefT nameField;
        private SeverityDefinition severityField;

        public TextRefT Name
        {
            get
            {
                return nameField;
            }
            set
            {
                // The throw expression rejects null just as the other Name checks do. The field is
                // still null on a new instance until the first assignment.
                this.nameField = value ?? throw new System.ArgumentNullException("Name");
            }
        }

        public TextRefT Description
        {
            get
            {
                return descriptionField;
            }
            set
            {
                descriptionField = value;
            }
        }

        /// <summary>
        /// Unsigned 16-bit, 0 to 65535; it defaults to 0.
        /// </summary>
        public ushort Code
        {
            get
            {
                return codeField;
            }
            set
            {
                codeField = value;
            }
        }

        public SeverityDefinition Severity
        {
            get
            {
                return severityField;
            }
            // No check is made; a new instance holds the default of SeverityDefinition.
            set
            {
                severityField = value;
            }
        }

        public EventDescT()
        {
        }
    }
}
