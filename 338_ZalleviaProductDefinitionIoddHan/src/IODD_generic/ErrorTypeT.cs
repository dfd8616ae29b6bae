/*
 * One error type: a required name text reference, an optional description text reference and two
 * byte codes.
 */
using System;
using Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{

    public class ErrorTypeT
    {
        private byte additionalCodeField;
        private byte codeField;
        private TextRefT descriptionField;
        private TextRefT nameField;

        /// <summary>
        /// Starts null because the constructor sets nothing. Once assigned, it cannot be set back
        /// to null, because the setter throws ArgumentNullException.
        /// </summary>
        public TextRefT Name
        {
            get
            {
                return nameField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Name");
                }
                nameField = value;
            }
        }

        /// <summary>
        /// Unlike Name, the description accepts null.
        /// </summary>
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
        /// Both codes are bytes, from 0 to 255, and both default to 0.
        /// </summary>
        public byte Code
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

        public byte AdditionalCode
        {
            get
            {
                return additionalCodeField;
            }
            set
            {
                additionalCodeField = value;
            }
        }

        public ErrorTypeT()
        {
        }
    }
}
