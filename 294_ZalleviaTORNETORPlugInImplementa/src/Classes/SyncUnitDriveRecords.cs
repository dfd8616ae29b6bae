/*
 * Builds the text that compares one position-table row of one axis between two variable
 * collections, GlobalVariables for the display side and GlobalVariablesClone for the device side.
 * GetSynchronizedVariables turns a collection into an ordered list of captioned variables for that
 * row, and GetDifferences counts how many of them differ. GetDisplayValue and GetDeviceValue
 * mirror each other: each lists only the differing entries when there are few, or every value when
 * there are many. GetDeviceValue also registers a separate variable set with the base class on its
 * first call, so that registration happens only once that method has run.
 */
using System;
using System.Text;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	/// <summary>
	/// Drive records synchronisation unit class
	/// </summary>
	public class SyncUnitDriveRecords : SynchronisationUnit
	{
		/// <summary>
		/// Zero-based index into CMAX.Axis; it is used both for the row lookup and for choosing the
		/// unit types from UnitTypeManager.
		/// </summary>
		private int axisIndex;

		/// <summary>
		/// Set after GetDeviceValue has registered its variables with the base class, so that
		/// AddSynchronizedVariables runs only once per instance.
		/// </summary>
		private bool initialized;

		/// <summary>
		/// Zero-based index into the axis PositionTable; GetTranslation shows it as row + 1.
		/// </summary>
		private int row;
		/// <summary>
		/// Threshold used together with ShowDifferencesOnly: with 0 to 2 differing variables only
		/// the differing entries are listed with captions; with 3 or more every value is listed
		/// without captions.
		/// </summary>
		private int showAllWhenDifferences = 2;

		/// <summary>
		/// The base caption is the Position translation ID, and the second base argument is null;
		/// the variable list for the base is only supplied later by GetDeviceValue.
		/// </summary>
		public SyncUnitDriveRecords( CMAXTranslationTable translations, int row, int axisIndex )
			: base( translations.Position.ID, null )
		{
			this.row = row;
			this.axisIndex = axisIndex;
			// Both flags start true, so by default the value text is filtered by the differences
			// threshold and the detail texts are filled in.
			this.ShowDifferencesOnly = true;
			this.ShowDetails = true;
		}

		public override string GetTranslation( DrivesPlugin plugin )
		{
			// Appends the one-based row number to the base caption, so row 0 is shown as
			// "<caption> 1".
			return base.GetTranslation( plugin ) + " " + ( this.row + 1 );
		}

		/// <summary>
		/// Counts the variables in the display-side list whose display and device values differ as
		/// strings; the list is built with the device collection as the comparison, so
		/// default-fallback entries are counted too.
		/// </summary>
		private int GetDifferences( DrivesPlugin plugin )
		{
			int result = 0;

			foreach ( SynchronizedVariable variable in GetSynchronizedVariables( TranslationsAccessor.GetTranslations( plugin.DrivesDataManager ), plugin.DrivesDataManager.GlobalVariables, plugin.DrivesDataManager.GlobalVariablesClone ) )
			{
				// Plain string inequality, so two values that differ only in formatting count as a
				// difference.
				if ( variable.GetDisplayValue( plugin ) != variable.GetDeviceValue( plugin ) )
					result++;
			}

			return result;
		}

		public override string GetDisplayValue( DrivesPlugin plugin )
		{
			if ( plugin == null )
				throw new ArgumentNullException( "plugin" );

			StringBuilder strvalue = new StringBuilder();

			// The count is compared before ShowDifferencesOnly is checked, so GetDifferences runs
			// even when filtering is off. Example: 1 difference gives the filtered list below,
			// while 5 differences fall through to the full list.
			if ( this.GetDifferences( plugin ) <= this.showAllWhenDifferences && this.ShowDifferencesOnly )
			{
				// Sides are swapped here: this list is built from the clone with GlobalVariables
				// as the comparison. It holds what the device side would show, so entries present
				// on only one side can be detected.
				SynchronizedVariableCollection compareVariables = GetSynchronizedVariables( TranslationsAccessor.GetTranslations( plugin.DrivesDataManager ),
					plugin.DrivesDataManager.GlobalVariablesClone, plugin.DrivesDataManager.GlobalVariables );

				// The iterated list is the display side, built with the clone as the comparison,
				// which adds default entries where only the device side overrides a value.
				foreach ( SynchronizedVariable sv in GetSynchronizedVariables( TranslationsAccessor.GetTranslations( plugin.DrivesDataManager ), plugin.DrivesDataManager.GlobalVariables, plugin.DrivesDataManager.GlobalVariablesClone ) )
				{
					string displayValue = sv.GetDisplayValue( plugin );
					// An entry is shown if the device-side list has no matching entry or if its
					// two values differ. Whether a matching entry exists is decided by the
					// collection's Contains.
					if ( !compareVariables.Contains( sv ) || displayValue != sv.GetDeviceValue( plugin ) )
					{
						if ( strvalue.Length > 0 )
							strvalue.Append( ", " );
						// Filtered entries carry their caption, for example "Velocity 100", joined
						// by ", ".
						strvalue.Append( sv.GetTranslation( plugin ) + " " + displayValue );
					}
				}
			}
			else
			{
				// Unfiltered output has no comparison collection, so no default fallbacks are
				// added, and the values are joined by ", " without captions.
				foreach ( SynchronizedVariable sv in GetSynchronizedVariables( TranslationsAccessor.GetTranslations( plugin.DrivesDataManager ), plugin.DrivesDataManager.GlobalVariables, null ) )
				{
					if ( strvalue.Length > 0 )
						strvalue.Append( ", " );
					strvalue.Append( sv.GetDisplayValue( plugin ) );
				}
			}

			// Can be empty when filtering finds no differing or one-sided entries.
			return strvalue.ToString();
		}

		public override string GetDeviceValue( DrivesPlugin plugin )
		{
			if ( plugin == null )
				throw new ArgumentNullException( "plugin" );

			StringBuilder strvalue;

			// Runs on the first call only. The set is chosen from the clone's ControlType and
			// IsDefault flags at that moment, and later changes to those flags do not rebuild it.
			if ( !this.initialized )
			{
				CMAXTranslationTable translations = TranslationsAccessor.GetTranslations( plugin.DrivesDataManager );
				ICMAXVarsT iCMAX = ParamsAccessor.GetParams( plugin.DrivesDataManager.GlobalVariablesClone );

				// This registered set differs from GetSynchronizedVariables: it adds PNU401 to
				// PNU403 and omits Active, ControlType, DriveProfile, Reference, QualityClass, the
				// monitoring flags, ConditionLocked and StepCondition, while keeping the optional
				// values and the preselection.
				SynchronizedVariableCollection svs = new SynchronizedVariableCollection();
				svs.Add( new SynchronizedVariable( translations.DriveRecordsPNU401Caption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].PNU401.FullName, null, SyncAction.Write ) );
				svs.Add( new SynchronizedVariable( translations.DriveRecordsPNU402Caption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].PNU402.FullName, null, SyncAction.Write ) );
				svs.Add( new SynchronizedVariable( translations.DriveRecordsPNU403Caption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].PNU403.FullName, null, SyncAction.Write ) );

				// A ControlType other than Position or Force adds no set point, velocity or
				// tolerance here.
				switch ( iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].ControlType.Value )
				{
					case CMAXVarsT.ControlTypeEnum.Position:
						svs.Add( new SynchronizedVariable( translations.DriveRecordsSetPointCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].SetPoint.Position.FullName, UnitTypeManager.GetPositionUnitType( this.axisIndex ), SyncAction.Write ) );
						if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultPositionVelocity.Value )
							svs.Add( new SynchronizedVariable( translations.DriveRecordsVelocityCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Velocity.Position.FullName, UnitTypeManager.GetVelocityUnitType( this.axisIndex ), SyncAction.Write ) );
						break;
					case CMAXVarsT.ControlTypeEnum.Force:
						svs.Add( new SynchronizedVariable( translations.DriveRecordsSetPointCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].SetPoint.Force.FullName, UnitTypeManager.GetForceUnitType( this.axisIndex ), SyncAction.Write ) );
						if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultForceVelocity.Value )
							svs.Add( new SynchronizedVariable( translations.DriveRecordsVelocityCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Velocity.Force.FullName, UnitTypeManager.GetVelocityUnitType( this.axisIndex ), SyncAction.Write ) );
						break;
				}

				// Optional values are registered only when the row overrides its default; there is
				// no fallback to the axis defaults in this set.
				if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultMass.Value )
					svs.Add( new SynchronizedVariable( translations.DriveRecordsAuxiliaryMassCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].AuxiliaryMass.FullName, UnitTypeManager.GetMassUnitType( this.axisIndex ), SyncAction.Write ) );
				if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultAcceleration.Value )
					svs.Add( new SynchronizedVariable( translations.DriveRecordsAccelerationSync.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Acceleration.FullName, UnitTypeManager.GetAccelerationUnitType( this.axisIndex ), SyncAction.Write ) );
				if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultDeceleration.Value )
					svs.Add( new SynchronizedVariable( translations.DriveRecordsDecelerationCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Deceleration.FullName, UnitTypeManager.GetAccelerationUnitType( this.axisIndex ), SyncAction.Write ) );

				switch ( iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].ControlType.Value )
				{
					case CMAXVarsT.ControlTypeEnum.Position:
						if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultPositionTolerance.Value )
							svs.Add( new SynchronizedVariable( translations.DriveRecordsToleranceCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Tolerance.Position.FullName, UnitTypeManager.GetPositionUnitType( this.axisIndex ), SyncAction.Write ) );
						break;
					case CMAXVarsT.ControlTypeEnum.Force:
						if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultForceTolerance.Value )
							svs.Add( new SynchronizedVariable( translations.DriveRecordsToleranceCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Tolerance.Force.FullName, UnitTypeManager.GetForceUnitType( this.axisIndex ), SyncAction.Write ) );
						break;
				}

				if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultForceRamp.Value )
					svs.Add( new SynchronizedVariable( translations.DriveRecordsForceRampCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].ForceRamp.FullName, UnitTypeManager.GetForceRampUnitType( this.axisIndex ), SyncAction.Write ) );

				// Adds the single preselection variable that matches the clone's step condition.
				this.AddStepConditionSynchronizedVariable( translations, plugin.DrivesDataManager.GlobalVariablesClone, svs );

				// Hands the finished set to the base class; the initialized flag set next stops a
				// second registration.
				this.AddSynchronizedVariables( svs.ToArray() );

				this.initialized = true;
			}

			strvalue = new StringBuilder();

			// Same threshold logic as GetDisplayValue with the roles swapped, so both texts filter
			// by the same difference count.
			if ( this.GetDifferences( plugin ) <= this.showAllWhenDifferences && this.ShowDifferencesOnly )
			{
				// The comparison list is the display side here, built from GlobalVariables against
				// the clone.
				SynchronizedVariableCollection compareVariables = GetSynchronizedVariables( TranslationsAccessor.GetTranslations( plugin.DrivesDataManager ),
					plugin.DrivesDataManager.GlobalVariables, plugin.DrivesDataManager.GlobalVariablesClone );

				// The iterated list is the device side, built from the clone with GlobalVariables
				// as the comparison.
				foreach ( SynchronizedVariable sv in this.GetSynchronizedVariables( TranslationsAccessor.GetTranslations( plugin.DrivesDataManager ), plugin.DrivesDataManager.GlobalVariablesClone, plugin.DrivesDataManager.GlobalVariables ) )
				{
					string deviceValue = sv.GetDeviceValue( plugin );
					// The test is the same as in GetDisplayValue, but the device value is printed:
					// an entry is shown when the other side lacks it or its values differ.
					if ( !compareVariables.Contains( sv ) || deviceValue != sv.GetDisplayValue( plugin ) )
					{
						if ( strvalue.Length > 0 )
							strvalue.Append( ", " );
						strvalue.Append( sv.GetTranslation( plugin ) + " " + deviceValue );
					}
				}
			}
			else
			{
				// Lists every device value without captions and without default fallbacks, joined
				// by ", ".
				foreach ( SynchronizedVariable sv in this.GetSynchronizedVariables( TranslationsAccessor.GetTranslations( plugin.DrivesDataManager ), plugin.DrivesDataManager.GlobalVariablesClone, null ) )
				{
					if ( strvalue.Length > 0 )
						strvalue.Append( ", " );
					strvalue.Append( sv.GetDeviceValue( plugin ) );
				}
			}

			return strvalue.ToString();
		}

		/// <summary>
		/// Returns the display-side list as "caption value" lines separated by Environment.NewLine,
		/// or an empty string when ShowDetails is false.
		/// </summary>
		public override string GetDisplayValueDetails( DrivesPlugin plugin )
		{
			if ( plugin == null )
				throw new ArgumentNullException( "plugin" );

			StringBuilder strvalue = new StringBuilder();

			if ( this.ShowDetails )
			{
				// A null comparison collection means rows that use defaults leave those values out
				// entirely.
				foreach ( SynchronizedVariable sv in this.GetSynchronizedVariables( TranslationsAccessor.GetTranslations( plugin.DrivesDataManager ), plugin.DrivesDataManager.GlobalVariables, null ) )
				{
					if ( strvalue.Length > 0 )
						strvalue.Append( Environment.NewLine );
					strvalue.Append( sv.GetTranslation( plugin ) + " " + sv.GetDisplayValue( plugin ) );
				}
			}

			return strvalue.ToString();
		}

		/// <summary>
		/// Device-side counterpart of GetDisplayValueDetails, built from GlobalVariablesClone.
		/// </summary>
		public override string GetDeviceValueDetails( DrivesPlugin plugin )
		{
			if ( plugin == null )
				throw new ArgumentNullException( "plugin" );

			StringBuilder strvalue = new StringBuilder();

			if ( this.ShowDetails )
			{
				foreach ( SynchronizedVariable sv in this.GetSynchronizedVariables( TranslationsAccessor.GetTranslations( plugin.DrivesDataManager ), plugin.DrivesDataManager.GlobalVariablesClone, null ) )
				{
					if ( strvalue.Length > 0 )
						strvalue.Append( Environment.NewLine );
					strvalue.Append( sv.GetTranslation( plugin ) + " " + sv.GetDeviceValue( plugin ) );
				}
			}

			return strvalue.ToString();
		}

		/// <summary>
		/// Synchronized variables
		/// </summary>
		/// <remarks>
		/// compareVariableCollection:
		/// a variable that uses its default value is only added when the corresponding variable within compareVariableCollection
		/// does not use its default value; in that case the default variable itself is added instead.
		/// </remarks>
		private SynchronizedVariableCollection GetSynchronizedVariables( CMAXTranslationTable translations, VariableCollection variableCollection, VariableCollection compareVariableCollection )
		{
			// Entries are added in a fixed order, and this order drives the order of every text
			// built from the list.
			SynchronizedVariableCollection svs = new SynchronizedVariableCollection();

			ICMAXVarsT iCMAX = ParamsAccessor.GetParams( variableCollection );
			// It is read even when the comparison collection is null, but it is dereferenced only
			// behind the null checks below.
			ICMAXVarsT iCMAXCompare = ParamsAccessor.GetParams( compareVariableCollection );

			// Active, ControlType, DriveProfile and Reference are always present, regardless of
			// control type or defaults.
			svs.Add( new SynchronizedVariable( translations.DriveRecordsActiveCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Active.FullName, null, SyncAction.Write ) );

			svs.Add( new SynchronizedVariable( translations.DriveRecordsControlTypeCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].ControlType.FullName, null, SyncAction.Write ) );
			svs.Add( new SynchronizedVariable( translations.DriveRecordsDriveProfileCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].DriveProfile.FullName, null, SyncAction.Write ) );
			svs.Add( new SynchronizedVariable( translations.DriveRecordsReferenceCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Reference.FullName, null, SyncAction.Write ) );
			// The set point comes from the Position or Force branch of the row; any other control
			// type adds no set point, velocity or tolerance.
			switch ( iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].ControlType.Value )
			{
				case CMAXVarsT.ControlTypeEnum.Position:
					svs.Add( new SynchronizedVariable( translations.DriveRecordsSetPointCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].SetPoint.Position.FullName, UnitTypeManager.GetPositionUnitType( this.axisIndex ), SyncAction.Write ) );
					// The velocity entry appears only when this side overrides the default, or
					// when the comparison side does; in the second case the axis default is added
					// under the same caption.
					if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultPositionVelocity.Value )
						svs.Add( new SynchronizedVariable( translations.DriveRecordsVelocityCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Velocity.Position.FullName, UnitTypeManager.GetVelocityUnitType( this.axisIndex ), SyncAction.Write ) );
					else if ( compareVariableCollection != null && !iCMAXCompare.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultPositionVelocity.Value )
						svs.Add( new SynchronizedVariable( translations.DriveRecordsVelocityCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].ApplicationData.Defaults.PositionControl.Velocity.FullName, UnitTypeManager.GetVelocityUnitType( this.axisIndex ), SyncAction.Write ) );
					break;
				case CMAXVarsT.ControlTypeEnum.Force:
					svs.Add( new SynchronizedVariable( translations.DriveRecordsSetPointCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].SetPoint.Force.FullName, UnitTypeManager.GetForceUnitType( this.axisIndex ), SyncAction.Write ) );
					if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultForceVelocity.Value )
						svs.Add( new SynchronizedVariable( translations.DriveRecordsVelocityCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Velocity.Force.FullName, UnitTypeManager.GetVelocityUnitType( this.axisIndex ), SyncAction.Write ) );
					else if ( compareVariableCollection != null && !iCMAXCompare.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultForceVelocity.Value )
						svs.Add( new SynchronizedVariable( translations.DriveRecordsVelocityCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].ApplicationData.Defaults.ForceControl.Velocity.FullName, UnitTypeManager.GetVelocityUnitType( this.axisIndex ), SyncAction.Write ) );
					break;
			}
			// Example: this side has IsDefaultMass true and the comparison side false. This side
			// then gets Defaults.WorkPieceMass under the AuxiliaryMass caption, while the other
			// list gets the row's AuxiliaryMass, so both lists carry a mass entry to compare.
			if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultMass.Value )
				svs.Add( new SynchronizedVariable( translations.DriveRecordsAuxiliaryMassCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].AuxiliaryMass.FullName, UnitTypeManager.GetMassUnitType( this.axisIndex ), SyncAction.Write ) );
			else if ( compareVariableCollection != null && !iCMAXCompare.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultMass.Value )
				svs.Add( new SynchronizedVariable( translations.DriveRecordsAuxiliaryMassCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].ApplicationData.Defaults.WorkPieceMass.FullName, UnitTypeManager.GetMassUnitType( this.axisIndex ), SyncAction.Write ) );
			if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultAcceleration.Value )
				svs.Add( new SynchronizedVariable( translations.DriveRecordsAccelerationSync.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Acceleration.FullName, UnitTypeManager.GetAccelerationUnitType( this.axisIndex ), SyncAction.Write ) );
			else if ( compareVariableCollection != null && !iCMAXCompare.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultAcceleration.Value )
				svs.Add( new SynchronizedVariable( translations.DriveRecordsAccelerationSync.ID, iCMAX.CMAX.Axis[this.axisIndex].ApplicationData.Defaults.PositionControl.Acceleration.FullName, UnitTypeManager.GetAccelerationUnitType( this.axisIndex ), SyncAction.Write ) );
			// The deceleration fallback reads Defaults.PositionControl.Acceleration and uses the
			// acceleration unit type.
			if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultDeceleration.Value )
				svs.Add( new SynchronizedVariable( translations.DriveRecordsDecelerationCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Deceleration.FullName, UnitTypeManager.GetAccelerationUnitType( this.axisIndex ), SyncAction.Write ) );
			else if ( compareVariableCollection != null && !iCMAXCompare.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultDeceleration.Value )
				svs.Add( new SynchronizedVariable( translations.DriveRecordsDecelerationCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].ApplicationData.Defaults.PositionControl.Acceleration.FullName, UnitTypeManager.GetAccelerationUnitType( this.axisIndex ), SyncAction.Write ) );
			// QualityClass is always added, and it sits between the deceleration and tolerance
			// entries.
			svs.Add( new SynchronizedVariable( translations.DriveRecordsQualityClassCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].QualityClass.FullName, null, SyncAction.Write ) );
			// Tolerance follows the same control-type split as the set point, with position or
			// force units and the matching axis defaults.
			switch ( iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].ControlType.Value )
			{
				case CMAXVarsT.ControlTypeEnum.Position:
					if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultPositionTolerance.Value )
						svs.Add( new SynchronizedVariable( translations.DriveRecordsToleranceCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Tolerance.Position.FullName, UnitTypeManager.GetPositionUnitType( this.axisIndex ), SyncAction.Write ) );
					else if ( compareVariableCollection != null && !iCMAXCompare.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultPositionTolerance.Value )
						svs.Add( new SynchronizedVariable( translations.DriveRecordsToleranceCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].ApplicationData.Defaults.PositionControl.Tolerance.FullName, UnitTypeManager.GetPositionUnitType( this.axisIndex ), SyncAction.Write ) );
					break;
				case CMAXVarsT.ControlTypeEnum.Force:
					if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultForceTolerance.Value )
						svs.Add( new SynchronizedVariable( translations.DriveRecordsToleranceCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Tolerance.Force.FullName, UnitTypeManager.GetForceUnitType( this.axisIndex ), SyncAction.Write ) );
					else if ( compareVariableCollection != null && !iCMAXCompare.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultForceTolerance.Value )
						svs.Add( new SynchronizedVariable( translations.DriveRecordsToleranceCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].ApplicationData.Defaults.ForceControl.Tolerance.FullName, UnitTypeManager.GetForceUnitType( this.axisIndex ), SyncAction.Write ) );
					break;
			}
			// Both monitoring entries are always present and have no unit type.
			svs.Add( new SynchronizedVariable( translations.DriveRecordsVelocityMonitoringCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].VelocityMonitoring.FullName, null, SyncAction.Write ) );
			svs.Add( new SynchronizedVariable( translations.DriveRecordsPositionMonitoringSync.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].PositionMonitoring.FullName, null, SyncAction.Write ) );
			if ( !iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultForceRamp.Value )
				svs.Add( new SynchronizedVariable( translations.DriveRecordsForceRampCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].ForceRamp.FullName, UnitTypeManager.GetForceRampUnitType( this.axisIndex ), SyncAction.Write ) );
			else if ( compareVariableCollection != null && !iCMAXCompare.CMAX.Axis[this.axisIndex].PositionTable[this.row].IsDefaultForceRamp.Value )
				svs.Add( new SynchronizedVariable( translations.DriveRecordsForceRampCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].ApplicationData.Defaults.ForceControl.ForceRamp.FullName, UnitTypeManager.GetForceRampUnitType( this.axisIndex ), SyncAction.Write ) );
			// ConditionLocked and StepCondition are always added, just before the preselection
			// entry that depends on StepCondition.
			svs.Add( new SynchronizedVariable( translations.DriveRecordsConditionLockedCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].ConditionLocked.FullName, null, SyncAction.Write ) );
			svs.Add( new SynchronizedVariable( translations.DriveRecordsStepConditionCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].StepCondition.FullName, null, SyncAction.Write ) );
			// The preselection is read from this side's collection only; the comparison side plays
			// no part in which variant is chosen.
			this.AddStepConditionSynchronizedVariable( translations, variableCollection, svs );

			return svs;
		}

		/// <summary>
		/// Appends at most one preselection variable, all under the same Preselection caption,
		/// chosen by the row's StepCondition in the given collection.
		/// </summary>
		private void AddStepConditionSynchronizedVariable( CMAXTranslationTable translations, VariableCollection variableCollection, SynchronizedVariableCollection variables )
		{
			ICMAXVarsT iCMAX = ParamsAccessor.GetParams( variableCollection );
			switch ( iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].StepCondition.Value )
			{
				// Stop, Time and MC all use the time preselection, with the literal unit type
				// "Time" instead of a UnitTypeManager value.
				case CMAXVarsT.StepConditionEnum.Stop:
				case CMAXVarsT.StepConditionEnum.Time:
				case CMAXVarsT.StepConditionEnum.MC:
					variables.Add( new SynchronizedVariable( translations.DriveRecordsPreselectionCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Preselection.Time.FullName, "Time", SyncAction.Write ) );
					break;
				// The four position-based step conditions share the position preselection and the
				// axis position unit.
				case CMAXVarsT.StepConditionEnum.Position:
				case CMAXVarsT.StepConditionEnum.Stroke:
				case CMAXVarsT.StepConditionEnum.StrokeAfterForce:
				case CMAXVarsT.StepConditionEnum.PositionAtForce:
					variables.Add( new SynchronizedVariable( translations.DriveRecordsPreselectionCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Preselection.Position.FullName, UnitTypeManager.GetPositionUnitType( this.axisIndex ), SyncAction.Write ) );
					break;
				// A Force step condition uses the force preselection; any step condition not
				// listed adds nothing.
				case CMAXVarsT.StepConditionEnum.Force:
					variables.Add( new SynchronizedVariable( translations.DriveRecordsPreselectionCaption.ID, iCMAX.CMAX.Axis[this.axisIndex].PositionTable[this.row].Preselection.Force.FullName, UnitTypeManager.GetForceUnitType( this.axisIndex ), SyncAction.Write ) );
					break;
			}
		}
	}
}
