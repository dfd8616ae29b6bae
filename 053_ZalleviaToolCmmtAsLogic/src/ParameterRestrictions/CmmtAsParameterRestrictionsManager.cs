/*
 * Supplies device-specific data to the inherited parameter-restrictions logic. It holds no logic
 * of its own: every member overrides ParameterRestrictionsManager. It returns one parameter
 * address built from the inherited DeviceDescription, plus four fixed lists of (device string,
 * address string) pairs. The property names tie each list to one inherited check. Every device
 * variant is spelled out in full, in groups of EC, PN and EP strings. To change which addresses a
 * check skips for a device, edit the matching list here and leave the base class untouched.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.ParameterRestrictions;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.Logic.ParameterRestrictions
{
  [EssentialForLogicModuleAddressStrings("P0.71.0.0")]
  public class CmmtAsParameterRestrictionsManager : ParameterRestrictionsManager
  {
    #region Ctor

    /// <summary>
    /// Passes logic straight to the base constructor and adds no work of its own, so how a null or
    /// unusable logic is handled depends entirely on the base class. C# runs auto-property
    /// initializers before the base constructor call. The four ignore arrays below are therefore
    /// already assigned even if the base constructor reads these overridden properties during
    /// construction. Each instance builds its own set of arrays.
    /// </summary>
    [EssentialForLogicModuleAddressStrings("P0.71.0.0")]
    public CmmtAsParameterRestrictionsManager(ILogic logic) : base(logic)
    {
    }

    #endregion

    #region ParameterRestrictionsManager

    /// <summary>
    /// This is an expression-bodied override with no backing field, so every read goes through
    /// DeviceDescription.ParameterAddresses again. The result therefore follows whatever
    /// description object the inherited property holds at that moment, not at construction. If
    /// DeviceDescription or its ParameterAddresses is null when this is read, the member access
    /// throws a NullReferenceException at that point rather than during construction.
    /// </summary>
    public override ParameterAddress NocCodeParameterAddress => DeviceDescription.ParameterAddresses.P0_71_0_0;

    /// <summary>
    /// The key is the full device string and the value is a dotted address string such as
    /// "P1.11280701.0.0". The data has no wildcard or prefix form, so a new device variant needs
    /// its own copied block. Each EC device block has 30 rows: 12 + 12 + 3 + 3 across its four
    /// commented groups. A PN block has six rows and an EP block has ten. The same address string
    /// appears under many devices, and the two prefixes P0 and P1 are mixed within one block.
    /// </summary>
    public override IEnumerable<KeyValuePair<string, string>> AllEssentialParametersAndMethodsAreAvailableIgnoreList { get; } = new[]
    {
        //Ignore coe cia402 parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.11280701.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.11280702.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.11280703.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.11280402.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.11280403.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.11280404.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.11280405.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.11280201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.11280109.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.231544.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.231545.0.0"),

        //Ignore safety parameters for cmmt-as since B2 was omitted for cmmt-as-s1 devices
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242102.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242105.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242106.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242107.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242108.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242202.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242205.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242206.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242207.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.4242208.0.0"),

        //Ignore cia402 emergency stop parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.3030104.0.0"),

        //Ignore deprecated cia402 legacy parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.3030104.0.0"),

        //Ignore coe cia402 parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.11280701.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.11280702.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.11280703.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.11280402.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.11280403.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.11280404.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.11280405.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.11280201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.11280109.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.231544.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.231545.0.0"),

        //Ignore safety parameters for cmmt-as since B2 was omitted for cmmt-as-s1 devices
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242102.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242105.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242106.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242107.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242108.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242202.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242205.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242206.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242207.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.4242208.0.0"),

        //Ignore cia402 emergency stop parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.3030104.0.0"),

        //Ignore deprecated cia402 legacy parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.3030104.0.0"),

        //Ignore coe cia402 parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.11280701.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.11280702.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.11280703.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.11280402.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.11280403.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.11280404.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.11280405.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.11280201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.11280109.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.231544.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.231545.0.0"),

        //Ignore safety parameters for cmmt-as since B2 was omitted for cmmt-as-s1 devices
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242102.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242105.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242106.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242107.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242108.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242202.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242205.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242206.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242207.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.4242208.0.0"),

        //Ignore cia402 emergency stop parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore deprecated cia402 legacy parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore coe cia402 parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.11280701.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.11280702.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.11280703.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.11280402.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.11280403.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.11280404.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.11280405.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.11280201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.11280109.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.231544.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.231545.0.0"),

        //Ignore safety parameters for cmmt-as since B2 was omitted for cmmt-as-s1 devices
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242102.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242105.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242106.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242107.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242108.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242202.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242205.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242206.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242207.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.4242208.0.0"),

        //Ignore cia402 emergency stop parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore deprecated cia402 legacy parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore coe cia402 parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.11280701.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.11280702.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.11280703.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.11280402.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.11280403.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.11280404.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.11280405.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.11280201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.11280109.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.231544.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.231545.0.0"),

        //Ignore safety parameters for cmmt-as since B2 was omitted for cmmt-as-s1 devices
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242102.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242105.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242106.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242107.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242108.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242202.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242205.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242206.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242207.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.4242208.0.0"),

        //Ignore cia402 emergency stop parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore deprecated cia402 legacy parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore coe cia402 parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.11280701.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.11280702.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.11280703.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.11280402.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.11280403.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.11280404.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.11280405.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.11280201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.11280109.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.231544.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.231545.0.0"),

        //Ignore safety parameters for cmmt-as since B2 was omitted for cmmt-as-s1 devices
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242102.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242105.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242106.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242107.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242108.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242202.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242205.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242206.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242207.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.4242208.0.0"),

        //Ignore cia402 emergency stop parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore deprecated cia402 legacy parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore coe cia402 parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.11280701.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.11280702.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.11280703.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.11280402.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.11280403.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.11280404.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.11280405.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.11280201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.11280109.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.231544.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.231545.0.0"),

        //Ignore safety parameters for cmmt-as since B2 was omitted for cmmt-as-s1 devices
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242102.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242105.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242106.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242107.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242108.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242202.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242205.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242206.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242207.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.4242208.0.0"),

        //Ignore cia402 emergency stop parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore deprecated cia402 legacy parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore coe cia402 parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.11280701.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.11280702.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.11280703.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.11280402.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.11280403.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.11280404.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.11280405.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.11280201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.11280109.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.231544.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.231545.0.0"),

        //Ignore safety parameters for cmmt-as since B2 was omitted for cmmt-as-s1 devices
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242102.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242105.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242106.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242107.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242108.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242202.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242205.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242206.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242207.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.4242208.0.0"),

        //Ignore cia402 emergency stop parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore deprecated cia402 legacy parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore coe cia402 parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.11280701.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.11280702.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.11280703.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.11280402.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.11280403.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.11280404.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.11280405.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.11280201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.11280109.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.231544.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.231545.0.0"),

        //Ignore safety parameters for cmmt-as since B2 was omitted for cmmt-as-s1 devices
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242102.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242105.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242106.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242107.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242108.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242201.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242202.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242205.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242206.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242207.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.4242208.0.0"),

        //Ignore cia402 emergency stop parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.3030104.0.0"),

        //Ignore deprecated cia402 legacy parameters for CMMT-AS (P0 was used instead)
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.424213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.3030104.0.0"),


        //Ignore profinet parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.3030104.0.0"),

        //Ignore events ip
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.7841.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.7842.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.7843.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.7844.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.11280201.0.0"),

        //Ignore profinet parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.3030104.0.0"),

        //Ignore events ip
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.7841.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.7842.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.7843.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.7844.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.11280201.0.0"),

        //Ignore profinet parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.3030104.0.0"),

        //Ignore events ip
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.7841.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.7842.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.7843.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.7844.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.11280201.0.0"),

        //Ignore profinet parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.3030104.0.0"),

        //Ignore events ip
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7841.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7842.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7843.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7844.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.11280201.0.0"),

        //Ignore profinet parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.3030104.0.0"),

        //Ignore events ip
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7841.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7842.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7843.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.7844.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.11280201.0.0"),

        //Ignore profinet parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.3030104.0.0"),

        //Ignore events ip
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.7841.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.7842.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.7843.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.7844.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.11280201.0.0"),

        //Ignore profinet parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.3030104.0.0"),

        //Ignore events ip
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.7841.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.7842.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.7843.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.7844.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.11280201.0.0"),

        //Ignore profinet parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.3030104.0.0"),

        //Ignore events ip
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.7841.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.7842.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.7843.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.7844.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.11280201.0.0"),

        //Ignore profinet parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.3030104.0.0"),

        //Ignore events ip
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.7841.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.7842.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.7843.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.7844.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.11280201.0.0"),

        //Ignore profinet parameters for cmmt-as
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.3030101.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.3030104.0.0"),

        //Ignore events ip
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.7851.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.7852.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.7853.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.7854.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.7841.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.7842.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.7843.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.7844.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.11295001.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.11280201.0.0")
    };

    /// <summary>
    /// Every one of the 27 device strings here (nine EC, nine PN, nine EP) gets the same 16 rows,
    /// giving 432 pairs in total. The rows are 14 "P0.&lt;number&gt;.0.0" addresses with four
    /// dotted fields and two "M0.&lt;number&gt;.0" entries with only three fields. The list
    /// therefore mixes two string shapes in the value position. A new device variant must repeat
    /// all 16 rows under its exact device string, in the same way the existing blocks do.
    /// </summary>
    public override IEnumerable<KeyValuePair<string, string>> RoleAccessIgnoreList { get; } = new[]
    {
        //Ignore parameters not available in cmmt-as fw that are not writable or not even present in cmmt-as-s2 nor cmmt-as-s3 products

        //EN 61800
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "M0.573.0"),

        //EN 61800 C4
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "M0.573.0"),

        //EN 61800 C2-P3
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "M0.573.0"),

        //EN 61800 C3-P3
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "M0.573.0"),

        //EN 61800 C5-P3
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "M0.573.0"),

        //EN 61800 C7-P3
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "M0.573.0"),

        //EN 61800 C12-P3
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "M0.573.0"),

        //EN 61800 C18-P3
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "M0.573.0"),

        //EN 61800 C25-P3
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "M0.573.0"),

        //EN 61800 ip
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "M0.573.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "M0.573.0"),

        //EN 61800 C4
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "M0.573.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "M0.573.0"),

        //EN 61800 C2-P3
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "M0.573.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "M0.573.0"),

        //EN 61800 C3-P3
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "M0.573.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "M0.573.0"),

        //EN 61800 C5-P3
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "M0.573.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "M0.573.0"),

        //EN 61800 C7-P3
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "M0.573.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "M0.573.0"),

        //EN 61800 C12-P3
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "M0.573.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "M0.573.0"),

        //EN 61800 C18-P3
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "M0.573.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "M0.573.0"),

        //EN 61800 C25-P3
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "M0.573.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.320.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.321.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.323.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.324.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.329.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.3210.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.3212.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.3213.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.3215.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.3216.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.6452.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.6453.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.6917.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.6918.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "M0.56.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "M0.573.0")
    };

    /// <summary>
    /// This list uses the same 27 device strings as the role-access list and gives each of them the
    /// same three addresses: P1.8601, P1.8602 and P1.8603, all ending ".0.0". That makes 81 pairs.
    /// The group headings reuse the labels of the role-access list. The next list also contains
    /// these three addresses for the same devices, so removing or adding one here should be
    /// mirrored there if both checks are meant to skip it.
    /// </summary>
    public override IEnumerable<KeyValuePair<string, string>> AllStorageClass0ParametersToBeReadonlyIgnoreList { get; } = new[]
    {
        //Exclude read only parameters that are not fw 1.0 products compatible

        //EN 61800
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.8603.0.0"),

        //EN 61800 C4
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.8603.0.0"),

        //EN 61800 C2-P3
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.8603.0.0"),

        //EN 61800 C3-P3
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.8603.0.0"),

        //EN 61800 C5-P3
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.8603.0.0"),

        //EN 61800 C7-P3
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.8603.0.0"),

        //EN 61800 C12-P3
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.8603.0.0"),

        //EN 61800 C18-P3
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.8603.0.0"),

        //EN 61800 C25-P3
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.8603.0.0"),

        //EN 61800 ip
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.8603.0.0"),

        //EN 61800 C4
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.8603.0.0"),

        //EN 61800 C2-P3
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.8603.0.0"),

        //EN 61800 C3-P3
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.8603.0.0"),

        //EN 61800 C5-P3
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.8603.0.0"),

        //EN 61800 C7-P3
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.8603.0.0"),

        //EN 61800 C12-P3
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.8603.0.0"),

        //EN 61800 C18-P3
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.8603.0.0"),

        //EN 61800 C25-P3
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.8603.0.0")
    };

    /// <summary>
    /// The type and the property name are split across two lines but form one override. Each of the
    /// 27 device strings gets five rows: the same three P1.86xx addresses as the storage-class-0
    /// list, plus P0.3221.0.0 and P0.11608.0.0. That gives 135 pairs. Per device, this list is a
    /// superset of the previous one, so the two extra P0 addresses are the only difference between
    /// what the two checks skip.
    /// </summary>
    public override IEnumerable<KeyValuePair<string, string>>
              AllEssentialWritableParametersAreCorrectStorageClassIgnoreList { get; } = new[]
    {
        //Exclude read only parameters that are not fw 1.0 products compatible

        //EN 61800
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EC-S1", "P0.11608.0.0"),

        //EN 61800 C4
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EC-S1", "P0.11608.0.0"),

        //EN 61800 C2-P3
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EC-S1", "P0.11608.0.0"),

        //EN 61800 C3-P3
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EC-S1", "P0.11608.0.0"),

        //EN 61800 C5-P3
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EC-S1", "P0.11608.0.0"),

        //EN 61800 C7-P3
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EC-S1", "P0.11608.0.0"),

        //EN 61800 C12-P3
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EC-S1", "P0.11608.0.0"),

        //EN 61800 C18-P3
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EC-S1", "P0.11608.0.0"),

        //EN 61800 C25-P3
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EC-S1", "P0.11608.0.0"),

        //EN 61800 ip
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-PN-S1", "P0.11608.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-3A-EP-S1", "P0.11608.0.0"),

        //EN 61800 C4
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-PN-S1", "P0.11608.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C4-3A-EP-S1", "P0.11608.0.0"),

        //EN 61800 C2-P3
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-PN-S1", "P0.11608.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C2-11A-P3-EP-S1", "P0.11608.0.0"),

        //EN 61800 C3-P3
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-PN-S1", "P0.11608.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C3-11A-P3-EP-S1", "P0.11608.0.0"),

        //EN 61800 C5-P3
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-PN-S1", "P0.11608.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C5-11A-P3-EP-S1", "P0.11608.0.0"),

        //EN 61800 C7-P3
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-PN-S1", "P0.11608.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C7-11A-P3-EP-S1", "P0.11608.0.0"),

        //EN 61800 C12-P3
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-PN-S1", "P0.11608.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C12-11A-P3-EP-S1", "P0.11608.0.0"),

        //EN 61800 C18-P3
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-PN-S1", "P0.11608.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C18-11A-P3-EP-S1", "P0.11608.0.0"),

        //EN 61800 C25-P3
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-PN-S1", "P0.11608.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.8601.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.8602.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P1.8603.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.3221.0.0"),
        new KeyValuePair<string, string>("CMMT-AS-C25-11A-P3-EP-S1", "P0.11608.0.0")
    };

    #endregion
  }
}
