/*
 * Holds a button's description text reference, its action-started message text reference and its
 * value string. The parameterless constructor leaves all three null, and the three-argument
 * constructor stores them without any check.
 */
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class ButtonT
    {
        private TextRefT actionStartedMessage;
        private string buttonValue;
        private TextRefT description;

        public ButtonT()
        {
        }

        /// <summary>
        /// The argument order differs from the field order: description first, then the
        /// action-started message, then the value.
        /// </summary>
        public ButtonT(TextRefT description, TextRefT actionStartedMessage, string buttonValue)
        {
            this.description = description;
            this.actionStartedMessage = actionStartedMessage;
            this.buttonValue = buttonValue;
        }

        public TextRefT Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public TextRefT ActionStartedMessage
        {
            get
            {
                return actionStartedMessage;
            }
            set
            {
                actionStartedMessage = value;
            }
        }

        public string ButtonValue
        {
            get
            {
                return buttonValue;
            }
            set
            {
                buttonValue = value;
            }
        }
    }
}
