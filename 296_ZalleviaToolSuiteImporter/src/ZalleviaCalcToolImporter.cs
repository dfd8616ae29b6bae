/*
 * Reads a calculation tool's XML file from a buffer and turns it into a ComponentGraphData whose
 * Components list gets one entry per main component. The Connections list stays empty in this
 * class. TryCreateComponentInformation drives the whole run: CheckApplication validates the
 * keyword, each block of an active system becomes an EngineeringComponentData, port references
 * group children under parents, and each controller becomes a main component with children, a
 * movement type and a name. ControllerPosition controls are then attached to every main component,
 * and FilterChildren runs recursively before export. Subclasses steer the result through
 * ExpectedApplication, ParameterNecessary, GetMainComponentName, HandleOrphanComponents,
 * FilterChildren and the Source field; every XML lookup depends on the shared _ns namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.Importer.Properties;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Logging;
using Component = Zallevia.ComponentData.Component;
using EngineeringComponent = Zallevia.ComponentData.EngineeringComponent;

namespace Zallevia.ToolSuite.Importer
{
    /// <summary>
    /// This Base-Class provides foundamental functionalities that can be used by every importer, that imports data from a calc tool.
    /// </summary>
    public abstract class ZalleviaCalcToolImporter : IImporter
    {
        /// <summary>
        /// Defines the expected Application in the file, e.g. "FluidicDrive".
        /// If null or empty nothing will check.
        /// </summary>
        protected virtual string ExpectedApplication => string.Empty;

        /// <inheritdoc />
        /// <exception cref="ImportException">Occurs if the input is not formatted correctly or the check of the Zallevia KeyWord is not successfull.</exception>
        public virtual bool TryCreateComponentInformation(IBuffer inputData, out ComponentGraphData resultData,
            out Exception exception)
        {
            // Set up before the try so the out value is an empty, non-null graph even when the
            // method returns false part way through.
            resultData = new ComponentGraphData
            {
                Components = new List<ComponentData.Contract.ComponentData>(),
                Connections = new List<ConnectionData>(),
            };

            // Collects the main components in the order they are found. It is also passed to
            // HandleOrphanComponents, which may add entries. Each entry becomes exactly one
            // exported component.
            var sortedList = new List<EngineeringComponentData>();
            // Stays null on success; it is only assigned in the catch block below.
            exception = null;
            // Every failure inside, including ImportException from CheckApplication and exceptions
            // thrown by SetMovementType, is caught below and reported through the return value
            // instead of escaping the method.
            try
            {
                // Holds the data of every block whose type is not in the skip list, in document
                // order. Step 1 searches it for parents that are not yet in the dictionary.
                var componentList = new List<EngineeringComponentData>();

                XDocument entireFileData;
                // The stream is closed as soon as the document is loaded, because everything after
                // this point works on the in-memory XDocument.
                using (var stream = inputData.Open())
                {
                    // Malformed XML throws here and ends in the catch block with a false result.
                    entireFileData = XDocument.Load(stream);
                }

                // Runs before any component is built, so a file with the wrong or missing keyword
                // yields no partial data.
                CheckApplication(entireFileData, inputData.Name);

                // Create SystemList
                var systemList = entireFileData.Descendants(_ns + "SystemStructure").Descendants(_ns + "Parameter")
                    .Where(item => item.Attribute("Name")?.Value.ToLowerInvariant() == "bactive" &&
                     item.Value.ToLowerInvariant() == "true").Select(item => item.Parent)
                    .ToArray();

                // Create blockList
                var blockList = systemList.Descendants(_ns + "SystemBlock").Descendants(_ns + "Component")
                    .Where(item => item.Attribute("TypeOfComponent") != null);

                // Lazy query over the ControlBlock elements of active systems only. It is
                // enumerated again for each main component in the ControllerPosition loop near the
                // end.
                var controllerList = systemList.Descendants(_ns + "ControlBlock").Descendants(_ns + "Control").Where(
                    item => item != null && item.Attribute("TypeOfControl")?.Value == "ControllerPosition");
                // blockList is lazy and contains only Component elements that carry a
                // TypeOfComponent attribute, so the Value read below cannot hit a missing
                // attribute.
                foreach (var block in blockList)
                {
                    var componentValue = block.Attribute("TypeOfComponent").Value;

                    // The listed types produce nothing at all, so they are absent from
                    // componentList and cannot serve as parents in step 1. Every other value,
                    // including Layer and Controller, produces one EngineeringComponentData.
                    switch (componentValue)
                    {
                        // Deactivated Components
                        case "MultiAxis":
                        case "CableEncoder":
                        case "Adapter":
                        case "Tube":
                        case "Valve":
                        case "Joint":
                        case "FlowControl":
                        case "PowerSupply":
                        case "ShockAbsorber":

                            // A child whose port names one of these skipped types finds no parent
                            // in step 1 and ends up as its own group key.
                            break;

                        default:
                            // Each group query keeps Parameter elements whose direct parent is a
                            // ComponentGroup with the given TypeOfGroup. All of these queries are
                            // lazy and re-walk the block's subtree when enumerated.
                            var infoGroup = block.Descendants(_ns + "ComponentGroup")
                                .Descendants(_ns + "Parameter").Where(item =>
                                    item.Parent != null
                                    && item.Parent.Attribute("TypeOfGroup")?.Value == "Info");

                            var temporGroup = block.Descendants(_ns + "ComponentGroup")
                                .Descendants(_ns + "Parameter").Where(item =>
                                    item.Parent != null
                                    && item.Parent.Attribute("TypeOfGroup")?.Value == "Temporary");

                            // Like the Info and Temporary queries. The Result query that follows
                            // additionally keeps only groups with no Id attribute or Id "0", so
                            // result groups with other Ids are not imported.
                            var parameterGroup = block.Descendants(_ns + "ComponentGroup")
                                .Descendants(_ns + "Parameter").Where(item =>
                                    item.Parent != null
                                    && item.Parent.Attribute("TypeOfGroup")?.Value == "Parameter");

                            // Interesting Group which contains all calculation results
                            var resultGroup = block.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter")
                                .Where(item => item.Parent != null
                                            && item.Parent.Attribute("TypeOfGroup")?.Value == "Result" &&
                                            (item.Parent.Attribute("Id") == null ||
                                             item.Parent.Attribute("Id")?.Value == "0"));

                            // Interesting Group which contains all port parameter
                            var portGroup = block.Descendants(_ns + "ComponentGroup")
                                .Descendants(_ns + "Parameter").Where(item =>
                                    item.Parent != null
                                    && item.Parent.Attribute("TypeOfGroup")?.Value == "Port");

                            // Database parameters are added last, after the port parameters, with
                            // their type prefix handling left to AddParameter.
                            var databaseGroup = block.Descendants(_ns + "ComponentGroup")
                                .Descendants(_ns + "Parameter").Where(item =>
                                    item.Parent != null
                                    && item.Parent.Attribute("TypeOfGroup")?.Value == "Database");

                            EngineeringComponentData engineeringData = null;
                            var parameterList = new List<EngineeringProductPartData>();

                            // Two separate parameter sets: the Info group fills the product's set
                            // and fields, while all other groups plus ComponentType and
                            // ComponentId go into the component's own set, which step 1 and step 2
                            // search.
                            engineeringData = new EngineeringComponentData
                            {
                                Product = new EngineeringProductData
                                {
                                    Parts = parameterList,
                                    ParameterSet = new ParameterSetData(),
                                },
                                ParameterSet = new ParameterSetData(),
                            };

                            // Info parameters set the product's part number, order code and the
                            // component name, or else become product parameters.
                            foreach (var info in infoGroup)
                            {
                                var nameValue = info.Attribute("Name")?.Value;

                                // ParameterNecessary matches the full prefixed name exactly, so
                                // with the base whitelist only names such as "iPartNumber",
                                // "sOrderCode", "sName" or "sTypeOfMovement" get through.
                                if (nameValue != null && ParameterNecessary(nameValue))
                                {
                                    // Drops the one-character type prefix, e.g. "sOrderCode"
                                    // becomes "OrderCode" and "iPartNumber" becomes "PartNumber".
                                    var parameter = nameValue.Substring(1);

                                    // The branches are tested in order and use Contains after the
                                    // first, so a stripped name containing both "OrderCode" and
                                    // "Name" is treated as an order code.
                                    if (parameter.Equals("PartNumber"))
                                    {
                                        engineeringData.Product.PartNumber = info.Value;
                                    }
                                    else if (parameter.Contains("OrderCode"))
                                    {
                                        // Drive -> 'sDriveOrderCode'
                                        engineeringData.Product.Name =
                                            engineeringData.Product.OrderCode = info.Value;
                                    }
                                    else if (parameter.Contains("Name"))
                                    {
                                        // The ListName is composed like: "ListCateg:Value1:~:ListName" e.g. "Working_pressure:6e5:~:6 bar"
                                        // Drive -> 'sDriveName'
                                        engineeringData.Name =
                                            info.Value?.Split(new[] { ":~:" }, StringSplitOptions.None).LastOrDefault();
                                    }
                                    else
                                    {
                                        // Create Parameter
                                        var parameterData = new EngineeringAttributeData
                                        {
                                            Name = parameter,
                                            Value = info.Value,
                                            Description = string.Empty,
                                            Unit = info.Attribute("Unit")?.Value != null
                                                ? info.Attribute("Unit")?.Value
                                                : GetDataUnit(info.Attribute("Name")?.Value)
                                                ,
                                            DefaultValue = string.Empty,
                                            DataType = GetDataType(info.Attribute("Name")?.Value),
                                        };
                                        // Goes into the product's set, not the component's. This
                                        // is where a stripped "TypeOfMovement" from the Info group
                                        // lands, and SetMovementType reads it from there first.
                                        engineeringData.Product.ParameterSet.Add(parameterData);
                                    }
                                }
                            }

                            // Groups are appended in the order Parameter, Temporary, Result, Port,
                            // Database without merging. A name present in two groups gives two
                            // entries, and the FirstOrDefault lookups later see the earlier one.
                            foreach (var parameter in parameterGroup)
                            {
                                AddParameter(engineeringData, parameter);
                            }

                            foreach (var temp in temporGroup)
                            {
                                AddParameter(engineeringData, temp);
                            }

                            foreach (var result in resultGroup)
                            {
                                AddParameter(engineeringData, result);
                            }

                            foreach (var port in portGroup)
                            {
                                // The comparison ignores case, but AddParameter still applies the
                                // case-sensitive ParameterNecessary check to the original name. So
                                // "sComponentType" is kept, while a differently cased spelling is
                                // matched here and then dropped.
                                if (port.Attribute("Name").Value.ToLowerInvariant().Equals("scomponenttype"))
                                {
                                    // Renamed so the port's reference to a parent does not collide
                                    // with this component's own ComponentType added below. Step 1
                                    // treats ComponentTypePort plus ComponentIdPort as the link to
                                    // a parent.
                                    AddParameter(engineeringData, port, "ComponentTypePort");
                                }
                                else if (port.Attribute("Name").Value.ToLowerInvariant().Equals("icomponentid"))
                                {
                                    AddParameter(engineeringData, port, "ComponentIdPort");
                                }
                                else
                                {
                                    // Other port parameters keep their name with the type prefix
                                    // stripped by AddParameter.
                                    AddParameter(engineeringData, port);
                                }
                            }

                            foreach (var database in databaseGroup)
                            {
                                AddParameter(engineeringData, database);
                            }

                            // Every later lookup for Layer, Controller and Drive reads this
                            // parameter, so each component in componentList carries exactly one,
                            // taken from TypeOfComponent.
                            engineeringData.ParameterSet.Add(new EngineeringAttributeData
                            {
                                Name = "ComponentType",
                                Value = componentValue,
                                Description = "Defines the type of a component of a drive configuration (e.g. Controller, Motor, Gear, ...)",
                                Unit = string.Empty,
                                DefaultValue = string.Empty,
                                DataType = "string",
                            });

                            // The variable is reused to hold the block's Id. A block without an Id
                            // attribute throws here, which fails the whole import through the
                            // catch block.
                            componentValue = block.Attribute("Id").Value;
                            engineeringData.ParameterSet.Add(new EngineeringAttributeData
                            {
                                Name = "ComponentId",
                                Value = componentValue,
                                Description = "Defines the id component of a drive configuration (used for identification which components belong together)",
                                Unit = string.Empty,
                                DefaultValue = string.Empty,
                                DataType = "string",
                            });
                            // Only blocks that reach the default branch are collected; the skipped
                            // types never are.
                            componentList.Add(engineeringData);
                            break;
                    }
                }

                // Dictionary to track parent-child relationships
                var parentChildDictionary = new Dictionary<EngineeringComponentData, List<EngineeringComponentData>>();

                // Receives whole groups in which step 2 finds no controller, keyed by the same key
                // as in parentChildDictionary.
                var orphanComponentDict = new Dictionary<EngineeringComponentData, List<EngineeringComponentData>>();
                // Only components carrying both port parameters are processed. Others enter the
                // dictionary only when a child names them as its parent.
                foreach (var component in componentList.ToList())
                {
                    // ------------------------------------
                    // step 1: Check and determine if the component is a direct child of another component
                    var parentTypeParameter = component.ParameterSet
                        .FirstOrDefault(param => param.Name.Equals("ComponentTypePort"));
                    // Both lookups read the first match; if either parameter is missing the
                    // component is treated as having no parent and is not placed here.
                    var parentIdParameter = component.ParameterSet
                        .FirstOrDefault(param => param.Name.Equals("ComponentIdPort"));
                    // The component is a child
                    if (parentIdParameter != null && parentTypeParameter != null)
                    {
                        var parentType = parentTypeParameter.GetValue<string>();
                        var parentId = parentIdParameter.GetValue<string>();

                        // Validate parent type and parent id
                        if (String.IsNullOrEmpty(parentType) || String.IsNullOrEmpty(parentId))
                        {
                            // A child with an empty reference aborts the whole import, since this
                            // is caught like any other exception.
                            throw new InvalidOperationException("Parent type/id must not be null or empty.");
                        }

                        var foundParents = new List<EngineeringComponentData>();
                        var isChildInserted = false;
                        // check if there is a main component with the type and id of the child
                        foreach (var key in parentChildDictionary.Keys)
                        {
                            // First cannot fail for these keys or their list members, because
                            // every one of them comes from componentList, where ComponentType and
                            // ComponentId were always added.
                            var type = key.ParameterSet.First(param => param.Name.Equals("ComponentType"))
                                .GetValue<string>();
                            var id = key.ParameterSet.First(param => param.Name.Equals("ComponentId"))
                                .GetValue<string>();

                            // The parent is itself a group key, so the child is appended to that
                            // group.
                            if (type.Equals(parentType) && id.Equals(parentId))
                            {
                                isChildInserted = true;
                                parentChildDictionary[key].Add(component);
                                break;
                            }

                            // search in the children of a component and add the child to the corresponding list
                            foreach (var child in parentChildDictionary[key])
                            {
                                // The parent sits inside an existing group, so the child joins
                                // that same group and the hierarchy is flattened. For example,
                                // with groups {Controller: [Drive, Controller]}, a Motor whose
                                // port names the Drive is appended there, giving [Drive,
                                // Controller, Motor].
                                type = child.ParameterSet
                                    .First(param => param.Name.Equals("ComponentType")).GetValue<string>();
                                id = child.ParameterSet.First(param => param.Name.Equals("ComponentId")).GetValue<string>();
                                if (type.Equals(parentType) && id.Equals(parentId))
                                {
                                    isChildInserted = true;
                                    parentChildDictionary[key].Add(component);
                                    break;
                                }
                            }

                            // Stops scanning the remaining keys once the child has been placed in
                            // one group.
                            if (isChildInserted)
                            {
                                break;
                            }
                        }

                        // There is no main component with the type and id of the child
                        if (!isChildInserted) // no parent was found
                        {
                            // Searches all collected components, independent of what is already
                            // grouped. Here string == is used and a missing ComponentType or Id
                            // yields null.
                            foreach (var child in componentList)
                            {
                                var foundParentType = child.ParameterSet.FirstOrDefault(param => param.Name.Equals("ComponentType"))?.GetValue<string>();
                                var foundParentId = child.ParameterSet.FirstOrDefault(param => param.Name.Equals("ComponentId"))?.GetValue<string>();
                                if (foundParentType == parentType && foundParentId == parentId)
                                    foundParents.Add(child);
                            }

                            // no parent components with correct type+id found
                            if (foundParents.Count == 0)
                            {
                                // add the child as main component, if there is no already in the list
                                if (!parentChildDictionary.ContainsKey(component))
                                {
                                    // No component has the referenced type and Id, so the child
                                    // becomes its own group with itself as the only member.
                                    parentChildDictionary.Add(component,
                                        new List<EngineeringComponentData> { component });

                                }
                                
                            }
                            // add child to the found parent's list again
                            else
                            {   
                                // Only the first matching parent is used. It cannot already be a
                                // key here, because a key with this type and Id would have matched
                                // in the loop above. The result depends on document order: a Motor
                                // listed before its Drive starts a group keyed by the Drive that
                                // holds no controller.
                                parentChildDictionary.Add(foundParents[0], new List<EngineeringComponentData>{ component, foundParents[0] });
                            }
                           
                        }
                    }
                }

                // Step 2: Set hierarchy
                int index = 0;
                // A controller object can sit in more than one group, and this set makes
                // SetMovementType run only once per controller.
                var movementTypeSet = new HashSet<EngineeringComponentData>();
                // Each group either yields a controller or is handed over as an orphan group.
                foreach (var entry in parentChildDictionary)
                {
                    EngineeringComponentData controller = null;
                    // Iterates a copy because Layer and Controller entries are removed from
                    // entry.Value inside the loop.
                    foreach (var child in entry.Value.ToList())
                    {
                        var componentType = child.ParameterSet?.FirstOrDefault(param => param.Name == "ComponentType");

                        if (componentType != null)
                        {
                            // Layers are dropped from the group, so they never become children of
                            // a controller and never reach the output through this path.
                            if (componentType.GetValue<string>().Equals("Layer"))
                            {
                                // Remove layers
                                entry.Value.Remove(child);
                            }
                            else if (componentType.GetValue<string>().Equals("Controller"))
                            {
                                // If a group holds several controllers, each receives the children
                                // still in the list at its turn, and the last one found is the
                                // controller used after the loop.
                                controller = child;

                                // Adds a Source parameter carrying the Source field, once per
                                // controller even if it appears in several groups.
                                if (!controller.ParameterSet.Any(para => para.Name.Equals(ParameterName.Source)))
                                {
                                    controller.ParameterSet.Add(ParameterDataFactory.Create(ParameterName.Source, Source));
                                }

                                // Assign all 'standard' child components to the controller
                                if (controller.Children == null)
                                {
                                    // Only created when null, so a controller reached through a
                                    // second group keeps the children it already received.
                                    controller.Children = new List<EngineeringComponentData>();
                                }

                                // Add components that are no Layer and no Controller
                                entry.Value.Remove(controller);
                                // Children receive whatever is still in the list at this moment,
                                // except Layers and Controllers that come after the controller in
                                // list order; since Children holds a reference to the same
                                // items copied now, later removals do not affect it.
                                controller.Children.AddRange(entry.Value.Where(c =>
                                {
                                    // A component without a ComponentType gives null here, which
                                    // passes the filter and is added as a child.
                                    var t = c.ParameterSet?.FirstOrDefault(param => param.Name == "ComponentType")?.GetValue<string>();
                                    return t != "Layer" && t != "Controller";
                                }));

                                // Keeps sortedList free of duplicates when a controller appears in
                                // several groups.
                                if (!sortedList.Contains(controller))
                                    sortedList.Add(controller);

                               
                            }
                        }
                    }

                    // No controller in the current component list?
                    // -> add the list so it can be handled as an orphan component
                    if (controller == null)
                    {
                        // The group list handed over no longer contains its Layers.
                        orphanComponentDict.Add(entry.Key, entry.Value);
                        continue;
                    }

                    // Throws when the controller's children contain no Drive, which fails the
                    // entire import. A controller reached through more than one group gets it once.
                    if (movementTypeSet.Add(controller))
                    {
                        SetMovementType(controller);
                    }

                    // The index counts only groups with a controller, while count is the total
                    // number of groups including orphan groups. A controller present in several
                    // groups is renamed once per group.
                    controller.Name = GetMainComponentName(controller, index++, parentChildDictionary.Count);
                }

                // Handle "orphan" components which were no children of any controller
                if (orphanComponentDict.Any())
                {
                    // Receives sortedList itself, so an override can append orphans as main
                    // components and they go through the control and export loops below.
                    HandleOrphanComponents(sortedList, orphanComponentDict);
                }

                // Every main component receives a parameter for each ControllerPosition control of
                // all active systems. For example, 2 main components and 3 such controls give each
                // one 3 "ControllerPosition <Id>" parameters.
                foreach (var projectMainComponent in sortedList)
                {
                    foreach (var controlBlock in controllerList)
                    {
                        // Only ControlGroup elements marked as Parameter groups contribute child
                        // parameters.
                        var controlGroup = controlBlock.Descendants(_ns + "ControlGroup").Where(
                            item => item.Attribute("TypeOfGroup")?.Value == "Parameter");
                        var parameterList = new List<EngineeringAttributeData>();
                        foreach (var control in controlGroup.Descendants(_ns + "Parameter"))
                        {
                            // A Parameter without a Name attribute throws here and fails the
                            // import.
                            if (ParameterNecessary(control.Attribute("Name").Value))
                            {
                                // Unlike AddParameter, this always strips the first character and
                                // takes the unit only from GetDataUnit, ignoring any Unit
                                // attribute.
                                EngineeringAttributeData argument = new EngineeringAttributeData
                                {
                                    Name = control.Attribute("Name").Value.Substring(1),
                                    Id = Guid.Empty,
                                    Value = control.Value,
                                    Description = string.Empty,
                                    Unit = GetDataUnit(control.Attribute("Name").Value),
                                    DefaultValue = string.Empty,
                                    DataType = GetDataType(control.Attribute("Name").Value),
                                };

                                parameterList.Add(
                                    argument);
                            }
                        }

                        // The control's Id is part of the name, so distinct controls give distinct
                        // parameter names on the same component.
                        projectMainComponent.ParameterSet.Add(new EngineeringAttributeData
                        {
                            Name = "ControllerPosition " + controlBlock.Attribute("Id").Value,
                            Value = controlBlock.Attribute("Id").Value,
                            Description = string.Empty,
                            Unit = string.Empty,
                            DefaultValue = string.Empty,
                            DataType = "string",
                            Children = new ParameterSetData(parameterList),
                        });
                    }
                }

                // Each main component is imported into a Component, filtered, and exported again
                // as one entry of the result.
                foreach (var engineeringComponentData in sortedList)
                {
                    var engineeringData = new Component();
                    engineeringData.ImportData(new ComponentData.Contract.ComponentData
                    {
                        MainEngineeringComponent = engineeringComponentData,
                        Name = engineeringComponentData.Name,
                    });
                    // Filtering runs between ImportData and ExportData, so changes made by
                    // FilterChildren overrides are part of the exported data.
                    Process(engineeringData.MainEngineeringComponent);

                    resultData.Components.Add(engineeringData.ExportData());
                }

                // Reached only when every step above finished without an exception.
                return true;
            }
            catch (Exception exc)
            {
                // The caller receives the original exception; resultData may already hold
                // components added before the failure.
                exception = exc;
                return false;
            }
        }

        /// <summary>
        /// Depth-first walk: FilterChildren is applied to a component before its children are
        /// visited, so children it removes are never processed.
        /// </summary>
        private void Process(EngineeringComponent ec)
        {
          // Leaf components are never passed to FilterChildren.
          if (ec.Children.Count == 0)
          {
            return;
          }

          // Runs before the foreach below, so changes to Children made by an override take effect
          // for the recursion.
          FilterChildren(ec);

          foreach (var child in ec.Children)
          {
            Process(child);
          }
        }

        /// <summary>
        /// Called for each Masterdata component, that is imported. Remove Children or modify Master.
        /// </summary>
        protected virtual void FilterChildren(EngineeringComponent ec)
        {
            
        }

        /// <summary>
        /// Checks if the passed XDocument contains the product key.
        /// </summary>
        protected void CheckApplication(XDocument input, string inputName)
        {
            // Looks for ProgramInformationGroup elements under ProgramInformation in the tool's
            // namespace. A document in another namespace finds none and is rejected as an invalid
            // format.
            XElement[] programInformationGroups = input.Descendants(_ns + "ProgramInformation").ToArray().Descendants(_ns + "ProgramInformationGroup").ToArray();
            if (programInformationGroups.Length == 0)
            {
                throw new ImportException(string.Format(Resources.Importer_InvalidDataFormat, inputName));
            }

            // Only the Settings group with Id "1" is consulted for the keyword.
            XElement setting = programInformationGroups.FirstOrDefault(pi =>
                pi.Attribute("TypeOfGroup")?.Value == "Settings" && pi.Attribute("Id")?.Value == "1");
            // Null when the group or its sKeyWord parameter is missing, which leads to the
            // not-found error below.
            var application = setting?.Descendants(_ns + "Parameter").FirstOrDefault(p => p.Attribute("Name")?.Value == "sKeyWord")?.Value;
            if (string.IsNullOrEmpty(application))
            {
                throw new ImportException(string.Format(Resources.Importer_ApplicationInformationNotFound,
                    inputName));
            }

            var expected = ExpectedApplication;
            // Comparison ignores case, and an empty ExpectedApplication skips this check entirely,
            // so any non-empty keyword is accepted.
            if (!string.IsNullOrEmpty(expected) && !string.Equals(application, expected, StringComparison.InvariantCultureIgnoreCase))
            {
                throw new ImportException(string.Format(Resources.Importer_InvalidApplication, application, expected));
            }
        }

        /// <summary>
        /// Called when the imported file contains components that are intentionally or unintentionally not connected
        /// to any controller.
        /// Intentionally: e.g. single component files like "Motors/BuS/EMMS_ST_57_S_RMB" are calculated
        /// without a controller.
        /// Unintentionally: some devices are only calculated together with a layer which is however removed during import.
        /// </summary>
        /// <param name="importedComponents">List for all imported compontents (including all components of orphanComponentDict).</param>
        /// <param name="orphanComponentDict">Dictionary for unintentionally orphaned components (typically without a controller or valid parameters).</param>
        protected virtual void HandleOrphanComponents(IList<EngineeringComponentData> importedComponents, Dictionary<EngineeringComponentData, List<EngineeringComponentData>> orphanComponentDict) { }

        /// <summary>
        /// Determines the type of movement (rotary or linear) for a engineering component, based on the existence of specific parameters,
        /// and adds it as a new parameter to the "component".
        /// </summary>
        /// <param name="component">The engineering component to set the movement type for.</param>
        /// <exception cref="Exception">Thrown when the movement type cannot be determined for the provided component.</exception>
        protected void SetMovementType(EngineeringComponentData component)
        {
            // Stays empty until either the product's TypeOfMovement or the
            // StartPosition/StartAngle fallback sets it.
            string movementType = string.Empty;


            // Needs Children to be set, which step 2 does before calling this method. Only
            // children whose ComponentType is "Drive" qualify, and the first one found is used.
            var drive = component.Children
                .FirstOrDefault(c => c.ParameterSet?
                                         .FirstOrDefault(param => param.Name == "ComponentType") is { } parameter &&
                                     c.ParameterSet
                                         .First(param => param.Name == "ComponentType").GetValue<string>().Equals(
                                             "Drive"));
            if (drive == null)
            {
                // Caught by TryCreateComponentInformation, so a controller without a Drive child
                // fails the whole import.
                throw new Exception("No drive component found in import file!");
            }

            // Reads the value that the Info group's "sTypeOfMovement" stored in the drive's
            // product set under its stripped name.
            if (drive.Product.ParameterSet.Any(p => p.Name.Equals("TypeOfMovement")))
            {
                movementType = drive.Product.ParameterSet.FirstOrDefault(p => p.Name.Equals("TypeOfMovement"))
                    ?.GetValue<string>();
            }

            // Fallback uses the drive's own set, filled by AddParameter from "dStartPosition" or
            // "dStartAngle" with the prefix stripped.
            if (string.IsNullOrWhiteSpace(movementType))
            {
                // The default case it the linear one
                if (drive.ParameterSet.Any(para => para.Name.Equals("StartPosition")))
                {
                    movementType = "linear";
                }

                if (drive.ParameterSet.Any(para => para.Name.Equals("StartAngle")))
                {
                    // A drive that has both parameters is rejected, because linear was already
                    // chosen when StartAngle is seen.
                    if (!string.IsNullOrWhiteSpace(movementType))
                    {
                        throw new Exception("There was a StartPosition as well as a StartAngle parameter in the file, this shouldn't happen!");
                    }

                    movementType = "rotary";
                }
            }

            // Reached when the product value is blank and the drive has neither start parameter.
            if (string.IsNullOrWhiteSpace(movementType))
            {
                throw new Exception("It couldn't been determined, if the configuration is linear or rotary, this shouldn't happen!");
            }

            var movementTypeParameter = new EngineeringAttributeData
            {
                Name = "TypeOfMovement",
                Value = movementType,
                Description = "Describes the type of the application (linear or rotary)",
                Unit = string.Empty,
                DefaultValue = string.Empty,
                DataType = "string",
            };

            // Stored on the controller passed in, not on the drive it was derived from.
            component.ParameterSet.Add(movementTypeParameter);
        }

        /// <summary>
        /// Returns the name of the main component.
        /// </summary>
        /// <param name="mainComponent">The component</param>
        /// <param name="index">The number of the component (begin at 0)</param>
        /// <param name="count">The amount of all components</param>
        /// <returns>The name of the component.</returns>
        protected virtual string GetMainComponentName(EngineeringComponentData mainComponent, int index, int count)
        {
            // Prefers the controller's own name, then the first child with a non-blank name, then
            // the controller's product order code.
            if (!string.IsNullOrWhiteSpace(mainComponent.Name.DefaultValue))
            {
                return mainComponent.Name.DefaultValue;
            }

            var childrenName = mainComponent.Children
                .FirstOrDefault(child => !string.IsNullOrWhiteSpace(child.Name.DefaultValue))?.Name.DefaultValue;
            if (string.IsNullOrWhiteSpace(childrenName))
            {
                // OrderCode is filled only when the controller's Info group had an order code
                // parameter, so the result may still be null or empty.
                childrenName = mainComponent.Product.OrderCode;
            }

            return childrenName;
        }

        /// <summary>
        /// Checks if the parameterName contains the Datatype e.g. dJerk; String instead of int. Some parameter are returning moreover the
        /// second characters so the return will be false.
        /// </summary>
        /// <param name="parameterName">Parametername</param>
        /// <returns>Return if the parametername contains the Datatype, or not.</returns>
        public bool IsDataTypeInParameterName(string parameterName)
        {
            // AddParameter strips the first character only when this returns true. For example,
            // "dMass" becomes "Mass", while "ZYL_TYP" stays unchanged.
            if (string.IsNullOrEmpty(parameterName))
            {
                return false;
            }

            // With the base ParameterNecessary these two names never reach AddParameter; they
            // matter only when an override allows them.
            if (parameterName == "ZYL_TYP" || parameterName == "WIRK_DURCH")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds the Parameter to the Engineering Component.
        /// </summary>
        /// <param name="engineeringData">Engineering Component</param>
        /// <param name="parameter">Parameter which will added. Details will be taken from the file.</param>
        /// <param name="name">Additional name, because some parameter names are not unique (e.g. Parameter & Port)</param>
        protected void AddParameter(EngineeringComponentData engineeringData,
            XElement parameter, string name = null)
        {
            // A Parameter without a Name attribute is ignored here instead of throwing.
            var nameValue = parameter.Attribute("Name")?.Value;
            if (nameValue != null && ParameterNecessary(nameValue))
            {
                // An explicit name, as used for the port's ComponentTypePort and ComponentIdPort,
                // replaces the derived one unchanged.
                if (string.IsNullOrWhiteSpace(name))
                {
                    if (IsDataTypeInParameterName(nameValue))
                    {
                        name = nameValue.Substring(1);
                    }
                    else
                    {
                        name = nameValue;
                    }
                }

                // A Unit attribute wins over the table in GetDataUnit, and the data type comes
                // from the original prefixed name, e.g. "dForce" gives "Double" and "N".
                var parameterData = new EngineeringAttributeData
                {
                    Name = name,
                    Value = parameter.Value,
                    Description = string.Empty,
                    Unit = parameter.Attribute("Unit")?.Value != null
                        ? parameter.Attribute("Unit")?.Value
                        : GetDataUnit(parameter.Attribute("Name")?.Value)
                    ,
                    DefaultValue = string.Empty,
                    DataType = GetDataType(nameValue),
                };
                // When present, the Number attribute is kept as a child parameter named "Number";
                // otherwise the new parameter gets no children.
                var number = parameter.Attribute("Number")?.Value;

                var children = new ParameterSetData();
                if (!string.IsNullOrWhiteSpace(number))
                {
                    children.Add(new EngineeringAttributeData("Number", number));
                    parameterData.Children = children;
                }

                engineeringData.ParameterSet.Add(parameterData);
            }
        }

        /// <summary>
        /// This function checks if a given parameter string is necessary and should be imported
        /// </summary>
        protected virtual bool ParameterNecessary(string parameter)
        {
            // Returns false for null or empty names so callers can pass missing attributes
            // through.
            if (string.IsNullOrEmpty(parameter))
            {
                return false;
            }

            // Exact, case-sensitive whitelist of prefixed names. Anything else is dropped from
            // every group and from the control parameters, and overrides can widen or narrow it.
            switch (parameter)
            {
                case "sProgramVersionInfo":
                case "dCurrentControlGain":
                case "dInertiaFeedForward":
                case "sProductModelVersionInfo":
                case "sDataVersionInfo":
                case "dAccelerationMax":
                case "dDecelerationMax":
                case "sApplication":
                case "iComponentId":
                case "dTemperature":
                case "sComponentType":
                case "dStartPosition":
                case "dJerkQuickstop":
                case "dInertiaFactor":
                case "iPartNumber":
                case "dStartAngle":
                case "dMassMoving":
                case "iDbNr":
                case "sName":
                case "dMass":
                case "sOrderCode":
                case "dTorqueMax":
                case "dPauseTime":
                case "dStroke":
                case "sParent":
                case "iAmount":
                case "dLength":
                case "dAssemblyPositionAxial":
                case "dAccelerationQuickstop":
                case "dDecelerationQuickstop":
                case "dAssemblyPositionRadial":
                case "dRunTime":
                case "dJerkMax":
                case "dVoltage":
                case "sTypeOfMovement":
                case "dTargetPosition":
                case "dFrequencyVibrationCompensation":
                case "dPositionControlCorrectionSpeed":
                case "iRotationPolarity":
                case "dSpeedControlGain":
                case "dCurrentControlIntegratorGain":
                case "dCurrentControlTimeConstant":
                case "dSpeedControlIntegratorGain":
                case "dSpeedControlFilterConstant":
                case "dMassMomentOfInertiaCentric":
                case "dSpeedControlTimeConstant":
                case "dPositionControlDeadRange":
                case "dPositionControlGain":
                case "dJerkAccelerationMax":
                case "dJerkDecelerationMax":
                case "sFieldbus":
                case "dSpeedMax":
                case "iDbSap":
                case "dForce":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns the data type by the name of the parameter.
        /// </summary>
        /// <param name="parameter">Name of the parameter (starts with the type prefix, e.g. d, s or i)</param>
        /// <returns>Returns the data type of the parameter if known. Otherwise string.Empty.</returns>
        protected static string GetDataType(string parameter)
        {
            // Only the first character decides. "dMass" gives "Double" and "sName" gives "String",
            // while a name starting with an unlisted or uppercase letter gives an empty string. A
            // null argument would throw, so callers pass names already checked for null.
            if (parameter.Length > 0)
            {
                switch (parameter[0])
                {
                    case 'i':
                        return "Int";
                    case 'd':
                        return "Double";
                    case 's':
                        return "String";
                    case 't':
                        return "Date";
                    case 'b':
                        return "Bool";
                    case 'f':
                        return "File";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the unit by the name of the parameter.
        /// </summary>
        /// <param name="parameter">Name of the parameter (starts with d, e or i)</param>
        /// <returns>Returns the unit of the parameter if known. Otherwise string.Empty.</returns>
        protected static string GetDataUnit(string parameter)
        {
            // Matches the full name including its prefix, so "dMass" gives "kg" while "Mass" gives
            // an empty string. A few entries carry no prefix and are matched as written.
            switch (parameter)
            {
                case "dPressureAmbient":
                case "dPressureSupply":
                case "dPressureMedium":
                case "dPressureEc":
                case "dPressureBc":
                case "dPressure":
                    return "Pa";
                case "dTemperatureAmbient":
                case "dTemperatureReference":
                case "dTemperatureSupply":
                case "dTemperatureMedium":
                case "dTemperatureEc":
                case "dTemperatureBc":
                case "dTemperature":
                    return "K";
                case "dAccelerationMax":
                case "dDecelerationMax":
                case "dGravitation":
                case "dAcceleration":
                case "dDeceleration":
                case "dAccelerationQuickstop":
                case "dDecelerationQuickstop":
                    return "m/s²";
                case "dAngularAccelerationMax":
                case "dAngularDecelerationMax":
                    return "rad/s²";
                case "dJerkQuickstop":
                case "dJerkMax":
                case "dJerkAcceleration":
                case "dJerkDeceleration":
                case "dJerkAccelerationMax":
                case "dJerkDecelerationMax":
                    return "m/s³";
                case "dStartSpeed":
                case "dSpeedMax":
                case "dSpeed":
                    return "m/s";
                case "dTargetPosition":
                case "dTubeLength":
                case "dPosition":
                case "dInputValuePosition":
                case "dSpeedDisplacement":
                case "dStartPosition":
                case "iInitialStatus":
                case "dAccurency":
                case "dStopperEc":
                case "dStopperBc":
                case "dStroke":
                    return "m";
                case "dSimulationTime":
                case "dTimeStepResult":
                case "dTimeStepAlgorithm":
                case "dCurrentTime":
                case "dTimeStepMin":
                case "dTimeStepMax":
                case "dRunTime":
                case "dTotalTime":
                case "dSpeedTime":
                case "dPauseTime":
                case "dTime":
                case "dCurrentControlTimeConstant":
                case "dSpeedControlTimeConstant":
                case "dSpeedControlActualSpeedFilter":
                    return "s";
                case "dTargetAngle":
                case "dAssemblyPositionAxial":
                case "dAssemblyPositionRadial":
                case "dAngle":
                    return "rad";
                case "dAngularSpeedMax":
                    return "rad/s";
                case "dMaxMovedMass":
                case "dMass":
                    return "kg";
                case "dMassMomentOfInertiaCentric":
                    return "J";
                case "dSlidingFriction":
                case "dStaticFriction":
                case "dForce":
                    return "N";
                case "dTorqueMax":
                case "dTorque":
                    return "Nm";
                case "dFlowCoefficient":
                    return "m³/(s*Pa)";
                case "iOpening":
                case "dPermeance":
                case "dDutyRatio":
                    return "%";
                case "dVolume":
                    return "m³";
                case "dHeatTransferCoefficient":
                    return "W/(m²*K)";
                case "dHeatTransferArea":
                    return "m²";
                case "dFlowrateMin":
                case "dFlowrateMax":
                    return "kg/s";
                case "dVoltage":
                case "ServoVoltageValue-1":
                case "StepperVoltageValue-0":
                case "StepperVoltageValue-1":
                case "ServoVoltageValue":
                case "Voltage":
                    return "V";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Copied into a Source parameter on each controller in step 2. The base class never
        /// changes it, so it stays empty unless a subclass assigns it.
        /// </summary>
        protected string Source = string.Empty;
        /// <summary>
        /// Every element lookup is qualified with this namespace; elements in another namespace are
        /// not found.
        /// </summary>
        private readonly XNamespace _ns = "http://www.zallevia.simulation.com/ZalleviaCalcTool";
    }
}
