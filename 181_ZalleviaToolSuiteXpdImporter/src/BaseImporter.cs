/*
 * Turns an XML component description read from a stream into a list of controller components, each
 * carrying the components connected to it as children. Components are read only from structures
 * whose bActive parameter is true, and types named in the switch are skipped. Each remaining
 * component gets a parameter set built from its grouped Parameter elements, plus ComponentType and
 * ComponentId entries. Port entries then link components into groups, and in each group the
 * Controller becomes the parent and receives a source parameter, a TypeOfMovement taken from its
 * drive child, and a name. Groups without a controller go to the overridable orphan handler, and
 * any exception ends the import with false.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Zallevia.ToolSuite.XpdImporter;

/// <summary>
/// Derived importers reuse the whole flow and can change it through the virtual members: the import
/// itself, the orphan handler, the main-component name and the whitelist of parameter names.
/// </summary>
public abstract class BaseImporter : IImporter
{
    // ReSharper disable once InconsistentNaming
    private readonly XNamespace _ns = "http://www.zallevia.simulation.com/ZalleviaCalcTool";

    /// <summary>
    /// Written as the source parameter of each controller that lacks one; it stays empty unless a
    /// derived class assigns it before the import.
    /// </summary>
    protected string Source = string.Empty;

    protected BaseImporter()
    {
    }

    /// <summary>
    /// Returns true with the built controllers in resultData, or false with the caught exception;
    /// an input without any active structure still returns true, with an empty list.
    /// </summary>
    public virtual bool TryCreateComponentInformation(System.IO.Stream inputStream, out IList<EngineeringComponentData> resultData, out Exception exception)
    {
        // Both outs are set before the try so they are defined on every return; resultData is
        // filled in place below, so after a failure it can still hold the controllers added before
        // the throw.
        resultData = new List<EngineeringComponentData>();
        exception = null;
        try
        {
            // Holds every supported component built in the first pass; the grouping pass below
            // looks components up in it by ComponentType and ComponentId.
            List<EngineeringComponentData> tmpComponents = new List<EngineeringComponentData>();
            // Reads the whole stream; malformed XML throws here and the catch below turns it into
            // a false result.
            XDocument xmlDoc = XDocument.Load(inputStream);
            // Picks the Parameter elements below a ProgramInformationGroup whose Id attribute is
            // exactly "1"; groups with another Id or no Id are left out.
            IEnumerable<XElement> parameterElements = xmlDoc.Descendants(_ns + "ProgramInformation").Descendants(_ns + "ProgramInformationGroup")
                .Where(item => item.Attribute("Id")?.Value == "1").Descendants(_ns + "Parameter").Where(item => item.Parent != null);

            List<EngineeringAttributeData> programInfomation = new List<EngineeringAttributeData>();

            foreach (var programInfo in parameterElements)
            {
                // Only whitelisted names pass; a Parameter without a Name attribute throws here,
                // which makes the whole import return false.
                if (ParameterNecessary(programInfo.Attribute("Name").Value))
                {
                    // Drops the one-letter type prefix, so "sApplication" becomes "Application";
                    // the whitelist check guarantees the name is not empty.
                    var name = programInfo.Attribute("Name").Value.Substring(1);
                    var parameter = new EngineeringAttributeData
                    {
                        Name = name,
                        Value = programInfo.Value,
                        Description = string.Empty,
                        Unit = GetDataUnit(programInfo.Attribute("Name").Value),
                        DefaultValue = string.Empty,
                        DataType = GetDataType(programInfo.Attribute("Name").Value)
                    };
                    programInfomation.Add(parameter);
                }
            }

            // Check if application which is sent is not in "seriously" manual mode i.e. in this mode we prohibt the import at all.
            IEnumerable<XElement> strCheckManual = xmlDoc.Descendants(_ns + "SystemStructure").Descendants(_ns + "Parameter")
                .Where(item => item.Attribute("Name")?.Value.ToLowerInvariant() == "bactive" && item.Value.ToLowerInvariant() == "true")
                .Select(item => item.Parent);

            // Materialises the active-structure query once; the selected elements are the parents
            // of each Parameter named bActive, in any letter case, whose value is true in any
            // letter case.
            IEnumerable<XElement> strCheckManualArr = strCheckManual as XElement[] ?? strCheckManual.ToArray();
            // Searches Component elements under SystemBlock elements below those parents only, so
            // a file with no active flag yields no components and an empty, successful result; a
            // Component needs a TypeOfComponent attribute to be read at all.
            IEnumerable<XElement> components = strCheckManualArr.Descendants(_ns + "SystemBlock").Descendants(_ns + "Component")
                .Where(item => item.Attribute("TypeOfComponent") != null);
            foreach (XElement component in components)
            {
                // A type named in the cases below is not added to tmpComponents, so it takes no
                // part in grouping and never appears in the result.
                var type = component.Attribute("TypeOfComponent").Value;
                switch (type)
                {
                    case "MultiAxis":
                        // User should be informed that this type of component is not (yet) supported
                        break;
                    case "CableEncoder":
                        // User should be informed that this type of component is not (yet) supported
                        break;
                    case "Adapter":
                        // User should be informed that this type of component is not (yet) supported
                        break;
                    case "Tube":
                        // User should be informed that this type of component is not (yet) supported
                        break;
                    case "Valve":
                        // User should be informed that this type of component is not (yet) supported
                        break;
                    case "Joint":
                        // User should be informed that this type of component is not (yet) supported
                        break;
                    case "FlowControl":
                        // User should be informed that this type of component is not (yet) supported
                        break;
                    case "PowerSupply":
                        // User should be informed that this type of component is not (yet) supported
                        break;
                    case "ShockAbsorber":
                        // User should be informed that this type of component is not (yet) supported
                        break;
                    // Every other type, including Controller, Drive and Layer, which the grouping
                    // pass looks for, is built into a component here.
                    default:
                        // The six queries are lazy and only run in the loops below; each keeps the
                        // Parameters whose direct parent has the given TypeOfGroup.
                        IEnumerable<XElement> infoParameterElements = component.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter")
                            .Where(item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Info");
                        IEnumerable<XElement> tempParameterElements = component.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter")
                            .Where(item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Temporary");
                        IEnumerable<XElement> paramParameterElemenets = component.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter")
                            .Where(item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Parameter");
                        // Of the Result groups only those without an Id, or with Id "0", are read,
                        // so other result sets are left out.
                        IEnumerable<XElement> resultParameterElements = component.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter")
                            .Where(item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Result" && (item.Parent.Attribute("Id") == null || item.Parent.Attribute("Id")?.Value == "0"));
                        IEnumerable<XElement> portParameterElements = component.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter")
                            .Where(item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Port");
                        IEnumerable<XElement> databaseParameterElements = component.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter")
                            .Where(item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Database");

                        List<EngineeringProductPartData> parts = new List<EngineeringProductPartData>();
                        // The product keeps an empty parts list; the Info fields below fill its
                        // part number, order code and its own parameter set.
                        EngineeringProductData engineeringProductData = new EngineeringProductData { Parts = parts, ParameterSet = new ParameterSetData() };

                        EngineeringComponentData engineeringData = new EngineeringComponentData { Product = engineeringProductData, ParameterSet = new ParameterSetData() };

                        foreach (XElement parameter in infoParameterElements)
                        {
                            var name = parameter.Attribute("Name")?.Value;
                            // Unnamed or non-whitelisted Info parameters are skipped.
                            if (name != null && ParameterNecessary(name))
                            {
                                var subNameString = name.Substring(1);

                                // PartNumber needs an exact match, while the next two checks only
                                // need the text to contain OrderCode or Name; the checks run in
                                // order and the first match wins.
                                if (subNameString.Equals("PartNumber"))
                                {
                                    engineeringProductData.PartNumber = parameter.Value;
                                }
                                else if (subNameString.Contains("OrderCode"))
                                {
                                    // The order code also becomes the product's name.
                                    engineeringProductData.Name = engineeringProductData.OrderCode = parameter.Value;
                                }
                                else if (subNameString.Contains("Name"))
                                {
                                    // The name value may hold several parts joined by ":~:"; only
                                    // the last part is kept, so "Category:Value:~:Axis1" gives "Axis1".
                                    engineeringData.Name = parameter.Value?.Split(new[] { ":~:" }, StringSplitOptions.None).LastOrDefault();
                                }
                                else
                                {
                                    // Any other Info field lands in the product's parameter set,
                                    // not the component's; this is where the drive's
                                    // TypeOfMovement comes from for SetMovementType. An explicit
                                    // Unit attribute wins over the lookup table.
                                    var engineeringAttributeForParameterPart = new EngineeringAttributeData
                                    {
                                        Name = subNameString,
                                        Value = parameter.Value,
                                        Description = string.Empty,
                                        Unit = parameter.Attribute("Unit")?.Value != null ? parameter.Attribute("Unit")?.Value : GetDataUnit(parameter.Attribute("Name")?.Value),
                                        DefaultValue = string.Empty,
                                        DataType = GetDataType(parameter.Attribute("Name")?.Value)
                                    };

                                    engineeringProductData.ParameterSet.Add(engineeringAttributeForParameterPart);
                                }
                            }
                        }

                        // Groups are added in the order Parameter, Temporary, Result, Port,
                        // Database, which is also their order in the parameter set, so later
                        // FirstOrDefault lookups by name see the earliest entry.
                        foreach (XElement parameter in paramParameterElemenets)
                        {
                            AddParameter(engineeringData, parameter);
                        }

                        foreach (XElement parameter in tempParameterElements)
                        {
                            AddParameter(engineeringData, parameter);
                        }

                        foreach (XElement parameter in resultParameterElements)
                        {
                            AddParameter(engineeringData, parameter);
                        }

                        foreach (XElement parameter in portParameterElements)
                        {
                            // The port's component type and id, matched without regard to letter
                            // case, are renamed ComponentTypePort and ComponentIdPort so they do
                            // not clash with the component's own ComponentType and ComponentId
                            // added below; the grouping pass reads them as the type and id of the
                            // component this one connects to.
                            if (parameter.Attribute("Name").Value.ToLowerInvariant().Equals("scomponenttype"))
                            {
                                AddParameter(engineeringData, parameter, "ComponentTypePort");
                            }
                            else if (parameter.Attribute("Name").Value.ToLowerInvariant().Equals("icomponentid"))
                            {
                                AddParameter(engineeringData, parameter, "ComponentIdPort");
                            }
                            else
                            {
                                AddParameter(engineeringData, parameter);
                            }
                        }

                        foreach (XElement parameter in databaseParameterElements)
                        {
                            AddParameter(engineeringData, parameter);
                        }

                        // ComponentType comes from the TypeOfComponent attribute; together with
                        // ComponentId it is what other components' port entries are matched
                        // against.
                        engineeringData.ParameterSet.Add(new EngineeringAttributeData
                        {
                            Name = "ComponentType",
                            Value = type,
                            Description = "Defines the type of a component of a drive configuration (e.g. Controller, Motor, Gear, ...)",
                            Unit = string.Empty,
                            DefaultValue = string.Empty,
                            DataType = "string"
                        });
                        // The type variable is reused for the Id attribute; a Component without an
                        // Id throws here and fails the import.
                        type = component.Attribute("Id").Value;
                        engineeringData.ParameterSet.Add(new EngineeringAttributeData
                        {
                            Name = "ComponentId",
                            Value = type,
                            Description = "Defines the id component of a drive configuration (used for identification which components belong together)",
                            Unit = string.Empty,
                            DefaultValue = string.Empty,
                            DataType = "string"
                        });
                        // Only components of a supported type reach this list, each with a
                        // ComponentType and a ComponentId entry, which the lookups in the grouping
                        // pass rely on.
                        tmpComponents.Add(engineeringData);
                        break;
                }
            }

            // Maps each group's anchor component to the list of its members; when a group is
            // created its anchor is in its own list.
            Dictionary<EngineeringComponentData, List<EngineeringComponentData>> portConnections = new Dictionary<EngineeringComponentData, List<EngineeringComponentData>>();
            // Collects the groups that end up without a controller.
            Dictionary<EngineeringComponentData, List<EngineeringComponentData>> remainingComponents = new Dictionary<EngineeringComponentData, List<EngineeringComponentData>>();
            // Components without both port entries are skipped here; they join a group only when
            // another component's port points at them. Example: a Drive whose port names
            // Controller with id 1 finds no group yet, so the scan below finds the Controller with
            // Id 1 and creates Controller → [Drive, Controller]; a Motor whose port names Drive
            // with id 2 then matches that Drive as a member and is appended to the same group.
            foreach (EngineeringComponentData component in tmpComponents.ToList())
            {
                ParameterData portType = component.ParameterSet.FirstOrDefault((param) => param.Name.Equals("ComponentTypePort"));
                ParameterData portId = component.ParameterSet.FirstOrDefault((param) => param.Name.Equals("ComponentIdPort"));
                if (portId != null && portType != null)
                {
                    var portCompType = portType.GetValue<string>();
                    var portCompId = portId.GetValue<string>();
                    List<EngineeringComponentData> tmpPortComponents = new List<EngineeringComponentData>();
                    bool componentFound = false;
                    // First looks for an existing group whose anchor, or any member, has exactly
                    // the type and id the port names; the string comparisons are ordinal and
                    // case-sensitive.
                    foreach (EngineeringComponentData mainComponent in portConnections.Keys)
                    {
                        var mainCompType = mainComponent.ParameterSet.FirstOrDefault((param) => param.Name.Equals("ComponentType"));
                        var mainCompId = mainComponent.ParameterSet.FirstOrDefault((param) => param.Name.Equals("ComponentId"));
                        // Keys always come from tmpComponents, so their ComponentType and
                        // ComponentId entries exist and these lookups are not null.
                        if (mainCompType.GetValue<string>().Equals(portCompType) && mainCompId.GetValue<string>().Equals(portCompId))
                        {
                            componentFound = true;
                            portConnections[mainComponent].Add(component);
                            break;
                        }
                        else
                        {
                            foreach (var existingComponent in portConnections[mainComponent])
                            {
                                mainCompType = existingComponent.ParameterSet.FirstOrDefault((param) => param.Name.Equals("ComponentType"));
                                mainCompId = existingComponent.ParameterSet.FirstOrDefault((param) => param.Name.Equals("ComponentId"));
                                if (mainCompType.GetValue<string>().Equals(portCompType) && mainCompId.GetValue<string>().Equals(portCompId))
                                {
                                    componentFound = true;
                                    // The break right after Add is needed: the inner loop is
                                    // enumerating this same list, and moving on after changing it
                                    // would make the enumerator throw.
                                    portConnections[mainComponent].Add(component);
                                    break;
                                }
                            }

                            // Stops the outer search once a member matched, so the component joins
                            // a single group.
                            if (componentFound)
                            {
                                break;
                            }
                        }
                    }

                    if (!componentFound)
                    {
                        // No group matched, so all built components are scanned for the port
                        // target, which can include the component itself; only the first match is
                        // used below.
                        foreach (EngineeringComponentData tmpComponent in tmpComponents)
                        {
                            var tmpCompType = tmpComponent.ParameterSet.FirstOrDefault((param) => param.Name.Equals("ComponentType"))?.GetValue<string>();
                            var tmpCompId = tmpComponent.ParameterSet.FirstOrDefault((param) => param.Name.Equals("ComponentId"))?.GetValue<string>();
                            if (tmpCompType.Equals(portCompType) && tmpCompId.Equals(portCompId))
                            {
                                tmpPortComponents.Add(tmpComponent);
                            }
                        }

                        // The port points at nothing that was built, for example at a skipped
                        // type, so the component becomes the anchor and sole member of its own
                        // group.
                        if (tmpPortComponents.Count == 0)
                        {
                            // A component can already be an anchor because an earlier component's
                            // port pointed at it; it then stays in that group, and Add, which
                            // would throw on a duplicate key, is skipped.
                            if (!portConnections.ContainsKey(component))
                            {
                                // create new component representing the port connection, to ensure that this component isn't ignored.
                                // adding a new component for the port connection seems a little bit strange and isn't a really good approach
                                // it's a temporary solution to ensure, that no port connections are dorpped. In a furture release, the portconnections could be handled diffrently.
                                portConnections.Add(component, new List<EngineeringComponentData> { component });
                            }
                        }
                        else
                        {
                            // The first match cannot already be a key: any key with this type and
                            // id would have been found by the search above, so this Add does not
                            // collide. The port's owner is listed before its target.
                            portConnections.Add(tmpPortComponents[0], new List<EngineeringComponentData> { component, tmpPortComponents[0] });
                        }
                    }
                }
            }

            // Records controllers whose movement type is already set, so a controller that leads
            // more than one group gets only one TypeOfMovement entry.
            HashSet<EngineeringComponentData> movementTypeSet = new HashSet<EngineeringComponentData>();
            foreach (KeyValuePair<EngineeringComponentData, List<EngineeringComponentData>> mainComponentDictionary in portConnections)
            {
                EngineeringComponentData mainComponent = null;
                // Iterates a copy because Layer and Controller entries are removed from the group
                // list inside the loop.
                foreach (var component in mainComponentDictionary.Value.ToList())
                {
                    var propertyType = component.ParameterSet?.FirstOrDefault(param => param.Name == "ComponentType")?.GetValue<string>();
                    if (propertyType != null)
                    {
                        if (propertyType.Equals("Layer"))
                        {
                            // Layer components are dropped from the group and never reach the
                            // result.
                            mainComponentDictionary.Value.Remove(component);
                        }
                        else if (propertyType.Equals("Controller"))
                        {
                            // If a group holds several controllers, each is processed here and the
                            // last one is used as the group's main component below.
                            mainComponent = component;

                            //Add Source Parameter
                            if (!mainComponent.ParameterSet.Any((para) => para.Name.Equals(ParameterName.Source)))
                            {
                                // Adds the source parameter from the Source field only if the
                                // controller lacks one, so a repeated visit does not duplicate it.
                                mainComponent.ParameterSet.Add(ParameterDataFactory.Create<string>(ParameterName.Source, Source));
                            }

                            if (mainComponent.Children == null)
                            {
                                // Children may already hold entries from an earlier group this
                                // controller led; the new members are appended to them.
                                mainComponent.Children = new List<EngineeringComponentData>();
                            }

                            // The controller is removed before its group members are attached as
                            // its children, so it does not end up as its own child; Layer and
                            // Controller entries are never attached.
                            mainComponentDictionary.Value.Remove(mainComponent);
                            // Layers later in the list, and other controllers, are still present
                            // at this point, so this filter keeps them out of the children.
                            mainComponent.Children.AddRange(mainComponentDictionary.Value.Where(c =>
                            {
                                var t = c.ParameterSet?.FirstOrDefault(param => param.Name == "ComponentType")?.GetValue<string>();
                                return t != "Layer" && t != "Controller";
                            }));

                            // A controller that leads several groups is listed once.
                            if (!resultData.Contains(mainComponent))
                            {
                                resultData.Add(mainComponent);
                            }
                        }
                    }
                }

                // No controller was found, so the whole group, minus any Layer entries, goes to
                // the orphan handler.
                if (mainComponent == null)
                {
                    remainingComponents.Add(mainComponentDictionary.Key, mainComponentDictionary.Value);
                }
                else
                {
                    // SetMovementType throws when the controller has no Drive child, which fails
                    // the whole import.
                    if (movementTypeSet.Add(mainComponent))
                    {
                        SetMovementType(mainComponent);
                    }

                    // Runs for every group a controller leads, after its children are attached,
                    // since the name may come from a child.
                    mainComponent.Name = GetMainComponentName(mainComponent);
                }
            }

            //If there is a list of remaining components, that haven't been ported, each of them should be handled solely.
            if (remainingComponents.Any())
            {
                // Called only when some group lacked a controller.
                HandleOrphanComponents(resultData, remainingComponents);
            }

            // Success even if no controller was found; resultData is then empty unless the orphan
            // handler filled it.
            return true;
        }
        catch (Exception ex)
        {
            // Any failure above, such as a missing Name or Id attribute, a missing drive or
            // malformed XML, ends up here.
            exception = ex;
            return false;
        }
    }

    /// <summary>
    /// Receives the result list and the controller-less groups keyed by their anchor; the base
    /// version does nothing, so such groups are dropped unless a derived importer adds them.
    /// </summary>
    protected virtual void HandleOrphanComponents(
        IList<EngineeringComponentData> importedComponents,
        Dictionary<EngineeringComponentData, List<EngineeringComponentData>> orphanComponentDict)
    {
    }

    /// <summary>
    /// Adds the type of movement (linear or rotary) of the drive among the children to the given component.
    /// </summary>
    /// <param name="component">the main component whose children contain the drive</param>
    protected void SetMovementType(EngineeringComponentData component)
    {
        // Uses the first child whose ComponentType is Drive.
        string type = string.Empty;
        var drive = component.Children.FirstOrDefault(c => c.ParameterSet?.FirstOrDefault(param => param.Name == "ComponentType")?.GetValue<string>().Equals("Drive") == true);
        if (drive == null)
        {
            throw new Exception("No drive component found in import file!");
        }

        // A TypeOfMovement value from the drive's Info fields, stored in its product parameter
        // set, takes precedence.
        if (drive.Product.ParameterSet.Any((p) => p.Name.Equals("TypeOfMovement")))
        {
            type = drive.Product.ParameterSet.FirstOrDefault((p) => p.Name.Equals("TypeOfMovement"))?.GetValue<string>();
        }

        // When the product gives no usable value, the drive's component parameters StartPosition
        // and StartAngle, imported from dStartPosition and dStartAngle, decide the type.
        if (string.IsNullOrWhiteSpace(type))
        {
            //Check if StartPosition exists, which means it's a linear drive.
            if (drive.ParameterSet.Any((para) => para.Name.Equals("StartPosition")))
            {
                type = "linear";
            }

            //Check if StartAngle exists, which means it's a rotary drive. (This should NEVER happen, because StartAngle and StartPosition shouldn't be in the same config)
            if (drive.ParameterSet.Any((para) => para.Name.Equals("StartAngle")))
            {
                if (!string.IsNullOrWhiteSpace(type))
                {
                    throw new Exception("There was a StartPosition as well as a StartAngle parameter in the file, this shouldn't happen!");
                }

                type = "rotary";
            }
        }

        if (string.IsNullOrWhiteSpace(type))
        {
            // Neither a product value nor either start parameter was found; the exception fails
            // the import.
            throw new Exception("It couldn't been determined, if the configuration is linear or rotary, this shouldn't happen!");
        }

        var engineeringData = new EngineeringAttributeData
        {
            Name = "TypeOfMovement",
            Value = type,
            Description = "Describes the type of the application (linear or rotary)",
            Unit = string.Empty,
            DefaultValue = string.Empty,
            DataType = "string"
        };

        // The entry is added to the controller, not to the drive.
        component.ParameterSet.Add(engineeringData);
    }

    /// <summary>
    /// Prefers the controller's own name, then the first child with a non-blank name, then the
    /// product order code, which may be null when no order code was read. Example: a nameless
    /// controller whose children are a Drive named "Axis1" and a Motor named "M" gets "Axis1".
    /// </summary>
    protected virtual string GetMainComponentName(EngineeringComponentData mainComponent)
    {
        if (!string.IsNullOrWhiteSpace(mainComponent.Name.DefaultValue))
        {
            return mainComponent.Name.DefaultValue;
        }

        string mainComponentName = mainComponent.Children.FirstOrDefault(child => !string.IsNullOrWhiteSpace(child.Name.DefaultValue))?.Name.DefaultValue;
        if (string.IsNullOrWhiteSpace(mainComponentName))
        {
            mainComponentName = mainComponent.Product.OrderCode;
        }

        return mainComponentName;
    }

    /// <summary>
    /// Returns false for null or empty names and for the two listed names, and true for any other;
    /// in AddParameter true means the first letter is a type prefix to strip.
    /// </summary>
    public bool IsDataTypeInParameterName(string parameterName)
    {
        if (string.IsNullOrEmpty(parameterName))
        {
            return false;
        }

        // In this class neither listed name passes ParameterNecessary, so the branch that keeps
        // them whole only matters when a derived class widens the whitelist.
        return parameterName != "ZYL_TYP" && parameterName != "WIRK_DURCH";
    }

    /// <summary>
    /// Adds one whitelisted XML parameter to the component's parameter set; name, when given and
    /// not blank, replaces the derived name.
    /// </summary>
    protected void AddParameter(EngineeringComponentData engineeringData, XElement parameter, string name = null)
    {
        var parameterNameString = parameter.Attribute("Name")?.Value;
        if (parameterNameString == null || !ParameterNecessary(parameterNameString))
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(name))
        {
            if (IsDataTypeInParameterName(parameterNameString))
            {
                // Strips the type prefix, so "dStroke" becomes "Stroke"; the data type and unit
                // still use the full name.
                name = parameterNameString.Substring(1);
            }
            else
            {
                name = parameterNameString;
            }
        }

        // Unit is the element's Unit attribute if present, otherwise the lookup by full name, so
        // "dStroke" with no Unit attribute gets "m".
        var engineeringAttributeForParameterPart = new EngineeringAttributeData
        {
            Name = name,
            Value = parameter.Value,
            Description = string.Empty,
            Unit = parameter.Attribute("Unit")?.Value != null ? parameter.Attribute("Unit")?.Value : GetDataUnit(parameter.Attribute("Name")?.Value),
            DefaultValue = string.Empty,
            DataType = GetDataType(parameterNameString)
        };

        // A non-blank Number attribute is kept as a child entry named Number; without it the
        // attribute gets no children and the empty set made here is discarded.
        var number = parameter.Attribute("Number")?.Value;
        var subEngParamSet = new ParameterSetData();
        if (!string.IsNullOrWhiteSpace(number))
        {
            subEngParamSet.Add(new EngineeringAttributeData("Number", number));
            engineeringAttributeForParameterPart.Children = subEngParamSet;
        }

        engineeringData.ParameterSet.Add(engineeringAttributeForParameterPart);
    }

    /// <summary>
    /// Whitelist of full parameter names, prefix included, matched exactly and case-sensitively;
    /// null, empty and unlisted names return false. It decides which XML parameters are read at
    /// all, both in AddParameter and in the Info handling above.
    /// </summary>
    protected virtual bool ParameterNecessary(string parameter)
    {
        if (string.IsNullOrEmpty(parameter))
        {
            return false;
        }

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
            // iComponentId and sComponentType are needed for the port renaming; without them no
            // port entries are imported and no component can join a group.
            case "iComponentId":
            case "dTemperature":
            case "sComponentType":
            // dStartPosition and dStartAngle feed the linear or rotary fallback in
            // SetMovementType.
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
            // sTypeOfMovement must stay listed, or the product value that SetMovementType reads
            // first is never imported.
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
    /// Maps the first letter of the full name to a type name, so "dMass" gives "Double"; the match
    /// is case-sensitive, so an unprefixed name such as "Voltage", an unknown letter or an empty
    /// name gives an empty string.
    /// </summary>
    protected static string GetDataType(string parameter)
    {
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
    /// Maps an exact full name to its unit symbol; unknown names, and a null name, fall to the
    /// default and get an empty string. Prefixed names and a few unprefixed ones such as "Voltage"
    /// are listed, and a Unit attribute, when present, overrides this table.
    /// </summary>
    protected static string GetDataUnit(string parameter)
    {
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
            // Angular accelerations are listed apart from the linear ones above and get rad/s².
            case "dAngularAccelerationMax":
            case "dAngularDecelerationMax":
                return "rad/s²";
            case "dJerkQuickstop":
            case "dJerkMax":
            case "dJerkAcceleration":
            case "dJerkDeceleration":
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
            // Voltage names are matched with or without the d prefix and with the listed suffixes,
            // all giving volts.
            case "ServoVoltageValue-1":
            case "StepperVoltageValue-0":
            case "StepperVoltageValue-1":
            case "ServoVoltageValue":
            case "Voltage":
            case "dVoltage":
                return "V";
            default:
                return string.Empty;
        }
    }
}
