/*
 * Creates and owns one UndockMapping for each of six undockable control types, pairing each type
 * with its docking BoolVar from the provider's global variables. Enumeration yields the mappings
 * in construction order. Disposing the list disposes every mapping, which detaches its handler and
 * releases its dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Util
{
    public class UndockMappingList : IEnumerable<UndockMapping>, IDisposable
    {
        private readonly List<UndockMapping> _mappings;

        public UndockMappingList(IEditorServiceProvider serviceProvider, CmmoBasePlugIn cmmoBasePlugin)
        {
            // The provider has to be stored before the list is built, because Params reads it for
            // every docking variable, so construction needs a non-null provider.
            ServiceProvider = serviceProvider;

            // The diagnostic memory entry passes the exact variable that UndockMapping compares
            // against to open its full-screen diagnostic memory dialog instead of a plain one.
            _mappings = new List<UndockMapping>
            {
                new UndockMapping(ServiceProvider, cmmoBasePlugin, typeof(DynamicDataUserControl), Params.CmmoBase.Plugin.Status.Docking.DynamicData),                        
                new UndockMapping(ServiceProvider, cmmoBasePlugin, typeof(DigitalInputs), Params.CmmoBase.Plugin.Status.Docking.DigitalInputs),
                new UndockMapping(ServiceProvider, cmmoBasePlugin, typeof(DigitalOutputs), Params.CmmoBase.Plugin.Status.Docking.DigitalOutputs),
                new UndockMapping(ServiceProvider, cmmoBasePlugin, typeof(DigitalIoIoLink), Params.CmmoBase.Plugin.Status.Docking.DigitalIoIoLink),
                new UndockMapping(ServiceProvider, cmmoBasePlugin, typeof(CmmoBaseTestModeUserControl), Params.CmmoBase.Plugin.Status.Docking.TestMode),
                new UndockMapping(ServiceProvider, cmmoBasePlugin, typeof(DiagnosticMemoryUserControl), Params.CmmoBase.Plugin.Status.Docking.DiagnosticMemory),
            };
        }

        private IEditorServiceProvider ServiceProvider { get; }

        private ICMMOBaseVarsT Params
        {
            get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _mappings.GetEnumerator();
        }

        public IEnumerator<UndockMapping> GetEnumerator()
        {
            return _mappings.GetEnumerator();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Mappings are disposed in list order, but the list itself is kept, so enumerating
                // after disposal still returns the disposed mappings.
                foreach (UndockMapping undockMapping in _mappings)
                {
                    undockMapping.Dispose();
                }
            }
        }
    }
}
