/*
 * Wraps one selected file path together with its metadata dictionary, plus commands to delete the
 * entry or edit that metadata, each delegating to a callback supplied by the owner.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.ViewModels
{
    public class FilePathViewModel : ViewModelBase
    {
        public FilePathViewModel(string path, Action<FilePathViewModel> deleteAction, Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>> showEditMetaInfoDictionaryDialog)
        {
            Path = path;
            DeleteCommand = new RelayCommand(_ => deleteAction(this));
            // The dialog callback runs on a thread-pool thread through Task.Run and receives the
            // current dictionary, and its return value replaces it; when no callback was given,
            // the dictionary becomes null.
            EditMetaInfoDictionaryCommand = new RelayCommand(e => Task.Run(() => MetaInfoDictionary = showEditMetaInfoDictionaryDialog?.Invoke(MetaInfoDictionary)));
        }

        public string Path { get; }

        public RelayCommand DeleteCommand { get; private set; }

        public RelayCommand EditMetaInfoDictionaryCommand { get; private set; }

        public IReadOnlyDictionary<string, string> MetaInfoDictionary { get; private set; }
        
        protected override void DisposeManaged()
        {
            DeleteCommand?.Dispose();
            DeleteCommand = null;
            EditMetaInfoDictionaryCommand = null;
        }
    }
}
