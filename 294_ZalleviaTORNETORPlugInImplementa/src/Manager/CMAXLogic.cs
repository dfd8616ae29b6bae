/*
 * Collects static helper rules for a drive's configuration editor. The cylinder, sensor and slide
 * helpers check which fixed diameter or length fits a cylinder or sensor type and look up
 * dependent dimensions from fixed tables. Other helpers pick the interface mode from a port name,
 * compare dotted hexadecimal version strings, and decide whether a firmware package may be
 * transferred. The position-table helpers check a table row for completeness and turn rows into
 * name/value pairs for copying. The mass-info helpers map a mass rating to a field colour, a
 * tooltip text and its translation key. The "Has..." predicates gate the "Get...Enum" lookups,
 * which return Custom or an invalid marker when no table entry fits.
 */
using System;
using System.Globalization;

using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

using System.Xml.Serialization;

using Zallevia.Common;
using Zallevia.Common.Controllers;
using Zallevia.Common.Controllers.CMXH;
using Zallevia.Common.CPX;
using Zallevia.Common.Encryption;
using Zallevia.Common.Expressions;
using Zallevia.Common.Math;
using Zallevia.Common.Metadata;
using Zallevia.Common.Program;
using Zallevia.Common.Plc;
using Zallevia.Common.Translation;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid.Methods;
using Zallevia.EditorSDK.Forms.Remote;
using Zallevia.EditorSDK.Forms.Splash;
using Zallevia.EditorSDK.Programs.Documents;
using Zallevia.EditorSDK.Variables;


using Zallevia.TORNETOR.Manager.Forms.TraceControlStarter;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol.CIHelper.Messages.Responses;
using Zallevia.TORNETOR.PlugInBase.Communication.ConnectionMonitor;
using Zallevia.TORNETOR.PlugInBase.CPX;
	
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.ApplicationPackage;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Licensing;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.Monitoring;
using Zallevia.TORNETOR.PlugInBase.Drives.Plc;


