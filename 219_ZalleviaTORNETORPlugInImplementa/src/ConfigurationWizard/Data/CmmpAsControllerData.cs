using System;

using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ConfigurationWizard.Data
{
	/// <summary>
	/// This class holds the configuration of the CMMP-AS option slot.
	/// </summary>
	public class CmmpAsControllerData : IConfigurationData, ICloneable
	{
		/// <summary>
		/// The name of this data.
		/// </summary>
		public const string NAME = @"CmmpAsControllerData";

		/// <summary>
		/// Option slot 1.
		/// </summary>
		CMMPASVarsT.ConfigurationOptionSlotEnum optionSlot1;

		/// <summary>
		/// Option slot 2.
		/// </summary>
		CMMPASVarsT.ConfigurationOptionSlotEnum optionSlot2;

		/// <summary>
		/// Option slot 3.
		/// </summary>
		CMMPASVarsT.ConfigurationOptionSlotSafetyEnum optionSlot3;

		/// <summary>
		/// Power supply.
		/// </summary>
		CMMPASVarsT.ControllerIntermediateCircuitCouplingEnum powerSupply;

		#region Properties

		/// <summary>
		/// Property for the option slot 1.
		/// </summary>
		public CMMPASVarsT.ConfigurationOptionSlotEnum OptionSlot1
		{
			// Plain auto-style storage with no validation. Any enum value, including an undefined
			// one, is accepted.
			get
			{
				return optionSlot1;
			}
			set
			{
				optionSlot1 = value;
			}
		}

		/// <summary>
		/// Property for the option slot 2.
		/// </summary>
		public CMMPASVarsT.ConfigurationOptionSlotEnum OptionSlot2
		{
			get
			{
				return optionSlot2;
			}
			set
			{
				optionSlot2 = value;
			}
		}

		/// <summary>
		/// Property for the option slot 3.
		/// </summary>
		public CMMPASVarsT.ConfigurationOptionSlotSafetyEnum OptionSlot3
		{
			get
			{
				return optionSlot3;
			}
			set
			{
				optionSlot3 = value;
			}
		}

		/// <summary>
		/// Property for the powersupply.
		/// </summary>
		public CMMPASVarsT.ControllerIntermediateCircuitCouplingEnum PowerSupply
		{
			get
			{
				return powerSupply;
			}
			set
			{
				powerSupply = value;
			}
		}

		#endregion

		#region IConfigurationData Memebers

		/// <summary>
		/// This methods creates a copy of the configuration data.
		/// </summary>
		/// <returns>The new instance with the copied data.</returns>
		public object Clone()
		{
			// Clone makes a member-wise copy of four enum values. Since enums are value types, the
			// copy shares no state with the source.
			CmmpAsControllerData controllerData;

			// Neues Objekt erzeugen
			controllerData = new CmmpAsControllerData();
			
			// Properties der neuen Instanz setzen
			controllerData.OptionSlot1 = this.OptionSlot1;
			// When a new property is added to this class, it must also be copied here. Otherwise
			// clones silently fall back to its default value.
			controllerData.OptionSlot2 = this.OptionSlot2;
			controllerData.OptionSlot3 = this.OptionSlot3;
			controllerData.PowerSupply = this.PowerSupply;

			return controllerData;
		}

		#endregion
	}
}
