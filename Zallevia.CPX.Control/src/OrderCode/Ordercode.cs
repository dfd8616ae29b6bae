using System.Collections.Generic;
using System.Linq;
using Zallevia.CPX.IniParser;
using Zallevia.CPX.OrderCode;

namespace Zallevia.CPX.Control.OrderCode
{
    /// <summary>The catalog modules an order code of a terminal names.</summary>
    public class Ordercode
    {
        private readonly CPXIniParser iniParser;

        public Ordercode(CPXIniParser iniParser)
        {
            this.iniParser = iniParser;
        }

        /// <summary>
        /// Reads the electric order code (and the pneumatic one along with it) and returns, in their order, the catalog
        /// module whose Ordercode is each electric module's code. Throws when the code can't be read or a module is
        /// not in the catalog.
        /// </summary>
        public List<CPXIniModule> Parse(string electricOrderCode, string pneumaticOrderCode)
        {
            CPXTerminal terminal = new CPXTerminal();
            terminal.Init(electricOrderCode, pneumaticOrderCode);
            return terminal.ElectricPart.Modules
                .Select(m => iniParser.Modules.First(x => x.OrderCode == m.OrderCode))
                .ToList();
        }
    }
}
