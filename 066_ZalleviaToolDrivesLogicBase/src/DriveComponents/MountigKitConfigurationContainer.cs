/*
 * Pairs a mounting kit with the electric drive configuration values kept by the base class. The
 * kit is either looked up by the id held in a tool parameter or taken from another container.
 */
using Zallevia.Drives.Configuration.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;


namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    public partial class MountingKitConfigurationContainer : ElectricDriveConfigurationContainerBase, IMountingKitConfigurationContainer
    {
        #region properties

        public Zallevia.Drives.Configuration.Contract.IMountingKit MountingKit { get; set; }

        #endregion properties

        #region constructors

        public MountingKitConfigurationContainer(ILogic logic, IToolParameter mountingKitIdToolParameter) : base(logic)
        {
            // The lookup runs only when both the parameter and logic are given, otherwise
            // MountingKit stays null. The parameter is cast to ICalculatable, so a parameter not
            // implementing it throws InvalidCastException.
            if (mountingKitIdToolParameter != null && logic != null)
                this.MountingKit = logic.DriveComponentService.FindById<Zallevia.Drives.Configuration.Contract.IMountingKit>(((ICalculatable)mountingKitIdToolParameter).GetAs<string>(), null);
        }

        /// <summary>
        /// A null source gives the base a null logic and leaves MountingKit null.
        /// </summary>
        public MountingKitConfigurationContainer(MountingKitConfigurationContainer container) : base(container?.Logic)
        {
            this.MountingKit = container?.MountingKit;
            CopyValuesFrom(container);
        }
        /// <summary>
        /// Leaves logic and MountingKit null.
        /// </summary>
        public MountingKitConfigurationContainer() : base(null)
        {
        }

        #endregion constructors

        #region IMountingKitConfigurationContainer

        /// <summary>
        /// Delegates to the copy constructor, so the clone carries this logic, this kit and the
        /// values CopyValuesFrom takes over.
        /// </summary>
        public IMountingKitConfigurationContainer Clone()
        {
            return new MountingKitConfigurationContainer(this);
        }


        #endregion IMountingKitConfigurationContainer
    }
}
