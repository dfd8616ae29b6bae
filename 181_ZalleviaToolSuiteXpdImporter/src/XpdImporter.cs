/*
 * Reads an XML drive configuration from a stream and builds a single EngineeringComponentData tree
 * from it. The controller component of the active system becomes the root, and each other
 * component that has a TypeOfComponent attribute becomes one of its children.
 * TryCreateComponentInformation walks the document in a fixed order: first the active
 * SystemStructure, then its SystemBlock components and their accessories, and last the
 * ControlBlock positions, which are attached to the root. ParameterNecessary filters each
 * parameter by its full prefixed name before it is copied, and the stored name drops that first
 * character. Any exception ends the import with false and puts the exception in the out parameter.
 */
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Zallevia.ToolSuite.XpdImporter
{
    /// <summary>
    /// Importer built on BaseImporter; it widens the base ParameterNecessary filter with its own
    /// fixed list of accepted parameter names.
    /// </summary>
    public class XpdImporter : BaseImporter
    {
        /// <summary>
        /// Name given to the root controller component. It replaces the order-code name that the
        /// component would otherwise receive from its Info group.
        /// </summary>
        private readonly string _configurationName;
        /// <summary>
        /// Every element lookup is qualified with this namespace, so elements in any other
        /// namespace are not matched and their queries simply come back empty.
        /// </summary>
        private readonly XNamespace _ns = "http://www.zallevia.simulation.com/ZalleviaCalcTool";

        public XpdImporter(string configurationName)
        {
            _configurationName = configurationName;
        }

        /// <summary>
        /// On success the method returns true, and resultData holds exactly one root component. On
        /// any exception it returns false, resultData stays the empty list created at the start,
        /// and exception holds the error.
        /// </summary>
        public override bool TryCreateComponentInformation(Stream inputStream,
            out IList<EngineeringComponentData> resultData, out Exception exception)
        {
            // Both out parameters are assigned before the try block, so the catch path can return
            // without assigning them again and callers get an empty list rather than null.
            resultData = new List<EngineeringComponentData>();
            exception = null;
            try
            {
                // Only a component whose TypeOfComponent is Controller sets this. Without one it
                // stays null, the drive.ParameterSet access further down throws, and the catch
                // turns that into a false result.
                EngineeringComponentData drive = null;
                var children = new List<EngineeringComponentData>();
                // Malformed XML makes XDocument.Load throw, and that also ends in the catch with
                // false.
                var xmlDoc = XDocument.Load(inputStream);

                var xParameters = new XElement("System");

                var systemParameter = (from item in xmlDoc.Descendants(_ns + "ProgramInformation").Descendants(_ns + "ProgramInformationGroup").Descendants(_ns + "Parameter")
                                                 select item).ToArray();
                xParameters.Add(new XElement("Parameter",
                    new XAttribute("Name", "PositioningDrivesVersion"),
                    systemParameter.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProgramVersionInfo")
                        ?.Value));
                xParameters.Add(new XElement("Parameter",
                    new XAttribute("Name", "FileName"),
                    systemParameter.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProjectName1")
                        ?.Value));
                xParameters.Add(new XElement("Parameter",
                        new XAttribute("Name", "ProjectName"),
                    systemParameter.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProjectName1")
                        ?.Value));
                xParameters.Add(new XElement("Parameter",
                        new XAttribute("Name", "ProjectAuthor"),
                    systemParameter.FirstOrDefault(element =>
                            element?.Attribute("Name")?.Value == "sProjectEditor")
                        ?.Value));
                xParameters.Add(new XElement("Parameter",
                        new XAttribute("Name", "CustomerName"),
                    systemParameter.FirstOrDefault(element =>
                            element?.Attribute("Name")?.Value == "sCustomerEditor")
                        ?.Value));
                xParameters.Add(new XElement("Parameter",
                    new XAttribute("Name", "CustomerAddress1"),
                    systemParameter.FirstOrDefault(element =>
                            element?.Attribute("Name")?.Value == "sCustomerAddress1")
                        ?.Value));
                xParameters.Add(new XElement("Parameter",
                    new XAttribute("Name", "CustomerAddress2"),
                    systemParameter.FirstOrDefault(element =>
                            element?.Attribute("Name")?.Value == "sCustomerAddress2")
                        ?.Value));
                xParameters.Add(new XElement("Parameter",
                    new XAttribute("Name", "CustomerAddress3"),
                    systemParameter.FirstOrDefault(element =>
                            element?.Attribute("Name")?.Value == "sCustomerAddress3")
                        ?.Value));
                xParameters.Add(new XElement("Parameter",
                    new XAttribute("Name", "Description"),
                    systemParameter.FirstOrDefault(element =>
                            element?.Attribute("Name")?.Value == "sProjectRemarks")
                        ?.Value));
                var projectInformation = from item in xmlDoc.Descendants(_ns + "ProgramInformation")
                                            .Descendants(_ns + "ProgramInformationGroup").Where(item =>
                                                item.Attribute("Id")?.Value == "1").Descendants(_ns + "Parameter")
                                         where item.Parent != null
                                         select item;


                var projectParameterAttributeData = new List<EngineeringAttributeData>();
                foreach (var item in projectInformation)
                    if (ParameterNecessary(item.Attribute("Name").Value))
                        projectParameterAttributeData.Add(new EngineeringAttributeData
                        {
                            Name = item.Attribute("Name").Value.Substring(1),
                            Value = item.Value,
                            Description = string.Empty,
                            Unit = GetDataUnit(item.Attribute("Name").Value),
                            DefaultValue = string.Empty,
                            DataType = GetDataType(item.Attribute("Name").Value)
                        });

                // Selects the parent of each Parameter named bActive whose text is exactly True,
                // which is a case-sensitive match. A system marked False, or spelled differently,
                // contributes no components or positions.
                var systemStructure = (from item in xmlDoc.Descendants(_ns + "SystemStructure")
                                                .Descendants(_ns + "Parameter")
                                       where item != null && item.Attribute("Name") != null &&
                                             item.Attribute("Name")?.Value == "bActive" && item.Value == "True"
                                       select item.Parent
                    ).ToArray();
                var motionProfile = systemStructure?.Descendants(_ns + "Parameter");
                xParameters.Add(new XElement("Parameter",
                    new XAttribute("Name", "MotionProfile"),
                    motionProfile?.FirstOrDefault(element =>
                            element?.Attribute("Name")?.Value == "sMotionProfileName")
                        ?.Value));
                xParameters.Add(new XElement("Parameter",
                    new XAttribute("Name", "Application"),
                    motionProfile?.FirstOrDefault(element =>
                            element?.Attribute("Name")?.Value == "sApplication")
                        ?.Value));
                // Only Component elements inside a SystemBlock that carry a TypeOfComponent
                // attribute are processed. That is why the later .Value reads of this attribute in
                // the loop cannot hit a missing attribute.
                var systems = systemStructure?.Descendants(_ns + "SystemBlock").Descendants(_ns + "Component").Where(
                    item => item != null && item.Attribute("TypeOfComponent") != null
                );
                if (systems != null)
                    foreach (var system in systems)
                    {
                        // The three queries split a component's parameters by the TypeOfGroup of
                        // their direct parent group. Info feeds the product, while Parameter and
                        // Guide both feed the component's own parameter set.
                        var generalInformation = system.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter")
                            .Where(item =>
                                item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Info");
                        var guideInformation = system.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter")
                            .Where(item =>
                                item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Guide");
                        var nominalInformation =
                            system.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter").Where(item =>
                                item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Parameter");
                        // The Accessory elements of this component; each AccessoryGroup below them
                        // becomes one product part further down.
                        var accessoris = system.Descendants(_ns + "Accessory").Select(item => item);

                        var componentData =
                            new XElement("Component",
                                new XAttribute("Name", system.Attribute("TypeOfComponent").Value));
                        // A fresh product and a fresh component are built for each Component
                        // element, each with its own collections, so additions in this iteration
                        // never reach another component.
                        var product = new EngineeringProductData
                            { Parts = new List<EngineeringProductPartData>(), ParameterSet = new ParameterSetData() };

                        var drivingSystem = new EngineeringComponentData
                            { Product = product, ParameterSet = new ParameterSetData() };
                        // In this loop the Name attribute is read with .Value, so a Parameter
                        // without a Name attribute throws, and the whole import returns false
                        // through the catch.
                        foreach (var item in generalInformation)
                            if (ParameterNecessary(item.Attribute("Name").Value))
                            {
                                // Drops the one-character prefix, so iPartNo becomes PartNo.
                                // GetDataUnit and GetDataType still receive the full prefixed
                                // name.
                                var name = item.Attribute("Name").Value.Substring(1);
                                // PartNo and any name containing OrderCode go into product fields
                                // instead of the parameter set. The order code sets OrderCode and,
                                // through the chained assignment, both the product name and the
                                // component name.
                                if (name.Equals("PartNo"))
                                    product.PartNumber = item.Value;
                                else if (name.Contains("OrderCode"))
                                    drivingSystem.Name = product.Name = (LocalizedString)(product.OrderCode = item.Value);
                                else
                                    product.ParameterSet.Add(new EngineeringAttributeData
                                    {
                                        Name = name,
                                        Value = item.Value,
                                        Description = string.Empty,
                                        Unit = GetDataUnit(item.Attribute("Name").Value),
                                        DefaultValue = string.Empty,
                                        DataType = GetDataType(item.Attribute("Name").Value)
                                    });
                            }


                        // Unlike the Info loop, this one reads the name null-safely. A missing
                        // Name attribute yields null, which ParameterNecessary rejects, so the
                        // parameter is skipped rather than failing the import.
                        foreach (var item in nominalInformation)
                        {
                            var name = item.Attribute("Name")?.Value;
                            if (ParameterNecessary(name))
                            {
                                var parameterName = name.Substring(1);
                                drivingSystem.ParameterSet.Add(new EngineeringAttributeData
                                {
                                    Name = parameterName,
                                    Value = item.Value,
                                    Description = string.Empty,
                                    Unit = GetDataUnit(name),
                                    DefaultValue = string.Empty,
                                    DataType = GetDataType(name)
                                });
                            }
                        }

                        // Guide parameters are appended after the nominal ones, so the component's
                        // parameter set lists nominal entries first, then guide entries, then the
                        // ComponentType entry.
                        foreach (var item in guideInformation)
                        {
                            // The name is read with .Value here too, so a Guide parameter without
                            // a Name attribute fails the import.
                            var name = item.Attribute("Name").Value;
                            if (ParameterNecessary(name))
                            {
                                var parameterName = name.Substring(1);
                                drivingSystem.ParameterSet.Add(new EngineeringAttributeData
                                {
                                    Name = parameterName,
                                    Value = item.Value,
                                    Description = string.Empty,
                                    Unit = GetDataUnit(name),
                                    DefaultValue = string.Empty,
                                    DataType = GetDataType(name)
                                });
                            }
                        }

                        var typeOfComponent = system.Attribute("TypeOfComponent").Value;
                        // Each component gets a ComponentType entry holding its raw
                        // TypeOfComponent text, for example Controller. This entry is added
                        // whether or not any other parameter passed the filter.
                        drivingSystem.ParameterSet.Add(new EngineeringAttributeData
                        {
                            Name = "ComponentType",
                            Value = typeOfComponent,
                            Description =
                                "Defines the type of a component of a drive configuration (e.g. Controller, Motor, Gear, ...",
                            Unit = string.Empty,
                            DefaultValue = string.Empty,
                            DataType = "string"
                        });


                        // here starts the accessories
                        foreach (var accessorData in accessoris.Descendants(_ns + "AccessoryGroup"))
                        {
                            // Each accessory group becomes a part named by its Id attribute. A
                            // group without an Id throws and fails the import.
                            var productPart = new EngineeringProductPartData
                            {
                                Name = (LocalizedString)accessorData.Attribute("Id").Value,
                                ParameterSet = new ParameterSetData()
                            };

                            foreach (var item in accessorData.Descendants(_ns + "Parameter"))
                            {
                                var name = item.Attribute("Name")?.Value;
                                if (ParameterNecessary(name))
                                {
                                    var parameterName = name.Substring(1);
                                    // Same split as for the component: iPartNo goes to PartNumber
                                    // and order codes go to OrderCode. Unlike the component, a
                                    // part keeps the name taken from its group Id.
                                    if (parameterName.Equals("PartNo"))
                                        productPart.PartNumber = item.Value;
                                    else if (parameterName.Contains("OrderCode"))
                                        productPart.OrderCode = item.Value;
                                    else
                                        productPart.ParameterSet.Add(new EngineeringAttributeData
                                        {
                                            Name = parameterName,
                                            Value = item.Value,
                                            Description = string.Empty,
                                            Unit = GetDataUnit(name),
                                            DefaultValue = string.Empty,
                                            DataType = GetDataType(name)
                                        });
                                }
                            }

                            // Parts are added in document order, one per AccessoryGroup found
                            // under any Accessory of this component.
                            product.Parts.Add(productPart);
                        }

                        // The component whose type text is exactly Controller becomes the root. If
                        // several qualify, the later one replaces the earlier, and the earlier one
                        // is kept neither as root nor as child.
                        if (system.Attribute("TypeOfComponent").Value == "Controller")

                        {
                            // Overwrites the name that an OrderCode parameter may have set above,
                            // so the root always carries the configuration name passed to the
                            // constructor.
                            drivingSystem.Name = (LocalizedString)_configurationName;
                            drive = drivingSystem;
                        }
                        else
                        {
                            // Every non-controller component is collected in document order and
                            // attached to the root after the loop.
                            children.Add(drivingSystem);
                        }
                    }

                // Control System
                var controlSystems = systemStructure?.Descendants(_ns + "ControlBlock").Descendants(_ns + "Control")
                    .Where(item => item != null && item.Attribute("TypeOfControl")?.Value == "ControllerPosition");

                // Gathers one Position entry per matching Control element. After the loop the
                // whole list is wrapped into a single attribute on the root.
                var positionList = new List<EngineeringAttributeData>();

                // Only Control elements inside a ControlBlock with TypeOfControl exactly
                // ControllerPosition are taken. If there are none, the list stays empty but is
                // still attached below.
                foreach (var control in controlSystems)
                {
                    // Only Parameter elements below a ControlGroup of type Parameter become the
                    // position's child values. They pass through the same name filter and lose the
                    // same prefix.
                    var generalInformation = control.Descendants(_ns + "ControlGroup")
                        .Where(item =>
                            item != null && item.Attribute("TypeOfGroup")?.Value == "Parameter");
                    var parameterList = new List<EngineeringAttributeData>();
                    foreach (var item in generalInformation.Descendants(_ns + "Parameter"))
                        if (ParameterNecessary(item.Attribute("Name").Value))
                            parameterList.Add(new EngineeringAttributeData
                            {
                                Name = item.Attribute("Name").Value.Substring(1),
                                Id = Guid.Empty,
                                Value = item.Value,
                                Description = string.Empty,
                                Unit = GetDataUnit(item.Attribute("Name").Value),
                                DefaultValue = string.Empty,
                                DataType = GetDataType(item.Attribute("Name").Value)
                            });

                    // The position is identified only by its Control element's Id attribute, and
                    // its parameters sit in Children instead of in Value.
                    positionList.Add(new EngineeringAttributeData
                    {
                        Name = "Position",
                        Id = Guid.Empty,
                        Value = control.Attribute("Id").Value,
                        Description = string.Empty,
                        Unit = string.Empty,
                        DefaultValue = string.Empty,
                        DataType = String.Empty,
                        Children = new ParameterSetData(parameterList)
                    });
                }

                // The position list and a Source marker identifying this importer's format are
                // added to the root after all of its component parameters.
                drive.ParameterSet.Add(KnownEngineeringAttributes.GetPositionListAttributeData(positionList));
                drive.ParameterSet.Add(
                    ParameterDataFactory.Create(ParameterName.Source, ParameterValue.Source.Xpd, null));

                // Children are assigned only after every component has been read, so a controller
                // that comes after other components still receives all of them.
                drive.Children = children;
                // Runs once the root has its children, its positions and its source entry.
                SetMovementType(drive);
                // Adding the root is the last step in the try block, so resultData is filled only
                // when everything before it has succeeded.
                resultData.Add(drive);

                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Decides by full prefixed name whether a parameter is copied into the result. Null and
        /// empty names are rejected first; next, anything the base class accepts; last, the fixed
        /// list below.
        /// </summary>
        protected override bool ParameterNecessary(string parameter)
        {
            if (string.IsNullOrEmpty(parameter))
                return false;
            // The base check runs before the local list, so this override can only add accepted
            // names, never remove ones the base accepts.
            if (base.ParameterNecessary(parameter))
                return true;
            // The comparison is exact and case-sensitive on the full prefixed name. For example,
            // dForceX is accepted, while ForceX or dforcex falls to default and is dropped.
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
