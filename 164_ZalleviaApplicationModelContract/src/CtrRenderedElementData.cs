/*
 * Pairs an element snapshot with a generator id and the templates rendered for that element.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrRenderedElementData
    {
        public Guid GeneratorId { get; set; }
        public CtrApplicationElementData Element { get; set; }
        public CtrRenderedTemplateData[] RenderedTemplates { get; set; }
    }
}
