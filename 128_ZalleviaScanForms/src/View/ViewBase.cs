/*
 * Serves as the base user control for a view: it keeps the model it was built with, merges its
 * subclass's translation items into a provider's table before storing that provider, and returns
 * its translated model text as its string form.
 */
namespace Zallevia.Scan.Forms.View
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.EditorSDK.Translation;
    using Zallevia.Scan.Interfaces;
    using System.Collections.Generic;

    public partial class ViewBase : UserControl, IView
    {
        public ViewBase() : this(null)
        {
        }

        public ViewBase(IModel model)
        {
            Model = model;
            InitializeComponent();
        }

        protected virtual IEnumerable<TranslationItem> GetTranslationItems() => new TranslationItem[0];

        public override IEditorServiceProvider ServiceProvider
        {
            get
            {
                return base.ServiceProvider;
            }
            set
            {
                // A null provider skips merging and is still passed to the base setter.
                if (value != null)
                {
                    TranslationTable t = value.TransTable;
                    foreach (TranslationItem item in GetTranslationItems())
                    {
                        if (!t.Contains(item.ID)) t.Add(item);
                    }
                }
                base.ServiceProvider = value;
            }
        }

        public IModel Model
        {
            get;
            private set;
        }

        bool IView.Enabled
        {
            get => Enabled;
            set => Enabled = value;
        }

        protected string GetTranslatedText(string text)
        {
            string t = ServiceProvider?.TransTable.Translate(text);
            // Falls back to the untranslated text when there is no provider or when the
            // translation is null or empty.
            return string.IsNullOrEmpty(t) ? text : t;
        }

        public override string ToString()
        {
            // Without a model, the base ToString is used.
            return Model == null ? base.ToString() : GetTranslatedText(Model.Text);
        }
    }
}
