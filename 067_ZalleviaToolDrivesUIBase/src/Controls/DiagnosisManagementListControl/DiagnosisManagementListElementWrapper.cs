/*
 * Holds one diagnosis row for a list view, wrapping a diagnosis definition, its configured level
 * parameter, a log-setting parameter and diagnosis data, and raising change notifications for
 * binding. The configured level exists twice: as a ToolParameterWrapper and as a
 * ConfigValueContainerWrapper built from that parameter's info. Two handlers copy each side's
 * value change into the other, and a pair of flags keeps each copy from echoing back. Assigning
 * LevelConfigured recomputes the warning, error and info flags from its display text, and Dispose
 * clears every reference, which also unhooks the handlers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Controls.DiagnosisManagementListControl
{
  public class DiagnosisManagementListElementWrapper : IsHeaderContentMarker, INotifyPropertyChanged, IDisposable
  {
    /// <summary>
    /// Severity flags derived from the level text whenever LevelConfigured is assigned; the public
    /// setters can still override them.
    /// </summary>
    private bool _isWarning;
    private bool _isError;
    private bool _isInfo;
    private ToolParameterWrapper _diagLogSetting;
    private ToolParameterWrapper _levelConfigured;
    private bool _isExpanded;
    private DiagnosisData _diagnosisData;

    private IDiagnosisDefinition _diagnosisDefinition;

    /// <summary>
    /// levelConfigured must not be null, since its ToolParameter is read to build the container
    /// wrapper.
    /// </summary>
    public DiagnosisManagementListElementWrapper(IDiagnosisDefinition diagnosisDefinition, 
      ToolParameterWrapper levelConfigured, ToolParameterWrapper diagLogSetting, DiagnosisData diagnosisData)
    {
      IsExpanded = true;

      DiagnosisDefinition = diagnosisDefinition;
      LevelConfigured = levelConfigured;
      LevelConfiguredContainerWrapper = new ConfigValueContainerWrapper(ConfigValueContainerFactory.Create(
        levelConfigured.ToolParameter.ParameterInfo,
        levelConfigured.ToolParameter.UserUnitConverter,
        levelConfigured.ToolParameter.SelectedPhysicalUnitDefinition), levelConfigured.TranslationContainer);
      // Seeds the container with the parameter's current value. Both handlers are already attached
      // here, and the guard flags stop a value from being copied back and forth.
      LevelConfiguredContainerWrapper.SetValueOf(levelConfigured);
      DiagLogSetting = diagLogSetting;
      DiagnosisData = diagnosisData;
    }

    private ConfigValueContainerWrapper _levelConfiguredContainerWrapper;

    /// <summary>
    /// Raised only after a container value change has been written into LevelConfigured, not when
    /// LevelConfigured itself changes.
    /// </summary>
    public event EventHandler LevelConfiguredValueChanged;

    /// <summary>
    /// Moves the PropertyChanged subscription from the old wrapper to the new one, so a replaced
    /// wrapper no longer drives this row.
    /// </summary>
    public ConfigValueContainerWrapper LevelConfiguredContainerWrapper
    {
      get => _levelConfiguredContainerWrapper;
      set
      {
        if (_levelConfiguredContainerWrapper != null)
        {
          _levelConfiguredContainerWrapper.PropertyChanged -= LevelConfiguredContainerWrapperOnPropertyChanged;
        }

        _levelConfiguredContainerWrapper = value;

        if (_levelConfiguredContainerWrapper != null)
        {
          _levelConfiguredContainerWrapper.PropertyChanged += LevelConfiguredContainerWrapperOnPropertyChanged;
        }
      }
    }

    /// <summary>
    /// True while a container change is being copied into LevelConfigured, so
    /// LevelConfiguredOnPropertyChanged skips copying that same value back.
    /// </summary>
    private bool _isInLevelConfiguredContainerWrapperOnPropertyChanged;

    private void LevelConfiguredContainerWrapperOnPropertyChanged(object sender,
      PropertyChangedEventArgs propertyChangedEventArgs)
    {
      _isInLevelConfiguredContainerWrapperOnPropertyChanged = true;
      if (!_isInLevelConfiguredOnPropertyChanged)
      {
        // An empty property name means all properties changed, so it is treated like an
        // ObjectValue change.
        if (propertyChangedEventArgs.PropertyName == string.Empty ||
            propertyChangedEventArgs.PropertyName == nameof(ConfigValueContainerWrapper.ObjectValue))
        {
          LevelConfigured?.SetValueOf(LevelConfiguredContainerWrapper);
          LevelConfiguredValueChanged?.Invoke(this, EventArgs.Empty);
        }
      }

      _isInLevelConfiguredContainerWrapperOnPropertyChanged = false;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public IDiagnosisDefinition DiagnosisDefinition
    {
      get => _diagnosisDefinition;
      private set
      {
        if (_diagnosisDefinition != null)
        {
          _diagnosisDefinition.PropertyChanged -= DiagnosisDefinitionOnPropertyChanged;
        }
        _diagnosisDefinition = value;
        if (_diagnosisDefinition != null)
        {
          _diagnosisDefinition.PropertyChanged += DiagnosisDefinitionOnPropertyChanged;
        }
      }
    }

    /// <summary>
    /// Name is derived from NameTranslation, so a translation change is reported as a Name change,
    /// and a full refresh is passed on as a full refresh.
    /// </summary>
    private void DiagnosisDefinitionOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      if (propertyChangedEventArgs.PropertyName == string.Empty)
      {
        OnPropertyChanged(string.Empty);
      }

      if (propertyChangedEventArgs.PropertyName == nameof(IDiagnosisDefinition.NameTranslation))
      {
        OnPropertyChanged(nameof(Name));
      }
    }


    /// <summary>
    /// Falls back to XmlName when there is no translation, and gives null when there is no
    /// definition.
    /// </summary>
    public string Name => DiagnosisDefinition?.NameTranslation ?? DiagnosisDefinition?.XmlName;

    public ToolParameterWrapper DiagLogSetting
    {
      get { return _diagLogSetting; }
      set { _diagLogSetting = value; OnPropertyChanged(nameof(DiagLogSetting)); }
    }

    public FullComponentPath ComponentPath => DiagnosisDefinition?.ComponentPath;

    public bool IsExpanded
    {
      get { return _isExpanded; }
      set { _isExpanded = value; OnPropertyChanged(nameof(IsExpanded)); }
    }

    /// <summary>
    /// Rewires the handler to the new parameter before recomputing the flags, so it also works when
    /// the value is null, which clears all three flags.
    /// </summary>
    public ToolParameterWrapper LevelConfigured
    {
      get { return _levelConfigured; }
      set
      {
        if (_levelConfigured != null)
        {
          LevelConfigured.PropertyChanged -= LevelConfiguredOnPropertyChanged;
        }

        _levelConfigured = value;

        if (_levelConfigured != null)
        {
          LevelConfigured.PropertyChanged += LevelConfiguredOnPropertyChanged;
        }

        OnPropertyChanged(nameof(LevelConfigured));

        // Plain substring checks on the display text, so a text containing both "WARNING" and
        // "INFO" sets both flags. The fields are written directly, and one notification per flag
        // follows below.
        if (_levelConfigured?.BindableValueText?.Contains("WARNING") == true)
        {
          _isWarning = true;
        }
        else
        {
          _isWarning = false;
        }

        if (_levelConfigured?.BindableValueText?.Contains("STOP") == true)
        {
          _isError = true;
        }
        else
        {
          _isError = false;
        }

        if (_levelConfigured?.BindableValueText?.Contains("INFO") == true)
        {
          _isInfo = true;
        }
        else
        {
          _isInfo = false;
        }

        OnPropertyChanged(nameof(IsWarning));
        OnPropertyChanged(nameof(IsInfo));
        OnPropertyChanged(nameof(IsError));
      }
    }

    public DiagnosisData DiagnosisData
    {
      get { return _diagnosisData; }
      set { _diagnosisData = value; OnPropertyChanged(nameof(DiagnosisData)); }
    }

    /// <summary>
    /// The Index of the selected EnumEntry as text, or an empty string when there is no parameter
    /// or its value is not an EnumEntry.
    /// </summary>
    public string LevelConfiguredIndex => LevelConfigured?.GetAs<EnumEntry>()?.Index.ToString() ?? string.Empty;

  public bool IsWarning
    {
      get { return _isWarning; }
      set { _isWarning = value; OnPropertyChanged(nameof(IsWarning)); }
    }

    public bool IsError
    {
      get { return _isError; }
      set { _isError = value; OnPropertyChanged(nameof(IsError)); }
    }

    public bool IsInfo
    {
      get { return _isInfo; }
      set { _isInfo = value; OnPropertyChanged(nameof(IsInfo)); }
    }

    /// <summary>
    /// Every element of this type is a content row, never a header.
    /// </summary>
    public bool IsHeader => false;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// True while a LevelConfigured change is being pushed into the container, which blocks the
    /// container handler from writing it back.
    /// </summary>
    private bool _isInLevelConfiguredOnPropertyChanged;

    private void LevelConfiguredOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      _isInLevelConfiguredOnPropertyChanged = true;
      if (!_isInLevelConfiguredContainerWrapperOnPropertyChanged)
      {
        if (propertyChangedEventArgs.PropertyName == string.Empty ||
            propertyChangedEventArgs.PropertyName == nameof(ToolParameterWrapper.ObjectValue))
        {
          LevelConfiguredContainerWrapper.SetValueOf(LevelConfigured);
        }
      }

      _isInLevelConfiguredOnPropertyChanged = false;
    }

    /// <summary>
    /// LevelConfigured is cleared first, which detaches its handler before the container wrapper it
    /// writes into becomes null. Clearing it also raises notifications and resets the severity
    /// flags.
    /// </summary>
    public void Dispose()
    {
      LevelConfigured = null;
      LevelConfiguredContainerWrapper = null;

      DiagLogSetting = null;

      DiagnosisDefinition = null;

      DiagnosisData = null;
    }
  }
}
