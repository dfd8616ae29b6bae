/*
 * Serves as a plain Windows Forms dialog that is also the container for child views: each added
 * view is docked to fill the form and gets the service provider the dialog holds at that moment.
 * Setting the service provider merges the subclass's translation items into its table, subscribes
 * to language changes and retitles the form from the model's translated text. When a close is not
 * cancelled, every child view is removed and the provider is set to null, which also drops the
 * language subscription.
 */
namespace Zallevia.Scan.Forms.View
{
    using Zallevia.EditorSDK.Forms;
    using Zallevia.EditorSDK.Translation;
    using Zallevia.Scan.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Zallevia.EditorSDK;

    public partial class DialogView : System.Windows.Forms.Form, IDialogView, IViewContainer
    {
        /// <summary>
        /// Kept in insertion order; Remove and OnClosing keep this list and the container's
        /// Controls in step.
        /// </summary>
        private readonly List<IView> childViews;
        private IEditorServiceProvider sp;

        public DialogView() : this(null)
        {
        }

        public DialogView(IModel model)
        {
            childViews = new List<IView>();
            Model = model;
            InitializeComponent();
        }

        void IDialogView.Show()
        {
            Show();
        }

        DialogViewResult IDialogView.ShowDialog(object owner)
        {
            // Every result except OK, such as Abort or None, reports Cancel; an owner that is not
            // an IWin32Window is passed as null.
            return ShowDialog(owner as IWin32Window) == DialogResult.OK ? DialogViewResult.OK : DialogViewResult.Cancel;
        }

        void IDialogView.Close() => Close();

        event EventHandler IDialogView.Closed
        {
            add
            {
                Closed += value;
            }

            remove
            {
                Closed -= value;
            }
        }

        bool IView.Enabled
        {
            get => Enabled;
            set => Enabled = value;
        }

        /// <summary>
        /// Subclasses override this to add their own strings; an ID already in the table keeps its
        /// existing item, so the first registration of an ID wins.
        /// </summary>
        protected virtual IEnumerable<TranslationItem> GetTranslationItems() => new TranslationItem[0];

        public virtual IEditorServiceProvider ServiceProvider
        {
            get
            {
                return sp;
            }

            set
            {
                // Unsubscribing from the old table first keeps a repeated set from running
                // RefreshText several times per language change.
                if (sp != null) sp.TransTable.LanguageChanged -= TransTable_LanguageChanged;

                sp = value;
                Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, value);

                if (sp != null)
                {
                    TranslationTable t = sp.TransTable;
                    foreach (TranslationItem item in GetTranslationItems())
                    {
                        if (!t.Contains(item.ID)) t.Add(item);
                    }
                    sp.TransTable.LanguageChanged += TransTable_LanguageChanged;
                    RefreshText();
                }
            }
        }

        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            RefreshText();
        }

        public IModel Model
        {
            get;
            private set;
        }

        public string TranslatedText
        {
            get
            {
                if (Model == null) return string.Empty;
                string t = ServiceProvider?.TransTable.Translate(Model.Text);
                // Example: if the table returns null or empty for "Scan", the title stays "Scan";
                // with no provider t is null, which gives the same fallback.
                return string.IsNullOrEmpty(t) ? Model.Text : t;
            }
        }

        public override string ToString()
        {
            return TranslatedText;
        }

        protected virtual Control GetChildViewContainer() => this;

        public void Add(IView childView)
        {
            Control childControl = childView as Control;
            if (childControl != null)
            {
                childControl.Dock = DockStyle.Fill;
                GetChildViewContainer().Controls.Add(childControl);
            }
            childViews.Add(childView);
            childView.ServiceProvider = sp;
        }

        public void Remove(IView childView)
        {
            Control childControl = childView as Control;
            childView.ServiceProvider = null;
            childViews.Remove(childView);
            if (childControl != null && GetChildViewContainer().Controls.Contains(childControl)) GetChildViewContainer().Controls.Remove(childControl);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (!e.Cancel)
            {
                while (childViews.Count > 0) Remove(childViews[0]);
                ServiceProvider = null;
            }
            base.OnClosing(e);
        }

        public override void Refresh()
        {
            RefreshText();
            base.Refresh();
        }

        private void RefreshText()
        {
            // Without a model, the designer title is kept.
            if (Model != null) Text = TranslatedText;
        }
    }
}
