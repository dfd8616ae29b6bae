/*
 * Builds part of a drive's runtime variable tree: an array of module records, a set of mode flags
 * and a block of enhanced status values, each made of typed Bool, Int, UInt and String variables
 * registered with Add. Each record type creates its members by name in its main constructor and
 * keeps a typed field to each one. Its copy constructors let the base build the copy, then
 * SetFields rebinds those fields by looking each name up in Members. The one derived value is
 * bound in DoInit, where a CalculatorFactory is available. Callers read the data through explicit
 * interfaces whose GetVar returns the concrete object.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
{

#region --- RuntimeT ---

public partial class RuntimeT: GenBaseComplexVar, IRuntimeT
{
/// <summary>
/// Array variable of module records: the base receives a template record, and the constructor then
/// adds 48 named entries.
/// </summary>
public class CPXModulesT: GenBaseArrayVar, ICPXModulesT
{
/// <summary>
/// One module record with five members: a validity flag, two integer codes and two names.
/// </summary>
public class CPXModuleT: GenBaseComplexVar, ICPXModuleT
	{
	/// <summary>
	/// Typed handles to entries in Members; after a copy they must be rebound by SetFields, or they
	/// would point at the wrong objects.
	/// </summary>
	private BoolVar valid;
	private IntVar moduleCode;
	private IntVar subType;
	private StringVar shortName;
	private StringVar longName;
	
	/// <summary>
	/// The names passed to the variables here are the keys SetFields looks up, so renaming a member
	/// means changing both places.
	/// </summary>
	public CPXModuleT(string name, VariantFactory varFactory): base(name)
	{ DefaultSaveData = true;
		Add(valid = new BoolVar("Valid"));
		Add(moduleCode = new IntVar("ModuleCode"));
		Add(subType = new IntVar("SubType"));
		Add(shortName = new StringVar("ShortName"));
		Add(longName = new StringVar("LongName"));
		// Each member is marked DefaultSaveData on its own, in addition to the record-level flag
		// set above.
		longName.DefaultSaveData = true;
		moduleCode.DefaultSaveData = true;
		valid.DefaultSaveData = true;
		subType.DefaultSaveData = true;
		shortName.DefaultSaveData = true;
		// Fixed is set only after all five Add calls, once the member set is complete.
		Fixed = true;
	}
	/// <summary>
	/// The base builds the copy from source; SetFields then takes the typed fields from this
	/// instance's own Members, so they refer to whatever the base placed there under each name.
	/// </summary>
	public CPXModuleT(CPXModuleT source): base(source)
	{ SetFields(); }
	/// <summary>
	/// Protected variant that forwards the beginInit and excludeExpressions options to the base,
	/// then rebinds fields the same way.
	/// </summary>
	protected CPXModuleT(CPXModuleT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
	{ SetFields(); }

	/// <summary>
	/// Adds nothing beyond the base initialisation; no member of this record gets an expression.
	/// </summary>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	/// <summary>
	/// Each cast throws InvalidCastException if the member under that name has another type, so the
	/// types here must match the constructor.
	/// </summary>
	private void SetFields()
	{
	  
		valid = (BoolVar) Members["Valid"];
		moduleCode = (IntVar) Members["ModuleCode"];
		subType = (IntVar) Members["SubType"];
		shortName = (StringVar) Members["ShortName"];
		longName = (StringVar) Members["LongName"];
	}
	#region ICPXModuleT Members

	BoolVar ICPXModuleT.Valid
	{
		get { return valid; }
	}

	IntVar ICPXModuleT.ModuleCode
	{
		get { return moduleCode; }
	}

	IntVar ICPXModuleT.SubType
	{
		get { return subType; }
	}

	StringVar ICPXModuleT.ShortName
	{
		get { return shortName; }
	}

	StringVar ICPXModuleT.LongName
	{
		get { return longName; }
	}

	/// <summary>
	/// Hands back the concrete record behind the interface, for code that needs more than the
	/// read-only members.
	/// </summary>
	CPXModuleT ICPXModuleT.GetVar()
	{
		return this;
	}

	#endregion

}

/// <summary>
/// Read-only access to a module record's members; values change through the returned variable
/// objects, not through setters.
/// </summary>
public interface ICPXModuleT
{
	BoolVar Valid {get;}
	IntVar ModuleCode {get;}
	IntVar SubType {get;}
	StringVar ShortName {get;}
	StringVar LongName {get;}

	CPXModuleT GetVar();

}

	/// <summary>
	/// The template record named CPXModule, passed to the base, is separate from the 48 entries
	/// added below.
	/// </summary>
	public CPXModulesT(string name, VariantFactory varFactory): base(name, new CPXModuleT("CPXModule", varFactory))
	{ DefaultSaveData = true;
		// BeginInit is called on the template before any concrete entry is created.
		TemplateMember.BeginInit();
		// Entries are added in name order from CPXModule0 up to CPXModule47.
		Add(new CPXModuleT("CPXModule0", varFactory));
		Add(new CPXModuleT("CPXModule1", varFactory));
		Add(new CPXModuleT("CPXModule2", varFactory));
		Add(new CPXModuleT("CPXModule3", varFactory));
		Add(new CPXModuleT("CPXModule4", varFactory));
		Add(new CPXModuleT("CPXModule5", varFactory));
		Add(new CPXModuleT("CPXModule6", varFactory));
		Add(new CPXModuleT("CPXModule7", varFactory));
		Add(new CPXModuleT("CPXModule8", varFactory));
		Add(new CPXModuleT("CPXModule9", varFactory));
		Add(new CPXModuleT("CPXModule10", varFactory));
		Add(new CPXModuleT("CPXModule11", varFactory));
		Add(new CPXModuleT("CPXModule12", varFactory));
		Add(new CPXModuleT("CPXModule13", varFactory));
		Add(new CPXModuleT("CPXModule14", varFactory));
		Add(new CPXModuleT("CPXModule15", varFactory));
		Add(new CPXModuleT("CPXModule16", varFactory));
		Add(new CPXModuleT("CPXModule17", varFactory));
		Add(new CPXModuleT("CPXModule18", varFactory));
		Add(new CPXModuleT("CPXModule19", varFactory));
		Add(new CPXModuleT("CPXModule20", varFactory));
		Add(new CPXModuleT("CPXModule21", varFactory));
		Add(new CPXModuleT("CPXModule22", varFactory));
		Add(new CPXModuleT("CPXModule23", varFactory));
		Add(new CPXModuleT("CPXModule24", varFactory));
		Add(new CPXModuleT("CPXModule25", varFactory));
		Add(new CPXModuleT("CPXModule26", varFactory));
		Add(new CPXModuleT("CPXModule27", varFactory));
		Add(new CPXModuleT("CPXModule28", varFactory));
		Add(new CPXModuleT("CPXModule29", varFactory));
		Add(new CPXModuleT("CPXModule30", varFactory));
		Add(new CPXModuleT("CPXModule31", varFactory));
		Add(new CPXModuleT("CPXModule32", varFactory));
		Add(new CPXModuleT("CPXModule33", varFactory));
		Add(new CPXModuleT("CPXModule34", varFactory));
		Add(new CPXModuleT("CPXModule35", varFactory));
		Add(new CPXModuleT("CPXModule36", varFactory));
		Add(new CPXModuleT("CPXModule37", varFactory));
		Add(new CPXModuleT("CPXModule38", varFactory));
		Add(new CPXModuleT("CPXModule39", varFactory));
		Add(new CPXModuleT("CPXModule40", varFactory));
		Add(new CPXModuleT("CPXModule41", varFactory));
		Add(new CPXModuleT("CPXModule42", varFactory));
		Add(new CPXModuleT("CPXModule43", varFactory));
		Add(new CPXModuleT("CPXModule44", varFactory));
		Add(new CPXModuleT("CPXModule45", varFactory));
		Add(new CPXModuleT("CPXModule46", varFactory));
		Add(new CPXModuleT("CPXModule47", varFactory));
	}
	/// <summary>
	/// Copies rely on the base to duplicate the entries; the array keeps no typed fields, so there
	/// is nothing to rebind.
	/// </summary>
	public CPXModulesT(CPXModulesT source): base(source)
	{}
	protected CPXModulesT(CPXModulesT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
	{}

	#region ICPXModulesT Members

	/// <summary>
	/// Looks the member up by position in Members; the cast throws if that member is not an
	/// ICPXModuleT.
	/// </summary>
	ICPXModuleT ICPXModulesT.this[int i]
	{
		get { return (ICPXModuleT)Members[i]; }
	}

	/// <summary>
	/// Returns the base Count unchanged.
	/// </summary>
	int ICPXModulesT.GetCount()
	{
		return Count;
	}

	CPXModulesT ICPXModulesT.GetVar()
	{
		return this;
	}

	#endregion

}

public partial class ModeT: GenBaseComplexVar, IModeT
{
	/// <summary>
	/// Creates five Boolean mode flags and keeps typed fields to them.
	/// </summary>
	public ModeT(string name, VariantFactory varFactory): base(name)
	{ DefaultSaveData = true;
		Add(optimizing = new BoolVar("Optimizing"));
		Add(uploading = new BoolVar("Uploading"));
		Add(downloading = new BoolVar("Downloading"));
		Add(syncing = new BoolVar("Syncing"));
		Add(upOrDownloading = new BoolVar("UpOrDownloading"));
		downloading.DefaultSaveData = true;
		// Each flag gets DefaultSaveData but also SaveMode ExcludeFromSave, unlike the module and
		// status members, which only get DefaultSaveData.
		downloading.SaveMode = SaveModes.ExcludeFromSave;
		upOrDownloading.DefaultSaveData = true;
		upOrDownloading.SaveMode = SaveModes.ExcludeFromSave;
		uploading.DefaultSaveData = true;
		uploading.SaveMode = SaveModes.ExcludeFromSave;
		optimizing.DefaultSaveData = true;
		optimizing.SaveMode = SaveModes.ExcludeFromSave;
		syncing.DefaultSaveData = true;
		syncing.SaveMode = SaveModes.ExcludeFromSave;
		Fixed = true;
	}
	public ModeT(ModeT source): base(source)
	{ SetFields(); }
	protected ModeT(ModeT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
	{ SetFields(); }

	/// <summary>
	/// Expressions need a CalculatorFactory, which the constructors don't receive, so the derived
	/// flag is bound here after the base initialisation.
	/// </summary>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
		// UpOrDownloading combines Uploading, Downloading and Syncing with the | operator.
		// Optimizing is not part of it, so setting Optimizing alone has no effect on this flag.
		upOrDownloading.AddExpression("{Uploading} | {Downloading} | {Syncing}", calcFactory);
	}

	/// <summary>
	/// Rebinds the five flag fields after a copy; the casts throw if a member under one of these
	/// names has another type.
	/// </summary>
	private void SetFields()
	{
	  
		optimizing = (BoolVar) Members["Optimizing"];
		uploading = (BoolVar) Members["Uploading"];
		downloading = (BoolVar) Members["Downloading"];
		syncing = (BoolVar) Members["Syncing"];
		upOrDownloading = (BoolVar) Members["UpOrDownloading"];
	}
	#region IModeT Members
	
	BoolVar IModeT.Optimizing
	{
		get { return optimizing; }
	}
	
	BoolVar IModeT.Uploading
	{
		get { return uploading; }
	}
	
	BoolVar IModeT.Downloading
	{
		get { return downloading; }
	}
	
	BoolVar IModeT.Syncing
	{
		get { return syncing; }
	}
	
	/// <summary>
	/// UpOrDownloading is the flag bound to the expression in DoInit.
	/// </summary>
	BoolVar IModeT.UpOrDownloading
	{
		get { return upOrDownloading; }
	}
	
	/// <summary>
	/// Hands back the concrete mode record behind the interface.
	/// </summary>
	ModeT IModeT.GetVar()
	{
		return this;
	}
	
	#endregion

}


public partial class EnhancedStatusT: GenBaseComplexVar, IEnhancedStatusT
{
	/// <summary>
	/// Two unsigned status values, one signed value and sixteen Boolean flags, nineteen members in
	/// all.
	/// </summary>
	private UIntVar identificationStatus;
	private UIntVar movementTestStatus;
	private IntVar enhancedAxisInformation;
	private BoolVar loadVoltage;
	private BoolVar referenced;
	private BoolVar staticIdentified;
	private BoolVar dynamicIdentified;
	private BoolVar movementTestSuccessful;
	private BoolVar movementTestSkipped;
	private BoolVar movementTestHardwareExchanged;
	private BoolVar movementTestUnambiguous;
	private BoolVar movementTestExecuted;
	private BoolVar movementTestNotNeeded;
	private BoolVar forceControl;
	private BoolVar standStillControl;
	private BoolVar standStillWarning;
	private BoolVar brakeOpen;
	private BoolVar clampingActive;
	private BoolVar enable;
	
	/// <summary>
	/// Adds all nineteen members, then marks each one DefaultSaveData. The marking order differs
	/// from the Add order, which is harmless because each line touches only its own member.
	/// </summary>
	public EnhancedStatusT(string name, VariantFactory varFactory): base(name)
	{ DefaultSaveData = true;
		Add(identificationStatus = new UIntVar("IdentificationStatus"));
		Add(movementTestStatus = new UIntVar("MovementTestStatus"));
		Add(enhancedAxisInformation = new IntVar("EnhancedAxisInformation"));
		Add(loadVoltage = new BoolVar("LoadVoltage"));
		Add(referenced = new BoolVar("Referenced"));
		Add(staticIdentified = new BoolVar("StaticIdentified"));
		Add(dynamicIdentified = new BoolVar("DynamicIdentified"));
		Add(movementTestSuccessful = new BoolVar("MovementTestSuccessful"));
		Add(movementTestSkipped = new BoolVar("MovementTestSkipped"));
		Add(movementTestHardwareExchanged = new BoolVar("MovementTestHardwareExchanged"));
		Add(movementTestUnambiguous = new BoolVar("MovementTestUnambiguous"));
		Add(movementTestExecuted = new BoolVar("MovementTestExecuted"));
		Add(movementTestNotNeeded = new BoolVar("MovementTestNotNeeded"));
		Add(forceControl = new BoolVar("ForceControl"));
		Add(standStillControl = new BoolVar("StandStillControl"));
		Add(standStillWarning = new BoolVar("StandStillWarning"));
		Add(brakeOpen = new BoolVar("BrakeOpen"));
		Add(clampingActive = new BoolVar("ClampingActive"));
		Add(enable = new BoolVar("Enable"));
		standStillControl.DefaultSaveData = true;
		enable.DefaultSaveData = true;
		movementTestSkipped.DefaultSaveData = true;
		identificationStatus.DefaultSaveData = true;
		forceControl.DefaultSaveData = true;
		movementTestHardwareExchanged.DefaultSaveData = true;
		movementTestUnambiguous.DefaultSaveData = true;
		movementTestSuccessful.DefaultSaveData = true;
		clampingActive.DefaultSaveData = true;
		loadVoltage.DefaultSaveData = true;
		brakeOpen.DefaultSaveData = true;
		movementTestStatus.DefaultSaveData = true;
		dynamicIdentified.DefaultSaveData = true;
		referenced.DefaultSaveData = true;
		enhancedAxisInformation.DefaultSaveData = true;
		staticIdentified.DefaultSaveData = true;
		standStillWarning.DefaultSaveData = true;
		movementTestExecuted.DefaultSaveData = true;
		movementTestNotNeeded.DefaultSaveData = true;
		// Fixed is set last, after every member has been added and marked.
		Fixed = true;
	}
	/// <summary>
	/// As with the other records, the base builds the copy and SetFields rebinds the typed fields
	/// by name.
	/// </summary>
	public EnhancedStatusT(EnhancedStatusT source): base(source)
	{ SetFields(); }
	protected EnhancedStatusT(EnhancedStatusT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
	{ SetFields(); }

	/// <summary>
	/// None of these members gets an expression, so the base initialisation is all that runs.
	/// </summary>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	/// <summary>
	/// Every name here must match the one used in the constructor, and the cast type must match the
	/// variable type created there.
	/// </summary>
	private void SetFields()
	{
	  
		identificationStatus = (UIntVar) Members["IdentificationStatus"];
		movementTestStatus = (UIntVar) Members["MovementTestStatus"];
		enhancedAxisInformation = (IntVar) Members["EnhancedAxisInformation"];
		loadVoltage = (BoolVar) Members["LoadVoltage"];
		referenced = (BoolVar) Members["Referenced"];
		staticIdentified = (BoolVar) Members["StaticIdentified"];
		dynamicIdentified = (BoolVar) Members["DynamicIdentified"];
		movementTestSuccessful = (BoolVar) Members["MovementTestSuccessful"];
		movementTestSkipped = (BoolVar) Members["MovementTestSkipped"];
		movementTestHardwareExchanged = (BoolVar) Members["MovementTestHardwareExchanged"];
		movementTestUnambiguous = (BoolVar) Members["MovementTestUnambiguous"];
		movementTestExecuted = (BoolVar) Members["MovementTestExecuted"];
		movementTestNotNeeded = (BoolVar) Members["MovementTestNotNeeded"];
		forceControl = (BoolVar) Members["ForceControl"];
		standStillControl = (BoolVar) Members["StandStillControl"];
		standStillWarning = (BoolVar) Members["StandStillWarning"];
		brakeOpen = (BoolVar) Members["BrakeOpen"];
		clampingActive = (BoolVar) Members["ClampingActive"];
		enable = (BoolVar) Members["Enable"];
	}
	#region IEnhancedStatusT Members
	
	/// <summary>
	/// Each getter returns the same variable object held in its field, so a value set through it
	/// lands in this record's member.
	/// </summary>
	UIntVar IEnhancedStatusT.IdentificationStatus
	{
		get { return identificationStatus; }
	}
	
	UIntVar IEnhancedStatusT.MovementTestStatus
	{
		get { return movementTestStatus; }
	}
	
	IntVar IEnhancedStatusT.EnhancedAxisInformation
	{
		get { return enhancedAxisInformation; }
	}
	
	BoolVar IEnhancedStatusT.LoadVoltage
	{
		get { return loadVoltage; }
	}
	
	BoolVar IEnhancedStatusT.Referenced
	{
		get { return referenced; }
	}
	
	BoolVar IEnhancedStatusT.StaticIdentified
	{
		get { return staticIdentified; }
	}
	
	BoolVar IEnhancedStatusT.DynamicIdentified
	{
		get { return dynamicIdentified; }
	}
	
	BoolVar IEnhancedStatusT.MovementTestSuccessful
	{
		get { return movementTestSuccessful; }
	}
	
	BoolVar IEnhancedStatusT.MovementTestSkipped
	{
		get { return movementTestSkipped; }
	}
	
	BoolVar IEnhancedStatusT.MovementTestHardwareExchanged
	{
		get { return movementTestHardwareExchanged; }
	}
	
	BoolVar IEnhancedStatusT.MovementTestUnambiguous
	{
		get { return movementTestUnambiguous; }
	}
	
	/// <summary>
	/// Like the other getters, this returns the field bound by the constructor or SetFields, so it
	/// also refers to the copy's own member on copied records.
	/// </summary>
	BoolVar IEnhancedStatusT.MovementTestExecuted
	{
		get { return movementTestExecuted; }
	}
	#endregion

}
}
#endregion
}

}
