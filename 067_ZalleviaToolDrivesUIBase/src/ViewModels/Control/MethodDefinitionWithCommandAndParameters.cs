// The method list page lists an entry per device method with the page's execute command; its execute handler reads the
// method definition and the entry's input values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.MethodListControl.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Control
{
    /// <summary>
    /// One method of the device: its definition, an editable value per input parameter (in the units the logic shows) and
    /// the command that runs it with this entry as its parameter.
    /// </summary>
    public class MethodDefinitionWithCommandAndParameters : INotifyPropertyChanged, IDisposable
    {
        public MethodDefinitionWithCommandAndParameters(ILogic logic, IMethodDefinition methodDefinition, RelayCommand relayCommand, ITranslationContainer translationContainer)
        {
            MethodDefinition = methodDefinition;
            RelayCommand = relayCommand;
            Parameters = methodDefinition?.InputParameters?
                             .Select(x => VarContainer<object>.MethodVarDefinitonToVarContainer(methodDefinition, x,
                                 logic?.GetActualPhysicalUnitDefinitionForPhysicalQuantity(x?.PhysicalQuantity), translationContainer))
                             .Where(x => x != null)
                             .ToList()
                         ?? new List<IVarContainer>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IMethodDefinition MethodDefinition { get; private set; }

        /// <summary>The command that runs the method; its parameter is this entry.</summary>
        public RelayCommand RelayCommand { get; }

        /// <summary>An input value per input parameter of the method, in the method's order.</summary>
        public IReadOnlyList<IVarContainer> Parameters { get; }

        public string Name => MethodDefinition?.NameTranslation ?? MethodDefinition?.XmlName;

        public string Description => MethodDefinition?.DescriptionTranslation;

        /// <summary>Runs the method (when the command allows it).</summary>
        public void Execute()
        {
            RelayCommand?.Execute(this);
        }

        public void Dispose()
        {
            MethodDefinition = null;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }
    }
}
