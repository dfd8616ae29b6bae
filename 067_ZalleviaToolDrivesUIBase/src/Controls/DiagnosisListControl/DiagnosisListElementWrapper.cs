// The trace trigger wizard lists the device's diagnosis messages in it; the diagnosis management page reads the
// definition and data of its rows.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Controls.DiagnosisListControl
{
    /// <summary>
    /// A diagnosis message with its configured level and log setting (either may be missing) and its current data.
    /// </summary>
    public class DiagnosisListElementWrapper : IsHeaderContentMarker, INotifyPropertyChanged, IDisposable
    {
        private bool _isExpanded = true;
        private DiagnosisData _diagnosisData;

        public DiagnosisListElementWrapper(IDiagnosisDefinition diagnosisDefinition, ToolParameterWrapper levelConfigured, ToolParameterWrapper diagLogSetting)
        {
            DiagnosisDefinition = diagnosisDefinition;
            LevelConfigured = levelConfigured;
            DiagLogSetting = diagLogSetting;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IDiagnosisDefinition DiagnosisDefinition { get; }

        public ToolParameterWrapper LevelConfigured { get; }

        public ToolParameterWrapper DiagLogSetting { get; }

        public string Name => DiagnosisDefinition?.NameTranslation ?? DiagnosisDefinition?.XmlName;

        public DiagnosisData DiagnosisData
        {
            get => _diagnosisData;
            set
            {
                _diagnosisData = value;
                OnPropertyChanged();
            }
        }

        public bool IsHeader => false;

        public FullComponentPath ComponentPath => DiagnosisDefinition?.ComponentPath;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        public override string ToString() => Name;

        public void Dispose()
        {
            LevelConfigured?.Dispose();
            DiagLogSetting?.Dispose();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
