/*
 * Specializes the shared GUI manager only by giving ConfigurationPage as the type for the
 * configuration panel page.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Panels;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Managers
{
    public class CmmsStGuiManager : CmmxBaseGuiManager
    {
        public CmmsStGuiManager(CmmsStPlugIn plugin) : base(plugin)
        {
        }

        protected override Type ConfigurationPanelPageType { get; } = typeof (ConfigurationPage);
    }
}
