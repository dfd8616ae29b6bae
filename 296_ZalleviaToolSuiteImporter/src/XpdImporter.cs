/*
 * Reads an XML project export and turns its active system structure into a ComponentGraphData. The
 * result has one controller component, and every other drive component is a child of that
 * controller. TryCreateComponentInformation loads the document, calls the inherited
 * CheckApplication, and walks each Component element inside active SystemStructure sections. It
 * sorts each component's parameters into product data, component data and accessory parts, keeping
 * only the names that ParameterNecessary accepts. It then attaches the position-control parameters
 * to the controller and returns it as the single entry in the result.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Zallevia.Common.Contract;
using LocalizedString = Zallevia.Common.Contract.LocalizedString;
using Zallevia.Tool.ToolToToolContractAgreements;

namespace Zallevia.ToolSuite.Importer
{
    /// <summary>
    /// Specialises the base calc-tool importer with a configuration name used for the controller,
    /// an application identifier, and a longer whitelist of accepted parameter names.
    /// </summary>
    public class XpdImporter : ZalleviaCalcToolImporter

    {
        /// <summary>
        /// Set once in the constructor and used as the name of the controller component, which also
        /// becomes the name of the single ComponentData in the result.
        /// </summary>
        private readonly string _configurationName;
        /// <summary>
        /// Every element lookup in the importer is qualified with this namespace, so elements in
        /// any other namespace are not matched and are silently skipped.
        /// </summary>
        private readonly XNamespace _ns = "http://www.zallevia.simulation.com/ZalleviaCalcTool";

        public XpdImporter(string configurationName)
        {
            _configurationName = configurationName;
        }


        /// <summary>
        /// Application identifier this importer reports to its base class through the overridden
        /// property.
        /// </summary>
        protected override string ExpectedApplication => "PositioningDrives";

        public override bool TryCreateComponentInformation(IBuffer inputData,
            out ComponentGraphData resultData, out Exception exception)
        {
            // Built before the try block so the out value is never null; if anything throws, the
            // caller gets these empty lists, because components are only added after every step
            // has succeeded.
            resultData = new ComponentGraphData { Components = new List<ComponentData.Contract.ComponentData>(), Connections = new List<ConnectionData>() };
            List<EngineeringComponentData> rootComponents = new List<EngineeringComponentData>();

            exception = null;
            try
            {
                EngineeringComponentData controller = null;
                List<EngineeringComponentData> components = new List<EngineeringComponentData>();
                XDocument xDoc;

                // The stream is disposed as soon as loading finishes; all later queries run
                // against the in-memory XDocument.
                using (var stream = inputData.Open())
                {
                    xDoc = XDocument.Load(stream);
                }

                // Runs before any content is extracted from the document.
                CheckApplication(xDoc, inputData.Name);

                var system = new XElement("System");
                var projectInfo = xDoc.Descendants(_ns + "ProgramInformation")
                    .Descendants(_ns + "ProgramInformationGroup").Descendants(_ns + "Parameter").Select(item => item);
                var projectInfoArray = projectInfo as XElement[] ?? projectInfo.ToArray();
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "PositioningDrivesVersion"),
                    projectInfoArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProgramVersionInfo")?.Value));
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "FileName"),
                    projectInfoArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProjectName1")
                        ?.Value));
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "ProjectName"),
                    projectInfoArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProjectName1")
                        ?.Value));
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "ProjectAuthor"),
                    projectInfoArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProjectEditor")
                        ?.Value));
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "CustomerName"),
                    projectInfoArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sCustomerEditor")
                        ?.Value));
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "CustomerAddress1"),
                    projectInfoArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sCustomerAddress1")
                        ?.Value));
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "CustomerAddress2"),
                    projectInfoArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sCustomerAddress2")
                        ?.Value));
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "CustomerAddress3"),
                    projectInfoArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sCustomerAddress3")
                        ?.Value));
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "Description"),
                    projectInfoArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProjectRemarks")
                        ?.Value));

                var projectInfoParameter = xDoc.Descendants(_ns + "ProgramInformation")
                    .Descendants(_ns + "ProgramInformationGroup").Where(item => item.Attribute("Id")?.Value == "1")
                    .Descendants(_ns + "Parameter").Where(item => item.Parent != null);
                var graphdataParameterChildren = new List<EngineeringAttributeData>();

                foreach (var element in projectInfoParameter)
                {
                    if (!ParameterNecessary(element.Attribute("Name").Value)) continue;

                    var name = element.Attribute("Name").Value.Substring(1);
                    EngineeringAttributeData parameter = new EngineeringAttributeData
                    {
                        Name = name,
                        Value = element.Value,
                        Description = string.Empty,
                        Unit = GetDataUnit(element.Attribute("Name").Value),
                        DefaultValue = string.Empty,
                        DataType = GetDataType(element.Attribute("Name").Value)
                    };
                    graphdataParameterChildren.Add(parameter);
                }

                // Keeps only Parameter elements named bActive whose text is exactly "True" (the
                // comparison is case-sensitive), then maps each to its parent, so only active
                // system-structure sections are searched below.
                var sysStructInformation = xDoc.Descendants(_ns + "SystemStructure").Descendants(_ns + "Parameter").Where(
                    item =>
                    {
                        if (item != null && item.Attribute("Name") != null)
                        {
                            if (item.Attribute("Name")?.Value == "bActive")
                            {
                                return item.Value == "True";
                            }
                        }

                        return false;
                    }).Select(item => item.Parent);
                var sysStructInformationArray = sysStructInformation as XElement[] ?? sysStructInformation.ToArray();
                var motionProfile = sysStructInformationArray?.Descendants(_ns + "Parameter");
                var systemMotionProfileArray = motionProfile as XElement[] ?? motionProfile.ToArray();
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "MotionProfile"),
                    systemMotionProfileArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sMotionProfileName")
                        ?.Value));
                system.Add(new XElement("Parameter",
                    new XAttribute("Name", "Application"),
                    systemMotionProfileArray.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sApplication")
                        ?.Value));

                var sysStructBlocks = sysStructInformationArray?.Descendants(_ns + "SystemBlock");
                // Requiring the TypeOfComponent attribute here means the later reads of that
                // attribute's Value cannot hit a missing attribute.
                var components2 = sysStructBlocks?.Descendants(_ns + "Component")
                    .Where(item => item != null && item.Attribute("TypeOfComponent") != null);

                foreach (var sysStructComponent in components2)
                {
                    // Each of these queries takes Parameter elements from any depth under a
                    // ComponentGroup but checks TypeOfGroup only on the element's direct parent. A
                    // Parameter nested one level deeper under a matching group is therefore not
                    // selected.
                    var sysStructComponentGroupOfInfo = sysStructComponent.Descendants(_ns + "ComponentGroup")
                        .Descendants(_ns + "Parameter").Where(
                            item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Info");
                    var sysStructComponentGroupOfGuide = sysStructComponent.Descendants(_ns + "ComponentGroup")
                        .Descendants(_ns + "Parameter").Where(
                            item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Guide");
                    var sysStructComponentGroupOfParameter = sysStructComponent.Descendants(_ns + "ComponentGroup")
                        .Descendants(_ns + "Parameter").Where(
                            item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Parameter");
                    var sysStructComponentAccessories = sysStructComponent.Descendants(_ns + "Accessory").Select(
                        item => item);

                    // The product below holds a reference to this list, so accessory parts added
                    // to it later in the loop appear in the product's Parts.
                    var graphdataParameterPartParts = new List<EngineeringProductPartData>();

                    var graphdataComponentPartproduct = new EngineeringProductData
                    {
                        Parts = graphdataParameterPartParts,
                        ParameterSet = new ParameterSetData()
                    };

                    // Component-level record for one XML Component: Info values go to its product,
                    // while Parameter and Guide values and the ComponentType attribute go to its
                    // own ParameterSet.
                    var graphdataParameterPartproductParameterSet = new EngineeringComponentData()
                    {
                        Product = graphdataComponentPartproduct,
                        ParameterSet = new ParameterSetData()
                    };

                    foreach (var element in sysStructComponentGroupOfInfo)
                    {
                        if (!ParameterNecessary(element.Attribute("Name").Value)) continue;

                        // Accepted names carry a one-character prefix that is dropped for the
                        // stored name, e.g. "iPartNo" becomes "PartNo". GetDataUnit and
                        // GetDataType still receive the full prefixed name.
                        var name = element.Attribute("Name").Value.Substring(1);
                        // The PartNo check is an exact match, but the order-code test below uses
                        // Contains, so any stripped name containing "OrderCode" takes that branch.
                        if (name.Equals("PartNo"))
                        {
                            graphdataComponentPartproduct.PartNumber = element.Value;
                        }
                        else
                        {
                            if (name.Contains("OrderCode"))
                            {
                                // A chained assignment: the text is stored as the product's
                                // OrderCode, then cast to LocalizedString and used as the name of
                                // both the product and the component. For a Controller this name
                                // is replaced by the configuration name further down.
                                graphdataParameterPartproductParameterSet.Name = graphdataComponentPartproduct.Name = (LocalizedString)(graphdataComponentPartproduct.OrderCode = element.Value);
                            }
                            else
                            {
                                var parameter = new EngineeringAttributeData
                                {
                                    Name = name,
                                    Value = element.Value,
                                    Description = string.Empty,
                                    Unit = GetDataUnit(element.Attribute("Name").Value),
                                    DefaultValue = string.Empty,
                                    DataType = GetDataType(element.Attribute("Name").Value)
                                };
                                graphdataComponentPartproduct.ParameterSet.Add(parameter);
                            }
                        }
                    }

                    foreach (var element in sysStructComponentGroupOfParameter)
                    {
                        // Uses a null-conditional read, so a Parameter without a Name attribute is
                        // skipped instead of throwing.
                        var name = element.Attribute("Name")?.Value;
                        if (name == null || !ParameterNecessary(name)) continue;

                        var newName = name.Substring(1);
                        var parameter = new EngineeringAttributeData
                        {
                            Name = newName,
                            Value = element.Value,
                            Description = string.Empty,
                            Unit = GetDataUnit(name),
                            DefaultValue = string.Empty,
                            DataType = GetDataType(name)
                        };
                        graphdataParameterPartproductParameterSet.ParameterSet.Add(parameter);
                    }

                    foreach (var element in sysStructComponentGroupOfGuide)
                    {
                        var name = element.Attribute("Name").Value;
                        if (name == null || !ParameterNecessary(name)) continue;

                        // Parameter-group and Guide-group values land in the same component
                        // ParameterSet, Parameter group first, so a name present in both groups is
                        // added twice.
                        var newName = name.Substring(1);
                        var parameter = new EngineeringAttributeData
                        {
                            Name = newName,
                            Value = element.Value,
                            Description = string.Empty,
                            Unit = GetDataUnit(name),
                            DefaultValue = string.Empty,
                            DataType = GetDataType(name)
                        };
                        graphdataParameterPartproductParameterSet.ParameterSet.Add(parameter);
                    }

                    // Every component gets a ComponentType attribute holding the raw
                    // TypeOfComponent text, added after the group parameters so it is last in the
                    // set at this point.
                    var compType = sysStructComponent.Attribute("TypeOfComponent").Value;
                    var typAttribute = new EngineeringAttributeData
                    {
                        Name = "ComponentType",
                        Value = compType,
                        Description =
                            "Defines the type of a component of a drive configuration (e.g. Controller, Motor, Gear, ...",
                        Unit = string.Empty,
                        DefaultValue = string.Empty,
                        DataType = "string"
                    };
                    graphdataParameterPartproductParameterSet.ParameterSet.Add(typAttribute);

                    // Each AccessoryGroup under any Accessory of this component becomes one
                    // product part, named by the group's Id attribute. PartNo and OrderCode values
                    // set the part's fields, and every other accepted parameter goes into the
                    // part's ParameterSet.
                    foreach (var element in sysStructComponentAccessories.Descendants(_ns + "AccessoryGroup"))
                    {
                        var graphdataGraphdatabuilderparameterAccessories = new EngineeringProductPartData
                        {
                            Name = (LocalizedString)element.Attribute("Id").Value,
                            ParameterSet = new ParameterSetData()
                        };
                        foreach (var accessoriesGroup in element.Descendants(_ns + "Parameter"))
                        {
                            var name = accessoriesGroup.Attribute("Name")?.Value;
                            if (name == null || !ParameterNecessary(name)) continue;

                            var parameterName = name.Substring(1);
                            if (parameterName.Equals("PartNo"))
                            {
                                graphdataGraphdatabuilderparameterAccessories.PartNumber = accessoriesGroup.Value;
                            }
                            else if (parameterName.Contains("OrderCode"))
                            {
                                graphdataGraphdatabuilderparameterAccessories.OrderCode = accessoriesGroup.Value;
                            }
                            else
                            {
                                var parameter = new EngineeringAttributeData
                                {
                                    Name = parameterName,
                                    Value = accessoriesGroup.Value,
                                    Description = string.Empty,
                                    Unit = GetDataUnit(name),
                                    DefaultValue = string.Empty,
                                    DataType = GetDataType(name)
                                };
                                graphdataGraphdatabuilderparameterAccessories.ParameterSet.Add(parameter);
                            }
                        }

                        graphdataParameterPartParts.Add(graphdataGraphdatabuilderparameterAccessories);
                    }

                    // With several Controller components, each one overwrites the variable, so
                    // only the last is kept; earlier controllers are added neither to the result
                    // nor to the children list.
                    if (sysStructComponent.Attribute("TypeOfComponent").Value == "Controller")
                    {
                        // The controller's name comes from the configuration name, replacing any
                        // name taken from an order code above.
                        graphdataParameterPartproductParameterSet.Name = (LocalizedString)_configurationName;
                        controller = graphdataParameterPartproductParameterSet;
                    }
                    else
                    {
                        components.Add(graphdataParameterPartproductParameterSet);
                    }
                }

                // Position data comes only from Control elements whose TypeOfControl is
                // "ControllerPosition", found under ControlBlock elements of the active sections.
                var positionListComponents = sysStructInformationArray?.Descendants(_ns + "ControlBlock")
                    .Descendants(_ns + "Control")
                    .Where(item => item != null && item.Attribute("TypeOfControl")?.Value == "ControllerPosition");
                var movementParameters = new List<EngineeringAttributeData>();
                foreach (var component in positionListComponents)
                {
                    // Only ControlGroup elements with TypeOfGroup "Parameter" contribute. Their
                    // accepted Parameter descendants become the children of one "Position" entry
                    // for the control.
                    var positionParameters = component.Descendants(_ns + "ControlGroup").Where(item =>
                        item != null && item.Attribute("TypeOfGroup")?.Value == "Parameter");
                    var parameterArray = new List<EngineeringAttributeData>();
                    foreach (var x in positionParameters.Descendants(_ns + "Parameter"))
                    {
                        if (!ParameterNecessary(x.Attribute("Name").Value)) continue;
                        var movementsParameter = new EngineeringAttributeData
                        {
                            Name = x.Attribute("Name").Value.Substring(1),
                            Id = Guid.Empty,
                            Value = x.Value,
                            Description = string.Empty,
                            Unit = GetDataUnit(x.Attribute("Name").Value),
                            DefaultValue = string.Empty,
                            DataType = GetDataType(x.Attribute("Name").Value)
                        };

                        parameterArray.Add(movementsParameter);
                    }

                    // One entry per position control. Its Value is the Control's Id text and its
                    // Children hold that control's parameters; e.g. two matching controls produce
                    // two "Position" entries in the order they appear in the document.
                    movementParameters.Add(new EngineeringAttributeData
                    {
                        Name = "Position",
                        Id = Guid.Empty,
                        Value = component.Attribute("Id").Value,
                        Description = string.Empty,
                        Unit = string.Empty,
                        DefaultValue = string.Empty,
                        DataType = string.Empty,
                        Children = new ParameterSetData(parameterArray)
                    });
                }

                // If no component had TypeOfComponent "Controller", the controller is still null
                // here. The dereference throws, and the catch turns that into a false return
                // carrying the exception.
                controller.ParameterSet.Add(KnownEngineeringAttributes.GetPositionListAttributeData(movementParameters));
                controller.ParameterSet.Add(ParameterDataFactory.Create(ParameterName.Source, ParameterValue.Source.Xpd));
                // All non-controller components become the controller's children, so the graph is
                // one level deep under the controller.
                controller.Children = components;
                // Called after the children and position list are attached, so the inherited
                // SetMovementType sees the completed controller.
                SetMovementType(controller);
                rootComponents.Add(controller);

                // The root list holds exactly one controller at this point, so exactly one
                // ComponentData is added. Its name matches the controller's, which is the
                // configuration name. The Connections list stays empty.
                foreach (var component in rootComponents)
                {
                    resultData.Components.Add(new ComponentData.Contract.ComponentData { MainEngineeringComponent = component, Name = controller.Name });
                }

                return true;
            }
            catch (Exception exc)
            {
                // Any failure, from XML parsing to a missing controller, is reported through the
                // out parameter instead of being rethrown.
                exception = exc;
                return false;
            }
        }


        /// <summary>
        /// Decides which prefixed parameter names are imported. Null or empty names are rejected,
        /// the base class's accepted names pass first, and then this case-sensitive list is
        /// checked.
        /// </summary>
        protected override bool ParameterNecessary(string parameter)
        {
            if (string.IsNullOrEmpty(parameter))
            {
                return false;
            }

            if (base.ParameterNecessary(parameter))
            {
                return true;
            }

            // Matching is exact and case-sensitive, e.g. "dRatio" is accepted while "dratio" is
            // rejected unless the base class accepts it. Any name not listed here or in the base
            // is dropped from the import.
            switch (parameter)
            {
                case "sBrakeType":
                case "dTotalTime":
                case "dSpeedTime":
                case "dPauseTime":
                case "dDutyRatio":
                case "dDirectionMassX":
                case "dDirectionMassY":
                case "dDirectionMassZ":
                case "dMovedMassInput":
                case "dNoOfPhasesAC-0":
                case "dTargetPosition":
                case "dDirectionForceX":
                case "dDirectionForceY": 
                case "dDirectionForceZ":
                case "dForceX": 
                case "dForceY":
                case "dForceZ":
                case "iPartNo": 
                case "dMassMomentOfInertiaCentric":
                case "dMaxMovedMass":
                case "dExcentricity":
                case "dMassMomentOfInertiaInput":
                case "dMMIMode":
                case "dDensity":
                case "dDimension1":
                case "dDimension2":
                case "dDimension3":
                case "dRatio":
                case "sFieldbus":
                case "sMode":
                case "dInputValuePosition":
                case "dJerkAccelerationMax":
                case "dJerkDecelerationMax":
                case "dSpeedDisplacement":
                    return true;
            default: 
                    return false;
            }
        }
    }
}
