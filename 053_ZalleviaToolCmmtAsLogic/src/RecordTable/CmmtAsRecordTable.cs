/*
 * Supplies the device-specific settings for the shared record table. The overrides at the end
 * return parameter addresses for the record type, the record index, seven record field arrays, and
 * the active record index and state. They also return an internal address for the record set
 * descriptions and the two motion status entries that count as finished. SetAdditionalDefaults is
 * the one method with logic: it reads a record set's method address and, for four known methods,
 * copies fixed tool parameter values into that method's argument containers, matched by Id. Each
 * copied value becomes the argument's additional default and then its current value, while other
 * method addresses leave the set unchanged.
 */
using System.Linq;

namespace Zallevia.Tool.CmmtAs.Logic.RecordTable
{
	/// <summary>
	/// Logic for 'record table'
	/// </summary>
	[Zallevia.Tool.Drives.LogicBase.Attributes.EssentialForLogicModuleAddressStrings("P1.1810.0.0", "P1.1811.0.0", "P1.1812.0.0", "P1.1813.0.0", "P1.1814.0.0", "P1.1815.0.0", "P1.1816.0.0", "P1.1817.0.0", "P1.1818.0.0", "P1.1837.0.0", "P1.1846.0.0", "P1.10361.0.0", "P1.10362.0.0", "P1.10363.0.0", "P1.10364.0.0", "P1.10365.0.0", "P1.10366.0.0", "P1.10367.0.0", "P1.10368.0.0", "P1.10369.0.0", "P1.10370.0.0", "P1.10371.0.0", "P1.12101.0.0", "P1.12111.0.0")]
	public class CmmtAsRecordTable : Zallevia.Tool.Drives.LogicBase.RecordTable.RecordTable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CmmtAsRecordTable"/> class
		/// </summary>
		public CmmtAsRecordTable()
			{ }

