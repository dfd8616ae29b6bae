/*
 * Loads a product description document from a data container and exposes it through a viewer view
 * model. The constructor first reads the text and the file extension, then passes both to the
 * viewer as constructor arguments, so the viewer must be created after the two loads. The private
 * setters are called only during construction.
 */
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Controls.ProductDescriptionViewerControl.ViewModels;

namespace Zallevia.Commissioning.DataModel.UI.WPF.ViewModels
{
    public class ProductDescriptionViewModel : ViewModelBase
    {
        private ProductDescriptionViewerControlViewModel _viewerViewModel;
        private readonly DataContainer _dataContainer;
        private string _content;
        private string _contentFileType;

        public ProductDescriptionViewModel(DataContainer dataContainer)
        {
            _dataContainer = dataContainer;
            LoadContent();
            LoadContentFileType();

            ViewerViewModel = new ProductDescriptionViewerControlViewModel(Content, ContentFileType);
        }

        private void LoadContent()
        {
            if(_dataContainer != null)
            {
                // The whole stream is read as UTF-8 text; the reader is disposed first, then the
                // stream.
                using (var stream = _dataContainer.CreateStream())
                using (var streamReader = new System.IO.StreamReader(stream, Encoding.UTF8))
                {
                    Content = streamReader.ReadToEnd();
                }
            }
            else
            {
                // Without a container the content is an empty string and ContentFileType is left
                // null.
                Content = string.Empty;
            }
        }

        private void LoadContentFileType()
        {
            if(_dataContainer != null)
            {
                try
                {
                    // Path.GetExtension keeps the dot, e.g. "spec.md" gives ".md", and returns an
                    // empty string when the name has no extension; any exception leaves the type
                    // null.
                    ContentFileType = System.IO.Path.GetExtension(_dataContainer.Name);
                }
                catch
                {
                    ContentFileType = null;
                }
            }
        }
        
        public ProductDescriptionViewerControlViewModel ViewerViewModel
        {
            get { return _viewerViewModel; }
            private set
            {
                // No equality check, so every assignment raises a change notification.
                _viewerViewModel = value;
                OnPropertyChanged(nameof(ViewerViewModel));
            }
        }

        public string Content
        {
            get { return _content; }
            private set
            {
                if (_content != value)
                {
                    _content = value;
                    OnPropertyChanged(nameof(Content));
                }
            }
        }

        public string ContentFileType
        {
            get { return _contentFileType; }
            private set
            {
                if (_contentFileType != value)
                {
                    _contentFileType = value;
                    OnPropertyChanged(nameof(ContentFileType));
                }
            }
        }
    }
}
