/*
 * Edits the switch setup of two axis inputs. Each input is held as three linked variables: Type,
 * picked in a filtered combo box; TypeSpecial, normally open or closed, picked with two radio
 * buttons; and a combined SelectedType. A change of Type or TypeSpecial recomputes SelectedType
 * from the pair. A change of SelectedType writes Type and TypeSpecial back from the switch
 * configuration list. InitSP attaches these handlers and derives everything once, CleanupSP
 * detaches them, and nothing is derived while AxisInputsResetRunning is set. The page also
 * supplies the transfer adapter, copy/paste of the six variables and a validity check.
 */
using System;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using System.Collections;
using ZalleviaEnums = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Axis
{
  public partial class AxisOptionsPage : CmmoBaseMainPage
  {
    #region Constructors

    public AxisOptionsPage()
    {
      InitializeComponent();
    }

    #endregion

    #region Overridden member methods

    /// <summary>
    /// A new adapter is built on every read. It holds one synchronisation unit per input, numbered
    /// 1 and 2, and is keyed by the axis page translation ID with one upload and one download
    /// command name.
    /// </summary>
    public override CommunicationAdapter CommunicationAdapter
    {
      get
      {
        List<SynchronisationUnit> synchronizationUnits = new List<SynchronisationUnit>();
        synchronizationUnits.Add(new SynchronisationUnitAxisOptions(Translations, Params, 1));
        synchronizationUnits.Add(new SynchronisationUnitAxisOptions(Translations, Params, 2));
        return new CommunicationAdapter(Translations.ParameterPageAxis.ID,
                                        new string[]
                                        {
                                          "UploadAxisOptions"
                                        },
                                        new string[]
                                        {
                                          "DownloadAxisOptions"
                                        },
                                        synchronizationUnits.ToArray()
                                       );
      }
    }

    /// <summary>
    /// Returns the validity flag of the whole axis options variable group, not a per-input check.
    /// </summary>
    public override bool IsValid()
    {
      return Params.CmmoBase.Data.Axis.Options.GetVar().Valid;
    }


    /// <summary>
    /// Captures six entries in a fixed order: Type, TypeSpecial and SelectedType of input 1, then
    /// the same three of input 2. Each entry holds the full variable name and the current global
    /// value as a string.
    /// </summary>
    public override CopyPasteVariable[] GetCopyVariables()
    {
      ArrayList list = new ArrayList();
      string name;

      name = Params.CmmoBase.Data.Axis.Options.Input1.Type.FullName;
      list.Add(new CopyPasteVariable(name, ServiceProvider.GlobalVariables[name].Value.StringValue));
      name = Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.FullName;
      list.Add(new CopyPasteVariable(name, ServiceProvider.GlobalVariables[name].Value.StringValue));
      name = Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.FullName;
      list.Add(new CopyPasteVariable(name, ServiceProvider.GlobalVariables[name].Value.StringValue));

      name = Params.CmmoBase.Data.Axis.Options.Input2.Type.FullName;
      list.Add(new CopyPasteVariable(name, ServiceProvider.GlobalVariables[name].Value.StringValue));
      name = Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.FullName;
      list.Add(new CopyPasteVariable(name, ServiceProvider.GlobalVariables[name].Value.StringValue));
      name = Params.CmmoBase.Data.Axis.Options.Input2.SelectedType.FullName;
      list.Add(new CopyPasteVariable(name, ServiceProvider.GlobalVariables[name].Value.StringValue));

      return (CopyPasteVariable[])(list.ToArray(typeof(CopyPasteVariable)));
    }

    /// <summary>
    /// Writes nothing unless IsPastePossible accepts the passed set, so a rejected paste leaves all
    /// current values as they were.
    /// </summary>
    public override void PasteVariables(CopyPasteVariable[] pastedVariables)
    {
      if (!IsPastePossible(pastedVariables))
        return;

      PasteValuesIntoVariables(pastedVariables);
    }

    #endregion

    #region Overridden protected methods

    /// <summary>
    /// Each combo box edits its input's Type directly. The two radio buttons of an input share that
    /// input's TypeSpecial variable and are told apart by GroupIndex: 1 for normally open, 2 for
    /// normally closed.
    /// </summary>
    protected override void SetupDataBinding()
    {
      //Input 1
      comboBoxInput1.ValueVarLink = Params.CmmoBase.Data.Axis.Options.Input1.Type;
      radioButtonInput1NormallyOpen.GroupIndex = 1;
      radioButtonInput1NormallyClosed.GroupIndex = 2;
      radioButtonInput1NormallyOpen.GroupVarLink = Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial;
      radioButtonInput1NormallyClosed.GroupVarLink = Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial;

      //Input 2
      comboBoxInput2.ValueVarLink = Params.CmmoBase.Data.Axis.Options.Input2.Type;
      radioButtonInput2NormallyOpen.GroupIndex = 1;
      radioButtonInput2NormallyClosed.GroupIndex = 2;
      radioButtonInput2NormallyOpen.GroupVarLink = Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial;
      radioButtonInput2NormallyClosed.GroupVarLink = Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial;
    }

    /// <summary>
    /// Both inputs reuse the same open and closed translation keys; only the group box titles are
    /// specific to each input.
    /// </summary>
    protected override void SetupTranslations()
    {
      //Groupboxes
      groupBoxInput1.TranslationKey = Translations.ParameterPageAxisOptionsInput1.ID;
      groupBoxInput2.TranslationKey = Translations.ParameterPageAxisOptionsInput2.ID;

      //Radiobuttons
      radioButtonInput1NormallyClosed.TranslationKey = Translations.EnumAxisOptionsInputTypesSpecialClosed.ID;
      radioButtonInput1NormallyOpen.TranslationKey = Translations.EnumAxisOptionsInputTypesSpecialOpen.ID;

      radioButtonInput2NormallyClosed.TranslationKey = Translations.EnumAxisOptionsInputTypesSpecialClosed.ID;
      radioButtonInput2NormallyOpen.TranslationKey = Translations.EnumAxisOptionsInputTypesSpecialOpen.ID;
    }

    /// <summary>
    /// Both inputs share the HomingSwitchTypeOpen and HomingSwitchTypeClosed bookmarks; only the
    /// combo boxes get a bookmark per input.
    /// </summary>
    protected override void SetupHelp()
    {
      HelpInfo.HelpFile = "AxisOptions";
      comboBoxInput1.HelpInfo.Bookmark = "Input1Type";

      radioButtonInput1NormallyOpen.HelpInfo.Bookmark = "HomingSwitchTypeOpen";
      radioButtonInput1NormallyClosed.HelpInfo.Bookmark = "HomingSwitchTypeClosed";

      comboBoxInput2.HelpInfo.Bookmark = "Input2Type";

      radioButtonInput2NormallyOpen.HelpInfo.Bookmark = "HomingSwitchTypeOpen";
      radioButtonInput2NormallyClosed.HelpInfo.Bookmark = "HomingSwitchTypeClosed";
    }

    /// <summary>
    /// Base initialization comes first, then filters and handlers. One final update pass sets the
    /// derived values and enabled states without waiting for a change event.
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();

      // Each filter is built with its input number, 1 or 2, so the two combo boxes get separate
      // filter instances.
      comboBoxInput1.ComboBoxFilter = new AxisOptionsTypeComboBoxFilter(1);
      comboBoxInput2.ComboBoxFilter = new AxisOptionsTypeComboBoxFilter(2);

      // The same three handlers serve both inputs. They ignore the sender and always work on both
      // inputs, so a change on one input also re-runs the logic for the other.
      Params.CmmoBase.Data.Axis.Options.Input1.Type.ValueChanged += new EventHandler(Type_ValueChanged);
      Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.ValueChanged += new EventHandler(TypeSpecial_ValueChanged);
      Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.ValueChanged += new EventHandler(SelectedType_ValueChanged);

      Params.CmmoBase.Data.Axis.Options.Input2.Type.ValueChanged += new EventHandler(Type_ValueChanged);
      Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.ValueChanged += new EventHandler(TypeSpecial_ValueChanged);
      Params.CmmoBase.Data.Axis.Options.Input2.SelectedType.ValueChanged += new EventHandler(SelectedType_ValueChanged);

      // A change of the homing target only re-runs the enabled-state check, not the value
      // derivation.
      Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged += new EventHandler(Target_ValueChanged);

      UpdateAxisOptions();
      UpdateAxisOptionsEditability();
    }

    /// <summary>
    /// Detaches each handler attached in InitSP; a new delegate for the same instance method
    /// compares equal, so -= removes the existing subscription. Base cleanup runs last, the reverse
    /// of InitSP. Any handler added in InitSP needs a matching removal here, or the variables keep
    /// referencing and calling this page.
    /// </summary>
    protected override void CleanupSP()
    {
      Params.CmmoBase.Data.Axis.Options.Input1.Type.ValueChanged -= new EventHandler(Type_ValueChanged);
      Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.ValueChanged -= new EventHandler(TypeSpecial_ValueChanged);
      Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.ValueChanged -= new EventHandler(SelectedType_ValueChanged);

      Params.CmmoBase.Data.Axis.Options.Input2.Type.ValueChanged -= new EventHandler(Type_ValueChanged);
      Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.ValueChanged -= new EventHandler(TypeSpecial_ValueChanged);
      Params.CmmoBase.Data.Axis.Options.Input2.SelectedType.ValueChanged -= new EventHandler(SelectedType_ValueChanged);

      Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged -= new EventHandler(Target_ValueChanged);

      base.CleanupSP();
    }

    #endregion

    #region Event handler and rubbish collectors

    /// <summary>
    /// Type and TypeSpecial changes take the same path: first rederive the values, then refresh
    /// which radio buttons are enabled.
    /// </summary>
    private void Type_ValueChanged(object sender, EventArgs e)
    {
      UpdateAxisOptions();
      UpdateAxisOptionsEditability();
    }

    private void TypeSpecial_ValueChanged(object sender, EventArgs e)
    {
      UpdateAxisOptions();
      UpdateAxisOptionsEditability();
    }

    /// <summary>
    /// Works in the reverse direction of UpdateAxisOptions: it maps each input's SelectedType back
    /// to a Type and TypeSpecial pair.
    /// </summary>
    private void SelectedType_ValueChanged(object sender, EventArgs e)
    {
      // While the reset flag is set, this handler writes nothing, so values written during the
      // reset are not replaced here.
      if (!Params.CmmoBase.Runtime.AxisInputsResetRunning.Value)
      {
        // The enum's integer value is used as a list index, so each SelectedType value must match
        // the position of its entry in SwitchConfigurations. A value outside the list makes the
        // List indexer throw ArgumentOutOfRangeException.
        List<SwitchConfiguration> switchConfigurationList = SwitchConfiguration.SwitchConfigurations;
        ZalleviaEnums.AxisOptionsInputSelectedTypeEnum input1SelectedType       = Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.Value;
        ZalleviaEnums.AxisOptionsInputSelectedTypeEnum input2SelectedType = Params.CmmoBase.Data.Axis.Options.Input2.SelectedType.Value;

        // If these writes raise ValueChanged, the Type and TypeSpecial handlers run
        // UpdateAxisOptions, which writes SelectedType again from the new pair.
        Params.CmmoBase.Data.Axis.Options.Input1.Type.Value = switchConfigurationList[(int)input1SelectedType].AxisOptionInputType;
        Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = switchConfigurationList[(int)input1SelectedType].AxisOptionInputTypeSpecial;

       
          // Input 2 is rewritten from its own SelectedType even when only input 1 changed.
          Params.CmmoBase.Data.Axis.Options.Input2.Type.Value = switchConfigurationList[(int)input2SelectedType].AxisOptionInputType;
          Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.Value = switchConfigurationList[(int)input2SelectedType].AxisOptionInputTypeSpecial;
        
      }
    }

    private void Target_ValueChanged(object sender, EventArgs e)
    {
      UpdateAxisOptionsEditability();
    }


    #endregion

    #region Private member methods

    /// <summary>
    /// Normalizes each input and then derives its SelectedType. Example: if Type changes from
    /// eNoSwitchInstalled to a real switch while TypeSpecial is still eNoSwitchInstalled,
    /// TypeSpecial becomes eNormallyClosed and SelectedType is then taken from that pair. A Type of
    /// eNoSwitchInstalled always forces TypeSpecial to eNoSwitchInstalled. An existing open or
    /// closed choice is kept when Type moves between real switches.
    /// </summary>
    private void UpdateAxisOptions()
    {
      if (!Params.CmmoBase.Runtime.AxisInputsResetRunning.Value)
      {
        if (Params.CmmoBase.Data.Axis.Options.Input1.Type.Value == ZalleviaEnums.AxisOptionsInputTypesEnum.eNoSwitchInstalled)
        {
          Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = ZalleviaEnums.AxisOptionsInputTypesSpecialEnum.eNoSwitchInstalled;
        }
        else if ((Params.CmmoBase.Data.Axis.Options.Input1.Type.Value != ZalleviaEnums.AxisOptionsInputTypesEnum.eNoSwitchInstalled) && (Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value == ZalleviaEnums.AxisOptionsInputTypesSpecialEnum.eNoSwitchInstalled))
        {
          Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = ZalleviaEnums.AxisOptionsInputTypesSpecialEnum.eNormallyClosed;
        }

        // SelectedType is written after the TypeSpecial correction, so it is computed from the
        // already normalized pair.
        Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.Value = CmmoBaseLogic.GetAxisInputSwitchConfiguration(Params.CmmoBase.Data.Axis.Options.Input1.Type.Value, Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value);

        // Input 2 follows the same rules as input 1.
        if (Params.CmmoBase.Data.Axis.Options.Input2.Type.Value == ZalleviaEnums.AxisOptionsInputTypesEnum.eNoSwitchInstalled)
        {
          Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.Value = ZalleviaEnums.AxisOptionsInputTypesSpecialEnum.eNoSwitchInstalled;
        }
        else if ((Params.CmmoBase.Data.Axis.Options.Input2.Type.Value != ZalleviaEnums.AxisOptionsInputTypesEnum.eNoSwitchInstalled) && (Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.Value == ZalleviaEnums.AxisOptionsInputTypesSpecialEnum.eNoSwitchInstalled))
        {
          Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.Value = ZalleviaEnums.AxisOptionsInputTypesSpecialEnum.eNormallyClosed;
        }

        Params.CmmoBase.Data.Axis.Options.Input2.SelectedType.Value = CmmoBaseLogic.GetAxisInputSwitchConfiguration(Params.CmmoBase.Data.Axis.Options.Input2.Type.Value, Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.Value);
      }
    }

    /// <summary>
    /// Both radio buttons of an input are enabled only when that input has a switch installed. With
    /// eNoSwitchInstalled, UpdateAxisOptions fixes TypeSpecial, and the buttons are disabled.
    /// </summary>
    private void UpdateAxisOptionsEditability()
    {
      radioButtonInput1NormallyOpen.Enabled     = (Params.CmmoBase.Data.Axis.Options.Input1.Type.Value != ZalleviaEnums.AxisOptionsInputTypesEnum.eNoSwitchInstalled);
      radioButtonInput1NormallyClosed.Enabled   = (Params.CmmoBase.Data.Axis.Options.Input1.Type.Value != ZalleviaEnums.AxisOptionsInputTypesEnum.eNoSwitchInstalled);

      radioButtonInput2NormallyOpen.Enabled     = (Params.CmmoBase.Data.Axis.Options.Input2.Type.Value != ZalleviaEnums.AxisOptionsInputTypesEnum.eNoSwitchInstalled);
      radioButtonInput2NormallyClosed.Enabled   = (Params.CmmoBase.Data.Axis.Options.Input2.Type.Value != ZalleviaEnums.AxisOptionsInputTypesEnum.eNoSwitchInstalled);
    }
    #endregion
  }
}
