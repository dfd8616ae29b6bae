/*
 * Event data for a new dictionary list entry, carrying the key's text together with the key and
 * value parameter info, supplied either as regular or as internal parameter info depending on the
 * constructor.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class DictionaryListNewEventArgs : EventArgs
    {
        public DictionaryListNewEventArgs(IParameterInfo keyParameterInfo, string keyValueText, IParameterInfo valueParameterInfo)
        {
            KeyParameterInfo = keyParameterInfo;
            KeyValueText = keyValueText;
            ValueParameterInfo = valueParameterInfo;
            IsInternal = false;
        }

        public DictionaryListNewEventArgs(IInternalParameterInfo keyInternalParameterInfo, string keyValueText, IInternalParameterInfo valueInternalParameterInfo)
        {
            KeyInternalParameterInfo = keyInternalParameterInfo;
            KeyValueText = keyValueText;
            ValueInternalParameterInfo = valueInternalParameterInfo;
            IsInternal = true;
        }

        /// <summary>
        /// Only the key info properties have setters, so the key info can be replaced after the
        /// event is created, while the value info stays fixed.
        /// </summary>
        public IParameterInfo KeyParameterInfo { get; set; }
        public IInternalParameterInfo KeyInternalParameterInfo { get; set; }
        public string KeyValueText { get; }
        /// <summary>
        /// True for the internal overload; the pair of info properties not matching it stays null.
        /// </summary>
        public bool IsInternal { get; }
        public IParameterInfo ValueParameterInfo { get; }
        public IInternalParameterInfo ValueInternalParameterInfo { get; }
    }
}
