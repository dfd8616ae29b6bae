using System;
using System.Linq;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore.Helpers;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Model for a document download action. Publishes download progress.
    /// </summary>
    /// <seealso cref="BindableBase" />
    public class DocumentDownloadInfo : BindableBase
    {
        /// <summary>
        /// Tag that describes that a local copy of the document exists.
        /// </summary>
        public const string TagLocal = "Local";

        /// <summary>
        /// Tag that describes that the document exists remotely.
        /// </summary>
        public const string TagRemote = "Remote";

        /// <summary>
        /// Value if the download is in progress
        /// </summary>
        private bool _isDownloading;

        /// <summary>
        /// Text of the current action
        /// </summary>
        private string _actionText;

        /// <summary>
        /// Progress get as string
        /// </summary>
        private string _progressValue;

        /// <summary>
        /// Progress get as double
        /// </summary>
        private double _progressInt;

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentDownloadInfo"/> class.
        /// </summary>
        /// <param name="documentInfo">The document information.</param>
        public DocumentDownloadInfo(DocumentInfo documentInfo)
        {
            DocumentInfo = documentInfo;
            // Tag changes are written back to DocumentInfo.Tags and raise the three derived
            // location flags, which depend on the tags.
            Tags = new Tags(s =>
            {
                DocumentInfo.Tags = s;
                OnPropertyChanged(nameof(IsLocalOnly));
                OnPropertyChanged(nameof(IsRemoteOnly));
                OnPropertyChanged(nameof(IsRemoteAndLocal));
            }, () => DocumentInfo.Tags);
        }

        /// <summary>
        /// Metadata of Document to download.
        /// </summary>
        public DocumentInfo DocumentInfo { get; }

        /// <summary>
        /// Tags from the DocumentInfo.Tags string splitted in an array.
        /// </summary>
        public Tags Tags { get; }

        /// <summary>
        /// Value if document is only local
        /// </summary>
        public bool IsLocalOnly => Tags.Contains(TagLocal) && !Tags.Contains(TagRemote) && !IsDownloading;

        /// <summary>
        /// Value if document is only remote
        /// </summary>
        public bool IsRemoteOnly => !Tags.Contains(TagLocal) && Tags.Contains(TagRemote) && !IsDownloading;

        /// <summary>
        /// Value if document is remote and local
        /// </summary>
        public bool IsRemoteAndLocal => Tags.Contains(TagLocal) && Tags.Contains(TagRemote) && !IsDownloading;

        /// <summary>
        /// Value if the download is in progress
        /// </summary>
        public bool IsDownloading
        {
            get => _isDownloading;
            set
            {
                // Setting the same value raises no events; a real change also refreshes the three
                // location flags, which depend on this value.
                if (value == _isDownloading) return;
                _isDownloading = value;
                OnPropertyChanged(nameof(IsLocalOnly));
                OnPropertyChanged(nameof(IsRemoteOnly));
                OnPropertyChanged(nameof(IsRemoteAndLocal));
                OnPropertyChanged(nameof(IsDownloading));
            }
        }

        /// <summary>
        /// Text of the current action
        /// </summary>
        public string ActionText
        {
            get => _actionText;
            set
            {
                if (value == _actionText) return;
                _actionText = value;
                OnPropertyChanged(nameof(ActionText));
            }
        }

        /// <summary>
        /// Progress get as string
        /// </summary>
        public string ProgressValue
        {
            get => _progressValue;
            set
            {
                if (value == _progressValue) return;
                _progressValue = value;
                OnPropertyChanged(nameof(ProgressValue));
            }
        }

        /// <summary>
        /// Progress get as double
        /// </summary>
        public double ProgressInt
        {
            get => _progressInt;
            set
            {
                // Equals is used so that two NaN values count as unchanged and do not raise
                // repeated notifications.
                if (value.Equals(_progressInt)) return;
                _progressInt = value;
                OnPropertyChanged(nameof(ProgressInt));
            }
        }
    }
}
