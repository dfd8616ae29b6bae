/*
 * Builds a synchronisation unit over fourteen fieldbus factor-group variables and renders them as
 * one line (device and display) or one line per entry (details). Each render method first checks
 * the Factors.Enabled flag and returns "-" when it is false. When Factors.Unit equals 15, the
 * exponent, enabled and feed-constant entries are shown as "-". Paired shaft and motor variables
 * are joined with ":" into one field, so the fourteen variables become ten fields. Device
 * renderings read DrivesDataManager.GlobalVariablesClone, display renderings read the service
 * provider's GlobalVariables, and all four rely on the fixed index layout set in the constructor.
 */
using System;
using System.Text;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits
{
	public class SynchronisationUnitFactorGroup : SynchronisationUnit
	{
		/// <summary>
		/// Supplies the translation IDs and parameter names used both when registering variables
		/// and when reading the Enabled and Unit flags at render time.
		/// </summary>
		private readonly CmmpAsDataManager _serviceProvider;

		/// <summary>
		/// The unit's own label is the factor-group title translation.
		/// </summary>
		public SynchronisationUnitFactorGroup(CmmpAsDataManager sp)
			:
			base(sp.Translations.FactorGroupTitle.ID, null)
		{
			this._serviceProvider = sp;

			// Fixed layout: 0 unit; 1, 4 and 7 position, velocity and acceleration exponents; 2:3,
			// 5:6 and 8:9 shaft:motor factor pairs; 10:11 gear shaft:motor; 12 enabled; 13 feed
			// constant. Each render method indexes these positions directly, so reordering breaks
			// all four.
			SynchronizedVariable[] synchVar = new SynchronizedVariable[14];
			synchVar[0] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupUnit.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Unit.FullName, "", SyncAction.NoAction);

			synchVar[1] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupPositionExponent.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.ExponentPosition.FullName, "", SyncAction.NoAction);
			synchVar[2] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupPositionFactor.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Position.Shaft.FullName, "", SyncAction.NoAction);
			// Both halves of each pair share one translation ID; the detail renderings print only
			// the first half's translation.
			synchVar[3] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupPositionFactor.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Position.Motor.FullName, "", SyncAction.NoAction);

			synchVar[4] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupVelocityExponent.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.ExponentVelocity.FullName, "", SyncAction.NoAction);
			synchVar[5] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupVelocityFactor.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Velocity.Shaft.FullName, "", SyncAction.NoAction);
			synchVar[6] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupVelocityFactor.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Velocity.Motor.FullName, "", SyncAction.NoAction);

			synchVar[7] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupAccelerationExponent.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.ExponentAcceleration.FullName, "", SyncAction.NoAction);
			synchVar[8] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupAccelerationFactor.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Acceleration.Shaft.FullName, "", SyncAction.NoAction);
			synchVar[9] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupAccelerationFactor.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Acceleration.Motor.FullName, "", SyncAction.NoAction);

			synchVar[10] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupGear.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Gear.Shaft.FullName, "", SyncAction.NoAction);
			synchVar[11] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupGear.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Gear.Motor.FullName, "", SyncAction.NoAction);

			synchVar[12] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupEnabled.ID, this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Enabled.FullName, "", SyncAction.NoAction);

			// This entry comes from Configuration.FeedConstantReal rather than the fieldbus
			// factors.
			synchVar[13] = new SynchronizedVariable(this._serviceProvider.Translations.FactorGroupFeedConstant.ID, this._serviceProvider.Params.CmmpAs.Configuration.FeedConstantReal.DisplayRatio.FullName, "", SyncAction.NoAction);

			this.AddSynchronizedVariables(synchVar);
			this.ShowDetails = true;
		}

		/// <summary>
		/// Produces ten comma-separated fields from the clone, or "-" when Factors.Enabled is false
		/// there.
		/// </summary>
		public override string GetDeviceValue(DrivesPlugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			if (plugin.DrivesDataManager.GlobalVariablesClone[this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Enabled.FullName].Value.BoolValue)
			{
				StringBuilder sb = new StringBuilder();
				SynchronizedVariable[] synchVar = this.GetSynchronizedVariables();

				// Reads Factors.Unit from the clone; a value of 15 switches the exponent, enabled
				// and feed-constant fields to "-". For example, with Unit 15 the result looks like
				// "u, -, a:b, -, c:d, -, e:f, g:h, -, -".
				bool isDefaultUnit = (plugin.DrivesDataManager.GlobalVariablesClone[this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Unit.FullName].Value.IntValue == 15);

				sb.Append(synchVar[0].GetDeviceValue(plugin));
				sb.Append(", ");

				sb.Append(!isDefaultUnit ? synchVar[1].GetDeviceValue(plugin) : "-");
				sb.Append(", ");

				// A ratio field joins shaft and motor, for example 1 and 4 give "1:4"; ratio
				// fields are shown whatever the unit.
				sb.Append(synchVar[2].GetDeviceValue(plugin) + ":" + synchVar[3].GetDeviceValue(plugin));
				sb.Append(", ");

				sb.Append(!isDefaultUnit ? synchVar[4].GetDeviceValue(plugin) : "-");
				sb.Append(", ");

				sb.Append(synchVar[5].GetDeviceValue(plugin) + ":" + synchVar[6].GetDeviceValue(plugin));
				sb.Append(", ");

				sb.Append(!isDefaultUnit ? synchVar[7].GetDeviceValue(plugin) : "-");
				sb.Append(", ");

				sb.Append(synchVar[8].GetDeviceValue(plugin) + ":" + synchVar[9].GetDeviceValue(plugin));
				sb.Append(", ");

				sb.Append(synchVar[10].GetDeviceValue(plugin) + ":" + synchVar[11].GetDeviceValue(plugin));
				sb.Append(", ");

				sb.Append(!isDefaultUnit ? synchVar[12].GetDeviceValue(plugin) : "-");
				sb.Append(", ");

				// The last field has no trailing separator.
				sb.Append(!isDefaultUnit ? synchVar[13].GetDeviceValue(plugin) : "-");

				return sb.ToString();
			}

			// Returned when factors are disabled, so none of the fourteen variables is read.
			return "-";
		}

		/// <summary>
		/// Same field layout as GetDeviceValue, but the Enabled and Unit checks and all values use
		/// GlobalVariables through the PlugInServiceProvider cast.
		/// </summary>
		public override string GetDisplayValue(DrivesPlugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}
			if (((PlugInServiceProvider)plugin.DrivesDataManager).GlobalVariables[this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Enabled.FullName].Value.BoolValue)
			{
				StringBuilder sb = new StringBuilder();
				SynchronizedVariable[] synchVar = this.GetSynchronizedVariables();

				bool isDefaultUnit = (((PlugInServiceProvider)plugin.DrivesDataManager).GlobalVariables[this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Unit.FullName].Value.IntValue == 15);

				sb.Append(synchVar[0].GetDisplayValue(plugin));
				sb.Append(", ");

				sb.Append(!isDefaultUnit ? synchVar[1].GetDisplayValue(plugin) : "-");
				sb.Append(", ");

				sb.Append(synchVar[2].GetDisplayValue(plugin) + ":" + synchVar[3].GetDisplayValue(plugin));
				sb.Append(", ");

				sb.Append(!isDefaultUnit ? synchVar[4].GetDisplayValue(plugin) : "-");
				sb.Append(", ");

				sb.Append(synchVar[5].GetDisplayValue(plugin) + ":" + synchVar[6].GetDisplayValue(plugin));
				sb.Append(", ");

				sb.Append(!isDefaultUnit ? synchVar[7].GetDisplayValue(plugin) : "-");
				sb.Append(", ");

				sb.Append(synchVar[8].GetDisplayValue(plugin) + ":" + synchVar[9].GetDisplayValue(plugin));
				sb.Append(", ");

				sb.Append(synchVar[10].GetDisplayValue(plugin) + ":" + synchVar[11].GetDisplayValue(plugin));
				sb.Append(", ");

				sb.Append(!isDefaultUnit ? synchVar[12].GetDisplayValue(plugin) : "-");
				sb.Append(", ");

				sb.Append(!isDefaultUnit ? synchVar[13].GetDisplayValue(plugin) : "-");

				return sb.ToString();
			}

			return "-";

		}

		/// <summary>
		/// Builds the same ten fields as GetDisplayValue, each prefixed with its variable's
		/// translation and separated by Environment.NewLine instead of ", ".
		/// </summary>
		public override string GetDisplayValueDetails(DrivesPlugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			if (((PlugInServiceProvider)plugin.DrivesDataManager).GlobalVariables[this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Enabled.FullName].Value.BoolValue)
			{
				StringBuilder sb = new StringBuilder();
				SynchronizedVariable[] synchVar = this.GetSynchronizedVariables();

				bool isDefaultUnit = (((PlugInServiceProvider)plugin.DrivesDataManager).GlobalVariables[this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Unit.FullName].Value.IntValue == 15);

				sb.Append(synchVar[0].GetTranslation(plugin) + synchVar[0].GetDisplayValue(plugin));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[1].GetTranslation(plugin) + (!isDefaultUnit ? synchVar[1].GetDisplayValue(plugin) : "-"));
				sb.Append(System.Environment.NewLine);

				// The ratio line uses only index 2's translation as its label, followed by
				// "shaft:motor".
				sb.Append(synchVar[2].GetTranslation(plugin) + synchVar[2].GetDisplayValue(plugin) + ":" + synchVar[3].GetDisplayValue(plugin));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[4].GetTranslation(plugin) + (!isDefaultUnit ? synchVar[4].GetDisplayValue(plugin) : "-"));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[5].GetTranslation(plugin) + synchVar[5].GetDisplayValue(plugin) + ":" + synchVar[6].GetDisplayValue(plugin));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[7].GetTranslation(plugin) + (!isDefaultUnit ? synchVar[7].GetDisplayValue(plugin) : "-"));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[8].GetTranslation(plugin) + synchVar[8].GetDisplayValue(plugin) + ":" + synchVar[9].GetDisplayValue(plugin));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[10].GetTranslation(plugin) + synchVar[10].GetDisplayValue(plugin) + ":" + synchVar[11].GetDisplayValue(plugin));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[12].GetTranslation(plugin) + (!isDefaultUnit ? synchVar[12].GetDisplayValue(plugin) : "-"));
				sb.Append(System.Environment.NewLine);

				// No newline after the last line, so the text ends with the feed-constant entry.
				sb.Append(synchVar[13].GetTranslation(plugin) + (!isDefaultUnit ? synchVar[13].GetDisplayValue(plugin) : "-"));

				return sb.ToString();

			}

			return "-";
		}

		/// <summary>
		/// Line-per-entry counterpart of GetDeviceValue: Enabled and Unit are read from
		/// GlobalVariablesClone, and each line is translation plus device value.
		/// </summary>
		public override string GetDeviceValueDetails(DrivesPlugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			if (plugin.DrivesDataManager.GlobalVariablesClone[this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Enabled.FullName].Value.BoolValue)
			{
				StringBuilder sb = new StringBuilder();
				SynchronizedVariable[] synchVar = this.GetSynchronizedVariables();

				bool isDefaultUnit = (plugin.DrivesDataManager.GlobalVariablesClone[this._serviceProvider.Params.CmmpAs.Controller.FieldBus.Factors.Unit.FullName].Value.IntValue == 15);

				sb.Append(synchVar[0].GetTranslation(plugin) + synchVar[0].GetDeviceValue(plugin));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[1].GetTranslation(plugin) + (!isDefaultUnit ? synchVar[1].GetDeviceValue(plugin) : "-"));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[2].GetTranslation(plugin) + synchVar[2].GetDeviceValue(plugin) + ":" + synchVar[3].GetDeviceValue(plugin));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[4].GetTranslation(plugin) + (!isDefaultUnit ? synchVar[4].GetDeviceValue(plugin) : "-"));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[5].GetTranslation(plugin) + synchVar[5].GetDeviceValue(plugin) + ":" + synchVar[6].GetDeviceValue(plugin));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[7].GetTranslation(plugin) + (!isDefaultUnit ? synchVar[7].GetDeviceValue(plugin) : "-"));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[8].GetTranslation(plugin) + synchVar[8].GetDeviceValue(plugin) + ":" + synchVar[9].GetDeviceValue(plugin));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[10].GetTranslation(plugin) + synchVar[10].GetDeviceValue(plugin) + ":" + synchVar[11].GetDeviceValue(plugin));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[12].GetTranslation(plugin) + (!isDefaultUnit ? synchVar[12].GetDeviceValue(plugin) : "-"));
				sb.Append(System.Environment.NewLine);

				sb.Append(synchVar[13].GetTranslation(plugin) + (!isDefaultUnit ? synchVar[13].GetDeviceValue(plugin) : "-"));

				return sb.ToString();

			}

			// Factors disabled in the clone gives a single "-" rather than ten labelled lines.
			return "-";
		}
	}
}
