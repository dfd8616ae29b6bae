using System;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Data
{
    /// <summary>
    /// A device XML that could not be read: the file text, which file it was and the validator's message.
    /// </summary>
    public class DeviceXmlParseException : Exception
    {
        public DeviceXmlParseException(string fileText, FileSourceEnum fileSourceEnum, string validationMessage)
            : base($"The {fileSourceEnum} device XML could not be parsed. {validationMessage}")
        {
            FileText = fileText;
            FileSourceEnum = fileSourceEnum;
            ValidationMessage = validationMessage;
        }

        public string FileText { get; }

        public FileSourceEnum FileSourceEnum { get; }

        public string ValidationMessage { get; }
    }
}
