using System;
using System.IO;
using System.Linq;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.FlexDoc;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;

namespace Zallevia.SuiteFundamentals.Presentation
{
    /// <summary>
    /// Allows Tools to write resources to the projects - which are easily extracted and returned at a later point in time
    /// </summary>
    public class ToolInstanceResourceManager<TDocumentManager, TJsonDocument> where TDocumentManager : DocumentManager<TJsonDocument>, new() where TJsonDocument : JsonDocument
    {
        /// <summary>
        /// Identifies the open tool
        /// </summary>
        private readonly Guid _toolInstanceGuid;
        /// <summary>
        /// Identfies the type of the tool
        /// </summary>
        private readonly Guid _toolIdentifier;

        /// <summary>
        /// Reference to the Interface of the IDE
        /// </summary>
        private readonly SystemInstancesBase _systemInstancesBase;
        /// <summary>
        /// Identifies te resource
        /// </summary>
        private readonly string _resourceKey;

        /// <summary>
        /// At the moment cannot be retrieved from the document manager! 
        /// Therefore it is stored here and returned in the next step!
        /// </summary>
        private TJsonDocument _serializableData;

        /// <summary>
        /// Instantiates the manager object
        /// </summary>
        /// <param name="toolObjects">Identification of the instance</param>
        /// <param name="systemInstancesBase">IDE Interface</param>
        /// <param name="resourceKey">Unique identification of the resource element (e.g. "TestPlan")</param>
        public ToolInstanceResourceManager(ToolObjects toolObjects, SystemInstancesBase systemInstancesBase, string resourceKey)
        {
            _systemInstancesBase = systemInstancesBase;
            _resourceKey = resourceKey;

            // Single throws unless exactly one loaded tool monitor holds this tool instance.
            var currentProperlyLoadedTool = _systemInstancesBase.ToolManager.DeviceToolMonitors.Single(tool => tool.Instance == toolObjects.Tool);
            _toolIdentifier = currentProperlyLoadedTool.Token.Manifest.ToolGuid;
            _toolInstanceGuid = currentProperlyLoadedTool.InstanceGuid;
        }

        /// <summary>
        /// Looks up the component but never creates it; null when the project has none for this
        /// instance.
        /// </summary>
        public ProjectElement ToolInstanceComponent => GetToolInstanceComponentElement(false);

        /// <summary>
        /// Loads the resource element from the project - if a component for the tool and a resource with the specified name was located
        /// </summary>
        /// <returns>Instance of the resource with the specified structure</returns>
        public TJsonDocument LoadFromResource()
        {
            var componentElement = GetToolInstanceComponentElement(false);
            // A missing component or a missing key both end in null.
            var correspondingResource = componentElement?.ResourceProvider.Resources.FirstOrDefault(r => r.Key == _resourceKey);
            if (correspondingResource != null)
            {
                using (var stream = correspondingResource.CreateDataStream())
                {
                    try
                    {
                        // The document is read while the stream is open; the stream is disposed on
                        // return.
                        return new TDocumentManager().OpenDocument(stream);
                    }
                    catch (Exception)
                    {
                        //Resource exists, but has invalid format
                    }
                }
            }

            // Null stands for three cases: no component, no resource, or a resource the document
            // manager cannot parse.
            return null;
        }

        /// <summary>
        /// Saves the data in a resource within the project
        /// </summary>
        /// <param name="serializableDataObject">The object to serialize (!important!: The serialization of the object is postponed until the next save operation by suite)</param>
        /// <returns>Resource element allthough not required normally for a tool</returns>
        public ResourceElement SaveAsResource(TJsonDocument serializableDataObject)
        {
            //Create a tool instance component if non existent
            var toolInstanceComponentElement = GetToolInstanceComponentElement(true);

            //Create or retrieve a resource with the specified name
            var resourceElement = toolInstanceComponentElement.ResourceProvider.Resources.FirstOrDefault(de => de.Key == _resourceKey);

            // The resource stores a serializer callback, not bytes, so the data is written only
            // when the project is saved.
            if (resourceElement == null)
            {
                //Name not found - add dataset
                resourceElement = toolInstanceComponentElement.AddResource(_resourceKey, SerializeData);
            }
            else
            {
                //Override serialization method
                resourceElement.SetDataStreamFunction(SerializeData);
            }

            // Reached only if AddResource returned null.
            if (resourceElement == null)
                throw new ArgumentException("Unable to create data set.");

            //Remember the object, so it can be serialized at a later point in time
            _serializableData = serializableDataObject;

            //Mark component and project as dirty
            _systemInstancesBase.ProjectManager.CurrentProject.IsDirty = true;
            // Both the project and the component are flagged, so the save picks up the new data.
            toolInstanceComponentElement.IsDirty = true;


            return resourceElement;
        }

        /// <summary>
        /// Reads the last document passed to SaveAsResource; it is null until SaveAsResource has
        /// run once on this manager.
        /// </summary>
        private Stream SerializeData()
        {
            var memoryStream = new MemoryStream();
            _serializableData.Save(memoryStream);

            //Reset the stream position to beginning otherwise the writing doesn't start until the new stream has reached the initial position of the old stream.
            memoryStream.Position = 0;
            // The caller owns the returned stream.
            return memoryStream;
        }

        public void RemoveResource()
        {
            var componentElement = GetToolInstanceComponentElement(false);
            // Does nothing when the tool instance has no component in the project.
            componentElement?.RemoveResource(_resourceKey);
        }

        /// <summary>
        /// Components are matched by instance GUID, so two instances of the same tool keep separate
        /// resources.
        /// </summary>
        private ProjectElement GetToolInstanceComponentElement(bool createComponentIfNotExists)
        {
            //Search for a component with the corresponding instance guid
            ProjectElement toolInstanceComponentElement = _systemInstancesBase.ProjectManager.CurrentProject.Components
                .FirstOrDefault(c => c.InstanceGuid == _toolInstanceGuid);

            //Add an instance if none exists yet
            if (createComponentIfNotExists && toolInstanceComponentElement == null)
            {
                // A new component is tagged with both the instance GUID and the tool type GUID.
                toolInstanceComponentElement = _systemInstancesBase.ProjectManager.AddComponent(_toolInstanceGuid, _toolIdentifier);

            }
            return toolInstanceComponentElement;
        }

    }
}
