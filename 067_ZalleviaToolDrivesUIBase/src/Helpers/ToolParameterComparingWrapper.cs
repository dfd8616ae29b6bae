// The compare dialog lists a wrapper per parameter whose project and device values differ, and per parameter the
// firmware does not have; the compare header groups them; the template selector picks the value template by the
// parameter's value type.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// One compared parameter: its project value (in the project's user unit) beside its device value (in the device's).
    /// </summary>
    public class ToolParameterComparingWrapper : IsHeaderContentMarker, INotifyPropertyChanged, IDisposable
    {
        private bool _isExpanded = true;

        public ToolParameterComparingWrapper(IToolParameter toolParameter, PhysicalUnitDefinition projectUnit, PhysicalUnitDefinition onlineUnit,
            ITranslationContainer translationContainer, FullComponentPath componentPath)
        {
            ToolParameter = toolParameter;
            ProjectUnit = projectUnit;
            OnlineUnit = onlineUnit;
            TranslationContainer = translationContainer;
            ComponentPath = componentPath;
            if (ToolParameter != null)
            {
                ToolParameter.PropertyChanged += ToolParameterOnPropertyChanged;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IToolParameter ToolParameter { get; private set; }

        public PhysicalUnitDefinition ProjectUnit { get; }

        public PhysicalUnitDefinition OnlineUnit { get; }

        public ITranslationContainer TranslationContainer { get; }

        public string Name => ToolParameter?.Name;

        public string AddressString => ToolParameter?.ParameterIdentifier?.ToString();

        /// <summary>The project's value with the project's unit.</summary>
        public string ProjectValueText => Text(ToolParameter?.ProjectValue, ProjectUnit);

        /// <summary>The device's value with the device's unit.</summary>
        public string OnlineValueText => Text(ToolParameter?.OnlineValue, OnlineUnit);

        public bool IsHeader => false;

        public FullComponentPath ComponentPath { get; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        private string Text(object value, PhysicalUnitDefinition unit)
        {
            if (ToolParameter == null || value == null)
            {
                return string.Empty;
            }

            var text = ToolParameter.ObjectValueToString(value, true);
            return string.IsNullOrEmpty(unit?.Symbol) ? text : $"{text} {unit.Symbol}";
        }

        private void ToolParameterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IToolParameter.ProjectValue) || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(ProjectValueText));
            }

            if (e.PropertyName == nameof(IToolParameter.OnlineValue) || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(OnlineValueText));
            }
        }

        public void Dispose()
        {
            if (ToolParameter != null)
            {
                ToolParameter.PropertyChanged -= ToolParameterOnPropertyChanged;
            }

            ToolParameter = null;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
