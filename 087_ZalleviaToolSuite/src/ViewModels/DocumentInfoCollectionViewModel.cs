/*
 * Holds a sequence of DocumentInfo objects and a command for bound views, raising PropertyChanged
 * through the base class whenever either property is assigned so the bindings refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.ViewModels.Settings;

namespace Zallevia.ToolSuite.ViewModels
{
    public class DocumentInfoCollectionViewModel : ViewModelCollectionBase
    {
        private IEnumerable<DocumentInfo> documentInfos;

        private ICommand selectedItemChanged;
        /// <summary>
        /// Leaves DocumentInfos null; only the public constructor rejects a null sequence.
        /// </summary>
        internal DocumentInfoCollectionViewModel() { }

        public DocumentInfoCollectionViewModel(IEnumerable<DocumentInfo> documentInfos)
        {
            if (documentInfos == null)
            {
                throw new ArgumentNullException(nameof(documentInfos));
            }

            DocumentInfos = documentInfos;
        }

        public IEnumerable<DocumentInfo> DocumentInfos
        {
            get
            {
                return this.documentInfos;
            }

            set
            {
                this.documentInfos = value;
                // Raises the notification on every assignment, even when the same sequence is set
                // again.
                OnPropertyChanged(nameof(DocumentInfos));
            }
        }

        /// <summary>
        /// Supplied from outside; this class never executes the command itself.
        /// </summary>
        public ICommand SelectedItemChanged
        {
            get
            {
                return this.selectedItemChanged;
            }

            set
            {
                this.selectedItemChanged = value;
                OnPropertyChanged(nameof(SelectedItemChanged));
            }
        }
    }
}
