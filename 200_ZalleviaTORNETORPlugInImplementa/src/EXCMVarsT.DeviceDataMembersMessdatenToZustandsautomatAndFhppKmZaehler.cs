/*
 * Exposes the device data fields of DeviceDataT through explicit IDeviceDataT properties, so code
 * that holds only the interface reads the same variable objects the class holds. GetVar turns such
 * an interface reference back into the concrete DeviceDataT. It also defines FhppKmZaehlerT, an
 * array variable of unsigned ItemT elements. Its name constructor hands the base class a template
 * ItemT, marks the array for saving, calls BeginInit on the template, and then adds exactly two
 * elements, Item0 and Item1. The copy constructors only forward to the base classes, which do the
 * copying.
 */
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
  public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT
  {
public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT {

public partial class DeviceDataT: GenBaseComplexVar, IDeviceDataT {

/// <summary>
/// Each property is an explicit interface implementation. It can only be reached through an
/// IDeviceDataT reference, not through a DeviceDataT-typed variable. The getter does no work of its
/// own: it returns whatever the backing field holds at the moment of the call, so a field that was
/// never assigned yields null here.
/// </summary>
UIntVar IDeviceDataT.MessdatenAbtastzeit { get { return messdatenAbtastzeit; } }
UIntVar IDeviceDataT.MessdatenAnzahlVorlaufWerte { get { return messdatenAnzahlVorlaufWerte; } }
UIntVar IDeviceDataT.MessdatenAnzahlWerteGesamt { get { return messdatenAnzahlWerteGesamt; } }
/// <summary>
/// Some members return a dedicated interface type instead of UIntVar or IntVar. The backing field's
/// type must implement that interface, or this line stops compiling. Changing a return type in
/// IDeviceDataT means changing the field type to match.
/// </summary>
IMessdatenMesswertMaskeT IDeviceDataT.MessdatenMesswertMaske { get { return messdatenMesswertMaske; } }
IMessdatenMesswertQuelleT IDeviceDataT.MessdatenMesswertQuelle { get { return messdatenMesswertQuelle; } }
UIntVar IDeviceDataT.MessdatenMessZustand { get { return messdatenMessZustand; } }
UIntVar IDeviceDataT.MessdatenTriggerKonfig { get { return messdatenTriggerKonfig; } }
UIntVar IDeviceDataT.MessdatenTriggerQuelle { get { return messdatenTriggerQuelle; } }
UIntVar IDeviceDataT.MessdatenTriggerSchwelle { get { return messdatenTriggerSchwelle; } }
UIntVar IDeviceDataT.MotorAnzahlMotorPolpaare { get { return motorAnzahlMotorPolpaare; } }
UIntVar IDeviceDataT.MotorEncoderAufloesung { get { return motorEncoderAufloesung; } }
UIntVar IDeviceDataT.MotorGesteuertGeregelt { get { return motorGesteuertGeregelt; } }
/// <summary>
/// Signed members use IntVar and unsigned ones use UIntVar. The choice is fixed by the interface,
/// so switching one here without the interface breaks the explicit implementation.
/// </summary>
IntVar IDeviceDataT.MotorKwvGeschwEnde { get { return motorKwvGeschwEnde; } }
IntVar IDeviceDataT.MotorKwvGeschwStart { get { return motorKwvGeschwStart; } }
IntVar IDeviceDataT.MotorKwvMaxWinkel { get { return motorKwvMaxWinkel; } }
UIntVar IDeviceDataT.MotorMotorInduktivitaet { get { return motorMotorInduktivitaet; } }
IntVar IDeviceDataT.MotorMotorNennmoment { get { return motorMotorNennmoment; } }
IntVar IDeviceDataT.MotorMotorNennstrom { get { return motorMotorNennstrom; } }
IntVar IDeviceDataT.MotorMotorStromMax { get { return motorMotorStromMax; } }
UIntVar IDeviceDataT.MotorMotorTyp { get { return motorMotorTyp; } }
UIntVar IDeviceDataT.MotorMotorWiderstand { get { return motorMotorWiderstand; } }
IntVar IDeviceDataT.MotorVorsteuerwinkelMax { get { return motorVorsteuerwinkelMax; } }
/// <summary>
/// Regelung members follow the same pattern. Plain values are UIntVar or IntVar, while
/// RegelungAktuelleBahngenPhase and RegelungSpannungStrangSoll go through their own interface
/// types.
/// </summary>
IRegelungAktuelleBahngenPhaseT IDeviceDataT.RegelungAktuelleBahngenPhase { get { return regelungAktuelleBahngenPhase; } }
UIntVar IDeviceDataT.RegelungGeschwKi { get { return regelungGeschwKi; } }
UIntVar IDeviceDataT.RegelungGeschwKp { get { return regelungGeschwKp; } }
UIntVar IDeviceDataT.RegelungGeschwFilterKonst { get { return regelungGeschwFilterKonst; } }
IntVar IDeviceDataT.RegelungKorrekturGeschwMax { get { return regelungKorrekturGeschwMax; } }
UIntVar IDeviceDataT.RegelungMomVorstFaktBasisN { get { return regelungMomVorstFaktBasisN; } }
UIntVar IDeviceDataT.RegelungMomVorstFaktBasisZ { get { return regelungMomVorstFaktBasisZ; } }
UIntVar IDeviceDataT.RegelungMomVorstFaktGewN { get { return regelungMomVorstFaktGewN; } }
UIntVar IDeviceDataT.RegelungMomVorstFaktGewZ { get { return regelungMomVorstFaktGewZ; } }
UIntVar IDeviceDataT.RegelungPosKp { get { return regelungPosKp; } }
IRegelungSpannungStrangSollT IDeviceDataT.RegelungSpannungStrangSoll { get { return regelungSpannungStrangSoll; } }
UIntVar IDeviceDataT.RegelungStromKi { get { return regelungStromKi; } }
UIntVar IDeviceDataT.RegelungStromKp { get { return regelungStromKp; } }
UIntVar IDeviceDataT.SystemAktiverFeldbus { get { return systemAktiverFeldbus; } }
/// <summary>
/// System members mix scalar variables with interface-typed ones, as in SystemBeschlIst,
/// SystemEncoderPos and the position and current members. Each getter still just returns its field.
/// </summary>
ISystemBeschlIstT IDeviceDataT.SystemBeschlIst { get { return systemBeschlIst; } }
ISystemBeschlSollT IDeviceDataT.SystemBeschlSoll { get { return systemBeschlSoll; } }
IntVar IDeviceDataT.SystemBeschlVerzMax { get { return systemBeschlVerzMax; } }
UIntVar IDeviceDataT.SystemBlockMode { get { return systemBlockMode; } }
UIntVar IDeviceDataT.SystemCaptureMode { get { return systemCaptureMode; } }
ISystemCapturePositionT IDeviceDataT.SystemCapturePosition { get { return systemCapturePosition; } }
IntVar IDeviceDataT.SystemControllerStromMax { get { return systemControllerStromMax; } }
IntVar IDeviceDataT.SystemDeratingSteigung { get { return systemDeratingSteigung; } }
IntVar IDeviceDataT.SystemDeratingTempStart { get { return systemDeratingTempStart; } }
UIntVar IDeviceDataT.SystemEinbaulageRefschalt { get { return systemEinbaulageRefschalt; } }
ISystemEncoderPosT IDeviceDataT.SystemEncoderPos { get { return systemEncoderPos; } }
ISystemFunktionBasisAusgT IDeviceDataT.SystemFunktionBasisAusg { get { return systemFunktionBasisAusg; } }
ISystemGeschwBahnSollT IDeviceDataT.SystemGeschwBahnSoll { get { return systemGeschwBahnSoll; } }
ISystemGeschwIstT IDeviceDataT.SystemGeschwIst { get { return systemGeschwIst; } }
IntVar IDeviceDataT.SystemGeschwMax { get { return systemGeschwMax; } }
IntVar IDeviceDataT.SystemGeschwMaxUpm { get { return systemGeschwMaxUpm; } }
ISystemGeschwSollT IDeviceDataT.SystemGeschwSoll { get { return systemGeschwSoll; } }
IntVar IDeviceDataT.SystemHaltekraft { get { return systemHaltekraft; } }
UIntVar IDeviceDataT.SystemHardwareFreigabe { get { return systemHardwareFreigabe; } }
IntVar IDeviceDataT.SystemKraftIst { get { return systemKraftIst; } }
IntVar IDeviceDataT.SystemKraftSoll { get { return systemKraftSoll; } }
UIntVar IDeviceDataT.SystemLogikSpannung { get { return systemLogikSpannung; } }
UIntVar IDeviceDataT.SystemLogikSpannungMax { get { return systemLogikSpannungMax; } }
UIntVar IDeviceDataT.SystemLogikSpannungMin { get { return systemLogikSpannungMin; } }
UIntVar IDeviceDataT.SystemMGrund { get { return systemMGrund; } }
UIntVar IDeviceDataT.SystemMinMaxVerwPruefung { get { return systemMinMaxVerwPruefung; } }
IntVar IDeviceDataT.SystemMotorMomentIst { get { return systemMotorMomentIst; } }
UIntVar IDeviceDataT.SystemPasswortStatus { get { return systemPasswortStatus; } }
IntVar IDeviceDataT.SystemPositionEinschalt { get { return systemPositionEinschalt; } }
ISystemPositionIstT IDeviceDataT.SystemPositionIst { get { return systemPositionIst; } }
ISystemPositionIstAnpT IDeviceDataT.SystemPositionIstAnp { get { return systemPositionIstAnp; } }
IntVar IDeviceDataT.SystemPositionIstIntern { get { return systemPositionIstIntern; } }
ISystemPositionSollT IDeviceDataT.SystemPositionSoll { get { return systemPositionSoll; } }
ISystemPositionSollAnpT IDeviceDataT.SystemPositionSollAnp { get { return systemPositionSollAnp; } }
ISystemRegelabwGeschwIstT IDeviceDataT.SystemRegelabwGeschwIst { get { return systemRegelabwGeschwIst; } }
IntVar IDeviceDataT.SystemRegelabwKraftIst { get { return systemRegelabwKraftIst; } }
ISystemRegelabwStromIstT IDeviceDataT.SystemRegelabwStromIst { get { return systemRegelabwStromIst; } }
UIntVar IDeviceDataT.SystemSchalterKonfig { get { return systemSchalterKonfig; } }
UIntVar IDeviceDataT.SystemSchalterZustand { get { return systemSchalterZustand; } }
ISystemSchleppfehlerIstT IDeviceDataT.SystemSchleppfehlerIst { get { return systemSchleppfehlerIst; } }
ISystemSpeicherZugriffAdrT IDeviceDataT.SystemSpeicherZugriffAdr { get { return systemSpeicherZugriffAdr; } }
ISystemSpeicherZugriffDataT IDeviceDataT.SystemSpeicherZugriffData { get { return systemSpeicherZugriffData; } }
UIntVar IDeviceDataT.SystemSteuerhoheit { get { return systemSteuerhoheit; } }
UIntVar IDeviceDataT.SystemSteuerhoheitSperre { get { return systemSteuerhoheitSperre; } }
UIntVar IDeviceDataT.SystemStromBegrQuelle { get { return systemStromBegrQuelle; } }
ISystemStromIstT IDeviceDataT.SystemStromIst { get { return systemStromIst; } }
ISystemStromIstStrangT IDeviceDataT.SystemStromIstStrang { get { return systemStromIstStrang; } }
ISystemStromSollT IDeviceDataT.SystemStromSoll { get { return systemStromSoll; } }
IntVar IDeviceDataT.SystemTempCpu { get { return systemTempCpu; } }
IntVar IDeviceDataT.SystemTempCpuMax { get { return systemTempCpuMax; } }
IntVar IDeviceDataT.SystemTempCpuMin { get { return systemTempCpuMin; } }
IntVar IDeviceDataT.SystemTempEndstufe { get { return systemTempEndstufe; } }
IntVar IDeviceDataT.SystemTempEndstufeMax { get { return systemTempEndstufeMax; } }
IntVar IDeviceDataT.SystemTempEndstufeMin { get { return systemTempEndstufeMin; } }
UIntVar IDeviceDataT.SystemZkSpannung { get { return systemZkSpannung; } }
UIntVar IDeviceDataT.SystemZkSpannungMax { get { return systemZkSpannungMax; } }
UIntVar IDeviceDataT.SystemZkSpannungMin { get { return systemZkSpannungMin; } }
UIntVar IDeviceDataT.SystemZustandBasisAusg { get { return systemZustandBasisAusg; } }
UIntVar IDeviceDataT.SystemZustandBasisEing { get { return systemZustandBasisEing; } }
/// <summary>
/// Nearly all Verfahrsatz members return interface types. The two exceptions are VerfahrsatzSatzNr
/// and VerfahrsatzSatzNrIst, which are plain UIntVar values.
/// </summary>
IVerfahrsatzBeschlMaxT IDeviceDataT.VerfahrsatzBeschlMax { get { return verfahrsatzBeschlMax; } }
IVerfahrsatzFolgeSatzNrT IDeviceDataT.VerfahrsatzFolgeSatzNr { get { return verfahrsatzFolgeSatzNr; } }
IVerfahrsatzGeschwEndT IDeviceDataT.VerfahrsatzGeschwEnd { get { return verfahrsatzGeschwEnd; } }
IVerfahrsatzGeschwMaxT IDeviceDataT.VerfahrsatzGeschwMax { get { return verfahrsatzGeschwMax; } }
IVerfahrsatzKommentarT IDeviceDataT.VerfahrsatzKommentar { get { return verfahrsatzKommentar; } }
IVerfahrsatzKraftMaxT IDeviceDataT.VerfahrsatzKraftMax { get { return verfahrsatzKraftMax; } }
IVerfahrsatzMCWeiterschaltT IDeviceDataT.VerfahrsatzMCWeiterschalt { get { return verfahrsatzMCWeiterschalt; } }
IVerfahrsatzMomentenVorstAnteilT IDeviceDataT.VerfahrsatzMomentenVorstAnteil { get { return verfahrsatzMomentenVorstAnteil; } }
IVerfahrsatzMZusatzT IDeviceDataT.VerfahrsatzMZusatz { get { return verfahrsatzMZusatz; } }
IVerfahrsatzPositionZielXT IDeviceDataT.VerfahrsatzPositionZielX { get { return verfahrsatzPositionZielX; } }
IVerfahrsatzPositionZielYT IDeviceDataT.VerfahrsatzPositionZielY { get { return verfahrsatzPositionZielY; } }
IVerfahrsatzRegelabwMaxT IDeviceDataT.VerfahrsatzRegelabwMax { get { return verfahrsatzRegelabwMax; } }
IVerfahrsatzRuckBeschlMaxT IDeviceDataT.VerfahrsatzRuckBeschlMax { get { return verfahrsatzRuckBeschlMax; } }
IVerfahrsatzRuckVerzMaxT IDeviceDataT.VerfahrsatzRuckVerzMax { get { return verfahrsatzRuckVerzMax; } }
UIntVar IDeviceDataT.VerfahrsatzSatzNr { get { return verfahrsatzSatzNr; } }
UIntVar IDeviceDataT.VerfahrsatzSatzNrIst { get { return verfahrsatzSatzNrIst; } }
IVerfahrsatzSatzStartVerzT IDeviceDataT.VerfahrsatzSatzStartVerz { get { return verfahrsatzSatzStartVerz; } }
IVerfahrsatzSatztypT IDeviceDataT.VerfahrsatzSatztyp { get { return verfahrsatzSatztyp; } }
IVerfahrsatzStartbedingungT IDeviceDataT.VerfahrsatzStartbedingung { get { return verfahrsatzStartbedingung; } }
IVerfahrsatzVerzMaxT IDeviceDataT.VerfahrsatzVerzMax { get { return verfahrsatzVerzMax; } }
IVerfahrsatzWeiterschaltBedT IDeviceDataT.VerfahrsatzWeiterschaltBed { get { return verfahrsatzWeiterschaltBed; } }
/// <summary>
/// The Zustandsautomat operating-mode members are signed IntVar values, while the control word and
/// status word are unsigned UIntVar values.
/// </summary>
IntVar IDeviceDataT.ZustandsautomatBetriebsart { get { return zustandsautomatBetriebsart; } }
IntVar IDeviceDataT.ZustandsautomatBetriebsartIst { get { return zustandsautomatBetriebsartIst; } }
UIntVar IDeviceDataT.ZustandsautomatKontrollwort { get { return zustandsautomatKontrollwort; } }
UIntVar IDeviceDataT.ZustandsautomatStatuswort { get { return zustandsautomatStatuswort; } }
/// <summary>
/// Returns the object itself typed as DeviceDataT. This lets a caller that only holds IDeviceDataT
/// reach the class's members that are not on the interface, with no cast at the call site.
/// </summary>
DeviceDataT IDeviceDataT.GetVar()
{
    return this;
}

/// <summary>
/// An array variable whose elements are ItemT values. It exposes them through IFhppKmZaehlerT as an
/// indexer plus GetCount and GetVar, all implemented explicitly.
/// </summary>
public class FhppKmZaehlerT: GenBaseArrayVar, IFhppKmZaehlerT {
/// <summary>
/// Casts the base Members entry at index i to ItemT. A non-ItemT object at that index throws
/// InvalidCastException, while a null entry comes back as null. The range of valid indexes is
/// whatever Members accepts.
/// </summary>
ItemT IFhppKmZaehlerT.this[int i] {
    get { return (ItemT) Members[i]; }
}
/// <summary>
/// Reports the base class Count rather than keeping its own counter. Callers looping over the
/// indexer should use this value as the upper bound.
/// </summary>
int IFhppKmZaehlerT.GetCount()
{
    return Count;
}
/// <summary>
/// Same pattern as DeviceDataT.GetVar: it gives interface holders the concrete array type back.
/// </summary>
FhppKmZaehlerT IFhppKmZaehlerT.GetVar()
{
    return this;
}

/// <summary>
/// The base receives a separate template ItemT named Item, distinct from the stored elements. The
/// explicit elements are then appended in order, so Item0 sits at index 0 and Item1 at index 1. The
/// varFactory argument is passed on to each ItemT.
/// </summary>
public FhppKmZaehlerT(string name, VariantFactory varFactory): base(name, new ItemT("Item", varFactory))
{
    // Marks the array itself for saving by default. This happens before any element is added, and
    // the same flag is also set on every ItemT.
    DefaultSaveData = true;
    // BeginInit is called on the template only, after the base constructor has stored it and
    // before the two real elements are added.
    TemplateMember.BeginInit();
    // These two Add calls fix the initial size. Adding or removing one here changes the index
    // range seen through the indexer and the value GetCount reports.
    Add(new ItemT("Item0", varFactory));
    Add(new ItemT("Item1", varFactory));
}
/// <summary>
/// The copy constructor adds nothing of its own, so how elements and the template are copied is
/// decided entirely by GenBaseArrayVar.
/// </summary>
public FhppKmZaehlerT(FhppKmZaehlerT source): base(source)
{}
/// <summary>
/// Forwards beginInit and excludeExpressions unchanged to the base. Being protected, it can only be
/// called from this class or a derived one.
/// </summary>
protected FhppKmZaehlerT(FhppKmZaehlerT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
{}
/// <summary>
/// The array's element type is an unsigned UIntVar, and the constructor sets its default-save flag
/// on top of that.
/// </summary>
public class ItemT: UIntVar {
/// <summary>
/// Only the name reaches the UIntVar base. The varFactory parameter is not used in the body, and
/// each item marks itself for saving by default.
/// </summary>
public ItemT(string name, VariantFactory varFactory): base(name)
{
    DefaultSaveData = true;
}
/// <summary>
/// Copy constructor that delegates fully to UIntVar, with no ItemT state of its own to copy.
/// </summary>
public ItemT(ItemT source): base(source)
{}
/// <summary>
/// Protected overload that passes beginInit and excludeExpressions straight to UIntVar, mirroring
/// the protected array overload.
/// </summary>
protected ItemT(ItemT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
{}
}
}
}
}
}
}
