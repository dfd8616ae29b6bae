/*
 * Builds a fixed list of five undock mappings, one for each docking flag under
 * Params.CmmoBase.Plugin.Status.Docking, each paired with the control type its dialog shows.
 * Creating the list subscribes every mapping to its flag at once, and the list then only exposes
 * them for enumeration. Dispose passes on to each mapping, which releases the subscriptions and
 * any open dialogs.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Util
{
    public class UndockMappingList : IEnumerable<UndockMapping>
    {
        private readonly List<UndockMapping> _mappings;

        public UndockMappingList(IEditorServiceProvider serviceProvider)
        {
            // Set before Params is read below, because Params reads GlobalVariables from this
            // provider.
            ServiceProvider = serviceProvider;

            _mappings = new List<UndockMapping>();
            _mappings.Add(new UndockMapping(ServiceProvider, typeof(DynamicDataUserControl), Params.CmmoBase.Plugin.Status.Docking.DynamicData));
            _mappings.Add(new UndockMapping(ServiceProvider, typeof(DigitalIoGeneralUserControl), Params.CmmoBase.Plugin.Status.Docking.IoInputsOutputsGeneral));
            _mappings.Add(new UndockMapping(ServiceProvider, typeof(DigitalInputsOutputsUserControl), Params.CmmoBase.Plugin.Status.Docking.DigitalInputsOutputs));
            _mappings.Add(new UndockMapping(ServiceProvider, typeof(CmmoBaseTestModeUserControl), Params.CmmoBase.Plugin.Status.Docking.TestMode));
            // Its flag equals the diagnostic memory flag checked in UndockMapping, so this entry
            // opens the full-screen dialog rather than a default one.
            _mappings.Add(new UndockMapping(ServiceProvider, typeof(DiagnosticMemoryUserControl), Params.CmmoBase.Plugin.Status.Docking.DiagnosticMemory));
        }

        private IEditorServiceProvider ServiceProvider { get; }

        private ICMMOBaseVarsT Params
        {
            get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        public IEnumerator<UndockMapping> GetEnumerator()
        {
            return _mappings.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _mappings.GetEnumerator();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each mapping is disposed in list order; none are removed, so enumerating afterwards
        /// still yields the disposed mappings.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (UndockMapping mapping in _mappings)
                {
                    mapping.Dispose();
                }
            }
        }
    }
}
