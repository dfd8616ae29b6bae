/*
 * Ordering options for data models and the predefined data model types.
 */
using Zallevia.Commissioning.Common.Interfaces;

namespace Zallevia.Commissioning.DataModel
{
    public enum DataModelOrderCriteria
    {
        Default,
        CloseGaps
    }
    public enum PredefinedDataModelType
    {
        Legacy,
    }
}
