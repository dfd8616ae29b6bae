/*
 * Acts as a ribbon-styled dialog that also hosts child views, docking each one into the wizard
 * panel below the ribbon caption rather than onto the form itself. Setting the service provider
 * pushes it to every child view already added, merges the subclass's translation items, subscribes
 * to language changes and retitles the form from the translated model text. Closing runs the base
 * handler first and, if nothing cancelled, clears the provider, which also clears each child's
 * provider while the children stay in place.
 */
namespace Zallevia.Scan.Forms.View
{
    using System;
    using Zallevia.EditorSDK.Translation;
    using Zallevia.Scan.Interfaces;
    using Qios.DevSuite.Components.Ribbon;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Zallevia.EditorSDK;

    public partial class QDialogView : QRibbonForm, IDialogView, IViewContainer
    {
        private readonly List<IView> childViews;
        private IEditorServiceProvider sp;

        public QDialogView() : this(null)
        {
        }

        public QDialogView(IModel model)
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

        protected virtual IEnumerable<TranslationItem> GetTranslationItems() => new TranslationItem[0];

        public virtual IEditorServiceProvider ServiceProvider
        {
            get
            {
                return sp;
            }

            set
            {
                if (sp != null) sp.TransTable.LanguageChanged -= TransTable_LanguageChanged;

                sp = value;

                // Runs before the null check, so clearing the provider also clears it on every
                // child; children added later get the provider from Add.
                foreach (IView childView in childViews) childView.ServiceProvider = sp;

                if (sp != null)
                {
                    TranslationTable t = sp.TransTable;
                    foreach (TranslationItem item in GetTranslationItems())
                    {
                        // Only missing IDs are added; an existing entry is never overwritten.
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
                // Example: Model.Text "Scan" with no provider, or with a null or empty
                // translation, yields "Scan".
                return string.IsNullOrEmpty(t) ? Model.Text : t;
            }
        }

        public override string ToString()
        {
            return TranslatedText;
        }

        /// <summary>
        /// The designer docks wizardPanel to fill the form under the ribbon caption, so children
        /// docked with Fill take up that area.
        /// </summary>
        protected virtual Control GetChildViewContainer() => wizardPanel;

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
            // A view that was never added passes through: Controls is checked first, and
            // List.Remove of a missing item does nothing.
            if (childControl != null && GetChildViewContainer().Controls.Contains(childControl)) GetChildViewContainer().Controls.Remove(childControl);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The base runs first so Closing handlers can set Cancel before the provider is
            // dropped; unlike DialogView, the children stay in childViews.
            base.OnClosing(e);
            if (!e.Cancel) ServiceProvider = null;
        }

        public override void Refresh()
        {
            RefreshText();
            base.Refresh();
        }

        private void RefreshText()
        {
            if (Model != null) Text = TranslatedText;
        }
    }

}
