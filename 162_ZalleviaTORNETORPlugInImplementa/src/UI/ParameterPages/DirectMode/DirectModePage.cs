/*
 * A tabbed direct-mode page with a parameter tab and a comparator tab. The comparator tab is shown
 * only while at least one of the position, force, time or velocity comparator functions is in use.
 * A change to any of those four flags, and every selection of the page, recomputes that
 * visibility.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.DirectMode;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.DirectMode
{
    using System;

    public partial class DirectModePage : CmmoBaseTabableMainPage
    {
        #region Felder

        /// <summary>
        /// Holds the comparator tab returned by AddTabPage. It is null until InitSP runs, and
        /// UpdateDirectModePagesVisible dereferences it.
        /// </summary>
        private TabablePage _comparatorPage;

        #endregion

        #region Konstruktoren

        public DirectModePage()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Methoden


        /// <summary>
        /// Refreshes the comparator tab's visibility after the base selection logic, each time the
        /// page is selected.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            this.UpdateDirectModePagesVisible();
        }

        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "DirectMode";
        }

        /// <summary>
        /// The comparator tab is kept so its visibility can be switched later. Visibility is also
        /// set once at the end, so the tab starts in the right state before any flag changes.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Parameter

            this.AddTabPage(Translations.ParameterPageDirectModeParameter.ID, typeof(DirectModeParameterPage));

            // Vergleicher

            _comparatorPage = this.AddTabPage(Translations.ParameterPageDirectModeComparator.ID, typeof(DirectModeComparatorPage));

            // Events

            Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanged += this.Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanged += this.Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanged += this.Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanged += this.Comparators_ValueChanged;

            this.UpdateDirectModePagesVisible();
        }

        /// <summary>
        /// Removes the same four handlers that InitSP added, before base cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanged -= this.Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanged -= this.Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanged -= this.Comparators_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanged -= this.Comparators_ValueChanged;

            base.CleanupSP();
        }

        #endregion

        #region Ereignisse

        private void Comparators_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateDirectModePagesVisible();
        }

        #endregion

        #region Hilfsmethoden

        /// <summary>
        /// ORs the four comparator flags. For example, only TimeComparator true shows the tab, and
        /// all four false hides it.
        /// </summary>
        private void UpdateDirectModePagesVisible()
        {
            bool visible = (Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value ||
                            Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value ||
                            Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value ||
                            Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value);

            _comparatorPage.Visible = visible;
        }

        #endregion
    }
}
