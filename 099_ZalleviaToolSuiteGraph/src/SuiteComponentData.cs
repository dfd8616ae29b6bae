/*
 * Serializable data form of a suite component, holding the values that SuiteComponentBase writes
 * in ExportDataImpl and reads back in ImportDataImpl on top of ComponentData2.
 * SuiteComponentBase's export and import never touch ConnectionString.
 */
extern alias ConnectionContract;
using System;
using Zallevia.ComponentData.Contract;
using ConnectionContract::Zallevia.Connection.Contract.Device;
using System.Windows;

namespace Zallevia.ToolSuite.Graph
{
    [Serializable]
    public class SuiteComponentData : ComponentData2
    {
        public SuiteComponentData()
        {
        }



        public SuiteComponentData(Guid id)
            : base(id)
        {
        }



        public Guid ToolGuid { get; set; }



        public bool Virgin { get; set; }



        public string ImageKey { get; set; }



        public ConnectionString ConnectionString { get; set; }


        public Point Position { get; set; }

        public ParameterSetData ImportParameters { get; set; }
    }
}
