/*
 * Holds one closed-loop parameter set, identified by a numeric id, as value containers. For most
 * tool parameters passed in, it builds two containers from the same parameter info, user unit
 * converter and selected physical unit: one for the current value and one for editing. The
 * velocity Tn value is handled differently. Three internal containers are built from the internal
 * parameter info of a dictionary list head reached through the passed tool value, with a converter
 * and unit definition supplied by the logic object. All containers are created once in the
 * constructor and exposed through get-only properties, while the default, firmware and optional
 * membership flags can only be set from within the same assembly.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Drives.Interfaces.UnitConversion;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.ClosedLoopTable
{
    public class ClosedLoopSet : IClosedLoopSet, INotifyPropertyChanged
    {
        /// <summary>
        /// Used only during construction: it supplies the user unit converter and the physical unit
        /// definition for the Tn velocity containers.
        /// </summary>
        private ILogic _logic;

        /// <summary>
        /// Any tool parameter may be null. The null-conditional reads then pass null info,
        /// converter and unit into ConfigValueContainerFactory.Create, so the outcome for a missing
        /// parameter depends on that factory. The id is stored as given, with no uniqueness check.
        /// </summary>
        public ClosedLoopSet(ILogic logic,
                             uint id,
                             IToolParameter kpp,
                             IToolParameter kpv,
                             IToolParameter kiv,
                             IToolParameter kpq,
                             IToolParameter kiq,
                             IToolParameter kpd,
                             IToolParameter kid,
                             IToolParameter loadInertia,
                             IToolParameter timeConstantVelocityFilter,
                             IToolParameter applicationMass,
                             IToolValue tnVelocityToolValue)
        {
            this._logic = logic;
            this.Id     = id;

            // Current-value containers for the Kpp, Kpv and Kiv parameters, each built from that
            // parameter's own info, converter and selected unit.
            this.KppContainer = ConfigValueContainerFactory.Create(kpp?.ParameterInfo,
                                                                   kpp?.UserUnitConverter,
                                                                   kpp?.SelectedPhysicalUnitDefinition);
            this.KpvContainer = ConfigValueContainerFactory.Create(kpv?.ParameterInfo,
                                                                   kpv?.UserUnitConverter,
                                                                   kpv?.SelectedPhysicalUnitDefinition);
            this.KivContainer = ConfigValueContainerFactory.Create(kiv?.ParameterInfo,
                                                                   kiv?.UserUnitConverter,
                                                                   kiv?.SelectedPhysicalUnitDefinition);

            // The cast to ICalculatable is a direct cast, so a non-null tool value that does not
            // implement it throws InvalidCastException. A null tool value, a null ObjectValue, or
            // an ObjectValue that is not an IDictionaryListHead all end in a null parameter info.
            IInternalParameterInfo            internalParameterInfo = (((ICalculatable)tnVelocityToolValue)?.ObjectValue as IDictionaryListHead)?.InternalValueParameterInfo;
            // A converter is created here rather than taken from a tool parameter, and it is null
            // when no logic object was given. The same converter instance is handed to all three
            // Tn containers.
            UserUnitConverter                 userUnitConverter     = this._logic?.CreateUserUnitConverter();

            // If either piece is missing, the three Tn containers are left null and no exception
            // is raised, so readers of those properties must allow for null.
            if (internalParameterInfo != null && userUnitConverter != null)
            {
                // The unit definition is resolved from the physical quantity of the internal
                // parameter info, so the Tn containers follow the unit the logic reports as
                // current rather than a per-parameter selection.
                this.TnClosedLoopSetVelocityContainer = ConfigValueContainerFactory.Create(internalParameterInfo,
                                                                                          userUnitConverter,
                                                                                          this._logic.GetActualPhysicalUnitDefinitionForPhysicalQuantity(internalParameterInfo.PhysicalQuantity));

                // Built by its own factory call with arguments identical to the set-value
                // container above.
                this.TnActiveVelocityContainer = ConfigValueContainerFactory.Create(internalParameterInfo,
                                                                                   userUnitConverter,
                                                                                   this._logic.GetActualPhysicalUnitDefinitionForPhysicalQuantity(internalParameterInfo.PhysicalQuantity));

                // The third Tn container, again built with the same arguments, to hold the value
                // being edited.
                this.TnEditVelocityContainer = ConfigValueContainerFactory.Create(internalParameterInfo,
                                                                                 userUnitConverter,
                                                                                 this._logic.GetActualPhysicalUnitDefinitionForPhysicalQuantity(internalParameterInfo.PhysicalQuantity));
            }

            // Current-value containers for the remaining parameters follow the same pattern as
            // Kpp, Kpv and Kiv, each using only its own parameter's info, converter and unit.
            this.KpqContainer = ConfigValueContainerFactory.Create(kpq?.ParameterInfo,
                                                                   kpq?.UserUnitConverter,
                                                                   kpq?.SelectedPhysicalUnitDefinition);
            this.KiqContainer = ConfigValueContainerFactory.Create(kiq?.ParameterInfo,
                                                                   kiq?.UserUnitConverter,
                                                                   kiq?.SelectedPhysicalUnitDefinition);
            this.KpdContainer = ConfigValueContainerFactory.Create(kpd?.ParameterInfo,
                                                                   kpd?.UserUnitConverter,
                                                                   kpd?.SelectedPhysicalUnitDefinition);
            this.KidContainer = ConfigValueContainerFactory.Create(kid?.ParameterInfo,
                                                                   kid?.UserUnitConverter,
                                                                   kid?.SelectedPhysicalUnitDefinition);
            this.LoadInertiaContainer = ConfigValueContainerFactory.Create(loadInertia?.ParameterInfo,
                                                                           loadInertia?.UserUnitConverter,
                                                                           loadInertia?.SelectedPhysicalUnitDefinition);
            this.TimeConstantVelocityFilterContainer = ConfigValueContainerFactory.Create(timeConstantVelocityFilter?.ParameterInfo,
                                                                                          timeConstantVelocityFilter?.UserUnitConverter,
                                                                                          timeConstantVelocityFilter?.SelectedPhysicalUnitDefinition);
            this.ApplicationMassContainer = ConfigValueContainerFactory.Create(applicationMass?.ParameterInfo,
                                                                               applicationMass?.UserUnitConverter,
                                                                               applicationMass?.SelectedPhysicalUnitDefinition);

            // Edit containers are built by separate factory calls with exactly the same inputs as
            // the matching current-value containers. An edited value can therefore be held in its
            // own object alongside the current one.
            this.KppEditContainer = ConfigValueContainerFactory.Create(kpp?.ParameterInfo,
                                                                       kpp?.UserUnitConverter,
                                                                       kpp?.SelectedPhysicalUnitDefinition);
            this.KpvEditContainer = ConfigValueContainerFactory.Create(kpv?.ParameterInfo,
                                                                       kpv?.UserUnitConverter,
                                                                       kpv?.SelectedPhysicalUnitDefinition);
            this.KivEditContainer = ConfigValueContainerFactory.Create(kiv?.ParameterInfo,
                                                                       kiv?.UserUnitConverter,
                                                                       kiv?.SelectedPhysicalUnitDefinition);

            this.KpqEditContainer = ConfigValueContainerFactory.Create(kpq?.ParameterInfo,
                                                                       kpq?.UserUnitConverter,
                                                                       kpq?.SelectedPhysicalUnitDefinition);
            this.KiqEditContainer = ConfigValueContainerFactory.Create(kiq?.ParameterInfo,
                                                                       kiq?.UserUnitConverter,
                                                                       kiq?.SelectedPhysicalUnitDefinition);
            this.KpdEditContainer = ConfigValueContainerFactory.Create(kpd?.ParameterInfo,
                                                                       kpd?.UserUnitConverter,
                                                                       kpd?.SelectedPhysicalUnitDefinition);
            this.KidEditContainer = ConfigValueContainerFactory.Create(kid?.ParameterInfo,
                                                                       kid?.UserUnitConverter,
                                                                       kid?.SelectedPhysicalUnitDefinition);
            this.LoadInertiaEditContainer = ConfigValueContainerFactory.Create(loadInertia?.ParameterInfo,
                                                                               loadInertia?.UserUnitConverter,
                                                                               loadInertia?.SelectedPhysicalUnitDefinition);
            this.TimeConstantVelocityFilterEditContainer = ConfigValueContainerFactory.Create(timeConstantVelocityFilter?.ParameterInfo,
                                                                                              timeConstantVelocityFilter?.UserUnitConverter,
                                                                                              timeConstantVelocityFilter?.SelectedPhysicalUnitDefinition);
            this.ApplicationMassEditContainer = ConfigValueContainerFactory.Create(applicationMass?.ParameterInfo,
                                                                                   applicationMass?.UserUnitConverter,
                                                                                   applicationMass?.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Set once in the constructor and never changed afterwards.
        /// </summary>
        public uint Id { get; }

        public IConfigValueContainer KppContainer { get; }

        public IConfigValueContainer KpvContainer { get; }

        public IConfigValueContainer KivContainer { get; }

        /// <summary>
        /// Null when the Tn tool value yielded no internal parameter info or no converter could be
        /// created, as happens in the constructor's guarded branch.
        /// </summary>
        public IInternalConfigValueContainer TnClosedLoopSetVelocityContainer { get; }

        /// <summary>
        /// Shares the null condition of TnClosedLoopSetVelocityContainer, because both are assigned
        /// in the same branch.
        /// </summary>
        public IInternalConfigValueContainer TnActiveVelocityContainer { get; }

        public IConfigValueContainer KpqContainer { get; }

        public IConfigValueContainer KiqContainer { get; }

        public IConfigValueContainer KpdContainer { get; }

        public IConfigValueContainer KidContainer { get; }

        public IConfigValueContainer LoadInertiaContainer { get; }

        public IConfigValueContainer TimeConstantVelocityFilterContainer { get; }

        public IConfigValueContainer KppEditContainer { get; }

        public IConfigValueContainer KpvEditContainer { get; }

        public IConfigValueContainer KivEditContainer { get; }

        /// <summary>
        /// Internal-container counterpart of the edit containers, assigned in the same guarded
        /// branch as the other two Tn containers.
        /// </summary>
        public IInternalConfigValueContainer TnEditVelocityContainer { get; }

        public IInternalConfigValueContainer ClosedLoopStatusCountiner { get; }

        public IConfigValueContainer KpqEditContainer { get; }

        public IConfigValueContainer KiqEditContainer { get; }

        public IConfigValueContainer KpdEditContainer { get; }

        public IConfigValueContainer KidEditContainer { get; }

        public IConfigValueContainer LoadInertiaEditContainer { get; }

        public IConfigValueContainer TimeConstantVelocityFilterEditContainer { get; }

        /// <summary>
        /// Assigned together with the other current-value containers, from the applicationMass
        /// parameter.
        /// </summary>
        public IConfigValueContainer ApplicationMassContainer { get; }

        /// <summary>
        /// Edit counterpart of ApplicationMassContainer, built from the same three inputs.
        /// </summary>
        public IConfigValueContainer ApplicationMassEditContainer { get; }

        /// <summary>
        /// This and the three flags below start as false and can only be changed by code in the
        /// same assembly. Nothing in this class relates them to each other.
        /// </summary>
        public bool IsOnlyPartOfDefault { get; internal set; }

        public bool IsNotPartOfDefault { get; internal set; }

        public bool IsNotPartOfFirmware { get; internal set; }

        public bool IsNotPartOfOptional { get; internal set; }

        /// <summary>
        /// Raised only through OnPropertyChanged. None of the properties in this class have public
        /// setters that raise it themselves.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling member's name when no argument is given. The ?.
        /// operator reads the event once, so removing the last handler at the same moment does not
        /// cause a NullReferenceException. The method is virtual, so a subclass can override it to
        /// change how notifications are sent.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
