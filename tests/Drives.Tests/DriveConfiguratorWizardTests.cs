using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Xunit;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;

namespace Drives.Tests
{
    /// <summary>
    /// 063: the candidate steps of the electric drive configurator's popup wizards: the mounting kit step follows the
    /// validity of the container it is given, the axis step reads "unlimited" before any container is set.
    /// </summary>
    public class DriveConfiguratorWizardTests
    {
        [Fact]
        public void TheCandidateStepsFollowTheirContainer()
        {
            var kitStep = new MountingKitWizard.MountingKitCandidateStep();
            Assert.True(kitStep.IsValid);
            kitStep.CurrentMountingKitContainer = Empty<IMountingKitConfigurationContainer>(); // not valid
            Assert.False(kitStep.IsValid);

            Assert.False(new AxisWizard.CandidateStep(null).ShowUnlimitedText);
        }

        /// <summary>An object of the interface whose members all return their type's default.</summary>
        private static T Empty<T>() => (T)new DefaultProxy(typeof(T)).GetTransparentProxy();

        private class DefaultProxy : RealProxy
        {
            public DefaultProxy(Type type) : base(type) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var type = ((MethodInfo)call.MethodBase).ReturnType;
                var value = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
