/*
 * Abstract base for component documents, adding a settable instance Guid to the project element
 * document it extends.
 */
using System;
using Zallevia.Documents.ProjectModelBase;
using Zallevia.FlexDoc;
using Newtonsoft.Json;

namespace Zallevia.Documents.ComponentProject
{
    public abstract class ComponentDocument : ProjectElementDocument
    {
        public Guid InstanceGuid { get; set; }

        protected ComponentDocument()
        {
        }
    }
}
