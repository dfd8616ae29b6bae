namespace Zallevia.EditorSDK.Forms.Grid
{
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    using Zallevia.Common.Translation;
    using Zallevia.Common.UndoSupport;

    using SourceGrid2;

    /// <summary>
    /// Der VSDataGridDesigner ist verantwortlich für die Darstellung im Designer und
    /// die Nachbearbeitung der Daten, die vom Grid serialisiert werden.
    /// </summary>
    internal class SDataGridDesigner : ControlDesigner
    {
        /// <summary>
        /// Monovalent-DataGrid-Control, das sich im Designer befindet.
        /// </summary>
        private SDataGrid grid;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            this.grid = (SDataGrid) component;

            IComponentChangeService cc =
                (IComponentChangeService) this.GetService(typeof(IComponentChangeService));
            cc.ComponentRemoving += new ComponentEventHandler(this.Component_Removing);
        }

        /// <summary>
        /// Callbackmethode, die aufgerufen wird,
        /// wenn ein Component im Designer gelöscht wird.
        /// </summary>
        /// <param name="sender">Objekt, das den Event bearbeitet.</param>
        /// <param name="e">Zusätzliches Objekt mit den Daten des Events.</param>
        private void Component_Removing(object sender, ComponentEventArgs e)
        {
            IDesignerHost dh = (IDesignerHost) this.GetService(typeof(IDesignerHost));

            // bei der Löschung eines DataGrids wird auch die zur Association
            // 'ColumnStyles' zugewiesene Collection gelöscht.
            if (e.Component == this.grid)
            {
                for (int i = this.grid.ColumnStyles.Count - 1; i >= 0; i--)
                {
                    Zallevia.EditorSDK.Forms.Grid.ColumnStyle cs = this.grid.ColumnStyles[i];

                    this.grid.ColumnStyles.Remove(cs);
                    dh.DestroyComponent(cs);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            IComponentChangeService cc =
                (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
            if (cc != null)
            {
                cc.ComponentRemoving -= new ComponentEventHandler(this.Component_Removing);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the design time associated components.
        /// </summary>
        public override ICollection AssociatedComponents
        {
            get
            {
                return this.grid.ColumnStyles;
            }
        }
    }
}
