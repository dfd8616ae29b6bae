/*
 * A ribbon-styled form that hosts a model's child views and keeps its caption in step with the
 * editor translation table. Assigning ServiceProvider is the central step: it moves the
 * language-change subscription from the old table to the new one, hands the provider to every
 * child view, registers the subclass's translation items and refreshes the caption. Add and Remove
 * keep the child list and the panel's controls in step, and a close that goes ahead clears the
 * provider again, releasing the subscription and the children's references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Qios.DevSuite.Components.Ribbon;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Interfaces;
using Qios.DevSuite.Components;


namespace Zallevia.Scan.Forms {
    public class QDialogView:QRibbonForm, IModelContainerView, IEditorService {
        /// <summary>
        /// Views passed to Add and not yet removed; the ServiceProvider setter walks this list so
        /// each child gets the form's current provider.
        /// </summary>
        private readonly List<IView> childViews;
        private IEditorServiceProvider sp;

        public QDialogView():this(null) { }
        
        public QDialogView(IModelContainer container) {
            childViews = new List<IView>();
            Model = container;
            InitializeComponent();
        }

        void IModelContainerView.Show() {
            base.Show();
        }

        bool IModelContainerView.ShowDialog() {
            // Only an OK result counts as true; Cancel, closing through the caption button or any
            // other result gives false.
            return base.ShowDialog()==DialogResult.OK;
        }

        /// <summary>
        /// Subclasses return the translation entries they need; the ServiceProvider setter adds
        /// each one whose ID the table lacks and leaves existing entries untouched.
        /// </summary>
        protected virtual IEnumerable<TranslationItem> GetTranslationItems() {
            return new TranslationItem[] {};
        }

        public virtual IEditorServiceProvider ServiceProvider {
            get { return sp; }
            set {
                // Detach from the previous table first, so a replaced or cleared provider no
                // longer refreshes this form's caption.
                if(sp!=null)
                    sp.TransTable.LanguageChanged-=TransTable_LanguageChanged;

                sp=value;

                foreach(IView childView in childViews) childView.ServiceProvider=sp;

                if(sp!=null) {
                    TranslationTable transTable=sp.TransTable;

                    foreach(TranslationItem item in GetTranslationItems()) {
                        if(!transTable.Contains(item.ID))
                            transTable.Add(item);
                    }

                    sp.TransTable.LanguageChanged+=TransTable_LanguageChanged;
                    RefreshText();
                }
            }
        }

        void TransTable_LanguageChanged(object sender,EventArgs e) {
            RefreshText();
        }

        public IModel Model {
            get; private set;
        }

        public string TranslatedText {
            get {
                if(Model==null) return string.Empty;
                // Example: Model.Text "Scan" with a null or empty translation yields "Scan";
                // without a provider the raw text is used as well.
                string translation=ServiceProvider!=null?ServiceProvider.TransTable.Translate(Model.Text):null;
                return string.IsNullOrEmpty(translation)?Model.Text:translation;
            }
        }

        public override string ToString() {
            return TranslatedText;
        }

        protected virtual Control GetChildViewContainer() {
            return wizardPanel;
        }

        /// <summary>
        /// Control children fill the container; views that are not controls are still tracked so
        /// they receive the provider.
        /// </summary>
        public void Add(IView childView) {
            Control childViewControl=childView as Control;

            if(childViewControl!=null) {
                childViewControl.Dock=DockStyle.Fill;
                GetChildViewContainer().Controls.Add(childViewControl);
            }

            childViews.Add(childView);
            childView.ServiceProvider=sp;
        }
        
        public void Remove(IView childView) {
            Control childViewControl=childView as Control;

            // The provider is cleared before the view is dropped, so it is detached from this
            // form's services even when it is not a control.
            childView.ServiceProvider=null;
            childViews.Remove(childView);

            if(childViewControl!=null && GetChildViewContainer().Controls.Contains(childViewControl))
                GetChildViewContainer().Controls.Remove(childViewControl);
        }

        protected override void OnClosing(CancelEventArgs e) {
            base.OnClosing(e);
            // Only a close that goes ahead releases the provider; a cancelled close keeps the
            // subscription and the children intact.
            if(!e.Cancel) ServiceProvider=null;
        }

        public override void Refresh() {
            RefreshText();
            base.Refresh();
        }

        private void RefreshText() {
            Text=TranslatedText;
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(components !=null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components=null;
        private Qios.DevSuite.Components.Ribbon.QRibbonCaption qRibbonCaption1;
        private System.Windows.Forms.Panel wizardPanel;

        private void InitializeComponent() {
            this.qRibbonCaption1=new Qios.DevSuite.Components.Ribbon.QRibbonCaption();
            this.wizardPanel=new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonCaption1)).BeginInit();
            this.SuspendLayout();
            // 
            // qRibbonCaption1
            // 
            this.qRibbonCaption1.ColorScheme.CurrentTheme="LunaSilver";
            this.qRibbonCaption1.ColorScheme.InheritCurrentThemeFromGlobal=false;
            this.qRibbonCaption1.Configuration.ButtonAreaConfiguration.MaximizeButtonConfiguration.Visible=((Qios.DevSuite.Components.QTristateBool)(1));
            this.qRibbonCaption1.Configuration.ButtonAreaConfiguration.MinimizeButtonConfiguration.Visible=((Qios.DevSuite.Components.QTristateBool)(1));
            this.qRibbonCaption1.Configuration.IconConfiguration.Visible=((Qios.DevSuite.Components.QTristateBool)(1));
            this.qRibbonCaption1.Location=new System.Drawing.Point(0, 0);
            this.qRibbonCaption1.Name="qRibbonCaption1";
            this.qRibbonCaption1.Size=new System.Drawing.Size(594, 28);
            this.qRibbonCaption1.TabIndex=0;
            this.qRibbonCaption1.Text="Dialog View";
            // 
            // wizardPanel
            // 
            this.wizardPanel.Dock=System.Windows.Forms.DockStyle.Fill;
            this.wizardPanel.Location=new System.Drawing.Point(0, 28);
            this.wizardPanel.Name="wizardPanel";
            this.wizardPanel.Size=new System.Drawing.Size(594, 366);
            this.wizardPanel.TabIndex=1;
            // 
            // QDialogView
            // 
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize=new System.Drawing.Size(594, 394);
            this.ColorScheme.CurrentTheme="LunaSilver";
            this.ColorScheme.InheritCurrentThemeFromGlobal=false;
            this.Controls.Add(this.wizardPanel);
            this.Controls.Add(this.qRibbonCaption1);
            this.Name="QDialogView";
            this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text="Dialog View";
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonCaption1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region IView Members

        void IModelContainerView.Close() {
            base.Close();
        }

        bool IView.Enabled {
            get { return Enabled; }
            set { Enabled=value;}
        }

        #endregion
    }
}