using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.Forms.Controls;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.DocumentHandlers;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.Graphics;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.PositionList;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.CPX;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
	/// <summary>
	/// Holds only static members, so callers use it without an instance and no state is shared
	/// between calls.
	/// </summary>
	public class CMAXLogic : DrivesLogic
	{
		/// <summary>
		/// Throws if activeComport is null, because ToUpper is called on it directly.
		/// </summary>
		public static SendReceiveInterfaceMode GetSendReceiveMode(String activeComport)
		{
			SendReceiveInterfaceMode sendReceiveInterfaceMode;
			// Matches "ETH" anywhere in the upper-cased name, so "eth0" and "Port-ETH" both give
			// Ethernet, while "COM3" falls through to Serial.
			if (activeComport.ToUpper().IndexOf("ETH") > -1)
			{
				sendReceiveInterfaceMode = SendReceiveInterfaceMode.Ethernet;
			}
			else
			{
				sendReceiveInterfaceMode = SendReceiveInterfaceMode.Serial;
			}

			return sendReceiveInterfaceMode;
		}

		/// <summary>
		/// Prüft, ob ein gültiger Sensortyp gewählt wurde
		/// </summary>
		/// <param name="sensorType">Sensortyp</param>
		/// <param name="sensorLengthFixed">Sensorlänge</param>
		/// <returns></returns>
		public static Boolean IsValidSensorLengthFixed(CMAXVarsT.SensorTypeEnum sensorType, CMAXVarsT.SensorLengthFixedEnum sensorLengthFixed)
		{
			// Only Entry100 and Entry150 are restricted: they are accepted for Potentiometer
			// sensors alone. Every other length entry is accepted for any sensor type.
			switch (sensorLengthFixed)
			{
				case CMAXVarsT.SensorLengthFixedEnum.Entry100:
				case CMAXVarsT.SensorLengthFixedEnum.Entry150:
					return (sensorType == CMAXVarsT.SensorTypeEnum.Potentiometer);
			}
			return true;
		}

		/// <summary>
		/// Prüft, ob ein gültiger Zylindertyp gewählt wurde
		/// </summary>
		/// <param name="cylinderType">Zylindertyp</param>
		/// <param name="cylinderLengthFixed">Zylinderlänge</param>
		/// <returns></returns>
		public static Boolean IsValidCylinderLengthFixed(CMAXVarsT.CylinderTypeEnum cylinderType, CMAXVarsT.CylinderLengthFixedEnum cylinderLengthFixed)
		{
			return true;
		}

		/// <summary>
		/// Prüft, ob ein gültiger Zylinduedurchmesser gewählt wurde
		/// </summary>
		/// <param name="cylinderType">Zylindertyp</param>
		/// <param name="cylinderDiameterFixed">Zylinderdurchmesser</param>
		/// <returns></returns>
		public static Boolean IsValidCylinderDiameterFixed(CMAXVarsT.CylinderTypeEnum cylinderType, CMAXVarsT.CylinderDiameterFixedEnum cylinderDiameterFixed)
		{
			// Each case lists the cylinder types that offer that diameter. For example, Entry50 is
			// valid only with DNCI, and Entry80 or Entry100 only with DDPC.
			switch (cylinderDiameterFixed)
			{
				case CMAXVarsT.CylinderDiameterFixedEnum.Entry18:
					return (cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI);
				case CMAXVarsT.CylinderDiameterFixedEnum.Entry25:
					return (cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DSMI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DDLI);
				case CMAXVarsT.CylinderDiameterFixedEnum.Entry32:
					return (cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DDLI);
				case CMAXVarsT.CylinderDiameterFixedEnum.Entry40:
					return (cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DSMI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DDLI);
				case CMAXVarsT.CylinderDiameterFixedEnum.Entry50:
					return (cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI);
				case CMAXVarsT.CylinderDiameterFixedEnum.Entry63:
					return (cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DSMI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DDLI);
				case CMAXVarsT.CylinderDiameterFixedEnum.Entry80:
					return (cylinderType == CMAXVarsT.CylinderTypeEnum.DDPC);
				case CMAXVarsT.CylinderDiameterFixedEnum.Entry100:
					return (cylinderType == CMAXVarsT.CylinderTypeEnum.DDPC);
				// Custom is allowed for every type listed here except DSMI.
				case CMAXVarsT.CylinderDiameterFixedEnum.Custom:
					return (cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DDPC
							|| cylinderType == CMAXVarsT.CylinderTypeEnum.DDLI);
			}
			// Any diameter without a case, such as Entry125 or InvalidEnumEntry, is reported as
			// invalid for every type.
			return false;
		}

		/// <summary>
		/// Berechnet die mechanischen Maße des Führungs-Schlittens
		/// </summary>
		/// <param name="cylinderDiameterFixed">Zylinderdurchmesser</param>
		/// <param name="ballBearingGuide">Kugelumlaufführung</param>
		/// <param name="lubricationAdapter">Schmieradapter</param>
		public static Double CalculateSlideLength(CMAXVarsT.CylinderDiameterFixedEnum cylinderDiameterFixed, Boolean ballBearingGuide, Boolean lubricationAdapter)
		{
			// Stays 0 for Custom and for diameters without a table entry (Entry50, Entry80,
			// Entry100 and others), so callers receive 0 rather than an error.
			Double slideLength = (Double)0;

			if (cylinderDiameterFixed != CMAXVarsT.CylinderDiameterFixedEnum.Custom)
			{
				switch (cylinderDiameterFixed)
				{
					case CMAXVarsT.CylinderDiameterFixedEnum.Entry18:
						// For Entry18 the lubrication adapter has no effect: 120 with the
						// ball-bearing guide, otherwise 99.
						slideLength = (ballBearingGuide) ? (Double)120 : (Double)99;
						break;
					case CMAXVarsT.CylinderDiameterFixedEnum.Entry25:
						// The ball-bearing guide takes precedence over the adapter. For example,
						// Entry25 with both flags set gives 144, with only the adapter 145, and
						// with neither 118.5.
						slideLength = (ballBearingGuide) ? (Double)144 : (lubricationAdapter)? (Double)145: (Double)118.5;
						break;
					case CMAXVarsT.CylinderDiameterFixedEnum.Entry32:
						slideLength = (ballBearingGuide) ? (Double)173 : (lubricationAdapter)? (Double)172:(Double)145.7;
						break;
					case CMAXVarsT.CylinderDiameterFixedEnum.Entry40:
						slideLength = (ballBearingGuide) ? (Double)231 : (lubricationAdapter)? (Double)223:(Double)195.4;
						break;
					case CMAXVarsT.CylinderDiameterFixedEnum.Entry63:
						// For Entry63 the ball-bearing flag is ignored, and only the adapter
						// changes the result (308.4 versus 280).
						slideLength = (lubricationAdapter)? (Double)308.4:(Double)280;
						break;
				}
			}

			return slideLength;
		}

		/// <summary>
		/// Berechnet den Kolbenstangendurchmesser
		/// </summary>
		/// <param name="cylinderDiameterFixed">Zylinderdurchmesser</param>
		/// <param name="cylinderType">Zylindertyp</param>
		/// <param name="pistonRodDiameter">Bisheriger Kolbenstangendurchmesser</param>
		public static Double CalculatePistonRodDiameter(CMAXVarsT.CylinderDiameterFixedEnum cylinderDiameterFixed, CMAXVarsT.CylinderTypeEnum cylinderType, Double pistonRodDiameter)
		{
			// For DNCI with a fixed diameter, the incoming value is discarded and replaced from
			// the table. A diameter without a case, such as Entry18, yields 0.
			if (cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI)
			{
				if (cylinderDiameterFixed != CMAXVarsT.CylinderDiameterFixedEnum.Custom)
				{
					pistonRodDiameter = (Double)0;
					switch (cylinderDiameterFixed)
					{
						case CMAXVarsT.CylinderDiameterFixedEnum.Entry32:
							pistonRodDiameter = (Double)12;
							break;
						case CMAXVarsT.CylinderDiameterFixedEnum.Entry40:
							pistonRodDiameter = (Double)16;
							break;
						case CMAXVarsT.CylinderDiameterFixedEnum.Entry50:
						// Entry50 and Entry63 share a rod diameter of 20. Entry80 and Entry100
						// below share 25.
						case CMAXVarsT.CylinderDiameterFixedEnum.Entry63:
							pistonRodDiameter = (Double)20;
							break;
						case CMAXVarsT.CylinderDiameterFixedEnum.Entry80:
						case CMAXVarsT.CylinderDiameterFixedEnum.Entry100:
							pistonRodDiameter = (Double)25;
							break;
						case CMAXVarsT.CylinderDiameterFixedEnum.Entry125:
							pistonRodDiameter = (Double)32;
							break;
					}
				}
			}

			// For DDPC with a fixed diameter, only Entry80 and Entry100 produce 22.6, and any
			// other fixed entry yields 0.
			if (cylinderType == CMAXVarsT.CylinderTypeEnum.DDPC)
			{
				if (cylinderDiameterFixed != CMAXVarsT.CylinderDiameterFixedEnum.Custom)
				{
					pistonRodDiameter = (Double)0;
					switch (cylinderDiameterFixed)
					{
						case CMAXVarsT.CylinderDiameterFixedEnum.Entry80:
						case CMAXVarsT.CylinderDiameterFixedEnum.Entry100:
							pistonRodDiameter = Convert.ToDouble((Double)22.6);
							break;
					}
				}
			}
			// For Custom diameters and for cylinder types other than DNCI and DDPC, the caller's
			// pistonRodDiameter is returned unchanged.
			return pistonRodDiameter;
		}

		/// <summary>
		/// Gates GetCylinderDiameterFixedEnum. Types outside this list get InvalidEnumEntry there
		/// instead of a table entry or Custom.
		/// </summary>
		public static Boolean HasFixedCylinderDiameter(CMAXVarsT.CylinderTypeEnum cylinderType)
		{
			return (cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI
					|| cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI
					|| cylinderType == CMAXVarsT.CylinderTypeEnum.DSMI
					|| cylinderType == CMAXVarsT.CylinderTypeEnum.DDPC
					|| cylinderType == CMAXVarsT.CylinderTypeEnum.DDLI);
		}

		/// <summary>
		/// Gates GetCylinderLengthFixedEnum and, through it, GetSmoothedLength. Only DGCI and DDLI
		/// have fixed lengths.
		/// </summary>
		public static Boolean HasFixedCylinderLength(CMAXVarsT.CylinderTypeEnum cylinderType)
		{
			return (cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI
					|| cylinderType == CMAXVarsT.CylinderTypeEnum.DDLI);
		}

		/// <summary>
		/// The check uses a cylinder type, not a sensor type. It gates GetSensorLengthFixedEnum.
		/// </summary>
		public static Boolean HasFixedSensorLength(CMAXVarsT.CylinderTypeEnum cylinderType)
		{
			return (cylinderType == CMAXVarsT.CylinderTypeEnum.KS 
					|| cylinderType == CMAXVarsT.CylinderTypeEnum.KSL);
		}

		#region CompareVersion()

		/// <summary>
		/// Returns the sign of the first differing part: negative when ownVersion is lower, 0 when
		/// equal, positive when higher.
		/// </summary>
		public static Int32 CompareVersion(String ownVersion, String checkVersion)
		{
			// Both strings split on '.' and each part is parsed as hexadecimal. For example, "1.A"
			// against "1.9" compares 1 with 1, then 10 with 9, and returns 1.
			String[] value = ownVersion.Split('.');
			String[] version = checkVersion.Split('.');

			Int32 i = 0;
			Int32 cmp = 0;

			do
			{
				Int32 vers = 0;
				// When checkVersion has fewer parts, its missing parts count as 0. So "1.0.5"
				// against "1.0" compares 5 with 0 and returns 1.
				if (i < version.Length)
				{
					try
					{
						vers = Int32.Parse(version[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
					}
					catch (FormatException)
					{
						// A part that is not valid hexadecimal, including an empty part from
						// "1..2", is treated as 0 rather than failing.
						vers = 0;
					}
				}

				Int32 val;
				try
				{
					val = Int32.Parse(value[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				}
				catch (FormatException)
				{
					val = 0;
				}

				cmp = val.CompareTo(vers);

				i++;

			} while ((cmp == 0) && (i < value.Length));

			return cmp;
		}

		/// <summary>
		/// Compares the raw forms produced by CMAXFirmwareHeader.ConvertVersionToRaw, so the
		/// outcome depends on that conversion rather than on string equality.
		/// </summary>
		public static Boolean IsValidFirmwareVersion(String installedVersion, String checkVersion)
		{
			UInt32 checkFirmwareVersion = CMAXFirmwareHeader.ConvertVersionToRaw(installedVersion);
			UInt32 targetFirmwareVersion = CMAXFirmwareHeader.ConvertVersionToRaw(checkVersion);
			// A raw target of 0 accepts any installed version. Otherwise only an exact match
			// passes, and a higher installed version is rejected.
			return ((targetFirmwareVersion == 0) || (checkFirmwareVersion == targetFirmwareVersion));
		}

		#endregion CompareVersion()

		/// <summary>
		/// Prüft eine Fahrsatz-Zeile, ob alle notwendigen Parameter gesetzt sind
		/// </summary>
		/// <param name="item">Fahrsatz-Zeile</param>
		/// <returns></returns>
		public static bool IsPositionTableItemValid(IEditorServiceProvider serviceProvider, CMAXVarsT.ITypePositionTableItemT item)
		{
			// Every check below is combined with &= instead of &&, so all listed variables are
			// read even after the result is already false.
			bool isPositionType = (item.ControlType.Value == CMAXVarsT.ControlTypeEnum.Position);
			bool isOptimized = (item.DriveProfile.Value == CMAXVarsT.DriveProfileEnum.Optimized);

			// These five fields are required for every row regardless of control type.
			bool isValid = item.Number.Valid &&
							item.Active.Valid &&
							item.ControlType.Valid &&
							item.DriveProfile.Valid &&
							item.Reference.Valid;

			// Position rows need a position setpoint and force rows a force setpoint. The velocity
			// is checked only when the row overrides the default velocity for its kind. With the
			// Optimized profile, position rows skip the velocity check.
			if (isPositionType)
			{
				isValid &= item.SetPoint.Position.Valid;
				if (!isOptimized && !item.IsDefaultPositionVelocity.Value)
					isValid &= item.Velocity.GetVar().Valid;
			}
			else
			{
				isValid &= item.SetPoint.Force.Valid;
				if (!item.IsDefaultForceVelocity.Value)
					isValid &= item.Velocity.GetVar().Valid;
			}
			if (!item.IsDefaultMass.Value)
				isValid &= item.AuxiliaryMass.Valid;
			// Acceleration and deceleration are checked only for position rows without the
			// Optimized profile that override the default value. For example, a Force row never
			// has its acceleration checked.
			if (isPositionType && !isOptimized && !item.IsDefaultAcceleration.Value)
				isValid &= item.Acceleration.Valid;
			if (isPositionType && !isOptimized && !item.IsDefaultDeceleration.Value)
				isValid &= item.Deceleration.Valid;

			isValid &= item.QualityClass.Valid;

			// Only the tolerance that matches the row's control type is checked, and only when it
			// overrides the default.
			if (isPositionType)
			{
				if (!item.IsDefaultPositionTolerance.Value)
					isValid &= item.Tolerance.Position.Valid;
			}
			else
			{
				if (!item.IsDefaultForceTolerance.Value)
					isValid &= item.Tolerance.Force.Valid;
			}

			isValid &= item.VelocityMonitoring.Valid;
			isValid &= item.PositionMonitoring.Valid;

			// The force ramp matters only for force rows that override the default ramp.
			if (!isPositionType && !item.IsDefaultForceRamp.Value)
				isValid &= item.ForceRamp.Valid;

			isValid &= item.ConditionLocked.Valid;
			isValid &= item.StepCondition.Valid;

			// The step condition decides which preselection value must be valid. Stop, Time and MC
			// need the time, the three position-based conditions need the position, and Force
			// needs the force. Any other condition adds no preselection check.
			switch (item.StepCondition.Value)
			{
				case CMAXVarsT.StepConditionEnum.Stop:
				case CMAXVarsT.StepConditionEnum.Time:
				case CMAXVarsT.StepConditionEnum.MC:
					isValid &= item.Preselection.Time.Valid;
					break;
				case CMAXVarsT.StepConditionEnum.Position:
				case CMAXVarsT.StepConditionEnum.StrokeAfterForce:
				case CMAXVarsT.StepConditionEnum.PositionAtForce:
					isValid &= item.Preselection.Position.Valid;
					break;
				case CMAXVarsT.StepConditionEnum.Force:
					isValid &= item.Preselection.Force.Valid;
					break;
			}

			return isValid;
		}

		/// <summary>
		/// Holt alle CopyPasteVariablen der Fahrsätze eines Achse für den Copy-Vorgang 
		/// </summary>
		/// <param name="axisIndex">Index der Achse</param>
		/// <returns></returns>
		public static CopyPasteVariable[] GetPositionTableCopyVariables(IEditorServiceProvider serviceProvider, int axisIndex)
		{
			// Flattens the per-row lists in table order, so the result holds all variables of row
			// 0 first, then row 1, and so on. An empty table gives an empty array.
			ArrayList arrayList = new ArrayList();
			foreach (CMAXVarsT.ITypePositionTableItemT item in ParamsAccessor.GetParams(serviceProvider).CMAX.Axis[axisIndex].PositionTable)
			{
				arrayList.AddRange(GetPositionTableCopyVariables(serviceProvider, item));
			}

			return (CopyPasteVariable[])arrayList.ToArray(typeof(CopyPasteVariable));
		}

		public static CopyPasteVariable[] GetPositionTableCopyVariables(IEditorServiceProvider serviceProvider, CMAXVarsT.ITypePositionTableItemT item)
		{
			// Some variables are always included: PNU401 to PNU403, both setpoints, comment,
			// number and all three preselections. Acceleration, deceleration, velocities, mass,
			// force ramp and tolerances are included only when the row overrides the default, so
			// rows can yield arrays of different lengths.
			ArrayList arrayList = new ArrayList();

			// Values are formatted with the current culture, so the copied text follows the user's
			// locale. For example, a decimal may be written as 1,5 or as 1.5.
			arrayList.Add(new CopyPasteVariable(item.PNU401.FullName, item.PNU401.Value.ToString(CultureInfo.CurrentCulture)));
			arrayList.Add(new CopyPasteVariable(item.PNU402.FullName, item.PNU402.Value.ToString(CultureInfo.CurrentCulture)));
			arrayList.Add(new CopyPasteVariable(item.PNU403.FullName, item.PNU403.Value.ToString(CultureInfo.CurrentCulture)));
			arrayList.Add(new CopyPasteVariable(item.SetPoint.Position.FullName, item.SetPoint.Position.Value.ToString(CultureInfo.CurrentCulture)));
			arrayList.Add(new CopyPasteVariable(item.SetPoint.Force.FullName, item.SetPoint.Force.Value.ToString(CultureInfo.CurrentCulture)));

            if (!item.IsDefaultAcceleration.Value)
            {
                arrayList.Add(new CopyPasteVariable(item.Acceleration.FullName, item.Acceleration.Value.ToString(CultureInfo.CurrentCulture)));
            }
            if (!item.IsDefaultDeceleration.Value)
            {
                arrayList.Add(new CopyPasteVariable(item.Deceleration.FullName, item.Deceleration.Value.ToString(CultureInfo.CurrentCulture)));
            }
			if (!item.IsDefaultPositionVelocity.Value)
			{
				arrayList.Add(new CopyPasteVariable(item.Velocity.Position.FullName, item.Velocity.Position.Value.ToString(CultureInfo.CurrentCulture)));
			}
			if (!item.IsDefaultForceVelocity.Value)
			{
				arrayList.Add(new CopyPasteVariable(item.Velocity.Force.FullName, item.Velocity.Force.Value.ToString(CultureInfo.CurrentCulture)));
			}

			if (!item.IsDefaultMass.Value)
			{
				arrayList.Add(new CopyPasteVariable(item.AuxiliaryMass.FullName, item.AuxiliaryMass.Value.ToString(CultureInfo.CurrentCulture)));
			}
			if (!item.IsDefaultForceRamp.Value)
			{
				arrayList.Add(new CopyPasteVariable(item.ForceRamp.FullName, item.ForceRamp.Value.ToString(CultureInfo.CurrentCulture)));
			}
			arrayList.Add(new CopyPasteVariable(item.Comment.FullName, item.Comment.Value.ToString(CultureInfo.CurrentCulture)));
			arrayList.Add(new CopyPasteVariable(item.Number.FullName, item.Number.Value.ToString(CultureInfo.CurrentCulture)));
			if (!item.IsDefaultPositionTolerance.Value)
			{
				arrayList.Add(new CopyPasteVariable(item.Tolerance.Position.FullName, item.Tolerance.Position.Value.ToString(CultureInfo.CurrentCulture)));
			}
			if (!item.IsDefaultForceTolerance.Value)
			{
				arrayList.Add(new CopyPasteVariable(item.Tolerance.Force.FullName, item.Tolerance.Force.Value.ToString(CultureInfo.CurrentCulture)));
			}
			arrayList.Add(new CopyPasteVariable(item.Preselection.Time.FullName, item.Preselection.Time.Value.ToString(CultureInfo.CurrentCulture)));
			arrayList.Add(new CopyPasteVariable(item.Preselection.Position.FullName, item.Preselection.Position.Value.ToString(CultureInfo.CurrentCulture)));
			arrayList.Add(new CopyPasteVariable(item.Preselection.Force.FullName, item.Preselection.Force.Value.ToString(CultureInfo.CurrentCulture)));

			return (CopyPasteVariable[])arrayList.ToArray(typeof(CopyPasteVariable));
		}

		/// <summary>
		/// Firmware-Paket 2.10.1 flashen? (CPX-CMAX 2.10.1 bei CPX-FB..13)
		/// Prüft bei "Get Firmware from Device" die Systemversion
		/// </summary>
		/// <value>true, wenn das Firmware-Paket geflasht werden kann</value>
		public static bool IsFileTransferPossible(IEditorServiceProvider serviceProvider)
		{
			// Looks up the module code of the module at the CPX master position in the runtime
			// module list.
			int moduleCode = ParamsAccessor.GetParams(serviceProvider).Runtime.CPXModules[ParamsAccessor.GetParams(serviceProvider).Runtime.CPXMasterPosition.Value].ModuleCode.Value;
			// Only module codes 208 and 210 require a version check. Every other module code
			// allows the transfer.
			if (moduleCode == 208 || moduleCode == 210)
			{
				// Strips the "SW:" prefix and parses the rest as a decimal integer, so "SW:16"
				// gives 16 and allows the transfer while "SW:15" does not. Text that is not an
				// integer after stripping makes Int32.Parse throw.
				int systemVersion = Int32.Parse(ParamsAccessor.GetParams(serviceProvider).Runtime.CPXVersion.CBUSRevision.Value.Replace("SW:", ""));
				return (systemVersion >= 16);
			}
			else
				return true;
		}

		#region MassInfo

		/// <summary>
		/// Liefert über die gesendete Information die richtige Hintergrundfarbe des Eingabefelds
		/// </summary>
		/// <param name="massInfo"></param>
		/// <returns></returns>
		public static Color GetMassInfoColor(CMAXVarsT.MassInfoEnum massInfo)
		{
			// Lower and upper ratings share a colour, so the colour tells severity only. The
			// direction is given by the tooltip from GetMassInfoToolTip.
			switch (massInfo)
			{
				case CMAXVarsT.MassInfoEnum.Green:
					return SystemColors.Window;
				case CMAXVarsT.MassInfoEnum.LowerYellow:
				case CMAXVarsT.MassInfoEnum.UpperYellow:
					return Color.Yellow;
				case CMAXVarsT.MassInfoEnum.LowerRed:
				case CMAXVarsT.MassInfoEnum.UpperRed:
                    return Color.OrangeRed;
				// Unknown ratings fall back to the normal window colour, the same as Green.
				default:
					return SystemColors.Window;
			}
		}

		/// <summary>
		/// Liefert die richtige ToolTip-Message über die gesendete Information
		/// </summary>
		/// <param name="massInfo"></param>
		/// <param name="translations"></param>
		/// <returns></returns>
		public static String GetMassInfoToolTip(CMAXVarsT.MassInfoEnum massInfo, CMAXTranslationTable translations)
		{
			// Uses the same rating-to-entry mapping as GetMassInfoToolTipTranslationKey, so the
			// text and the key returned for one rating belong to the same translation entry.
			switch (massInfo)
			{
				case CMAXVarsT.MassInfoEnum.Green:
					return translations.TooltipMassOk.TranslatedMsg;
				case CMAXVarsT.MassInfoEnum.LowerYellow:
					return translations.TooltipMassLow.TranslatedMsg;
				case CMAXVarsT.MassInfoEnum.UpperYellow:
					return translations.TooltipMassHigh.TranslatedMsg;
				case CMAXVarsT.MassInfoEnum.LowerRed:
					return translations.TooltipMassToLow.TranslatedMsg;
				case CMAXVarsT.MassInfoEnum.UpperRed:
					return translations.TooltipMassToHigh.TranslatedMsg;
				// Unknown ratings produce an empty tooltip rather than an exception.
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Liefert den richtigen ToolTip-Translation-Key über die gesendete Information
		/// </summary>
		/// <param name="massInfo"></param>
		/// <param name="translations"></param>
		/// <returns></returns>
		public static String GetMassInfoToolTipTranslationKey(CMAXVarsT.MassInfoEnum massInfo, CMAXTranslationTable translations)
		{
			switch (massInfo)
			{
				case CMAXVarsT.MassInfoEnum.Green:
					return translations.TooltipMassOk.ID;
				case CMAXVarsT.MassInfoEnum.LowerYellow:
					return translations.TooltipMassLow.ID;
				case CMAXVarsT.MassInfoEnum.UpperYellow:
					return translations.TooltipMassHigh.ID;
				case CMAXVarsT.MassInfoEnum.LowerRed:
					return translations.TooltipMassToLow.ID;
				case CMAXVarsT.MassInfoEnum.UpperRed:
					return translations.TooltipMassToHigh.ID;
				// Unknown ratings give an empty key, matching the empty text from
				// GetMassInfoToolTip.
				default:
					return String.Empty;
			}
		}

		#endregion

		/// <summary>
		/// Snaps a length to the nearest fixed table length within ±5, using the tolerance flag.
		/// For example, if an entry's value were 200, both 196 and 204.5 would be returned as 200.
		/// Zero or negative lengths, and lengths that map to Custom or InvalidEnumEntry, are
		/// returned unchanged.
		/// </summary>
		public static Double GetSmoothedLength(CMAXVarsT.CylinderTypeEnum cylinderType, Double length)
		{
			if (length > 0)
			{
				CMAXVarsT.CylinderLengthFixedEnum length_fixed = GetCylinderLengthFixedEnum(cylinderType, length, true);
				if (length_fixed != CMAXVarsT.CylinderLengthFixedEnum.InvalidEnumEntry)
				{
					if (length_fixed != CMAXVarsT.CylinderLengthFixedEnum.Custom)
					{
						// Relies on each fixed length entry's integer value being the length
						// itself.
						length = (Int32)length_fixed;
					}
				}
			}
			return length;
		}

		/// <summary>
		/// Requires an exact match with an entry's integer value, so a diameter such as 32.5 never
		/// matches and becomes Custom. The loop covers every enum member, including Custom and
		/// InvalidEnumEntry, in Enum.GetValues order, and the first equal value wins.
		/// </summary>
		public static CMAXVarsT.CylinderDiameterFixedEnum GetCylinderDiameterFixedEnum(CMAXVarsT.CylinderTypeEnum cylinderType, Double diameter)
		{
			CMAXVarsT.CylinderDiameterFixedEnum diameter_fixed = CMAXVarsT.CylinderDiameterFixedEnum.InvalidEnumEntry;

			if (HasFixedCylinderDiameter(cylinderType))
			{
				foreach (CMAXVarsT.CylinderDiameterFixedEnum enumEntry in Enum.GetValues(typeof(CMAXVarsT.CylinderDiameterFixedEnum)))
				{
					if ((Int32)enumEntry == diameter)
					{
						return enumEntry;
					}
				}

				diameter_fixed = CMAXVarsT.CylinderDiameterFixedEnum.Custom;
			}

			return diameter_fixed;
		}

		/// <summary>
		/// Returns the first entry in Enum.GetValues order whose integer value lies within
		/// ±tolerance inclusive. Without tolerance only an exact value matches. If no entry fits,
		/// the result is Custom, and for types without fixed lengths it is InvalidEnumEntry.
		/// </summary>
		public static CMAXVarsT.CylinderLengthFixedEnum GetCylinderLengthFixedEnum(CMAXVarsT.CylinderTypeEnum cylinderType, Double usableLength, Boolean useTolerance)
		{
			CMAXVarsT.CylinderLengthFixedEnum length_fixed = CMAXVarsT.CylinderLengthFixedEnum.InvalidEnumEntry;

			if (HasFixedCylinderLength(cylinderType))
			{
				Double tolerance = (useTolerance) ? 5.0 : 0.0;
				foreach (CMAXVarsT.CylinderLengthFixedEnum enumEntry in Enum.GetValues(typeof(CMAXVarsT.CylinderLengthFixedEnum)))
				{
					if (usableLength >= ((Int32)enumEntry - tolerance) && usableLength <= ((Int32)enumEntry + tolerance))
					{
						return enumEntry;
					}
				}

				length_fixed = CMAXVarsT.CylinderLengthFixedEnum.Custom;
			}

			return length_fixed;
		}

		public static CMAXVarsT.SensorLengthFixedEnum GetSensorLengthFixedEnum(CMAXVarsT.CylinderTypeEnum cylinderType, Double usableLength, Boolean useTolerance)
		{
			// Unlike the cylinder lookups, a type without fixed sensor lengths returns Entry100
			// rather than an invalid marker, so callers cannot tell "no fixed lengths" from a real
			// Entry100 match.
			CMAXVarsT.SensorLengthFixedEnum length_fixed = CMAXVarsT.SensorLengthFixedEnum.Entry100;

			if (HasFixedSensorLength(cylinderType))
			{
				Double tolerance = (useTolerance) ? 5.0 : 0.0;
				// Uses the same inclusive ±5 matching as GetCylinderLengthFixedEnum. If nothing
				// fits for a type with fixed sensor lengths, the result is Custom.
				foreach (CMAXVarsT.SensorLengthFixedEnum enumEntry in Enum.GetValues(typeof(CMAXVarsT.SensorLengthFixedEnum)))
				{
					if (usableLength >= ((Int32)enumEntry - tolerance) && usableLength <= ((Int32)enumEntry + tolerance))
					{
						return enumEntry;
					}
				}

				length_fixed = CMAXVarsT.SensorLengthFixedEnum.Custom;
			}
			
			return length_fixed;
		}
	}
}
