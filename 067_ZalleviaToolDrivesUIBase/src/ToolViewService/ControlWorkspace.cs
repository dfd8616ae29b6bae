using System;
using System.Linq;

using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;

using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;

using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ToolViewService
{

    /// <summary>
    /// Abstract base class for control workspaces.
    /// </summary>
    /// <seealso cref="BaseWorkspace" />
    public abstract class ControlWorkspace : BaseWorkspace
    {
        /// <summary>
        /// Inclusive lower bound on the active role's enum index: the method list page link is in
        /// the navigation only while the index is at least this value. Zero keeps it shown for
        /// every role that resolves.
        /// </summary>
        uint _thresholdUserRole;

        private readonly LogicRequestDelegate _logicRequestDelegate;

        /// <inheritdoc/>
        protected override string ContextNavigationKey => "CONTROL";

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlWorkspace"/> class.
        /// </summary>
        /// <param name="userInterfaceRequestDelegate">The user interface request delegate.</param>
        /// <param name="logicRequestDelegate">The <see cref="LogicRequestDelegate"/></param>
        /// <param name="thresholdUserRole">Threshold of the control workspaces, beginning with this (inclusive) value, methodlist will be visible, else not</param>
        /// <param name="messenger">The <see cref="IMessenger"/></param>
        protected ControlWorkspace(UserInterfaceRequestDelegate userInterfaceRequestDelegate, LogicRequestDelegate logicRequestDelegate, IMessenger messenger, uint thresholdUserRole)
            : base(logicRequestDelegate, messenger)
        {
            // A null delegate or a null result leaves the method list link built from a null page
            // rather than throwing.
            var userInterface = userInterfaceRequestDelegate?.Invoke();

            _logicRequestDelegate = logicRequestDelegate;
            ControlPagesSidebar = new Sidebar()
            {
                Name = Translation.ControlWorkSpaceControlPagesText,
                IconKey = "equalizer",
                Content = Zallevia.SuiteUI.Contract.ViewReferences.NavigationView
            };
            ControlPagesSidebar.IsVisible = true;
            AddToLeftSidebar(ControlPagesSidebar);

            // Created once here and reused; role changes only add or remove this same link, never
            // recreate it.
            MethodListPageLink = CreatePageLink(userInterface?.MethodsListPageLazyLoadingWrapper, true);
            _thresholdUserRole = thresholdUserRole;
        }

        /// <inheritdoc/>
        public override void Initialise()
        {
            //Workaround: the first time this workspace is opened the activerole is not changed, so called this once to make sure that initially everythinbg is set 
            ActiveRoleChanged(null);

            // The role check runs before base initialisation so the navigation already matches the
            // current role when the workspace first opens.
            base.Initialise();
        }


        /// <summary>
        /// Gets the control pages sidebar.
        /// </summary>
        /// <value>
        /// The control pages sidebar.
        /// </value>
        public Sidebar ControlPagesSidebar { get; }

        /// <inheritdoc/>
        public override void RegisterMessenger()
        {
            // Must match the Deregister call exactly, same message type and handler, or the
            // handler stays attached.
            Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.ActiveRoleChanged, ActiveRoleChanged);
        }

        /// <inheritdoc/>
        public override void DeregisterMessenger()
        {
            Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.ActiveRoleChanged, ActiveRoleChanged);
        }

        private void ActiveRoleChanged(BoolMessageArgs boolMessageArgs)
        {
            // Any missing link in the chain (delegate, logic, value, enum cast) yields null, and
            // the navigation is then left as it was.
            var userRole = _logicRequestDelegate?.Invoke()?.GetToolValue(UserRoleInternalParameterAddress)?.GetAs<EnumEntry>();
            if(userRole is null)
            {
                return;
            }

            // The enum index is compared as unsigned; a negative index is treated as below the
            // threshold.
            var index = (uint)userRole.Index;

            if (userRole.Index >= 0 && index >= _thresholdUserRole)
            {
                // Adding is guarded against duplicates because role change messages can repeat for
                // a role already above the threshold.
                if (!Navigation.Links.Contains((IPageLink)MethodListPageLink))
                {
                    if(MethodListPageLink.Page is IPageLazyLoadingWrapper lazyLoadingWrapper)
                    {
                        // A lazily loaded page is flagged before its link is added, so it can
                        // resume when shown again after being removed.
                        lazyLoadingWrapper.SetForceResumeIfNeeded();
                    }
                    Navigation.AddPageLink(MethodListPageLink);
                }
            }
            else if(userRole.Index < 0 || index < _thresholdUserRole)
            {
                // Removal is not guarded; it is called even when the link is not in the
                // navigation.
                Navigation.RemovePageLink(MethodListPageLink);
            }
        }

        /// <summary>
        /// Gets the user role internal parameter address.
        /// The InternalParameterAddress referenced here is assigned to the parameter current user role in the corresponding XML.
        /// </summary>
        /// <value>
        /// The user role internal parameter address.
        /// </value>
        public abstract InternalParameterAddress UserRoleInternalParameterAddress { get; }

        /// <summary>
        /// Gets the method list page link.
        /// </summary>
        /// <value>
        /// The method list page link.
        /// </value>
        protected PageLink MethodListPageLink { get; }
    }
}
