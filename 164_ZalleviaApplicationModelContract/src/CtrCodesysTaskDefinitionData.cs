/*
 * Task settings attached to a program template: an assignment string, an integer priority and an
 * interval.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrCodesysTaskDefinitionData
    {
        public string Assignment { get; set; }

        public int Priority { get; set; }

        public TimeSpan Interval { get; set; }
    }
}