		/// <inheritdoc />
		protected override void SetAdditionalDefaults(Zallevia.Tool.Drives.LogicBase.RecordTable.RecordSet recordSet)
		{
			// MoveAbs
			if (Equals(recordSet?.MethodDefinition?.MethodIdentifier?.MethodAddress, Zallevia.Tool.CmmtAs.DeviceDescription.MethodAddresses.M1_10109_0))
			{
				// Velocity
				var param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 1);
				// This block runs only when the method address equals M1_10109_0. A null record
				// set, definition or identifier gives a null address, which fails every branch
				// test, so nothing is changed. In this branch container Id 0 is not touched, and
				// Ids 1 to 5 take values from P1_10361_0_0 through P1_10365_0_0 in order.
				var toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10361_0_0, true);
				// The copy happens only when the tool parameter exists and has the same selected
				// physical unit and data type as the argument, so in this branch a value is never
				// carried across differing units or types. These calls are the static
				// object.Equals. When no container has Id 1, param is null and the test passes
				// only if the tool parameter's unit and data type are null too, and then the
				// null-conditional calls below do nothing.
				if (toolParam != null 
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition) 
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					// The additional default is set first so that the reset on the next line picks
					// up the value just copied; swapping the two lines would reset the argument to
					// its earlier default.
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					// The reset overwrites whatever value the argument held, so a default applied
					// here replaces any value entered before for that argument.
					param?.ResetValueToAdditionalDefault();
				}

				// Acceleration
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 2);
				// Each block fetches and checks its own tool parameter, so a failed match for one
				// argument does not stop the blocks after it.
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10362_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// Deceleration
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 3);
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10363_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// JerkTime
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 4);
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10364_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// AbsolutePosition
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 5);
				// Only the first container with Id 5 is updated, since FirstOrDefault stops at the
				// first match. A null container list yields a null param, and the null-conditional
				// calls then skip the block.
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10365_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}
			}

			// MoveRel
			else if (Equals(recordSet?.MethodDefinition?.MethodIdentifier?.MethodAddress, Zallevia.Tool.CmmtAs.DeviceDescription.MethodAddresses.M1_10110_0))
			{
				// RelDistance
				var param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 0);
				// For M1_10110_0 the mapping is: Id 0 from P1_10366_0_0, Id 1 from P1_10363_0_0,
				// Id 2 from P1_10364_0_0, Id 3 from P1_10365_0_0, Id 5 from P1_10368_0_0 and Id 6
				// from P1_10369_0_0. Container Id 4 keeps its value.
				var toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10366_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// Velocity
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 1);
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10363_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// Acceleration
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 2);
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10364_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// Deceleration
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 3);
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10365_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// Deceleration
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 5);
				// Two blocks in this branch carry the same label, but they act on different
				// containers, Ids 3 and 5, with different tool parameters.
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10368_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// JerkTime
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 6);
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10369_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}
			}

			// MoveVel
			else if (Equals(recordSet?.MethodDefinition?.MethodIdentifier?.MethodAddress, Zallevia.Tool.CmmtAs.DeviceDescription.MethodAddresses.M1_10111_0))
			{
				// Velocity
				var param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 0);
				// For M1_10111_0 the mapping is: Id 0 from P1_10370_0_0, Id 1 from P1_10371_0_0,
				// Id 2 from P1_10362_0_0, Id 4 from P1_10368_0_0 and Id 5 from P1_10369_0_0. Id 3
				// is left as it is. The first two blocks share a label but use different
				// containers and tool parameters.
				var toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10370_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// Velocity
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 1);
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10371_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// Acceleration
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 2);
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10362_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// Deceleration
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 4);
				// Example: if P1_10368_0_0 exists with the same unit and data type as container Id
				// 4, its value becomes that argument's additional default and current value. If
				// the units differ, container Id 4 keeps its value, and Id 5 below is still
				// processed.
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10368_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// JerkTime
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 5);
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_10369_0_0, true);
				if (toolParam != null
					&& Equals(toolParam.SelectedPhysicalUnitDefinition, param?.SelectedPhysicalUnitDefinition)
					&& Equals(toolParam.DataTypeDefinition, param?.DataTypeDefinition))
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}
			}

			// Record
			else if (Equals(recordSet?.MethodDefinition?.MethodIdentifier?.MethodAddress, Zallevia.Tool.CmmtAs.DeviceDescription.MethodAddresses.M1_10107_0))
			{
				// Position, Mode1
				var param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 0);
				// For M1_10107_0 the containers with Ids 0 and 1 take their values from
				// P1_12101_0_0 and P1_12111_0_0.
				var toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_12101_0_0, true);
				// This guard checks only that the tool parameter exists, not its unit or data
				// type, so the value is copied whenever the parameter is found. A missing
				// container makes the calls below do nothing.
				if (toolParam != null)
				{
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}

				// Position, Mode2
				param = recordSet?.MethodVarValueContainerList?.FirstOrDefault(x => x.Id == 1);
				// This block is independent of the one above: a null result for P1_12101_0_0 does
				// not keep P1_12111_0_0 from being applied.
				toolParam = Logic.GetToolParameter(Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_12111_0_0, true);
				if (toolParam != null)
				{
					// As in every block, the additional default is replaced before the reset, so
					// the argument's current value ends up equal to the copied tool value.
					param?.SetAdditionalDefaultFromValueOf(toolParam);
					param?.ResetValueToAdditionalDefault();
				}
			}
		}

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress RecordTypeFirstArrayElementParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1810_0_0;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress RecordIndexFirstArrayElementParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1811_0_0;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress RecordFiled1FirstArrayElementParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1812_0_0;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress RecordFiled2FirstArrayElementParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1813_0_0;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress RecordFiled3FirstArrayElementParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1814_0_0;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress RecordFiled4FirstArrayElementParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1815_0_0;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress RecordFiled5FirstArrayElementParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1816_0_0;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress RecordFiled6FirstArrayElementParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1817_0_0;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress RecordFiled7FirstArrayElementParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1818_0_0;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.InternalParameterAddress RecordSetDescriptionDictionaryAddress => Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses.I22;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ActiveRecordSetIndexParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1837_0_0;

		/// <inheritdoc />
		protected override Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ActiveRecordSetStateParameterAddress => Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses.P1_1846_0_0;

		/// <inheritdoc />
		protected override System.Collections.Generic.IEnumerable<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry> MMMotionStatusFinishedList => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry[] { Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations.MMMotionStatus.MM_DONE, Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations.MMMotionStatus.MM_DESTROYED };
	}
}
