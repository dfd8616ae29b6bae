/*
 * One rendered template with its name, template id, file name and text, an activation flag, and
 * nested sub-templates that form a tree.
 */
namespace Zallevia.ApplicationModel.Contract
{
    [System.Serializable]
    public class CtrRenderedTemplateData
    {
        public string Name { get; set; }
        public string TemplateId { get; set; }
        public string ActualFileName { get; set; }
        public string RenderedTemplateText { get; set; }
        public CtrRenderedTemplateData[] SubTemplates { get; set; }
        public bool IsActivated { get; set; }
    }
}
