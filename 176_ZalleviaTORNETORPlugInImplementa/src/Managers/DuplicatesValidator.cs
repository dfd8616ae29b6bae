/*
 * Validators that mark editor variables invalid when the key they contribute, a name or a CAN id,
 * is used more than once. Recalc asks the subclass to fill a table that maps each key to the
 * variables producing it. EvaluateEntries then sets every DuplicatesValidator attached to those
 * variables valid or invalid, so one recalculation updates the whole group, not just the validator
 * that ran it. Recalculation happens when the validator is linked, when the language changes and
 * when a dependency added with AddVariableDependency changes. OptionCardAddressValidator checks
 * option card addresses, grouped by card type, in its own separate pass.
 */
using System;
using System.Collections;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Translation;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Helpers;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
	internal abstract class DuplicatesValidator : ValidatorBase
	{
		private IEditorServiceProvider serviceProvider;
		/// <summary>
		/// Translation key of the message shown while invalid; it is translated anew on every
		/// SetInvalid.
		/// </summary>
		private string validationMessage;

		protected IEditorServiceProvider ServiceProvider
		{
			get { return this.serviceProvider; }
		}

		public DuplicatesValidator(IEditorServiceProvider serviceProvider, string validationMessage)
		{
			this.serviceProvider = serviceProvider;
			this.validationMessage = validationMessage;

			// Recalculating on a language change retranslates the message of each flagged
			// variable.
			serviceProvider.TransTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);
		}

		protected override void OnLinkSet(Variable oldLink, Variable newLink)
		{
			base.OnLinkSet (oldLink, newLink);
			Recalc ();
		}

		public void SetValid()
		{
			SetMessage (String.Empty);
			Value = true;
		}

		public void SetInvalid()
		{
			SetMessage (serviceProvider.TransTable.Translate (validationMessage));
			Value = false;
		}

		protected abstract void FillTable(Hashtable table);

		public override void Recalc()
		{
			// Without a service provider nothing is recalculated and the current state is kept.
			if (serviceProvider != null)
			{
				Hashtable table = new Hashtable (1024);
				FillTable (table);
				EvaluateEntries (table);
			}
		}

		public void AddVariableDependency(Variable dependency)
		{
			dependency.ValueChanged += new EventHandler (dependency_ValueChanged);
		}

		/// <summary>
		/// Groups variables by key in insertion order. A key seen for the first time gets a new
		/// list, so a key with one variable is unique and a key with two or more is a clash.
		/// </summary>
		protected static void AddVariable(Hashtable table, string name, Variable var)
		{
			ArrayList collectedVariables;

			if (!table.ContainsKey (name))
			{
				collectedVariables = new ArrayList ();
				table.Add (name, collectedVariables);
			}
			else
				collectedVariables = (ArrayList) table [name];

			collectedVariables.Add (var);
		}

		/// <summary>
		/// A key clashes only when it has more than one variable and is not empty, so entries filed
		/// under String.Empty never count as duplicates. A variable can appear under several keys.
		/// alreadyDefinedVariables records each variable flagged invalid so that a later unique key
		/// cannot set it back to valid. A unique key seen first is overridden when its clash comes
		/// later, so the result does not depend on the Hashtable's order.
		/// </summary>
		private static void EvaluateEntries(Hashtable table)
		{
			// collect all invalid variable names

			Hashtable alreadyDefinedVariables = new Hashtable ();

			foreach (DictionaryEntry entry in table)
			{
				ArrayList collectedVariables = (ArrayList)entry.Value;
				if (collectedVariables.Count > 1 && ((string)entry.Key).Length > 0)
				{
					foreach (SimpleVar var in collectedVariables)
					{
						string varFullName = var.FullName;
						
						if (var.Validators != null && !alreadyDefinedVariables.ContainsKey (varFullName))
						{
							bool invalidVariable = false;

							foreach (ValidatorBase validator in var.Validators)
							{
								DuplicatesValidator duplicateValidator = validator as DuplicatesValidator;
								if (duplicateValidator != null)
								{
									duplicateValidator.SetInvalid ();
									invalidVariable = true;
								}
							}
							
							if(invalidVariable)
								alreadyDefinedVariables.Add(varFullName, null);
						}
					}
				}
				else
				{
					foreach (SimpleVar var in collectedVariables)
					{
						string varFullName = var.FullName;
						
						if (var.Validators != null && !alreadyDefinedVariables.ContainsKey (varFullName))
						{
							foreach (ValidatorBase validator in var.Validators)
							{
								DuplicatesValidator duplicateValidator = validator as DuplicatesValidator;
								if (duplicateValidator != null)
									duplicateValidator.SetValid ();
							}
						}
					}
				}
			}
		}

		private void TransTable_LanguageChanged (object sender, EventArgs e)
		{
			Recalc ();
		}

		private void dependency_ValueChanged (object sender, EventArgs e)
		{
			Recalc ();
		}
	}

	internal class NameValidator : DuplicatesValidator
	{
		public NameValidator(IEditorServiceProvider serviceProvider) : base (serviceProvider, "ValidationMessage_SignalNameMultipleUsage")
		{
		}

		/// <summary>
		/// Each base name, and every name derived from it by a suffix, is keyed to the variable
		/// holding the base name. For example, an axis named "A" reserves "A_stat" among others, so
		/// a device named "A_stat" marks both the axis name and the device name invalid.
		/// </summary>
		protected override void FillTable (Hashtable table)
		{
			foreach (Constants.Types.TypeCard card in Constants.Params.Cmxr.Configuration.OptionCards.GetEnumerator (ServiceProvider))
			{
				DuplicatesValidator.AddVariable (table, card.Name.GetValue (ServiceProvider), ServiceProvider.GlobalVariables [card.Name.Fullname]);

				foreach (Constants.Types.TypeCard.InnerTypeIo.InnerTypeNameList.InnerTypeEntry io in card.Io.NameList.GetEnumerator (ServiceProvider))
				{
					string ioName = io.Name.GetValue (ServiceProvider);
					Variable ioVariable = ServiceProvider.GlobalVariables [io.Name.Fullname];

					DuplicatesValidator.AddVariable (table, ioName, ioVariable);

					// Derived names are added only for non-empty names, so an empty name adds just
					// one entry under the ignored empty key.
					if (ioName.Length > 0)
					{
						DuplicatesValidator.AddVariable (table, ioName + "_stat", ioVariable);
						DuplicatesValidator.AddVariable (table, ioName + "_parInt", ioVariable);
					}
				}

				foreach (Constants.Types.TypeCard.InnerTypeAnalogCurrent.InnerTypeConfigList.InnerTypeEntry analogCurrent in card.AnalogCurrent.ConfigList.GetEnumerator (ServiceProvider))
				{
					string ioName = analogCurrent.Name.GetValue (ServiceProvider);
					Variable ioVariable = ServiceProvider.GlobalVariables [analogCurrent.Name.Fullname];

					DuplicatesValidator.AddVariable (table, ioName, ioVariable);

					if (ioName.Length > 0)
						DuplicatesValidator.AddVariable (table, ioName + "_stat", ioVariable);
				}

				foreach (Constants.Types.TypeCard.InnerTypeAnalogVoltage.InnerTypeConfigList.InnerTypeEntry analogVoltage in card.AnalogVoltage.ConfigList.GetEnumerator (ServiceProvider))
				{
					string ioName = analogVoltage.Name.GetValue (ServiceProvider);
					Variable ioVariable = ServiceProvider.GlobalVariables [analogVoltage.Name.Fullname];

					DuplicatesValidator.AddVariable (table, ioName, ioVariable);

					if (ioName.Length > 0)
						DuplicatesValidator.AddVariable (table, ioName + "_stat", ioVariable);
				}

				foreach (Constants.Types.TypeCard.InnerTypeEncoder.InnerTypeEncoderList.InnerTypeEntry encoder in card.Encoder.EncoderList.GetEnumerator (ServiceProvider))
				{
					string ioName = encoder.Name.GetValue (ServiceProvider);
					Variable ioVariable = ServiceProvider.GlobalVariables [encoder.Name.Fullname];

					DuplicatesValidator.AddVariable (table, ioName, ioVariable);

					if (ioName.Length > 0)
					{
						DuplicatesValidator.AddVariable (table, ioName + "_vel", ioVariable);
						DuplicatesValidator.AddVariable (table, ioName + "_stat", ioVariable);
						DuplicatesValidator.AddVariable (table, ioName + "_zeroData", ioVariable);
						DuplicatesValidator.AddVariable (table, ioName + "_param", ioVariable);
					}
				}
			}

			foreach (Constants.Types.TypeDeviceListEntry device in Constants.Params.Cmxr.Peripheral.DeviceList.GetEnumerator (ServiceProvider))
			{
				string deviceName = device.DeviceName.GetValue (ServiceProvider);

				DuplicatesValidator.AddVariable (table, deviceName, ServiceProvider.GlobalVariables [device.DeviceName.Fullname]);

				if (deviceName.Length > 0)
				{
					DuplicatesValidator.AddVariable (table, deviceName + "_copd", ServiceProvider.GlobalVariables [device.DeviceName.Fullname]);
					DuplicatesValidator.AddVariable (table, deviceName + "_stat", ServiceProvider.GlobalVariables [device.DeviceName.Fullname]);
				}

				// Cyclic IO names only count for a named device of type CyclicIO; all others go
				// under the empty key and are never flagged.
				bool cyclicIODevice = (deviceName.Length > 0) && (device.Type.GetValue (ServiceProvider) == Constants.Enums.PeripheralDeviceType.CyclicIO);

				foreach (Constants.Types.TypeDeviceListEntry.InnerTypeCyclicIOs.InnerTypeIO.InnerTypeItem io in device.CyclicIOs.IO.GetEnumerator (ServiceProvider))
				{
					string cyclicIOVariable = cyclicIODevice ? io.Name.GetValue (ServiceProvider) : String.Empty;

					DuplicatesValidator.AddVariable (table, cyclicIOVariable, ServiceProvider.GlobalVariables [io.Name.Fullname]);

					if (cyclicIOVariable.Length > 0)
						DuplicatesValidator.AddVariable (table, cyclicIOVariable + "_stat", ServiceProvider.GlobalVariables [io.Name.Fullname]);
				}
			}

			// Main, wrist and auxiliary axes share one table, so clashes between these groups are
			// caught too.
			CollectAxisNames (table, Constants.Params.Cmxr.AxisLink.MainAxes.GetEnumerator (ServiceProvider));
			CollectAxisNames (table, Constants.Params.Cmxr.AxisLink.WristAxes.GetEnumerator (ServiceProvider));
			CollectAxisNames (table, Constants.Params.Cmxr.AxisLink.AuxiliaryAxes.GetEnumerator (ServiceProvider));
		}

		/// <summary>
		/// Adds each axis name and, when it is not empty, six suffixed forms of it, all tied to the
		/// axis name variable.
		/// </summary>
		private void CollectAxisNames(Hashtable table, IEnumerable axisList)
		{
			foreach (Constants.Types.TypeAxisParameters axis in axisList)
			{
				string axisName = axis.Name.GetValue (ServiceProvider);
				Variable axisVariable = ServiceProvider.GlobalVariables [axis.Name.Fullname];

				DuplicatesValidator.AddVariable (table, axisName, axisVariable);
				if (axisName.Length > 0)
				{
					DuplicatesValidator.AddVariable (table, axisName + "_copd", axisVariable);
					DuplicatesValidator.AddVariable (table, axisName + "_control", axisVariable);
					DuplicatesValidator.AddVariable (table, axisName + "_stat", axisVariable);
					DuplicatesValidator.AddVariable (table, axisName + "_state", axisVariable);
					DuplicatesValidator.AddVariable (table, axisName + "_actValue", axisVariable);
					DuplicatesValidator.AddVariable (table, axisName + "_setValue", axisVariable);
				}
			}
		}
	}

	internal class CopDeviceAddressValidator : DuplicatesValidator
	{
		public CopDeviceAddressValidator(IEditorServiceProvider serviceProvider) : base (serviceProvider, "ValidationMessage_CopDevice_DuplicateCanID")
		{
		}

		/// <summary>
		/// Keys are CAN ids as invariant strings. Devices with DisplayEnable off get the empty key
		/// and are left out of the comparison. Two enabled devices with CAN id 5 both land under
		/// "5" and are flagged.
		/// </summary>
		protected override void FillTable (Hashtable table)
		{
			foreach (Constants.Types.TypeDeviceListEntry device in Constants.Params.Cmxr.Peripheral.DeviceList.GetEnumerator (ServiceProvider))
			{
				string deviceAddressValue = device.CANID.GetValue (ServiceProvider).ToString (CultureInfo.InvariantCulture);
				if (!device.DisplayEnable.GetValue (ServiceProvider))
					deviceAddressValue = String.Empty;

				DuplicatesValidator.AddVariable (table, deviceAddressValue, ServiceProvider.GlobalVariables [device.CANID.Fullname]);
			}
		}
	}

	/// <summary>
	/// Marks option cards whose address is shared with another card of the same type; equal
	/// addresses on different types are allowed.
	/// </summary>
	internal class OptionCardAddressValidator : ValidatorBase
	{
		private IEditorServiceProvider serviceProvider;

		public OptionCardAddressValidator(IEditorServiceProvider serviceProvider) : base()
		{
			this.serviceProvider = serviceProvider;
		}
		
		protected override void OnLinkSet (Variable oldLink, Variable newLink)
		{
			base.OnLinkSet(oldLink, newLink);
			Recalc ();
		}

		/// <summary>
		/// Builds a type-to-address-to-cards table. Each card in a group of two or more gets its
		/// validator set invalid with a translated message, and each card in a smaller group is set
		/// valid. Each card sits in exactly one group, so no ordering rule is needed. Example: two
		/// cards of one type at address 2 are both flagged, while a card of another type at address
		/// 2 is not.
		/// </summary>
		public override void Recalc ()
		{
			Hashtable optionCardsHash = new Hashtable (16);

			ArrayVar array = (ArrayVar) serviceProvider.GlobalVariables [Constants.Params.Cmxr.Configuration.OptionCards.Fullname];
			foreach (ComplexVar optionCard in array)
			{
				Constants.Enums.OptionCardType type = (Constants.Enums.OptionCardType)optionCard["Type"].Value.IntValue;
				Hashtable typeHash;
				if (optionCardsHash.ContainsKey (type))
					typeHash = (Hashtable)optionCardsHash [type];
				else
				{
					typeHash = new Hashtable ();
					optionCardsHash.Add (type, typeHash);
				}

				int address = optionCard["Address"].Value.IntValue;
				ArrayList entries;
				if (typeHash.ContainsKey (address))
					entries = (ArrayList)typeHash [address];
				else
				{
					entries = new ArrayList ();
					typeHash.Add (address, entries);
				}
				entries.Add (optionCard);
			}

			foreach (Hashtable typeHash in optionCardsHash.Values)
			{
				foreach (ArrayList entries in typeHash.Values)
				{
					bool addressIsValid = entries.Count < 2;
					foreach (ComplexVar entry in entries)
					{
						// Only OptionCardAddressValidator instances on the Address field are
						// updated; cards without one still take part in the grouping.
						ValidatorCollection validators = ((SimpleVar)entry["Address"]).Validators;
						if (validators != null)
							foreach (ValidatorBase validator in validators)
							{
								OptionCardAddressValidator ownValidator = validator as OptionCardAddressValidator;

								if (ownValidator != null)
								{
									if (addressIsValid)
										ownValidator.SetMessage (String.Empty);
									else
										ownValidator.SetMessage (serviceProvider.TransTable.Translate ("ValidationMessage_DuplicateAddress"));
									ownValidator.Value = addressIsValid;
								}
							}
					}
				}
			}
		}
	}
}
