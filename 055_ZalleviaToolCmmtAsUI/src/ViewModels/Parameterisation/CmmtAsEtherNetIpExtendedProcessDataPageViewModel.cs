/*
 * Exposes six drive parameters for the EtherNet/IP extended process data page by overriding the
 * base page's wrapper properties with CMMT AS parameter addresses. Each property pairs a
 * RepresentsParameter address with a private backing field, and its setter stores the wrapper and
 * then raises OnPropertyChanged so bound views pick up the new instance. No property computes or
 * validates a value; assigning and reading the wrapper objects is all the class does. The first
 * five addresses are the same strings the ProfiNet counterpart uses, and only
 * EnableExtendedProcessDataToolParameterWrapper is added here.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     ViewModel for the extended process data page in CMMT AS.
    /// </summary>
    public class CmmtAsEtherNetIpExtendedProcessDataPageViewModel : EtherNetIpExtendedProcessDataPageViewModel
    {
        #region Properties

        /// <summary>
        /// The address string is the only link between this property and the drive parameter, and
        /// every property here is marked EssentialType.Unimportant; changing the string rebinds the
        /// wrapper to a different parameter without any compile-time check.
        /// </summary>
        [RepresentsParameter("P1.4242202.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper SentDataNumberOfMappedBytesToolParameterWrapper
        {
            get { return _sentDataNumberOfMappedBytesToolParameterWrapper; }
            // The setter assigns without comparing old and new values, so assigning the same
            // wrapper again still raises a change notification.
            set
            {
                _sentDataNumberOfMappedBytesToolParameterWrapper = value;
                // The notification name is a string literal rather than nameof, so renaming the
                // property without editing this literal leaves bindings listening for a name that
                // is never raised.
                OnPropertyChanged("SentDataNumberOfMappedBytesToolParameterWrapper");
            }
        }

        [RepresentsParameter("P1.4242102.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper ReceivedDataNumberOfMappedBytesToolParameterWrapper
        {
            get { return _receivedDataNumberOfMappedBytesToolParameterWrapper; }
            set
            {
                _receivedDataNumberOfMappedBytesToolParameterWrapper = value;
                OnPropertyChanged("ReceivedDataNumberOfMappedBytesToolParameterWrapper");
            }
        }

        [RepresentsParameter("P1.4242201.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper SentDataNumberOfMappedObjectsToolParameterWrapper
        {
            get { return _sentDataNumberOfMappedObjectsToolParameterWrapper; }
            set
            {
                _sentDataNumberOfMappedObjectsToolParameterWrapper = value;
                OnPropertyChanged("SentDataNumberOfMappedObjectsToolParameterWrapper");
            }
        }

        [RepresentsParameter("P1.4242101.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper ReceivedDataNumberOfMappedObjectsToolParameterWrapper
        {
            get { return _receivedDataNumberOfMappedObjectsToolParameterWrapper; }
            set
            {
                _receivedDataNumberOfMappedObjectsToolParameterWrapper = value;
                OnPropertyChanged("ReceivedDataNumberOfMappedObjectsToolParameterWrapper");
            }
        }

        /// <summary>
        /// The address is identical to the one in the ProfiNet page's IsEpdEnabled property, so
        /// both page types read the same parameter.
        /// </summary>
        [RepresentsParameter("P1.424213.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper IsEpdEnabledToolParameterWrapper
        {
            get { return _isEpdEnabledToolParameterWrapper; }
            set
            {
                _isEpdEnabledToolParameterWrapper = value;
                OnPropertyChanged("IsEpdEnabledToolParameterWrapper");
            }
        }

        /// <summary>
        /// Unlike the five properties above, this address begins with "P0" rather than "P1".
        /// </summary>
        [RepresentsParameter("P0.3030104.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper EnableExtendedProcessDataToolParameterWrapper
        {
            get { return _enableExtendedProcessDataToolParameterWrapper; }
            set
            {
                _enableExtendedProcessDataToolParameterWrapper = value;
                OnPropertyChanged("EnableExtendedProcessDataToolParameterWrapper");
            }
        }

        #endregion Properties

        #region Fields

        /// <summary>
        /// Backing fields start as null and stay null until a setter is called, so the getters
        /// return null before the wrappers are assigned.
        /// </summary>
        private ToolParameterWrapper _sentDataNumberOfMappedBytesToolParameterWrapper;
        private ToolParameterWrapper _receivedDataNumberOfMappedBytesToolParameterWrapper;
        private ToolParameterWrapper _sentDataNumberOfMappedObjectsToolParameterWrapper;
        private ToolParameterWrapper _receivedDataNumberOfMappedObjectsToolParameterWrapper;
        private ToolParameterWrapper _isEpdEnabledToolParameterWrapper;
        private ToolParameterWrapper _enableExtendedProcessDataToolParameterWrapper;

        #endregion Fields
    }
}
