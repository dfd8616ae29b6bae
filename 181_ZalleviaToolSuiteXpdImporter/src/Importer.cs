/*
 * Reads an XML calculation document from a stream and turns it into one engineering component that
 * holds its sub-components as children. TryCreateComponentInformation walks the document in one
 * pass. It keeps only system-structure blocks flagged active, and turns each typed component below
 * them into component data with a product, parameters and accessory parts. Position controls are
 * attached to the component whose type is Controller. Each parameter passes ParameterNeccessary as
 * a whitelist; its leading type letter is then stripped for the stored name, while the full name
 * goes to GetDataType and GetDataUnit. Any exception during parsing or building is caught and
 * reported through the out parameter instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.EngineeringAttributes;

namespace Zallevia.ToolSuite.XpdImporter
{
    /// <summary>
    /// Main class of the XpdImporter
    /// </summary>
    public class Importer
    {       
        /// <summary>
        /// Every element lookup below is qualified with this namespace, so elements that use
        /// another namespace, or none, are not found and simply yield empty sequences.
        /// </summary>
        private readonly XNamespace _ns = "http://www.zallevia.simulation.com/ZalleviaCalcTool";

        /// <summary>
        /// Creates the component information from stream
        /// </summary>
        /// <param name="mainComponentName">The main component name</param>
        /// <param name="inputStream">The input stream</param>
        /// <param name="resultData">The resultData list</param>
        /// <param name="exception">Exceptions while reading the stream</param>
        /// <returns>Returns if the reading of the stream worked</returns>
        public bool TryCreateComponentInformation(string mainComponentName, Stream inputStream, out IList<EngineeringComponentData> resultData, out Exception exception)
        {
            // Both out values are assigned before the try, so they are defined on every exit.
            // resultData gets its one entry only just before returning true, so after a failure it
            // is an empty list.
            resultData = new List<EngineeringComponentData>();
            exception = null;
            try
            {
                // Stays null until a Controller component is found in the loop below; if none is
                // found, the dereference near the end throws and the method returns false.
                EngineeringComponentData mainComponentData = null;
                List<EngineeringComponentData> subComponentData = new List<EngineeringComponentData>();
                // DTD content is ignored and no resolver is set, so external resources are not
                // resolved. Whitespace-only text nodes are dropped, so element values are just
                // their text.
                XDocument xDoc = XDocument.Load(XmlReader.Create(inputStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null, IgnoreWhitespace = true }));

                //Global program Parameter
                XElement program = new XElement("System");
                // Collects every Parameter under any program information group. The lookups below
                // take the first one whose Name matches; a missing match gives a null value and so
                // a Parameter element with only its Name attribute.
                XElement[] programs = xDoc.Descendants(_ns + "ProgramInformation").Descendants(_ns + "ProgramInformationGroup").Descendants(_ns + "Parameter").Select(item => item).ToArray();
                program.Add(new XElement("Parameter", new XAttribute("Name", "PositioningDrivesVersion"), programs.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProgramVersionInfo")?.Value));
                // FileName and ProjectName are both filled from the same source parameter.
                program.Add(new XElement("Parameter", new XAttribute("Name", "FileName"), programs.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProjectName1")?.Value));
                program.Add(new XElement("Parameter", new XAttribute("Name", "ProjectName"), programs.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProjectName1")?.Value));
                program.Add(new XElement("Parameter", new XAttribute("Name", "ProjectAuthor"), programs.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProjectEditor")?.Value));
                program.Add(new XElement("Parameter", new XAttribute("Name", "CustomerName"), programs.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sCustomerEditor")?.Value));
                program.Add(new XElement("Parameter", new XAttribute("Name", "CustomerAddress1"), programs.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sCustomerAddress1")?.Value));
                program.Add(new XElement("Parameter", new XAttribute("Name", "CustomerAddress2"), programs.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sCustomerAddress2")?.Value));
                program.Add(new XElement("Parameter", new XAttribute("Name", "CustomerAddress3"), programs.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sCustomerAddress3")?.Value));
                program.Add(new XElement("Parameter", new XAttribute("Name", "Description"), programs.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sProjectRemarks")?.Value));
                // Unlike the collection above, only parameters under the group whose Id attribute
                // is exactly "1" are used for the engineering properties.
                IEnumerable<XElement> pars = xDoc.Descendants(_ns + "ProgramInformation").Descendants(_ns + "ProgramInformationGroup").Where(item => item.Attribute("Id")?.Value == "1").Descendants(_ns + "Parameter").Where(item => item.Parent != null);

                //Engineering properties
                List<EngineeringAttributeData> requirementList = new List<EngineeringAttributeData>();
                // Each Parameter here must carry a Name attribute; a missing one throws on the
                // lookup and ends the whole import through the catch, returning false.
                foreach (XElement element in pars)
                {
                    if (ParameterNeccessary(element.Attribute("Name").Value))
                    {
                        // Drops the one-letter type prefix: "dStroke" becomes Name "Stroke" with
                        // unit "m" and type "Double", because the unit and type helpers still get
                        // the full prefixed name.
                        string parName = element.Attribute("Name").Value.Substring(1);
                        EngineeringAttributeData item = new EngineeringAttributeData
                        {
                            Name = parName,
                            Value = element.Value,
                            Description = string.Empty,
                            Unit = GetDataUnit(element.Attribute("Name").Value),
                            DefaultValue = string.Empty,
                            DataType = GetDataType(element.Attribute("Name").Value)
                        };
                        requirementList.Add(item);
                    }
                }
                // Selects Parameters named "bActive" whose text is exactly "True"
                // (case-sensitive), then maps each to its parent. Only those parent blocks take
                // part in everything that follows; a block flagged "False" or without the flag is
                // skipped entirely.
                IEnumerable<XElement> systemStructure = xDoc.Descendants(_ns + "SystemStructure").Descendants(_ns + "Parameter").Where(item =>
                {
                    if (item != null)
                    {
                        if (item.Attribute("Name") != null)
                        {
                            if (item.Attribute("Name")?.Value == "bActive")
                            {
                                return item.Value == "True";
                            }
                        }
                    }
                    return false;
                }).Select(item => item.Parent);
                // Materialized once because it is enumerated several times below (sub parameters,
                // components and controls); otherwise the lazy query would rerun its filtering
                // each time.
                XElement[] systemStructureElements = systemStructure as XElement[] ?? systemStructure.ToArray();
                IEnumerable<XElement> subElement = systemStructureElements?.Descendants(_ns + "Parameter");
                XElement[] subElementElements = subElement as XElement[] ?? subElement.ToArray();
                // Takes the first match across all active blocks, so if several blocks are active
                // the earliest one in document order wins; no match gives an element with only the
                // Name attribute.
                program.Add(new XElement("Parameter", new XAttribute("Name", "MotionProfile"), subElementElements.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sMotionProfileName")?.Value));
                program.Add(new XElement("Parameter", new XAttribute("Name", "Application"), subElementElements.FirstOrDefault(element => element?.Attribute("Name")?.Value == "sApplication")?.Value));
                
                //Components
                foreach (XElement systemBlock in systemStructureElements.Descendants(_ns + "SystemBlock").Descendants(_ns + "Component").Where(item => item != null && item.Attribute("TypeOfComponent") != null))
                {
                    // Each Component with a TypeOfComponent attribute below the active blocks
                    // yields one component. These three queries split its parameters by the
                    // TypeOfGroup attribute on the parameter's direct parent, so a parameter
                    // nested deeper inside a ComponentGroup, or in a group of another type, is in
                    // none of them.
                    IEnumerable<XElement> infos = systemBlock.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter").Where(item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Info");
                    IEnumerable<XElement> guides = systemBlock.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter").Where(item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Guide");
                    IEnumerable<XElement> parameters = systemBlock.Descendants(_ns + "ComponentGroup").Descendants(_ns + "Parameter").Where(item => item.Parent != null && item.Parent.Attribute("TypeOfGroup")?.Value == "Parameter");

                    // Accessory elements anywhere below the component are collected here; their
                    // groups are turned into parts only after the component's own parameters are
                    // stored.
                    IEnumerable<XElement> accessories = systemBlock.Descendants(_ns + "Accessory").Select(item => item);

                    // ReSharper disable once ObjectCreationAsStatement
                    new XElement("Component", new XAttribute("Name", systemBlock.Attribute("TypeOfComponent").Value));
                    List<EngineeringProductPartData> accessoryList = new List<EngineeringProductPartData>();
                    // A new product and component are created for each Component element. The
                    // component carries the product, and accessoryList collects the parts built
                    // from the accessory groups further down.
                    EngineeringProductData product = new EngineeringProductData { Parts = accessoryList, ParameterSet = new ParameterSetData()};
                    EngineeringComponentData comp = new EngineeringComponentData { Product = product, ParameterSet = new ParameterSetData() };
                    foreach (XElement item in infos)
                    {
                        // Info parameters fill the product rather than the component: part number
                        // and order code become product fields, and every other whitelisted info
                        // entry goes into the product's parameter set.
                        string n = item.Attribute("Name").Value;
                        if (ParameterNeccessary(n))
                        {
                            string name = item.Attribute("Name").Value.Substring(1);
                            // After the whitelist, only "iPartNo" can yield "PartNo" and only
                            // "sOrderCode" can contain "OrderCode", so the Contains test acts like
                            // an exact match for names that reach this point.
                            if (name.Equals("PartNo"))
                            {
                                product.PartNumber = item.Value;
                            }
                            else
                            {
                                if (name.Contains("OrderCode"))
                                {
                                    product.OrderCode = item.Value;
                                    // The order code doubles as product and component name, and if
                                    // several order codes appear the last one wins. For a
                                    // Controller, the component name is replaced by
                                    // mainComponentName afterwards.
                                    product.Name = product.OrderCode;
                                    comp.Name = product.Name;
                                }
                                else
                                {
                                    EngineeringAttributeData tmp = new EngineeringAttributeData
                                    {
                                        Name = name,
                                        Value = item.Value,
                                        Description = string.Empty,
                                        Unit = GetDataUnit(item.Attribute("Name").Value),
                                        DefaultValue = string.Empty,
                                        DataType = GetDataType(item.Attribute("Name").Value)
                                    };
                                    product.ParameterSet.Add(tmp);
                                }
                            }
                        }
                    }
                    foreach (XElement item in parameters)
                    {
                        // A missing Name yields null here, which ParameterNeccessary rejects, so
                        // such a parameter is skipped instead of throwing.
                        string n = item.Attribute("Name")?.Value;
                        if (ParameterNeccessary(n))
                        {
                            string name = n.Substring(1);


                            // Parameter-group entries go into the component's own set before the
                            // guide entries and the ComponentType entry, so the set's order is
                            // parameters, guides, type.
                            comp.ParameterSet.Add(new EngineeringAttributeData
                            {
                                Name = name,
                                Value = item.Value,
                                Description = string.Empty,
                                Unit = GetDataUnit(n),
                                DefaultValue = string.Empty,
                                DataType = GetDataType(n)
                            });
                        }
                    }
                    foreach (XElement item in guides)
                    {
                        // Unlike the parameter loop, a guide parameter without a Name attribute
                        // throws here and fails the whole import.
                        string name = item.Attribute("Name").Value;
                        if (ParameterNeccessary(name))
                        {
                            string shortName = name.Substring(1);


                            comp.ParameterSet.Add(new EngineeringAttributeData
                            {
                                Name = shortName,
                                Value = item.Value,
                                Description = string.Empty,
                                Unit = GetDataUnit(name),
                                DefaultValue = string.Empty,
                                DataType = GetDataType(name)
                            });
                        }
                    }

                    // The raw TypeOfComponent value is stored as an extra attribute so each
                    // component keeps its kind; the same value is tested against "Controller"
                    // below.
                    string value = systemBlock.Attribute("TypeOfComponent").Value;
                    comp.ParameterSet.Add(
                               new EngineeringAttributeData
                               {
                                   Name = "ComponentType",
                                   Value = value,
                                   Description = "Defines the type of a component of a drive configuration (e.g. Controller, Motor, Gear, ...",
                                   Unit = string.Empty,
                                   DefaultValue = string.Empty,
                                   DataType = "string"
                               }
                           );
                    // Gathers every AccessoryGroup below any Accessory of this component and
                    // materializes them once; each group becomes one product part.
                    IEnumerable<XElement> apa = accessories.Descendants(_ns + "AccessoryGroup");
                    IEnumerable<XElement> apar = apa as XElement[] ?? apa.ToArray();
                    foreach (XElement group in apar)
                    {
                        // The part is named by the group's Id attribute; if that attribute is
                        // missing, the lookup throws and the import fails.
                        EngineeringProductPartData accessoryComp = new EngineeringProductPartData { Name = group.Attribute("Id").Value, ParameterSet = new ParameterSetData() };
                        foreach (XElement groupParamter in group.Descendants(_ns + "Parameter"))
                        {
                            // Routing matches the info parameters: PartNo and OrderCode become
                            // part fields and any other whitelisted entry goes into the part's
                            // parameter set. A missing Name gives null and is skipped.
                            string splName = groupParamter.Attribute("Name")?.Value;
                            if (ParameterNeccessary(splName))
                            {
                                string fileName = splName.Substring(1);
                                if (fileName.Equals("PartNo"))
                                {
                                    accessoryComp.PartNumber = groupParamter.Value;
                                }
                                else
                                {
                                    if(fileName.Contains("OrderCode"))
                                    {
                                        accessoryComp.OrderCode = groupParamter.Value;
                                    }
                                    else
                                    {
                                        EngineeringAttributeData tmp = new EngineeringAttributeData
                                        {
                                            Name = fileName,
                                            Value = groupParamter.Value,
                                            Description = string.Empty,
                                            Unit = GetDataUnit(splName),
                                            DefaultValue = string.Empty,
                                            DataType = GetDataType(splName)
                                        };
                                        accessoryComp.ParameterSet.Add(tmp);
                                    }
                                }
                            }
                        }
                        // A part is added even when none of its parameters passed the whitelist,
                        // so a group with no usable entries still yields an empty part named by
                        // its Id.
                        accessoryList.Add(accessoryComp);
                    }
                    // The Controller component becomes the root and takes the caller's name. If
                    // several components are Controllers, the last one replaces earlier ones,
                    // which then appear neither as root nor as children. Every other component
                    // type becomes a child.
                    if (systemBlock.Attribute("TypeOfComponent").Value == "Controller")
                    {
                        comp.Name = mainComponentName;
                        mainComponentData = comp;
                    }
                    else
                    {
                        subComponentData.Add(comp);
                    }
                }

                //Componentdata values
                IEnumerable<XElement> componentValues = systemStructureElements?.Descendants(_ns + "ControlBlock").Descendants(_ns + "Control").Where(item => item != null && item.Attribute("TypeOfControl")?.Value == "ControllerPosition");
                // Only ControllerPosition controls inside ControlBlocks of the active blocks are
                // used. Each becomes one "Position" entry whose value is the control's Id and
                // whose children are its whitelisted parameters: a control with Id "2" holding
                // dTargetPosition gives Position "2" with child TargetPosition in "m".
                List<EngineeringAttributeData> compDataValues = new List<EngineeringAttributeData>();
                foreach (XElement compValues in componentValues)
                {
                    // Here any Parameter at any depth under a ControlGroup of type Parameter is
                    // taken, not only direct children as in the component groups.
                    IEnumerable<XElement> groupElements = compValues.Descendants(_ns + "ControlGroup").Where(item => item != null && item.Attribute("TypeOfGroup")?.Value == "Parameter");
                    List<EngineeringAttributeData> parameters = new List<EngineeringAttributeData>();
                    foreach (XElement groupElement in groupElements.Descendants(_ns + "Parameter"))
                    {
                        if (ParameterNeccessary(groupElement.Attribute("Name").Value))
                        {
                            EngineeringAttributeData parameter = new EngineeringAttributeData
                            {
                                Name = groupElement.Attribute("Name").Value.Substring(1),
                                Id = Guid.Empty,
                                Value = groupElement.Value,
                                Description = string.Empty,
                                Unit = GetDataUnit(groupElement.Attribute("Name").Value),
                                DefaultValue = string.Empty,
                                DataType = GetDataType(groupElement.Attribute("Name").Value)
                            };
                            parameters.Add(parameter);
                        }
                    }
                    // The Position entry itself has no type or unit; its content lives in the
                    // Children set.
                    compDataValues.Add(new EngineeringAttributeData
                    {
                        Name = "Position",
                        Id = Guid.Empty,
                        Value = compValues.Attribute("Id").Value,
                        Description = string.Empty,
                        Unit = string.Empty,
                        DefaultValue = string.Empty,
                        DataType = string.Empty,
                        Children = new ParameterSetData(parameters)
                    });
                }

                // Throws if no Controller component was found, since mainComponentData is still
                // null; the catch then turns this into a false result with an empty resultData.
                mainComponentData.ParameterSet.Add(KnownEngineeringAttributes.GetPositionListAttributeData(compDataValues));
                //Add elements that are not from xpd but are needed for TC
                mainComponentData.ParameterSet.Add(ParameterDataFactory.Create(ParameterName.Source, ParameterValue.Source.Xpd));
                // The collected non-controller components become children of the root, so the
                // caller receives a one-entry list whose single item holds the whole tree.
                mainComponentData.Children = subComponentData;
                resultData.Add(mainComponentData);

                return true;
            }
            catch (Exception e)
            {
                // Any failure, whether malformed XML, a missing required attribute or no
                // Controller, is returned here rather than thrown; callers must check the return
                // value before using resultData.
                exception = e;
                return false;
            }

        }

        /// <summary>
        /// Returns if a parameter is needed or not
        /// </summary>
        /// <param name="parameter">The input parameter</param>
        /// <returns>True if the parameterNeccessary, false if not</returns>
        private bool ParameterNeccessary(string parameter)
        {
            // Null and empty names are rejected first, which lets callers pass a possibly missing
            // Name attribute value straight in.
            if (string.IsNullOrEmpty(parameter))
            {
                return false;
            }

            // The match is exact, case-sensitive and includes the type prefix, so "dStroke" is
            // kept while "Stroke" or "dstroke" is dropped. Every name kept here starts with 'd',
            // 's' or 'i', so GetDataType always returns a type for them.
            switch (parameter)
            {
                case "dMovedMassInput":
                case "dMaxMovedMass":
                case "dMassMomentOfInertiaInput":
                case "dMassMomentOfInertiaCentric":
                case "dMMIMode":
                case "dDimension1":
                case "dDimension2":
                case "dDimension3":
                case "dDensity":
                case "dExcentricity":
                case "dDirectionMassX":
                case "dDirectionMassY":
                case "dDirectionMassZ":
                case "dDirectionForceX":
                case "dDirectionForceY":
                case "dDirectionForceZ":
                case "dForceX":
                case "dForceY":
                case "dForceZ":
                case "dAssemblyPositionAxial":
                case "dAssemblyPositionRadial":
                case "dStartAngle":
                case "dSpeedMax":
                case "dAccelerationMax":
                case "dDecelerationMax":
                case "dPauseTime":
                case "dForce":
                case "dSpeedDisplacement":
                case "dMass":
                case "dSpeedTime":
                case "dTotalTime":
                case "dStroke":
                case "sParent":
                case "iPartNo":
                case "iDbNr":
                case "iDbSap":
                case "sOrderCode":
                case "dInputValuePosition":
                case "dTargetPosition":
                case "dLength":
                case "iAmount":
                case "dTemperature":
                case "dRatio":
                case "sIsAnyRatio":
                case "dVoltage":
                case "sMode":
                case "dDutyRatio":
                case "dNoOfPhasesAC-0":
                case "sProductModelVersionInfo":
                case "sDataVersionInfo":
                case "sBrakeType":
                case "sProgramVersionInfo":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Gets the data type.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Succesful type told</returns>
        private static string GetDataType(string parameter)
        {
            // The type comes only from the first character of the full prefixed name: "iAmount"
            // gives "Int" and "sMode" gives "String". A null argument would throw on Length, but
            // the callers pass only names already accepted by ParameterNeccessary.
            if (parameter.Length > 0)
            {
                switch (parameter[0])
                {
                    case 'i':
                        {
                            return "Int";
                        }
                    case 'd':
                        {
                            return "Double";
                        }
                    case 's':
                        {
                            return "String";
                        }
                    case 't':
                        {
                            return "Date";
                        }
                    case 'b':
                        {
                            return "Bool";
                        }
                    case 'f':
                        {
                            return "File";
                        }

                }
            }
            // An empty name or an unknown prefix letter gives an empty type rather than an error.
            return string.Empty;
        }

        /// <summary>
        /// Gets the data unit.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Succesful type unit</returns>
        private static string GetDataUnit(string parameter)
        {
            // Looks up the full prefixed name exactly, so "dSpeedMax" gives "m/s" while "SpeedMax"
            // gives nothing. Several whitelisted names, such as "dStartAngle" or "dLength", have
            // no case here and get an empty unit.
            switch (parameter)
            {
                case "dPressureAmbient":
                case "dPressureSupply":
                case "dPressureEc":
                case "dPressureBc":
                case "dPressure":
                case "dPressureMedium":
                    {
                        return "Pa";
                    }
                case "dTemperatureAmbient":
                case "dTemperatureReference":
                case "dTemperatureSupply":
                case "dTemperatureEc":
                case "dTemperatureBc":
                case "dTemperature":
                case "dTemperatureMedium":
                    {
                        return "K";
                    }
                case "dGravitation":
                case "dAccelerationMax":
                case "dAcceleration":
                case "dDecelerationMax":
                case "dDeceleration":
                    {
                        return "m/s²";
                    }
                case "dAngularAccelerationMax":
                case "dAngularDecelerationMax":
                    {
                        return "rad/s²";
                    }
                case "dJerkMax":
                case "dJerkAcceleration":
                case "dJerkDeceleration":
                    {
                        return "m/s³";
                    }
                case "dSpeed":
                case "dSpeedMax":
                case "dStartSpeed":
                    {
                        return "m/s";
                    }
                case "dAccurency":
                case "dStroke":
                case "dStartPosition":
                case "dStopperEc":
                case "dStopperBc":
                case "iInitialStatus":
                case "dTubeLength":
                case "dTargetPosition":
                case "dPosition":
                case "dInputValuePosition":
                case "dSpeedDisplacement":
                    {
                        return "m";
                    }
                case "dTime":
                case "dCurrentTime":
                case "dSimulationTime":
                case "dTimeStepAlgorithm":
                case "dTimeStepResult":
                case "dTimeStepMin":
                case "dTimeStepMax":
                case "dCurrentControlTimeConstant":
                case "dSpeedControlTimeConstant":
                case "dSpeedControlActualSpeedFilter":
                case "dTotalTime":
                case "dSpeedTime":
                case "dPauseTime":
                    {
                        return "s";
                    }
                case "dAssemblyPositionAxial":
                case "dAssemblyPositionRadial":
                case "dTargetAngle":
                case "dAngle":
                    {
                        return "rad";
                    }
                case "dAngularSpeedMax":
                    {
                        return "rad/s";
                    }
                case "dMass":
                case "dMaxMovedMass":
                    {
                        return "kg";
                    }
                case "dMassMomentOfInertiaCentric":
                    {
                        return "J";
                    }
                case "dStaticFriction":
                case "dSlidingFriction":
                case "dForce":
                    {
                        return "N";
                    }
                case "dTorque":
                    {
                        return "Nm";
                    }
                case "dFlowCoefficient":
                    {
                        return "m³/(s*Pa)";
                    }
                case "iOpening":
                case "dPermeance":
                case "dDutyRatio":
                    {
                        return "%";
                    }
                case "dVolume":
                    {
                        return "m³";
                    }
                case "dHeatTransferCoefficient":
                    {
                        return "W/(m²*K)";
                    }
                case "dHeatTransferArea":
                    {
                        return "m²";
                    }
                case "dFlowrateMin":
                case "dFlowrateMax":
                    {
                        return "kg/s";
                    }
                case "dVoltage":
                case "Voltage":
                case "ServoVoltageValue":
                case "ServoVoltageValue-1":
                case "StepperVoltageValue-0":
                case "StepperVoltageValue-1":
                    {
                        return "V";
                    }

                    // ReSharper disable once RedundantEmptySwitchSection
                default:
                    // Any name without a listed unit, including null, falls through to here and
                    // gets an empty unit string.
                    return string.Empty;
            }

        }
    }
}
