using System.Linq;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.TORNETOR;
using Zallevia.EditorSDK.Managers;
using Zallevia.EditorSDK.Resources;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation;

using CMXRC2Database = Zallevia.TORNETOR.PlugInImplementation.CMXR.Database;

using CmxrC2;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR {
	/// <summary>
	/// Variable list (vars) of the TORNETOR plugin.
	/// </summary>
	public partial class CMXRC2VarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXRC2VarsT {
		
		#region variable definition of class CMXRC2VarsT, namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
		#region section header #runtime
		public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXRC2VarsT.IRuntimeT {
			
			#region section header #gui
			public partial class GuiT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXRC2VarsT.RuntimeT.IGuiT {
				
				#region section header #codesys
				public partial class CodesysT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXRC2VarsT.RuntimeT.GuiT.ICodesysT {
					
					/// <summary>
					/// This method allows to declare object dependent expressions and can be overwritten by derived classes.
					/// </summary>
					/// <param name="calcFactory">factory which allows to create calculator instances with a 
					/// cached compiled calculation formula</param>
					protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
						// The base expressions are declared first; the expressions below refer to
						// members that must already exist in Members when this runs.
						base.DoInit(calcFactory);
						// The project may be written only while the PLC process is not running and
						// the controller reports target version 32982; any other version keeps it
						// read-only even when stopped.
						projectWritable.AddExpression("(!{ProcessRunning}) & ({TargetVersion} == 32982)", calcFactory);
						// Kept as a separate derived flag so the GUI can bind to the stopped state
						// directly; it is always the inverse of ProcessRunning.
						processStopped.AddExpression("!{ProcessRunning}", calcFactory);
						// The local time is derived, never stored on its own, so it follows
						// ProjectModifyTimeUtc whenever that value changes.
						projectModifyTimeLocal.AddExpression("UtcToLocaltime({ProjectModifyTimeUtc})", calcFactory);
						// This path is absolute rather than relative to this variable, so the
						// source value lives under Cmxr.Codesys and not among this class's own
						// members.
						lastWriteTimeLocal.AddExpression("UtcToLocaltime({Cmxr.Codesys.LastWriteTimeUtc})", calcFactory);
					}
					
					/// <summary>
					/// This method will be called while the variable is created or the save data is imported.
					/// It allows to set some derived class fields to the corresponding members in order to
					/// increase performance because access to the Members collection is slower.
					/// </summary>
					private void SetFields() {
						// The member names here must match those used when the members are
						// created, or the cast fails at runtime; a missing name also leaves the
						// field unusable.
						lastWriteTimeLocal = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["LastWriteTimeLocal"]));
						projectModifyTimeUtc = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["ProjectModifyTimeUtc"]));
						projectModifyTimeLocal = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["ProjectModifyTimeLocal"]));
						compilerVersion = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["CompilerVersion"]));
						targetVersion = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["TargetVersion"]));
						processRunning = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["ProcessRunning"]));
						processStopped = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["ProcessStopped"]));
						projectWritable = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["ProjectWritable"]));
					}
					
					#region CMXRC2VarsT.RuntimeT.GuiT.ICodesysT

					/// <summary>
					/// Last Write Time Of Codesys Project Local
					/// </summary>
					Zallevia.EditorSDK.Data.StringVar CMXRC2VarsT.RuntimeT.GuiT.ICodesysT.LastWriteTimeLocal {
						get {
							return lastWriteTimeLocal;
						}
					}
					
					/// <summary>
					/// Stores the time the project was modified as provided by codesys. 
					/// This time is reported in UTC.
					/// </summary>
					Zallevia.EditorSDK.Data.StringVar CMXRC2VarsT.RuntimeT.GuiT.ICodesysT.ProjectModifyTimeUtc {
						get {
							return projectModifyTimeUtc;
						}
					}
					
					/// <summary>
					/// Stores the time the project was modified as provided by codesys in local time.
					/// </summary>
					Zallevia.EditorSDK.Data.StringVar CMXRC2VarsT.RuntimeT.GuiT.ICodesysT.ProjectModifyTimeLocal {
						get {
							return projectModifyTimeLocal;
						}
					}
					
					Zallevia.EditorSDK.Data.StringVar CMXRC2VarsT.RuntimeT.GuiT.ICodesysT.CompilerVersion {
						get {
							return compilerVersion;
						}
					}
					
					Zallevia.EditorSDK.Data.IntVar CMXRC2VarsT.RuntimeT.GuiT.ICodesysT.TargetVersion {
						get {
							return targetVersion;
						}
					}
					
					Zallevia.EditorSDK.Data.BoolVar CMXRC2VarsT.RuntimeT.GuiT.ICodesysT.ProcessRunning {
						get {
							return processRunning;
						}
					}
					
					Zallevia.EditorSDK.Data.BoolVar CMXRC2VarsT.RuntimeT.GuiT.ICodesysT.ProcessStopped {
						get {
							return processStopped;
						}
					}
					
					Zallevia.EditorSDK.Data.BoolVar CMXRC2VarsT.RuntimeT.GuiT.ICodesysT.ProjectWritable {
						get {
							return projectWritable;
						}
					}
					
					/// <summary>
					/// Returns the concrete variable so that callers holding only the interface can
					/// reach the full GenBaseComplexVar API.
					/// </summary>
					Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT.RuntimeT.GuiT.CodesysT CMXRC2VarsT.RuntimeT.GuiT.ICodesysT.GetVar() {
						return this;
					}
					#endregion
				}
				#endregion
				
				#region section header #interfacesettings
				public class InterfaceSettingsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXRC2VarsT.RuntimeT.GuiT.IInterfaceSettingsT {
					
					private Zallevia.EditorSDK.Data.LongVar ipAddress;
					
					private Zallevia.EditorSDK.Data.StringVar user;
					
					private Zallevia.EditorSDK.Data.StringVar password;
					
					/// <summary>
					/// Initializes a new instance of the InterfaceSettingsT complex variable class.
					/// </summary>
					/// <param name="name">name of the complex variable</param>
					/// <param name="varFactory">variable factory which allows to create variables from a template</param>
					public InterfaceSettingsT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
							base(name) {
						this.DefaultSaveData = true;
						// IpAddress is stored as a number, and the validator added in DoInit
						// rejects zero, so a fresh instance starts in an invalid state until an
						// address is set.
						this.Add(ipAddress = new Zallevia.EditorSDK.Data.LongVar("IpAddress"));
						Zallevia.EditorSDK.Data.StringVar var;
						// The shared local only shortens the assignment chain; both fields keep
						// their own StringVar instance.
						this.Add(user = var = new Zallevia.EditorSDK.Data.StringVar("User"));
						this.Add(password = var = new Zallevia.EditorSDK.Data.StringVar("Password"));
						// User and password have save mode NONE, so they are never written with
						// the save data and must be entered again after a project is loaded.
						password.DefaultSaveData = true;
						password.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.DontSave;
						user.DefaultSaveData = true;
						user.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.DontSave;
						// Unlike user and password, the address keeps its default save mode and is
						// persisted.
						ipAddress.DefaultSaveData = true;
						// Fixed is set last, after all members are added; members cannot be added
						// or removed afterwards.
						this.Fixed = true;
					}
					
					/// <summary>
					/// Creates a copy of the InterfaceSettingsT complex variable class.
					/// </summary>
					/// <param name="source">original object</param>
					public InterfaceSettingsT(CMXRC2VarsT.RuntimeT.GuiT.InterfaceSettingsT source) : 
							base(source) {
						// A copy gets new member instances from the base constructor, so the
						// cached fields must be re-read from Members, or they would still point at
						// the source's members.
						this.SetFields();
					}
					
					/// <summary>
					/// Creates a copy of the InterfaceSettingsT complex variable class.
					/// </summary>
					/// <param name="source">original object</param>
					/// <param name="beginInit">specifies if the created object must be initialized or not</param>
					/// <param name="excludeExpressions">determines if expressions are copied or not</param>
					protected InterfaceSettingsT(CMXRC2VarsT.RuntimeT.GuiT.InterfaceSettingsT source, bool beginInit, bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions) {
						// The same rebinding is needed here; without it the cached fields would be
						// unset or would refer to another object.
						this.SetFields();
					}
					
					/// <summary>
					/// This method allows to declare object dependent expressions and can be overwritten by derived classes.
					/// </summary>
					/// <param name="calcFactory">factory which allows to create calculator instances with a 
					/// cached compiled calculation formula</param>
					protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
						base.DoInit(calcFactory);
						ipAddress.AddValidator(new Zallevia.EditorSDK.Data.Validator("{this} != 0", "ValidationMessage_InvalidIPAddress", null, true, calcFactory));
					}
					
					/// <summary>
					/// This method will be called while the variable is created or the save data is imported.
					/// It allows to set some derived class fields to the corresponding members in order to
					/// increase performance because access to the Members collection is slower.
					/// </summary>
					private void SetFields() {
						// These three names must match the ones given in the public constructor;
						// SetFields is not called there, because that constructor assigns the
						// fields directly.
						this.ipAddress = ((Zallevia.EditorSDK.Data.LongVar)(this.Members["IpAddress"]));
						this.user = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["User"]));
						this.password = ((Zallevia.EditorSDK.Data.StringVar)(this.Members["Password"]));
					}

					#region CMXRC2VarsT.RuntimeT.GuiT.IInterfaceSettingsT

					/// <summary>
					/// IP address of the target system.
					/// </summary>
					Zallevia.EditorSDK.Data.LongVar CMXRC2VarsT.RuntimeT.GuiT.IInterfaceSettingsT.IpAddress {
						get {
							return this.ipAddress;
						}
					}
					
					/// <summary>
					/// The user name to login on the target system
					/// </summary>
					Zallevia.EditorSDK.Data.StringVar CMXRC2VarsT.RuntimeT.GuiT.IInterfaceSettingsT.User {
						get {
							return this.user;
						}
					}
					
					/// <summary>
					/// The password to login on the target system
					/// </summary>
					Zallevia.EditorSDK.Data.StringVar CMXRC2VarsT.RuntimeT.GuiT.IInterfaceSettingsT.Password {
						get {
							return this.password;
						}
					}

					/// <summary>
					/// Returns this same instance, not a copy, so changes made through it affect
					/// the stored settings.
					/// </summary>
					CMXRC2VarsT.RuntimeT.GuiT.InterfaceSettingsT CMXRC2VarsT.RuntimeT.GuiT.IInterfaceSettingsT.GetVar() {
						return this;
					}
					#endregion
				}
				#endregion

				/// <summary>
				/// Read-only view of the Codesys runtime state; the derived members ProcessStopped,
				/// ProjectWritable and the local times are computed by expressions and should not
				/// be set directly.
				/// </summary>
				public interface ICodesysT {
					
					Zallevia.EditorSDK.Data.StringVar LastWriteTimeLocal {
						get;
					}
					
					Zallevia.EditorSDK.Data.StringVar ProjectModifyTimeUtc {
						get;
					}
					
					Zallevia.EditorSDK.Data.StringVar ProjectModifyTimeLocal {
						get;
					}
					
					Zallevia.EditorSDK.Data.StringVar CompilerVersion {
						get;
					}
					
					Zallevia.EditorSDK.Data.IntVar TargetVersion {
						get;
					}
					
					Zallevia.EditorSDK.Data.BoolVar ProcessRunning {
						get;
					}
					
					Zallevia.EditorSDK.Data.BoolVar ProcessStopped {
						get;
					}
					
					Zallevia.EditorSDK.Data.BoolVar ProjectWritable {
						get;
					}
					
					Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT.RuntimeT.GuiT.CodesysT GetVar();
				}

				public interface IInterfaceSettingsT {

					Zallevia.EditorSDK.Data.LongVar IpAddress {
						get;
					}

					Zallevia.EditorSDK.Data.StringVar User {
						get;
					}

					Zallevia.EditorSDK.Data.StringVar Password {
						get;
					}

					CMXRC2VarsT.RuntimeT.GuiT.InterfaceSettingsT GetVar();
				}
			}
			#endregion
		}
		#endregion
		#endregion
	}
}
