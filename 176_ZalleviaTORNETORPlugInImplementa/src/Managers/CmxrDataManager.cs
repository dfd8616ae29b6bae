/*
 * Maintains the editor-side configuration data for a controller plugin. On open it clears and
 * loads the global variables, attaches change handlers, name and address validators and four UI
 * commands, and fills a new (Virgin) project with default option cards, program rows, units, axes
 * and transformation values. Afterwards, changes to the controller interface, operating mode,
 * handling type, axis counts or peripheral IO counts rebuild the dependent tables: option cards
 * and their IO names, axis lists, transformation rows, CAN IDs, the program table and peripheral
 * IO lists. Each of these reads and writes GlobalVariables, mostly through the typed
 * Constants.Params accessors with this manager passed as context. Several handlers act only while
 * the runtime UserAsksForReset flag is set. The CheckEndpointsFile command renders every valid IO,
 * device and axis name into a declaration text and writes it to disk only when it differs from the
 * last text written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Types;
using Zallevia.EditorSDK.Gui;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.CopDeviceStarterPageNs;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
	/// <summary>
	/// Every handler below assumes AfterOpen has run, because that is where the value-changed
	/// handlers, commands and validators are attached; BeforeClose detaches the value-changed and
	/// command handlers.
	/// </summary>
	public class CmxrDataManager : DrivesDataManager
	{
		/// <summary>
		/// Holds the formula functions used by this plugin; the base class obtains it through
		/// GetCalcFactory rather than building its own.
		/// </summary>
		private CalculatorFactory ownCalculatorFactory;
		/// <summary>
		/// Text of the last endpoints file written. It starts empty, so the first
		/// CheckEndpointsFile after construction always writes, because the rendered text contains
		/// at least the VAR/END_VAR frame.
		/// </summary>
		private string endpointsString = string.Empty;

		/// <summary>
		/// The factory is created once per manager, and the four validation functions are
		/// registered by name so that parameter formulas can call them.
		/// </summary>
		public CmxrDataManager()
		{
			this.ownCalculatorFactory = new CalculatorFactory(false);
			this.ownCalculatorFactory.AddFunction("IsValidTaltetoName", typeof(IsValidTaltetoName));
			this.ownCalculatorFactory.AddFunction("IsHexOrDecString", typeof(IsHexOrDecString));
			this.ownCalculatorFactory.AddFunction("IsReservedIdentifier", typeof(IsReservedIdentifier));
			this.ownCalculatorFactory.AddFunction("IsValidCfg", typeof(IsValidCfg));
		}

		/// <summary>
		/// Returning the instance field means every formula evaluation shares the same four
		/// registered functions.
		/// </summary>
		protected override CalculatorFactory GetCalcFactory()
		{
			return this.ownCalculatorFactory;
		}

		/// <summary>
		/// Validity of the whole data set is decided by the generated parameter tree, with this
		/// manager as the value context.
		/// </summary>
		public override bool IsValid()
		{
			return Constants.Params.Cmxr.IsValid(this);
		}

		protected override void Open()
		{
			// Has to be cleared before loading the plugin data, because validators are checking if a new generated
			// axis name is already taken.
			Constants.Params.Cmxr.AxisLink.MainAxes.Clear(this);

			// After base.Open the loaded data is in GlobalVariables; for a new project the main
			// axis table then gets two empty rows, which AfterOpen later names and gives CAN IDs 2
			// and 3.
			base.Open();
			if (this.Virgin)
			{
				// The two rows are added through the raw ArrayVar because the typed accessor is
				// indexed and cannot grow the table.
				ArrayVar tableVar = (ArrayVar)this.GlobalVariables[Constants.Params.Cmxr.AxisLink.MainAxes.Fullname];
				tableVar.AddNew();
				tableVar.AddNew();
			}
		}

		/// <summary>
		/// Wires the loaded data into the editor: value-changed handlers, commands and validators
		/// first, then defaults for a new project. Items created later by AddOptionCard,
		/// AdjustAxisCount or PeripheralsCyclicIOCount_ValueChanged attach their own validators,
		/// because this method only covers what exists at open time.
		/// </summary>
		protected override void AfterOpen()
		{
			// These flags are set before base.AfterOpen runs, so they are already in place during
			// the base setup.
			this.UsesEthernet = true;
			this.UsesRS232 = false;

			base.AfterOpen();
			// The four variables watched here drive the rebuild logic below; BeforeClose removes
			// the same four handlers.
			this.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].ValueChanged += this.ControllerInterface_ValueChanged;
			this.GlobalVariables[Constants.Params.Cmxr.Configuration.OperatingMode.Fullname].ValueChanged += this.OperatingMode_ValueChanged;
			this.GlobalVariables[Constants.Params.Cmxr.Handling.HandlingType.Fullname].ValueChanged += this.HandlingType_ValueChanged;
			this.GlobalVariables[Constants.Params.Cmxr.Handling.TotalAxesCount.Fullname].ValueChanged += this.AxesCount_ValueChanged;
			// One IO-count handler is attached per peripheral device that exists now; the handler
			// finds its device by comparing the sender with each device's IOCount variable.
			foreach (TypeDeviceListEntry Entry in Constants.Params.Cmxr.Peripheral.DeviceList.GetEnumerator(this))
			{
				this.GlobalVariables[Entry.CyclicIOs.IOCount.Fullname].ValueChanged += this.PeripheralsCyclicIOCount_ValueChanged;
			}

			// The command names are the strings the UI sends; renaming one here requires the same
			// change in BeforeClose and on the sender's side.
			this.RegCommandHandler("AddOptionCard", new CommandEventHandler(this.CommandEventHandler_AddOptionCard));
			this.RegCommandHandler("RemoveOptionCard", new CommandEventHandler(this.CommandEventHandler_RemoveOptionCard));
			this.RegCommandHandler("CheckEndpointsFile", new CommandEventHandler(this.CommandEventHandler_CheckEndpointsFile));
			this.RegCommandHandler("ResetProgramTable", new CommandEventHandler(this.CommandEventHandler_ResetProgramTable));

			// Validators are attached to the name of every card and of every IO, analog and
			// encoder entry, and to the address of every card. Cards that have no entries in a
			// list simply skip that inner loop.
			foreach (TypeCard card in Constants.Params.Cmxr.Configuration.OptionCards.GetEnumerator(this))
			{
				((SimpleVar)this.GlobalVariables[card.Name.Fullname]).AddValidator(new NameValidator(this));
				((SimpleVar)this.GlobalVariables[card.Address.Fullname]).AddValidator(new OptionCardAddressValidator(this));
				foreach (TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry entry in card.Io.NameList.GetEnumerator(this))
				{
					((SimpleVar)this.GlobalVariables[entry.Name.Fullname]).AddValidator(new NameValidator(this));
				}
				foreach (TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList.InnerTypeEntry entry in card.AnalogVoltage.ConfigList.GetEnumerator(this))
				{
					((SimpleVar)this.GlobalVariables[entry.Name.Fullname]).AddValidator(new NameValidator(this));
				}
				foreach (TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList.InnerTypeEntry entry in card.AnalogCurrent.ConfigList.GetEnumerator(this))
				{
					((SimpleVar)this.GlobalVariables[entry.Name.Fullname]).AddValidator(new NameValidator(this));
				}
				foreach (TypeCard.InnerTypeEncoder.InnerTypeEncoderList.InnerTypeEntry entry in card.Encoder.EncoderList.GetEnumerator(this))
				{
					((SimpleVar)this.GlobalVariables[entry.Name.Fullname]).AddValidator(new NameValidator(this));
				}
			}

			// Peripheral devices get their validators here; device-list entries added after open
			// are not covered by this loop.
			foreach (TypeDeviceListEntry device in Constants.Params.Cmxr.Peripheral.DeviceList.GetEnumerator(this))
			{
				// The dependency on the device type makes the name validator re-evaluate when the
				// type changes, not only when the name changes.
				NameValidator deviceNameValidator = new NameValidator(this);
				deviceNameValidator.AddVariableDependency(this.GlobalVariables[device.Type.Fullname]);
				((SimpleVar)this.GlobalVariables[device.DeviceName.Fullname]).AddValidator(deviceNameValidator);

				// The CAN ID validator also depends on DisplayEnable, so showing or hiding a
				// device re-checks its address.
				CopDeviceAddressValidator deviceAddressValidator = new CopDeviceAddressValidator(this);
				deviceAddressValidator.AddVariableDependency(this.GlobalVariables[device.DisplayEnable.Fullname]);
				((SimpleVar)this.GlobalVariables[device.CANID.Fullname]).AddValidator(deviceAddressValidator);

				// Each cyclic IO entry name gets its own validator;
				// PeripheralsCyclicIOCount_ValueChanged does the same for rebuilt lists.
				foreach (TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem entry in device.CyclicIOs.IO.GetEnumerator(this))
				{
					((SimpleVar)this.GlobalVariables[entry.Name.Fullname]).AddValidator(new NameValidator(this));
				}
			}

			// Main, wrist and auxiliary axis names each get a NameValidator; the lists are
			// enumerated as they were loaded.
			this.AppendAxisNameValidators(Constants.Params.Cmxr.AxisLink.MainAxes.GetEnumerator(this));
			this.AppendAxisNameValidators(Constants.Params.Cmxr.AxisLink.WristAxes.GetEnumerator(this));
			this.AppendAxisNameValidators(Constants.Params.Cmxr.AxisLink.AuxiliaryAxes.GetEnumerator(this));

			// Subscribes each loaded card's names or comments so that editing them asks for a
			// compile-state refresh; AddOptionCard and AddFixedOptionCard do the same for new
			// cards.
			foreach (TypeCard card in Constants.Params.Cmxr.Configuration.OptionCards.GetEnumerator(this))
			{
				this.RegisterVariableNameChanges(card);
			}

			// AskUser is set to true on every open, whether or not the project is new.
			Constants.Params.Runtime.Gui.AskUser.SetValue(this, true);

			// Default content is built in dependency order. Option cards and the program list read
			// the current ControllerInterface. Base coordinates and transformation defaults read
			// HandlingType, and the DH defaults index into the DH main-axis rows.
			if (this.Virgin)
			{
				Constants.Params.Runtime.Gui.AskUser.SetValue(this, true);
				// Set default option cards
				this.SetDefaultOptionCards();

				this.InitProgramList();

				// Set the correct units for the dynamic properties
				this.SetDynamicValuesUnits();

				this.SetDefaultBaseCoordinates();

				Constants.Params.Cmxr.Handling.HandlingName.SetValue(this, this.TransTable.Translate("Defaults_HandlingName"));
				// Spaces in the translated identifier are replaced with underscores so that the
				// default name can pass the name validators; for example, an identifier such as
				// "Axis 1" becomes "Axis_1".
				Constants.Params.Cmxr.AxisLink.MainAxes[0].Name.SetValue(this, this.TransTable.Translate("AxisLink_Table_AxisIdentifier", 1).Replace(" ", "_"));
				Constants.Params.Cmxr.AxisLink.MainAxes[1].Name.SetValue(this, this.TransTable.Translate("AxisLink_Table_AxisIdentifier", 2).Replace(" ", "_"));

				// These values match what SetDriveBusCanIds assigns to the first two main axes,
				// where numbering starts at 2.
				Constants.Params.Cmxr.AxisLink.MainAxes[0].CanID.SetValue(this, 2);
				Constants.Params.Cmxr.AxisLink.MainAxes[1].CanID.SetValue(this, 3);

				this.SetDefaultTransformationParameters();
			}

			// The controller has no authorization level password, so the password is treated as entered correctly.
			Constants.Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.SetValue(this, true);

		}

		/// <summary>
		/// Accepts any of the three axis lists; each element is cast to TypeAxisParameters by the
		/// foreach.
		/// </summary>
		private void AppendAxisNameValidators(IEnumerable axisList)
		{
			foreach (TypeAxisParameters axis in axisList)
			{
				((SimpleVar)this.GlobalVariables[axis.Name.Fullname]).AddValidator(new NameValidator(this));
			}
		}

		/// <summary>
		/// Runtime flag read on each change event; ControllerInterface_ValueChanged and
		/// HandlingType_ValueChanged reset dependent data only while it is true, so loading values
		/// does not overwrite user data.
		/// </summary>
		bool UserAsksForReset { get { return Constants.Params.Runtime.Gui.UserAsksForReset.GetValue(this); } }

		/// <summary>
		/// Removes the interface, mode, handling type, axes count and peripheral IO-count handlers
		/// and the four commands before the base class closes.
		/// </summary>
		protected override void BeforeClose()
		{
			this.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].ValueChanged -= this.ControllerInterface_ValueChanged;
			this.GlobalVariables[Constants.Params.Cmxr.Configuration.OperatingMode.Fullname].ValueChanged -= this.OperatingMode_ValueChanged;
			this.GlobalVariables[Constants.Params.Cmxr.Handling.HandlingType.Fullname].ValueChanged -= this.HandlingType_ValueChanged;
			this.GlobalVariables[Constants.Params.Cmxr.Handling.TotalAxesCount.Fullname].ValueChanged -= this.AxesCount_ValueChanged;
			foreach (TypeDeviceListEntry Entry in Constants.Params.Cmxr.Peripheral.DeviceList.GetEnumerator(this))
			{
				this.GlobalVariables[Entry.CyclicIOs.IOCount.Fullname].ValueChanged -= this.PeripheralsCyclicIOCount_ValueChanged;
			}

			// Unregistering passes a new delegate of the same target and method, the same way the
			// handler was registered in AfterOpen.
			this.UnregCommandHandler("AddOptionCard", new CommandEventHandler(this.CommandEventHandler_AddOptionCard));
			this.UnregCommandHandler("RemoveOptionCard", new CommandEventHandler(this.CommandEventHandler_RemoveOptionCard));
			this.UnregCommandHandler("CheckEndpointsFile", new CommandEventHandler(this.CommandEventHandler_CheckEndpointsFile));
			this.UnregCommandHandler("ResetProgramTable", new CommandEventHandler(this.CommandEventHandler_ResetProgramTable));

			base.BeforeClose();
		}

		/// <summary>
		/// Changing the operating mode rewrites the default signal names of the first option card,
		/// which is the fixed IO card when one exists.
		/// </summary>
		private void OperatingMode_ValueChanged(object sender, EventArgs e)
		{
			this.SetFixedIoCardDefaultNames(Constants.Params.Cmxr.Configuration.OptionCards[0].Io.NameList);
		}

		/// <summary>
		/// The program table is resized and cleared on every interface change, while option cards
		/// are rebuilt and the defaults trigger fires only when the user asked for a reset.
		/// </summary>
		private void ControllerInterface_ValueChanged(object sender, EventArgs e)
		{
			// Only update the configuration when the user changes the controller interface
			if (this.UserAsksForReset)
			{
				this.SetDefaultOptionCards();

				this.Plugin.DefaultsManager.Triggers["ControllerInterfaceChanged"].TriggerManually();
			}

			// This runs outside the reset check, so even a non-user change of the interface
			// empties the program and project names.
			this.UpdateProgramTable();
		}

		#region Command handling

		/// <summary>
		/// The card type comes from the GUI selection variable, cast from its integer value to the
		/// enum.
		/// </summary>
		private void CommandEventHandler_AddOptionCard(string command, CommandEventArgs e)
		{
			Constants.Enums.OptionCardType cardType = (Constants.Enums.OptionCardType)this.GlobalVariables[Constants.Params.Runtime.Gui.OptionCardSelection.Fullname].Value.IntValue;
			this.AddOptionCard(cardType);
		}

		/// <summary>
		/// e.Parameter must be a boxed int; it is the position of the card in the option card
		/// array.
		/// </summary>
		private void CommandEventHandler_RemoveOptionCard(string command, CommandEventArgs e)
		{
			int index = (int)e.Parameter;
			ArrayVar confVar = (ArrayVar)this.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname];
			// An index outside 0..Count-1 is ignored, so a stale request does nothing.
			if (index >= 0 && index < confVar.Count)
			{
				// Removal is bracketed by BeginInit/EndInit in the same way as additions elsewhere
				// in this class.
				confVar.BeginInit();
				confVar.RemoveAt(index);
				confVar.EndInit();
			}
		}

		/// <summary>
		/// Returns a non-null ReturnValue only when the file was actually rewritten, so the caller
		/// can tell "changed" from "unchanged" by a null check.
		/// </summary>
		private void CommandEventHandler_CheckEndpointsFile(string command, CommandEventArgs e)
		{
			if (this.UpdateEndpointsFile())
			{
				e.ReturnValue = new object();
			}
		}

		private void CommandEventHandler_ResetProgramTable(string command, CommandEventArgs e)
		{
			this.ResetProgramTableContents();
		}

		#endregion

		/// <summary>
		/// Keeps the number of rows and blanks only the project and program names of each row.
		/// </summary>
		private void ResetProgramTableContents()
		{
			foreach (Constants.Params.InnerTypeCmxr.InnerTypeProgramList.InnerTypeEntry Entry in Constants.Params.Cmxr.ProgramList.GetEnumerator(this))
			{
				Entry.ProjectName.SetValue(this, String.Empty);
				Entry.ProgramName.SetValue(this, String.Empty);
			}
		}

		/// <summary>
		/// Three entries per dynamics group are written by index, so each group needs at least
		/// three rows. For example, Cartesian gets mm/s, mm/s² and mm/s³ in that order.
		/// </summary>
		private void SetDynamicValuesUnits()
		{
			Constants.Params.Cmxr.DynamicValues.Ptp[0].Unit.SetValue(this, "%");
			Constants.Params.Cmxr.DynamicValues.Ptp[1].Unit.SetValue(this, "%");
			Constants.Params.Cmxr.DynamicValues.Ptp[2].Unit.SetValue(this, "%");
			Constants.Params.Cmxr.DynamicValues.Cartesian[0].Unit.SetValue(this, "mm/s");
			Constants.Params.Cmxr.DynamicValues.Cartesian[1].Unit.SetValue(this, "mm/s²");
			Constants.Params.Cmxr.DynamicValues.Cartesian[2].Unit.SetValue(this, "mm/s³");
			Constants.Params.Cmxr.DynamicValues.Orientation[0].Unit.SetValue(this, "°/s");
			Constants.Params.Cmxr.DynamicValues.Orientation[1].Unit.SetValue(this, "°/s²");
			Constants.Params.Cmxr.DynamicValues.Orientation[2].Unit.SetValue(this, "°/s³");
		}

		/// <summary>
		/// Only a user-initiated handling-type change resets wrist and auxiliary counts, base
		/// coordinates, axis tables and transformation defaults.
		/// </summary>
		private void HandlingType_ValueChanged(object sender, EventArgs e)
		{
			// Only update the configuration when the user changes the handling type
			if (this.UserAsksForReset)
			{
				HandlingType handlingType = Constants.Params.Cmxr.Handling.HandlingType.GetValue(this);
                // Interpolated handling uses no wrist or auxiliary axes, so both counts are forced
                // to 0 with the Handling events suspended while writing them.
                if (handlingType == HandlingType.Interpolated)
				{
					Constants.Params.Cmxr.Handling.SuspendValueChangedEvents(this);
					Constants.Params.Cmxr.Handling.WristAxesCount.SetValue(this, 0U);
					Constants.Params.Cmxr.Handling.AuxiliaryAxesCount.SetValue(this, 0U);
					Constants.Params.Cmxr.Handling.ResumeValueChangedEvents(this, true);
				}

				// OnAxisConfigurationChanged must run before SetDefaultTransformationParameters,
				// because the transformation defaults write DH main-axis rows [1] and [2], which
				// only exist after AdjustAxisCount has sized the DH table.
				this.SetDefaultBaseCoordinates();
				this.OnAxisConfigurationChanged();
				this.SetDefaultTransformationParameters();
			}
		}

		/// <summary>
		/// Builds a complete user card in a detached member, fills its name, address and signal
		/// lists, and then adds it to the array; returns the new index.
		/// </summary>
		internal int AddOptionCard(OptionCardType cardType)
		{
			ArrayVar confVar = (ArrayVar)this.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname];
			confVar.BeginInit();
			Variable newCard = confVar.CreateMember();
			newCard["IsDefaultCard"].Value = false;
			newCard["Type"].Value = (int)cardType;
			// The address is one above the highest address in use, so for cards at addresses 0, 1
			// and 3 the new card gets 4.
			int address = GenerateCardAddress(confVar);
			newCard["Address"].Value = address;
			string name = String.Empty;
			switch (cardType)
			{
				case OptionCardType.IO8:
					name = this.TransTable.Translate("Configuration_OptionCard_Name_IO_InputOutput");
					break;
				case OptionCardType.IO14:
					name = this.TransTable.Translate("Configuration_OptionCard_Name_IO_Output");
					break;
				case OptionCardType.IO16:
					name = this.TransTable.Translate("Configuration_OptionCard_Name_IO_Input");
					break;
				case OptionCardType.AnalogCurrent:
					name = this.TransTable.Translate("Configuration_OptionCard_Name_Analogue_Current");
					break;
				case OptionCardType.AnalogVoltage:
					name = this.TransTable.Translate("Configuration_OptionCard_Name_Analogue_Voltage");
					break;
				case OptionCardType.Encoder:
					name = this.TransTable.Translate("Configuration_OptionCard_Name_Encoder");
					break;
			}
			// The address is appended to the translated type name; an IO8 card at address 4 gets
			// "<name>_4". On a clash the loop tries "<name>_4_1", then "<name>_4_2", always
			// building on the base name.
			name = String.Format(CultureInfo.InvariantCulture, "{0}_{1}", name, address);
			string checkName = name;
			int checkNr = 1;
			// CardNameExists compares exact, case-sensitive strings, so names differing only in
			// case do not clash.
			while (CardNameExists(checkName, confVar))
			{
				checkName = String.Format(CultureInfo.InvariantCulture, "{0}_{1}", name, checkNr);
				checkNr++;
			}
			newCard["Name"].Value = checkName;

			int digitalInputCount = 0;
			int digitalOutputCount = 0;
			int encoderCount = 0;
			int analogInputVoltageCount = 0;
			int analogOutputVoltageCount = 0;
			int analogInputCurrentCount = 0;
			int analogOutputCurrentCount = 0;
			// Signal counts per card type; Profibus and any other type leave all counts at 0 and
			// get empty lists.
			switch (cardType)
			{
				case OptionCardType.IO8:
					digitalInputCount = 8;
					digitalOutputCount = 8;
					break;
				case OptionCardType.IO14:
					digitalInputCount = 0;
					digitalOutputCount = 14;
					break;
				case OptionCardType.IO16:
					digitalInputCount = 16;
					digitalOutputCount = 0;
					break;
				case OptionCardType.AnalogCurrent:
					analogInputCurrentCount = 4;
					analogOutputCurrentCount = 4;
					break;
				case OptionCardType.AnalogVoltage:
					analogInputVoltageCount = 4;
					analogOutputVoltageCount = 4;
					break;
				case OptionCardType.Encoder:
					encoderCount = 2;
					break;
				case OptionCardType.Profibus:
					break;
			}

			// Add IO Signals
			ArrayVar ioVar = newCard["Io.NameList"] as ArrayVar;
			// Outputs are added before inputs, so an IO8 card has outputs at indices 0-7 and
			// inputs at 8-15; Type 1 marks an output and 0 an input. Names follow
			// "DOut_<address>_<index>", for example "DOut_4_0".
			for (int i = 0; i < digitalOutputCount; i++)
			{
				ComplexVar outVar = ioVar.AddNew() as ComplexVar;
				outVar["Type"].Value = 1; // Output
				outVar["Name"].Value = String.Format(CultureInfo.InvariantCulture, "DOut_{0}_{1}", address, i);
				(outVar["Name"] as SimpleVar).AddValidator(new NameValidator(this));
			}
			for (int i = 0; i < digitalInputCount; i++)
			{
				ComplexVar inVar = ioVar.AddNew() as ComplexVar;
				inVar["Type"].Value = 0; // Input
				inVar["Name"].Value = String.Format(CultureInfo.InvariantCulture, "DIn_{0}_{1}", address, i);
				(inVar["Name"] as SimpleVar).AddValidator(new NameValidator(this));
			}
			// Add analog configuration list
			ArrayVar analogVar = newCard["AnalogVoltage.ConfigList"] as ArrayVar;
			for (int i = 0; i < analogInputVoltageCount; i++)
			{
				ComplexVar inVar = analogVar.AddNew() as ComplexVar;
				inVar["Type"].Value = 0; // Input
				inVar["Name"].Value = String.Format(CultureInfo.InvariantCulture, "AvIn_{0}_{1}", address, i);
				(inVar["Name"] as SimpleVar).AddValidator(new NameValidator(this));
			}
			for (int i = 0; i < analogOutputVoltageCount; i++)
			{
				ComplexVar outVar = analogVar.AddNew() as ComplexVar;
				outVar["Type"].Value = 1; // Output
				outVar["Name"].Value = String.Format(CultureInfo.InvariantCulture, "AvOut_{0}_{1}", address, i);
				(outVar["Name"] as SimpleVar).AddValidator(new NameValidator(this));
			}
			// Add analog configuration list
			ArrayVar analogCurrentVar = newCard["AnalogCurrent.ConfigList"] as ArrayVar;
			for (int i = 0; i < analogInputCurrentCount; i++)
			{
				ComplexVar inVar = analogCurrentVar.AddNew() as ComplexVar;
				inVar["Type"].Value = 0; // Input
				inVar["Name"].Value = String.Format(CultureInfo.InvariantCulture, "AaIn_{0}_{1}", address, i);
				(inVar["Name"] as SimpleVar).AddValidator(new NameValidator(this));
			}
			for (int i = 0; i < analogOutputCurrentCount; i++)
			{
				ComplexVar outVar = analogCurrentVar.AddNew() as ComplexVar;
				outVar["Type"].Value = 1; // Output
				outVar["Name"].Value = String.Format(CultureInfo.InvariantCulture, "AaOut_{0}_{1}", address, i);
				(outVar["Name"] as SimpleVar).AddValidator(new NameValidator(this));
			}
			// Add encoders
			ArrayVar encVar = newCard["Encoder.EncoderList"] as ArrayVar;
			for (int i = 0; i < encoderCount; i++)
			{
				ComplexVar encVarInner = encVar.AddNew() as ComplexVar;
				encVarInner["Name"].Value = String.Format(CultureInfo.InvariantCulture, "Encoder_{0}_{1}", address, i);
				(encVarInner["Name"] as SimpleVar).AddValidator(new NameValidator(this));
			}
			(newCard["Name"] as SimpleVar).AddValidator(new NameValidator(this));
			(newCard["Address"] as SimpleVar).AddValidator(new OptionCardAddressValidator(this));
			// The card is added only after all its lists are built, and the typed accessor is used
			// only after EndInit.
			int newIndex = confVar.Add(newCard);
			confVar.EndInit();

			// The typed view at newIndex is needed because RegisterVariableNameChanges enumerates
			// the card's lists through the parameter accessors.
			this.RegisterVariableNameChanges(Constants.Params.Cmxr.Configuration.OptionCards[newIndex]);

			return newIndex;
		}

		/// <summary>
		/// Hooks name edits to a compile-state refresh. IO cards watch their whole name list array;
		/// analog cards watch each entry's Name and Comment; encoder cards watch entries 0 and 1
		/// only. Profibus and Fixed cards are not subscribed.
		/// </summary>
		private void RegisterVariableNameChanges(TypeCard card)
		{
			switch (card.Type.GetValue(this))
			{
				case Constants.Enums.OptionCardType.IO8:
				case Constants.Enums.OptionCardType.IO16:
				case Constants.Enums.OptionCardType.IO14:
					this.GlobalVariables[card.Io.NameList.Fullname].ValueChanged += this.VariableNames_ValueChanged;
					break;
				case Constants.Enums.OptionCardType.AnalogCurrent:
					foreach (TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList.InnerTypeEntry Entry in card.AnalogCurrent.ConfigList.GetEnumerator(this))
					{
						this.GlobalVariables[Entry.Name.Fullname].ValueChanged += this.VariableNames_ValueChanged;
						this.GlobalVariables[Entry.Comment.Fullname].ValueChanged += this.VariableNames_ValueChanged;
					}
					break;
				case Constants.Enums.OptionCardType.AnalogVoltage:
					foreach (TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList.InnerTypeEntry Entry in card.AnalogVoltage.ConfigList.GetEnumerator(this))
					{
						this.GlobalVariables[Entry.Name.Fullname].ValueChanged += this.VariableNames_ValueChanged;
						this.GlobalVariables[Entry.Comment.Fullname].ValueChanged += this.VariableNames_ValueChanged;
					}
					break;
				case Constants.Enums.OptionCardType.Encoder:
					// An encoder card is assumed to have two entries, matching the encoderCount of
					// 2 set in AddOptionCard.
					this.GlobalVariables[card.Encoder.EncoderList[0].Name.Fullname].ValueChanged += this.VariableNames_ValueChanged;
					this.GlobalVariables[card.Encoder.EncoderList[1].Name.Fullname].ValueChanged += this.VariableNames_ValueChanged;
					break;
			}
		}

		/// <summary>
		/// Creates a default card. Unlike AddOptionCard it does not call BeginInit itself, because
		/// SetDefaultOptionCards already brackets all calls with BeginInit and suspended events.
		/// </summary>
		internal int AddFixedOptionCard(Constants.Enums.OptionCardType cardType, bool isInterfaceCard)
		{
			ArrayVar confVar = (ArrayVar)this.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname];
			Variable newCard = confVar.CreateMember();
			newCard["IsDefaultCard"].Value = true;
			newCard["IsInterfaceCard"].Value = isInterfaceCard;
			newCard["Type"].Value = (int)cardType;

			string cardNameTemplate = this.TransTable.Translate("OptionCards_CardIdentifier");
			
			// Numbering starts after the current card count; with two cards present the first
			// candidate is "<template>3", and the loop keeps counting up until the name is unused.
			int lastCardCount = confVar.Count;

			string checkName;
			do
			{
				lastCardCount++;
				checkName = String.Concat(cardNameTemplate, lastCardCount);
			} while (CardNameExists(checkName, confVar));

			newCard["Name"].Value = checkName;

			// A Fixed card is always at address 0; other types take one above the highest existing
			// address, so on an empty list the first card also gets 0.
			int address = cardType == OptionCardType.Fixed ? 0 : GenerateCardAddress(confVar);
			newCard["Address"].Value = address;

			// Add IO Signals, nameing is done in function call
			if (!isInterfaceCard && cardType == OptionCardType.IO8)
			{
				// Only the non-interface IO8 card gets a signal list: eight outputs (indices 0-7)
				// followed by eight inputs (8-15).
				ArrayVar ioVar = newCard["Io.NameList"] as ArrayVar;
				for (int i = 0; i < 8; i++)
				{
					ComplexVar outVar = ioVar.AddNew() as ComplexVar;
					outVar["Type"].Value = 1; // Output
					outVar["Name"].Value = String.Format(CultureInfo.InvariantCulture, "DOut_{0}_{1}", address, i);
					(outVar["Name"] as SimpleVar).AddValidator(new NameValidator(this));
				}
				(ioVar[0])["Type"].Value = 3;  // Fault feedback
				(ioVar[1])["Type"].Value = 3;  // NOT
				(ioVar[2])["Type"].Value = 3;  // used
				(ioVar[3])["Type"].Value = 3;  // by default
				// After the outputs, outputs 0-3 are re-typed to 3; inputs 8-11 below are re-typed
				// to 2.
				for (int i = 0; i < 8; i++)
				{
					ComplexVar inVar = ioVar.AddNew() as ComplexVar;
					inVar["Type"].Value = 0; // Input
					inVar["Name"].Value = String.Format(CultureInfo.InvariantCulture, "DIn_{0}_{1}", address, i);
					(inVar["Name"] as SimpleVar).AddValidator(new NameValidator(this));
				}
				(ioVar[8])["Type"].Value = 2;  // used mode selection
				(ioVar[9])["Type"].Value = 2;  // by default,
				(ioVar[10])["Type"].Value = 2; // but using
				(ioVar[11])["Type"].Value = 2; // logic
			}

			(newCard["Name"] as SimpleVar).AddValidator(new NameValidator(this));
			(newCard["Address"] as SimpleVar).AddValidator(new OptionCardAddressValidator(this));
			// The card is added before its names are set, because SetFixedIoCardDefaultNames
			// writes through the typed accessor, which reads the array.
			int newIndex = confVar.Add(newCard);
			// The names are always written into OptionCards[0], so this relies on the
			// non-interface IO8 card being added first, as SetDefaultOptionCards does.
			if (!isInterfaceCard && cardType == Constants.Enums.OptionCardType.IO8)
			{
				this.SetFixedIoCardDefaultNames(Constants.Params.Cmxr.Configuration.OptionCards[0].Io.NameList);
			}

			this.RegisterVariableNameChanges(Constants.Params.Cmxr.Configuration.OptionCards[newIndex]);

			return newIndex;
		}

		/// <summary>
		/// Needs at least 12 entries in nameList; indices 0-3 are the re-typed outputs and 8-11 the
		/// re-typed inputs set up in AddFixedOptionCard.
		/// </summary>
		private void SetFixedIoCardDefaultNames(TypeCard.InnerTypeIo.InnerTypeNameList nameList)
		{
			Constants.Enums.ControllerInterface controllerInterface = Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(this);
			Constants.Enums.OperatingMode OperatingMode = Constants.Params.Cmxr.Configuration.OperatingMode.GetValue(this);
			// With a Profibus interface and onboard mode, only fault feedback, emergency stop and
			// dead man keep names, and the automatic/manual mode signals are blanked. Every other
			// combination names all eight signals.
			if (controllerInterface == Constants.Enums.ControllerInterface.IOProfibus && OperatingMode == Constants.Enums.OperatingMode.Onboard)
			{
				// Profibus but onboard IO card is used
				nameList[0].Name.SetValue(this, this.TransTable.Translate("OptionsCard_DefaultNames_FaultFeedback"));
				nameList[1].Name.SetValue(this, String.Empty);
				nameList[2].Name.SetValue(this, String.Empty);
				nameList[3].Name.SetValue(this, String.Empty);

				nameList[8].Name.SetValue(this, this.TransTable.Translate("OptionsCard_DefaultNames_EmergencyStop"));
				nameList[9].Name.SetValue(this, this.TransTable.Translate("OptionsCard_DefaultNames_DeadMan"));
				nameList[10].Name.SetValue(this, String.Empty);
				nameList[11].Name.SetValue(this, String.Empty);
			}
			else
			{
				nameList[0].Name.SetValue(this, this.TransTable.Translate("OptionsCard_DefaultNames_FaultFeedback"));
				nameList[1].Name.SetValue(this, String.Empty);
				nameList[2].Name.SetValue(this, this.TransTable.Translate("OptionsCard_DefaultNames_AutomaticModeFeedback"));
				nameList[3].Name.SetValue(this, this.TransTable.Translate("OptionsCard_DefaultNames_ManualModeFeedback"));

				nameList[8].Name.SetValue(this, this.TransTable.Translate("OptionsCard_DefaultNames_EmergencyStop"));
				nameList[9].Name.SetValue(this, this.TransTable.Translate("OptionsCard_DefaultNames_DeadMan"));
				nameList[10].Name.SetValue(this, this.TransTable.Translate("OptionsCard_DefaultNames_AutomaticMode"));
				nameList[11].Name.SetValue(this, this.TransTable.Translate("OptionsCard_DefaultNames_ManualMode"));
			}
		}

		/// <summary>
		/// Linear scan over all cards; it is called with the card under construction not yet in the
		/// array, so it never matches itself.
		/// </summary>
		private static bool CardNameExists(string name, ArrayVar optionCards)
		{
            foreach (ComplexVar option in optionCards)
			{
				if (option["Name"].Value.StringValue == name)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the highest address plus one; an empty array yields -1 + 1 = 0.
		/// </summary>
		private static int GenerateCardAddress(ArrayVar optionCards)
		{
			int highestAdr = -1;
            foreach (ComplexVar option in optionCards)
			{
				if (option["Address"].Value.IntValue > highestAdr)
				{
					highestAdr = option["Address"].Value.IntValue;
				}
			}
			return (highestAdr + 1);
		}

		/// <summary>
		/// Rebuilds the option card array from scratch for the current controller interface, which
		/// discards any user-added cards.
		/// </summary>
		private void SetDefaultOptionCards()
		{
			ArrayVar confVar = (ArrayVar)this.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname];
			confVar.BeginInit();
			confVar.SuspendValueChangedEvents();
			confVar.Clear();
			// Translated names overwrite the generated "<template>N" names afterward. For IO, the
			// three cards get addresses 0, 1 and 2, and only card 0 carries the 16-entry signal
			// list.
			switch (Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(this))
			{
				case Constants.Enums.ControllerInterface.IO:
					// Interface card
					this.AddFixedOptionCard(Constants.Enums.OptionCardType.IO8, false);
					// User-defined cards
					this.AddFixedOptionCard(Constants.Enums.OptionCardType.IO8, true);
					this.AddFixedOptionCard(Constants.Enums.OptionCardType.IO8, true);
					Constants.Params.Cmxr.Configuration.OptionCards[0].Name.SetValue(this, this.TransTable.Translate("Configuration_OptionCard_Name_Fixed"));
					Constants.Params.Cmxr.Configuration.OptionCards[1].Name.SetValue(this, this.TransTable.Translate("Configuration_OptionCard_Name_IO1"));
					Constants.Params.Cmxr.Configuration.OptionCards[2].Name.SetValue(this, this.TransTable.Translate("Configuration_OptionCard_Name_IO2"));
					break;
				// Card 0 is the IO8 card with signals and card 1 is the Profibus card.
				case Constants.Enums.ControllerInterface.IOProfibus:
					// Interface card
					this.AddFixedOptionCard(Constants.Enums.OptionCardType.IO8, false);
					// User-defined cards
					this.AddFixedOptionCard(Constants.Enums.OptionCardType.Profibus, true);
					Constants.Params.Cmxr.Configuration.OptionCards[0].Name.SetValue(this, this.TransTable.Translate("Configuration_OptionCard_Name_Fixed"));
					Constants.Params.Cmxr.Configuration.OptionCards[1].Name.SetValue(this, this.TransTable.Translate("Configuration_OptionCard_Name_Profibus"));
					break;
				// Only a Profibus card is created here, so OptionCards[0] has no signal list in
				// this configuration.
				case Constants.Enums.ControllerInterface.Profibus:
					// Interface card
					this.AddFixedOptionCard(Constants.Enums.OptionCardType.Profibus, true);
					Constants.Params.Cmxr.Configuration.OptionCards[0].Name.SetValue(this, this.TransTable.Translate("Configuration_OptionCard_Name_Profibus"));
					break;
				// Standalone still gets the IO8 card with its 16 default signals at index 0.
				case Constants.Enums.ControllerInterface.StandAlone:
					// There is still an io card active also in standalone mode
					// Interface card
					this.AddFixedOptionCard(Constants.Enums.OptionCardType.IO8, false);
					Constants.Params.Cmxr.Configuration.OptionCards[0].Name.SetValue(this, this.TransTable.Translate("Configuration_OptionCard_Name_Fixed"));
					break;
			}
			confVar.ResumeValueChangedEvents();
			confVar.EndInit();
		}

		/// <summary>
		/// Going offline blanks the serial number, firmware and hardware versions so that values
		/// from the last connection are not shown.
		/// </summary>
		protected override void OnOnlineChanged()
		{
			base.OnOnlineChanged();

			if (!this.Online)
			{
				Constants.Params.Runtime.DeviceData.SerialNumber.SetValue(this, String.Empty);
				Constants.Params.Runtime.DeviceData.FirmwareVersion.SetValue(this, String.Empty);
				Constants.Params.Runtime.DeviceData.HardwareVersion.SetValue(this, String.Empty);
			}
		}

		#region Axes handling

		/// <summary>
		/// Any change to the total axes count resizes the axis lists from the current kinematic,
		/// wrist and auxiliary counts.
		/// </summary>
		private void AxesCount_ValueChanged(object sender, EventArgs e)
		{
			this.OnAxisConfigurationChanged();
		}

		/// <summary>
		/// Reads the three counts and resizes the axis-link tables and the DH transformation tables
		/// to match; then, unless handling is Interpolated, it resets axis types, and in every case
		/// it renumbers the CAN IDs.
		/// </summary>
		private void OnAxisConfigurationChanged()
		{
			int kinematicAxes = this.GlobalVariables[Constants.Params.Cmxr.Handling.KinematicAxesCount.Fullname].Value.IntValue;
			int wristAxes = this.GlobalVariables[Constants.Params.Cmxr.Handling.WristAxesCount.Fullname].Value.IntValue;
			int auxiliaryAxes = this.GlobalVariables[Constants.Params.Cmxr.Handling.AuxiliaryAxesCount.Fullname].Value.IntValue;

			ArrayVar mainVar = (ArrayVar)this.GlobalVariables[Constants.Params.Cmxr.AxisLink.MainAxes.Fullname];
			ArrayVar wristVar = (ArrayVar)this.GlobalVariables[Constants.Params.Cmxr.AxisLink.WristAxes.Fullname];
			ArrayVar auxVar = (ArrayVar)this.GlobalVariables[Constants.Params.Cmxr.AxisLink.AuxiliaryAxes.Fullname];

			this.AdjustAxisCount(mainVar, kinematicAxes, 0);
			// Wrist names are numbered after the kinematic axes: with 3 kinematic axes the first
			// wrist axis gets identifier number 4.
			this.AdjustAxisCount(wristVar, wristAxes, kinematicAxes);
			// Auxiliary axes use their own identifier text and are numbered from 1, independent of
			// the other lists.
			this.AdjustAxisCount(auxVar, auxiliaryAxes, 0, false, true);

			// The DH tables mirror the main and wrist axis counts, but their new rows get
			// transformation defaults instead of names.
			mainVar = (ArrayVar)this.GlobalVariables[Constants.Params.Cmxr.Transformations.DH.MainAxes.Fullname];
			wristVar = (ArrayVar)this.GlobalVariables[Constants.Params.Cmxr.Transformations.DH.WristAxes.Fullname];

			this.AdjustAxisCount(mainVar, kinematicAxes, 0, true);
			this.AdjustAxisCount(wristVar, wristAxes, kinematicAxes, true);

			// For Interpolated handling the user-chosen axis types are left as they are.
			if (Constants.Params.Cmxr.Handling.HandlingType.GetValue(this) != HandlingType.Interpolated)
			{
				this.SetAxisLinkTypes();
			}

			// CAN IDs are renumbered after every resize so that they stay consecutive across all
			// three lists.
			this.SetDriveBusCanIds();
		}

		/// <summary>
		/// Assigns consecutive IDs starting at 2 over main, then wrist, then auxiliary axes. With 3
		/// main, 1 wrist and 2 auxiliary axes the IDs are 2,3,4 then 5 then 6,7.
		/// </summary>
		private void SetDriveBusCanIds()
		{
			int canId = 2;
			foreach (TypeAxisParameters axisParameters in Constants.Params.Cmxr.AxisLink.MainAxes.GetEnumerator(this))
			{
				axisParameters.CanID.SetValue(this, canId++);
			}
			foreach (TypeAxisParameters axisParameters in Constants.Params.Cmxr.AxisLink.WristAxes.GetEnumerator(this))
			{
				axisParameters.CanID.SetValue(this, canId++);
			}
			foreach (TypeAxisParameters axisParameters in Constants.Params.Cmxr.AxisLink.AuxiliaryAxes.GetEnumerator(this))
			{
				axisParameters.CanID.SetValue(this, canId++);
			}
		}

		/// <summary>
		/// Main axes become LIN and wrist axes ROT; auxiliary axis types are not touched.
		/// </summary>
		private void SetAxisLinkTypes()
		{
			// Set axis types to LIN for main axes
			foreach (TypeAxisParameters axisParameters in Constants.Params.Cmxr.AxisLink.MainAxes.GetEnumerator(this))
			{
				axisParameters.AxisType.SetValue(this, AxisType.LIN);
			}

			// Set axis types to ROT for wrist axes
			foreach (TypeAxisParameters axisParameters in Constants.Params.Cmxr.AxisLink.WristAxes.GetEnumerator(this))
			{
				axisParameters.AxisType.SetValue(this, AxisType.ROT);
			}
		}

		/// <summary>
		/// Defaults to a naming (non-transformation), non-auxiliary table.
		/// </summary>
		private void AdjustAxisCount(ArrayVar arrayVariable, int newCount, int offset)
		{
			this.AdjustAxisCount(arrayVariable, newCount, offset, false, false);
		}

		private void AdjustAxisCount(ArrayVar arrayVariable, int newCount, int offset, bool isTransformationArray)
		{
			this.AdjustAxisCount(arrayVariable, newCount, offset, isTransformationArray, false);
		}

		/// <summary>
		/// Grows the array by appending and shrinks it by removing the last element until Count
		/// equals newCount. Existing rows keep their values, and a newCount of 0 empties the array.
		/// </summary>
		private void AdjustAxisCount(ArrayVar arrayVariable, int newCount, int offset, bool isTransformationArray, bool isAuxiliaryAxesArray)
		{
			arrayVariable.BeginInit();
			while (arrayVariable.Count != newCount)
			{
				if (arrayVariable.Count < newCount)
				{
					// Add axes
					Variable CurrentVariable = arrayVariable.AddNew();
					// New DH rows get zero offsets and a ZAngle of 0; the XAngle is 0 for
					// Interpolated handling and -90 for every other type.
					if (isTransformationArray)
					{
						Constants.Enums.HandlingType handlingType = Constants.Params.Cmxr.Handling.HandlingType.GetValue(this);
						CurrentVariable["XOffset"].Value = (double)0;
						CurrentVariable["XAngle"].Value = (double)(handlingType == HandlingType.Interpolated ? 0 : -90);
						CurrentVariable["ZOffset"].Value = (double)0;
						CurrentVariable["ZAngle"].Value = (double)0;
					}
					else
					{
						// After AddNew, Count already includes the new row, so the identifier is
						// the row's 1-based position plus offset; for example, offset 0 with the
						// new third row gives 3.
						CurrentVariable["Name"].Value = this.TransTable.Translate(isAuxiliaryAxesArray ? "AxisLink_Table_AuxiliaryAxisIdentifier" : "AxisLink_Table_AxisIdentifier", offset + arrayVariable.Count).Replace(" ", "_");
						(CurrentVariable["Name"] as SimpleVar).AddValidator(new NameValidator(this));
					}
				}
				else
				{
					// Erase axes
					arrayVariable.RemoveAt(arrayVariable.Count - 1);
				}
			}
			arrayVariable.EndInit();
		}

		#endregion

		/// <summary>
		/// Creates empty program rows for a new project: 255 for Profibus and IOProfibus, and 15
		/// for every other interface, including StandAlone.
		/// </summary>
		private void InitProgramList()
		{
			Constants.Enums.ControllerInterface selectedProtocol = (Constants.Enums.ControllerInterface)this.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].Value.IntValue;
			ArrayVar programVar = this.GlobalVariables[Constants.Params.Cmxr.ProgramList.Fullname] as ArrayVar;

			int programCount;
			// The interface is read through its raw integer value and cast, equivalent to the
			// typed GetValue used in UpdateProgramTable.
			switch (selectedProtocol)
			{
				case Constants.Enums.ControllerInterface.IOProfibus:
				case Constants.Enums.ControllerInterface.Profibus:
					programCount = 255;
					break;
				default:
					programCount = 15;
					break;
			}

			for (int i = 0; i < programCount; i++)
			{
				ComplexVar ProgVar = programVar.AddNew() as ComplexVar;
				ProgVar["ProjectName"].Value = "";
				ProgVar["ProgramName"].Value = "";
			}
		}

		/// <summary>
		/// Unlike InitProgramList, StandAlone here maps to 0 rows and IO to 15. The table is
		/// trimmed from the end or extended with empty rows, and then every row is blanked.
		/// </summary>
		private void UpdateProgramTable()
		{
			Constants.Enums.ControllerInterface controller = Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(this);
			ArrayVar programVar = this.GlobalVariables[Constants.Params.Cmxr.ProgramList.Fullname] as ArrayVar;

			int programCount;
			switch (controller)
			{
				case Constants.Enums.ControllerInterface.IOProfibus:
				case Constants.Enums.ControllerInterface.Profibus:
					programCount = 255;
					break;
				case Constants.Enums.ControllerInterface.IO:
					programCount = 15;
					break;
				case Constants.Enums.ControllerInterface.StandAlone:
				default:
					programCount = 0;
					break;
			}

			while (programVar.Count > programCount)
			{
				programVar.RemoveAt(programVar.Count - 1);
			}
			while (programVar.Count < programCount)
			{
				programVar.AddNew();
			}

			// Row contents are cleared even when the count did not change.
			this.ResetProgramTableContents();

			// Marks the table as changed and asks the program table view to refresh only while
			// that table is selected.
			Constants.Params.Runtime.ProgramTableChanged.SetValue(this, true);
			if (this.GlobalVariables[Constants.Params.Runtime.ProgramTableSelected.Fullname].Value.BoolValue)
			{
				this.SendCommand("UpdateProgramTable", null);
			}
		}

		/// <summary>
		/// Writes default transformation values for the current handling type; handling types not
		/// listed leave the values unchanged.
		/// </summary>
		private void SetDefaultTransformationParameters()
		{
			switch (Constants.Params.Cmxr.Handling.HandlingType.GetValue(this))
			{
				case HandlingType.Tripod:
					// The tripod case writes fixed values into Tripod.MainAxes entries 0, 1 and 2,
					// so that table must have at least three rows.
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[0].F1.SetValue(this, 404.1452);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[0].F2.SetValue(this, -202.0726);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[0].F3.SetValue(this, -202.0726);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[0].D1.SetValue(this, -286.8359);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[0].D2.SetValue(this, 143.418);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[0].D3.SetValue(this, 143.418);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[0].P1.SetValue(this, 51.75);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[0].P2.SetValue(this, -25.875);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[0].P3.SetValue(this, -25.875);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[0].LL.SetValue(this, 470.0);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[1].F1.SetValue(this, 0.0);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[1].F2.SetValue(this, -350.0);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[1].F3.SetValue(this, 350.0);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[1].D1.SetValue(this, 0.0);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[1].D2.SetValue(this, 248.4072);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[1].D3.SetValue(this, -248.4072);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[1].P1.SetValue(this, 0.0);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[1].P2.SetValue(this, -44.8168);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[1].P3.SetValue(this, 44.8168);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[1].LL.SetValue(this, 470.0);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[2].F1.SetValue(this, -310.9946);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[2].F2.SetValue(this, -310.9946);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[2].F3.SetValue(this, -310.9946);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[2].D1.SetValue(this, 224.1008);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[2].D2.SetValue(this, 224.1008);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[2].D3.SetValue(this, 224.1008);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[2].P1.SetValue(this, 0.0);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[2].P2.SetValue(this, 0.0);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[2].P3.SetValue(this, 0.0);
					Constants.Params.Cmxr.Transformations.Tripod.MainAxes[2].LL.SetValue(this, 470.0);
					break;
				case HandlingType.TwoAxesLinesXZ:
				case HandlingType.TwoAxesLinesYZ:
				case HandlingType.TwoAxesPlaneXY:
				case HandlingType.ThreeAxesCube:
					// Row 0 gets XAngle -90 and ZAngle 90. With three DH rows (ThreeAxesCube), row
					// 1 gets 90/-90 and row 2 zeros; with two rows, row 1 is all zeros. Other
					// counts leave rows beyond 0 untouched.
					Constants.Params.Cmxr.Transformations.DH.MainAxes[0].XOffset.SetValue(this, 0d);
					Constants.Params.Cmxr.Transformations.DH.MainAxes[0].XAngle.SetValue(this, -90d);
					Constants.Params.Cmxr.Transformations.DH.MainAxes[0].ZOffset.SetValue(this, 0d);
					Constants.Params.Cmxr.Transformations.DH.MainAxes[0].ZAngle.SetValue(this, 90d);
					if (Constants.Params.Cmxr.Transformations.DH.MainAxes.GetCount(this) == 2)
					{
						Constants.Params.Cmxr.Transformations.DH.MainAxes[1].XOffset.SetValue(this, 0d);
						Constants.Params.Cmxr.Transformations.DH.MainAxes[1].XAngle.SetValue(this, 0d);
						Constants.Params.Cmxr.Transformations.DH.MainAxes[1].ZOffset.SetValue(this, 0d);
						Constants.Params.Cmxr.Transformations.DH.MainAxes[1].ZAngle.SetValue(this, 0d);
					}
					else if (Constants.Params.Cmxr.Transformations.DH.MainAxes.GetCount(this) == 3)
					{
						Constants.Params.Cmxr.Transformations.DH.MainAxes[1].XOffset.SetValue(this, 0d);
						Constants.Params.Cmxr.Transformations.DH.MainAxes[1].XAngle.SetValue(this, 90d);
						Constants.Params.Cmxr.Transformations.DH.MainAxes[1].ZOffset.SetValue(this, 0d);
						Constants.Params.Cmxr.Transformations.DH.MainAxes[1].ZAngle.SetValue(this, -90d);
						Constants.Params.Cmxr.Transformations.DH.MainAxes[2].XOffset.SetValue(this, 0d);
						Constants.Params.Cmxr.Transformations.DH.MainAxes[2].XAngle.SetValue(this, 0d);
						Constants.Params.Cmxr.Transformations.DH.MainAxes[2].ZOffset.SetValue(this, 0d);
						Constants.Params.Cmxr.Transformations.DH.MainAxes[2].ZAngle.SetValue(this, 0d);
					}
					break;
				// Interpolated handling zeroes every DH main-axis row, however many there are.
				case HandlingType.Interpolated:
					// Set values to zero
					foreach (TypeDHParameters dhParam in Constants.Params.Cmxr.Transformations.DH.MainAxes.GetEnumerator(this))
					{
						dhParam.XOffset.SetValue(this, 0d);
						dhParam.XAngle.SetValue(this, 0d);
						dhParam.ZOffset.SetValue(this, 0d);
						dhParam.ZAngle.SetValue(this, 0d);
					}
					break;
			}
		}

		/// <summary>
		/// The device path comes from the system parameters; RootDirectory appends
		/// "controller_data" to it.
		/// </summary>
		private string TornetorDataDirectory
		{
			get
			{
				return this.GlobalVariables[Constants.Params.System.DevicePath.Fullname].Value.StringValue;
			}
		}
		private string RootDirectory
		{
			get
			{
				return Path.Combine(this.TornetorDataDirectory, "controller_data");
			}
		}

		/// <summary>
		/// Renders all valid, non-empty signal, device and axis names into one declaration block.
		/// It writes the block to the endpoints file under RootDirectory and returns true only when
		/// the text differs from the last one written.
		/// </summary>
		private bool UpdateEndpointsFile()
		{
			// The whole file is built in memory first so that it can be compared with the cached
			// text before touching the disk.
			StringWriter writer = new StringWriter(CultureInfo.InvariantCulture);
			writer.WriteLine("VAR GLOBAL USER");
			foreach (TypeCard card in Constants.Params.Cmxr.Configuration.OptionCards.GetEnumerator(this))
			{
				switch (card.Type.GetValue(this))
				{
					case Constants.Enums.OptionCardType.IO8:
					case Constants.Enums.OptionCardType.IO16:
					case Constants.Enums.OptionCardType.IO14:
						foreach (TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry entry in card.Io.NameList.GetEnumerator(this))
						{
							// Entries with an empty name or a failing validation are left out; for
							// example, a valid input "DIn_4_0" with an empty comment becomes the
							// line DIn_4_0 : DINPORT {varcomment=""};
							if (entry.Name.GetValue(this).Length == 0 || !entry.IsValid(this))
							{
								continue;
							}
							switch (entry.Type.GetValue(this))
							{
								case Constants.Enums.NameListEntryType.Input:
									// The doubled braces in the format string produce literal
									// braces in the output; entry types other than Input and
									// Output write nothing.
									writer.WriteLine(String.Format("{0} : DINPORT {{varcomment=\"{1}\"}};", entry.Name.GetValue(this), entry.Comment.GetValue(this)));
									break;
								case Constants.Enums.NameListEntryType.Output:
									writer.WriteLine(String.Format("{0} : DOUTPORT {{varcomment=\"{1}\"}};", entry.Name.GetValue(this), entry.Comment.GetValue(this)));
									break;
							}
						}
						break;
					case Constants.Enums.OptionCardType.AnalogVoltage:
						foreach (TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList.InnerTypeEntry entry in card.AnalogVoltage.ConfigList.GetEnumerator(this))
						{
							if (entry.Name.GetValue(this).Length == 0 || !entry.IsValid(this))
							{
								continue;
							}
							switch (entry.Type.GetValue(this))
							{
								case Constants.Enums.AnalogEntryType.Input:
									writer.WriteLine(String.Format("{0} : AINPORT {{varcomment=\"{1}\"}};", entry.Name.GetValue(this), entry.Comment.GetValue(this)));
									break;
								case Constants.Enums.AnalogEntryType.Output:
									writer.WriteLine(String.Format("{0} : AOUTPORT {{varcomment=\"{1}\"}};", entry.Name.GetValue(this), entry.Comment.GetValue(this)));
									break;
							}
						}
						break;
					case Constants.Enums.OptionCardType.AnalogCurrent:
						foreach (TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList.InnerTypeEntry entry in card.AnalogCurrent.ConfigList.GetEnumerator(this))
						{
							if (entry.Name.GetValue(this).Length == 0 || !entry.IsValid(this))
							{
								continue;
							}
							switch (entry.Type.GetValue(this))
							{
								case Constants.Enums.AnalogEntryType.Input:
									writer.WriteLine(String.Format("{0} : AINPORT {{varcomment=\"{1}\"}};", entry.Name.GetValue(this), entry.Comment.GetValue(this)));
									break;
								case Constants.Enums.AnalogEntryType.Output:
									writer.WriteLine(String.Format("{0} : AOUTPORT {{varcomment=\"{1}\"}};", entry.Name.GetValue(this), entry.Comment.GetValue(this)));
									break;
							}
						}
						break;
					// Encoder entries are skipped only when invalid; there is no separate
					// empty-name check here.
					case Constants.Enums.OptionCardType.Encoder:
						 foreach (TypeCard.InnerTypeEncoder.InnerTypeEncoderList.InnerTypeEntry entry in card.Encoder.EncoderList.GetEnumerator(this))
						{
							if (!entry.IsValid(this))
							{
								continue;
							}
							writer.WriteLine(String.Format("{0} : ENCPORT;", entry.Name.GetValue(this)));
						}
						break;
				}
			}

			// A device contributes lines only when it is both displayed and activated.
			foreach (TypeDeviceListEntry device in Constants.Params.Cmxr.Peripheral.DeviceList.GetEnumerator(this))
			{
				if (device.DisplayEnable.GetValue(this) && device.Activated.GetValue(this))
				{
					// generate cop device
					if ((int)device.Type.GetValue(this) == 0)
					{
						// standart peripheral
						// read number of digital outputs
						int numOfDigOut = 0;
						// Only the output count matters here, because the IO list is laid out with
						// all outputs first; for example, Entry16I32Q gives 32 outputs followed by
						// 16 inputs.
						switch (device.CyclicIOs.IOCount.GetValue(this))
						{
							case Constants.Enums.PeripheralIOCount.Entry16I0Q:
							case Constants.Enums.PeripheralIOCount.Entry32I0Q:
								numOfDigOut = 0;
								break;

							case Constants.Enums.PeripheralIOCount.Entry0I16Q:
							case Constants.Enums.PeripheralIOCount.Entry16I16Q:
							case Constants.Enums.PeripheralIOCount.Entry32I16Q:
								numOfDigOut = 16;
								break;

							case Constants.Enums.PeripheralIOCount.Entry0I32Q:
							case Constants.Enums.PeripheralIOCount.Entry16I32Q:
							case Constants.Enums.PeripheralIOCount.Entry32I32Q:
								numOfDigOut = 32;
								break;
						}

						// i counts every entry, including skipped ones, so the output/input split
						// follows list position, not the number of lines written.
						int i = 0;
						foreach (TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem entry in device.CyclicIOs.IO.GetEnumerator(this))
						{
							string varName = entry.Name.GetValue(this);
							if (varName.Length > 0 && entry.Name.IsValid(this))
							{
								// mask out write or read
								bool _writeDig = i < numOfDigOut;
								string comment = entry.Comment.GetValue(this);
								// This split has to match the order in
								// PeripheralsCyclicIOCount_ValueChanged, which creates cnt_out +
								// cnt_in entries for each device.
								if (_writeDig)
								{
									writer.WriteLine(String.Format("{0} : DOUTPORT {{varcomment=\"{1}\"}};", varName, comment));
								}
								else
								{
									writer.WriteLine(String.Format("{0} : DINPORT {{varcomment=\"{1}\"}};", varName, comment));
								}
							}
							i++;
						}
					}

					// The device declaration is written for every displayed, activated device with
					// a valid name, whatever its type; the name gets the suffix "_copd".
					if (device.DeviceName.IsValid(this))
					{
						string varName = device.DeviceName.GetValue(this);
						string comment = device.Comment.GetValue(this);
						writer.WriteLine(String.Format("{0}_copd : COPDEVICE {{varcomment=\"{1}\"}};", varName, comment));
					}
				}
			}
			// axes devices
			foreach (TypeAxisParameters axis in Constants.Params.Cmxr.AxisLink.MainAxes.GetEnumerator(this))
			{
				// Axis declarations use the same "_copd" suffix and an empty comment, for main,
				// wrist and auxiliary axes in that order.
				if (axis.Name.IsValid(this))
				{
					writer.WriteLine(String.Format("{0}_copd : COPDEVICE {{varcomment=\"{1}\"}};", axis.Name.GetValue(this), String.Empty));
				}
			}
			foreach (TypeAxisParameters axis in Constants.Params.Cmxr.AxisLink.WristAxes.GetEnumerator(this))
			{
				if (axis.Name.IsValid(this))
				{
					writer.WriteLine(String.Format("{0}_copd : COPDEVICE {{varcomment=\"{1}\"}};", axis.Name.GetValue(this), String.Empty));
				}
			}
			foreach (TypeAxisParameters axis in Constants.Params.Cmxr.AxisLink.AuxiliaryAxes.GetEnumerator(this))
			{
				if (axis.Name.IsValid(this))
				{
					writer.WriteLine(String.Format("{0}_copd : COPDEVICE {{varcomment=\"{1}\"}};", axis.Name.GetValue(this), String.Empty));
				}
			}
			writer.WriteLine("END_VAR");
			writer.Close();

			// The writer is closed before ToString, and the text stays available after Close.
			string newEndpoints = writer.ToString();
			// An unchanged text skips the disk write and returns false, which leaves the command's
			// ReturnValue null.
			if (newEndpoints != this.endpointsString)
			{
				// The relative path contains backslash separators and is joined under
				// RootDirectory; the target directory must already exist for the StreamWriter to
				// open the file.
				string path = Path.Combine(this.RootDirectory, "SYSTEM\\teachcontrol\\_SYSTEM.TT\\endpoints.ttp");
				// The file is overwritten, not appended, and written with Encoding.Default, so the
				// bytes depend on the runtime's default encoding.
				using (StreamWriter output = new StreamWriter(path, false, Encoding.Default))
				{
					output.Write(newEndpoints);
					output.Close();
				}
				// The cache is updated only after a successful write, so a failed write leaves it
				// unchanged and the next check tries again.
				this.endpointsString = newEndpoints;

				return true;
			}
			else
			{
				return false;
			}
		}

		#region Base Coordinates

		/// <summary>
		/// Picks the base orientation angles A, B and C for the current handling type; types not
		/// listed keep 0, 0, 0.
		/// </summary>
		private void SetDefaultBaseCoordinates()
		{
			double a = 0d;
			double b = 0d;
			double c = 0d;
			// Only the two line types rotate the base: TwoAxesLinesXZ gives A=-90, B=90, C=90 and
			// TwoAxesLinesYZ gives A=0, B=90, C=90; all others are zero.
			switch (Constants.Params.Cmxr.Handling.HandlingType.GetValue(this))
			{
				case HandlingType.TwoAxesLinesXZ:
					a = -90.0;
					b = 90.0;
					c = 90.0;
					break;
				case HandlingType.TwoAxesLinesYZ:
					a = 0.0;
					b = 90.0;
					c = 90.0;
					break;
				case HandlingType.TwoAxesPlaneXY:
					a = 0.0;
					b = 0.0;
					c = 0.0;
					break;
				case HandlingType.ThreeAxesCube:
					a = 0.0;
					b = 0.0;
					c = 0.0;
					break;
				case HandlingType.Tripod:
					a = 0.0;
					b = 0.0;
					c = 0.0;
					break;
				case HandlingType.Interpolated:
					a = 0.0;
					b = 0.0;
					c = 0.0;
					break;
			}

			Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.A.SetValue(this, a);
			Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.B.SetValue(this, b);
			Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.C.SetValue(this, c);
		}

		#endregion

		/// <summary>
		/// Any watched name or comment edit requests a compile-state update, tagged as coming from
		/// plugin input.
		/// </summary>
		private void VariableNames_ValueChanged(object sender, EventArgs e)
		{
			this.SendCommand("UpdateCompileState", new CommandEventArgs(new UpdateCompileStateParameters(UpdateCompileStateParameters.Source.PluginInput)));
		}

		#region Peripherals

		/// <summary>
		/// Rebuilds the cyclic IO list of the one device whose IOCount variable raised the event;
		/// other devices are skipped by reference comparison with the sender.
		/// </summary>
		private void PeripheralsCyclicIOCount_ValueChanged(object sender, EventArgs e)
		{
            foreach (TypeDeviceListEntry device in Constants.Params.Cmxr.Peripheral.DeviceList.GetEnumerator(this))
			{
				if (!ReferenceEquals(this.GlobalVariables[device.CyclicIOs.IOCount.Fullname], sender))
				{
					continue;
				}

				int cnt_out = 0;
				int cnt_in = 0;

				// The enum value encodes input and output counts; for example, Entry16I32Q gives
				// 16 inputs and 32 outputs, 48 entries in total.
				switch (device.CyclicIOs.IOCount.GetValue(this))
				{
					case PeripheralIOCount.Entry0I16Q:
						cnt_in = 0;
						cnt_out = 16;
						break;
					case PeripheralIOCount.Entry0I32Q:
						cnt_in = 0;
						cnt_out = 32;
						break;
					case PeripheralIOCount.Entry16I0Q:
						cnt_in = 16;
						cnt_out = 0;
						break;
					case PeripheralIOCount.Entry16I16Q:
						cnt_in = 16;
						cnt_out = 16;
						break;
					case PeripheralIOCount.Entry16I32Q:
						cnt_in = 16;
						cnt_out = 32;
						break;
					case PeripheralIOCount.Entry32I0Q:
						cnt_in = 32;
						cnt_out = 0;
						break;
					case PeripheralIOCount.Entry32I16Q:
						cnt_in = 32;
						cnt_out = 16;
						break;
					case PeripheralIOCount.Entry32I32Q:
						cnt_in = 32;
						cnt_out = 32;
						break;
				}

				ArrayVar ioArray = (ArrayVar)this.GlobalVariables[device.CyclicIOs.IO.Fullname];
				ioArray.BeginInit();
				// The old list is cleared, so existing names and comments are lost whenever the IO
				// count changes.
				ioArray.Clear();
				// Entries are created untyped; UpdateEndpointsFile treats the first cnt_out
				// positions as outputs and the rest as inputs.
				for (int i = 0; i < cnt_out + cnt_in; i++)
				{
					Variable entry = ioArray.AddNew();
					(entry["Name"] as SimpleVar).AddValidator(new NameValidator(this));
				}
				ioArray.EndInit();
			}
		}

		#endregion Peripherals
	}
}
