namespace Zallevia.Tool.Drives.UIBase.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
    using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
    using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
    using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;
    using Zallevia.Tool.Drives.Interfaces.UserInterface;
    using Zallevia.Tool.Drives.LogicBase.Attributes;
    using Zallevia.Tool.Drives.UIBase.Attributes;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;

    using static Zallevia.Tool.Drives.UIBase.ViewModels.StaticClassAnalysis;

    /// <summary>
    /// Base class for all view models of this application.
    /// </summary>
    /// <seealso cref="INotifyPropertyChanged" />
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The messenger
        /// </summary>
        private IMessenger _messenger;

        /// <summary>
        /// The filter logic module index
        /// </summary>
        private ushort? _filterComponentIndexer;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets a value indicating whether this instance is debug.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is debug; otherwise, <c>false</c>.
        /// </value>
        public bool IsDebug => false;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseViewModel"/> class.
        /// </summary>
        public BaseViewModel()
        {
            StaticClassAnalysis = GetStaticClassAnalysis(GetType(), Messenger);
        }

        /// <summary>
        /// Gets or sets the messenger.
        /// </summary>
        /// <value>
        /// The messenger.
        /// </value>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                if (_messenger != null)
                {
                    DeregisterMessenger();
                }

                _messenger = value;

                if (_messenger != null)
                {
                    RegisterMessenger();
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the static class analysis of this class to generalize available device info.
        /// </summary>
        /// <value>
        /// The static class analysis.
        /// </value>
        protected StaticClassAnalysis StaticClassAnalysis { get; }

        /// <summary>
        /// Gets or sets the index of the filter logic module.
        /// </summary>
        /// <value>
        /// The index of the filter logic module.
        /// </value>
        protected ushort? FilterComponentIndexer
        {
            get => _filterComponentIndexer;
            set
            {
                _filterComponentIndexer = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Should Reregister Messenger for given Model-Type.
        /// </summary>
        protected abstract void RegisterMessenger();

        /// <summary>
        /// Should Deregister Messenger for given Model-Type.
        /// </summary>
        protected abstract void DeregisterMessenger();

        /// <summary>
        /// Gets all essential address strings.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="instanceOfThis">Instance of this type.</param>
        /// <returns>The essential address strings, or <c>null</c> if the type is no <see cref="BaseViewModel"/>.</returns>
        public static IEnumerable<string> GetAllEssentialAddressStrings(Type type, object instanceOfThis)
        {
            if (!typeof(BaseViewModel).IsAssignableFrom(type))
            {
                return null;
            }

            if (instanceOfThis == null)
            {
                instanceOfThis = Activator.CreateInstance(type);
            }

            var essentialAddressStrings = new List<string>();
            var propertyInfos = GetStaticClassAnalysis(type, null).GetAllPropertyInfos();
            foreach (var propertyInfo in propertyInfos)
            {
                var customAttribute = propertyInfo?.GetCustomAttributes(typeof(RepresentsParameterAttribute), true)
                                               ?.FirstOrDefault() as RepresentsParameterAttribute;
                if (customAttribute == null)
                {
                    continue;
                }

                switch (customAttribute.AttributeAddressType)
                {
                    case RequiresMethodsAttributeType.EssentialForPage:
                        essentialAddressStrings.Add(customAttribute.AddressString);
                        break;

                    case RequiresMethodsAttributeType.EssentialForPageByPropertyValue:
                        var addressString =
                            type.GetProperty(customAttribute.AddressString)?.GetValue(instanceOfThis)?.ToString();
                        if (addressString != null)
                        {
                            essentialAddressStrings.Add(addressString);
                        }

                        break;
                }
            }

            if (Attribute.GetCustomAttributes(type, typeof(ManuallyAddedAddressStringsToEssentialForPageAttribute))
                        .FirstOrDefault() is ManuallyAddedAddressStringsToEssentialForPageAttribute manuallyAddedStringsAttribute)
            {
                essentialAddressStrings.AddRange(manuallyAddedStringsAttribute.AddressStrings);
            }

            essentialAddressStrings.AddRange(AddressesStringsFromLogicModules(type, instanceOfThis));

            return essentialAddressStrings;
        }

        /// <summary>
        /// Addresseses the strings from logic modules.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="instanceOfThis">The instance of this.</param>
        /// <returns>a <see cref="IEnumerable{T}"/> of needed <see cref="string"/>s</returns>
        protected static IEnumerable<string> AddressesStringsFromLogicModules(Type type, object instanceOfThis)
        {
            var essentialAddressStrings = new List<string>();
            if (!(Attribute.GetCustomAttributes(type, typeof(NeedsWorkingLogicModulesAttribute))
                    .FirstOrDefault() is NeedsWorkingLogicModulesAttribute needsLogicModulesAttribute))
            {
                return essentialAddressStrings;
            }

            var dlls = AppDomain.CurrentDomain.GetAssemblies();

            if (needsLogicModulesAttribute.Modules.Contains(LogicModule.RecordTable))
            {
                essentialAddressStrings
                    .AddRange(GetEssentialForLogicModuleAddressStringsByInterfaceType(dlls, typeof(IRecordTable)));
            }

            if (needsLogicModulesAttribute.Modules.Contains(LogicModule.RecordTransitionTable))
            {
                essentialAddressStrings
                    .AddRange(GetEssentialForLogicModuleAddressStringsByInterfaceType(
                                  dlls,
                                  typeof(ITransitionTable)));
            }

            if (needsLogicModulesAttribute.Modules.Contains(LogicModule.TraceChannelsTable))
            {
                essentialAddressStrings
                    .AddRange(GetEssentialForLogicModuleAddressStringsByInterfaceType(
                                  dlls,
                                  typeof(ITraceConfiguration)));
            }

            if (needsLogicModulesAttribute.Modules.Contains(LogicModule.DriveComponents))
            {
                essentialAddressStrings
                    .AddRange(GetEssentialForLogicModuleAddressStringsByInterfaceType(
                                  dlls,
                                  typeof(IDriveComponents)));
            }

            if (needsLogicModulesAttribute.Modules.Contains(LogicModule.ClosedLoopTable))
            {
                essentialAddressStrings
                    .AddRange(GetEssentialForLogicModuleAddressStringsByInterfaceType(
                                  dlls,
                                  typeof(IClosedLoopTable)));
            }

            if (needsLogicModulesAttribute.Modules.Contains(LogicModule.CamTable))
            {
                essentialAddressStrings
                    .AddRange(FilterByFilterComponentIndexer(
                                  instanceOfThis as BaseViewModel,
                                  GetEssentialForLogicModuleAddressStringsByInterfaceType(
                                      dlls,
                                      typeof(Zallevia.Tool.Drives.Interfaces.Logic.CamTable.ICamTable))));
            }

            return essentialAddressStrings;
        }

        /// <summary>
        /// Gets the essential for logic module address strings by interface type.
        /// </summary>
        /// <param name="dlls">The dlls.</param>
        /// <param name="interfaceType">Type of the interface.</param>
        /// <returns>a <see cref="IEnumerable{T}"/> of needed <see cref="string"/>s</returns>
        private static IEnumerable<string> GetEssentialForLogicModuleAddressStringsByInterfaceType(
            Assembly[] dlls,
            Type interfaceType)
        {
            var essentialAddressStrings = new List<string>();

            var implementedInterfaces = dlls
                                       .SelectMany(assembly => assembly.GetTypes()).Where(
                                            classType => classType.GetInterface(interfaceType.FullName) != null)
                                       .Select(
                                            x =>
                                                Attribute.GetCustomAttributes(
                                                             x,
                                                             typeof(LogicBase.Attributes
                                                                            .EssentialForLogicModuleAddressStringsAttribute))
                                                         .FirstOrDefault() as
                                                    LogicBase.Attributes
                                                             .EssentialForLogicModuleAddressStringsAttribute).ToList();

            if (implementedInterfaces.Any())
            {
                foreach (var logicModule in implementedInterfaces)
                {
                    if (logicModule?.AddressStrings != null)
                    {
                        essentialAddressStrings.AddRange(logicModule.AddressStrings);
                    }
                }
            }

            return essentialAddressStrings;
        }

        /// <summary>
        /// Filters the given address strings via the preset <see cref="FilterComponentIndexer"/>.
        /// </summary>
        /// <param name="instanceOfThis">The instance of this.</param>
        /// <param name="addressStrings">The address strings.</param>
        /// <returns>
        /// the filtered address strings
        /// </returns>
        private static IEnumerable<string> FilterByFilterComponentIndexer(
            BaseViewModel instanceOfThis,
            IEnumerable<string> addressStrings)
        {
            var filteredStrings = new List<string>();

            if (instanceOfThis == null || addressStrings == null)
            {
                return addressStrings;
            }

            if (!instanceOfThis.FilterComponentIndexer.HasValue)
            {
                return addressStrings;
            }

            foreach (var fullAdditionString in addressStrings)
            {
                var split = fullAdditionString?.Split('.');
                if (split?.Length != 4)
                {
                    filteredStrings.Add(fullAdditionString);
                    continue;
                }

                filteredStrings.Add(split[0] + "." + split[1] + "." + instanceOfThis.FilterComponentIndexer + "." + split[3]);
            }

            return filteredStrings;
        }

        /// <summary>
        /// Called when a property has changes.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            try
            {
                HandlePropertyChanges(propertyName);
            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Fatal(ex.ToString());
            }

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Handles the change of the given property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected abstract void HandlePropertyChanges(string propertyName);

        /// <summary>
        /// Called when an <see cref="Exception" /> is thrown inside an <see cref="Task" />.
        /// </summary>
        /// <param name="task">The task.</param>
        public virtual void TaskExceptionHandler(Task task)
        {
            Messenger?.Logger?.Fatal(task.Exception?.InnerException?.ToString());
        }
    }
}
