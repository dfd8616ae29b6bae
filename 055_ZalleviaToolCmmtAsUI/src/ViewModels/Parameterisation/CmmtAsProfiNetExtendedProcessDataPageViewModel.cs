/*
 * Binds five extended process data parameters for the ProfiNet variant of the page: the mapped
 * byte and object counts for sent and received data, and the EPD enable flag. Each override
 * returns its private field, and its setter stores the new wrapper and raises OnPropertyChanged
 * with the property's name. The address strings are the same as the first five in the EtherNet/IP
 * page, so both fieldbus pages bind to the same parameters. This class has no
 * extended-process-data enable property of its own.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     ViewModel for the extended process data page in CMMT AS.
    /// </summary>
    public class CmmtAsProfiNetExtendedProcessDataPageViewModel : ProfiNetExtendedProcessDataPageViewModel
    {
        #region Properties

        /// <summary>
        /// Sent and received counts use separate addresses, and swapping two strings would silently
        /// show each value under the other label.
        /// </summary>
        [RepresentsParameter("P1.4242202.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper SentDataNumberOfMappedBytesToolParameterWrapper
        {
            get { return _sentDataNumberOfMappedBytesToolParameterWrapper; }
            set
            {
                _sentDataNumberOfMappedBytesToolParameterWrapper = value;
                // Keep the literal in step with the property name; a mismatch stops bound views
                // from updating when the wrapper is replaced.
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
        /// This attribute uses the same address as IsEpdEnabled on the EtherNet/IP page, so a
        /// change to it should usually be mirrored there.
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

        #endregion Properties

        #region Fields

        /// <summary>
        /// The fields stay null until assigned, so the getters return null before the wrappers are
        /// set.
        /// </summary>
        private ToolParameterWrapper _sentDataNumberOfMappedBytesToolParameterWrapper;
        private ToolParameterWrapper _receivedDataNumberOfMappedBytesToolParameterWrapper;
        private ToolParameterWrapper _sentDataNumberOfMappedObjectsToolParameterWrapper;
        private ToolParameterWrapper _receivedDataNumberOfMappedObjectsToolParameterWrapper;
        private ToolParameterWrapper _isEpdEnabledToolParameterWrapper;

        #endregion Fields
    }
}
