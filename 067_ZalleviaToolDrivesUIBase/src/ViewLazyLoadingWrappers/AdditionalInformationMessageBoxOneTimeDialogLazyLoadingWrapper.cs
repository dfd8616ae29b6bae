/*
 * One-time dialog wrapper for a message box with additional information. The constructor stores
 * the message, header, icon and additional text, and each newly created dialog instance is
 * initialised with them.
 */
namespace Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers
{
    using System;

    using Zallevia.SuiteUI.Contract.Dialog;
    using Zallevia.Tool.Drives.UIBase.Dialogs.Views;

    /// <summary>
    /// Lazy loading wrapper for <see cref="AdditionalInformationMessageBoxDialogPage"/>.
    /// </summary>
    public class AdditionalInformationMessageBoxOneTimeDialogLazyLoadingWrapper : OneTimeDialogLazyLoadingWrapper<AdditionalInformationMessageBoxDialogPage>
    {
        private readonly string _message;
        private readonly string _header;
        private readonly DialogIcon _icon;
        private readonly string _additionalText;

        public AdditionalInformationMessageBoxOneTimeDialogLazyLoadingWrapper(string message, string header, DialogIcon icon, string additionalText, string helpPageKey) : base(helpPageKey)
        {
            this._message = message;
            this._header = header;
            // The header doubles as the wrapper's caption.
            this.Caption = header;
            this._icon = icon;
            this._additionalText = additionalText;
        }

        #region Overrides of GenericDialogLazyLoadingWrapper<AdditionalInformationMessageBoxDialogPage>

        /// <summary>
        /// Lets the base class create the instance, then fills it with the stored data; if the
        /// instance is not of the expected page type, the cast yields null and null is returned.
        /// </summary>
        protected override BaseDialog CreateNewDialogInstance()
        {
            AdditionalInformationMessageBoxDialogPage dialog = base.CreateNewDialogInstance() as AdditionalInformationMessageBoxDialogPage;

            dialog?.InitialiseData(this._message, this._header, this._icon, this._additionalText);
            
            return dialog;
        }

        #endregion
    }
}
