using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using System;
using _3S.CoDeSys.Core.ComponentModel;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Class that holds an instance to the connected ApEnvironment.
    /// </summary>
    internal class APEnvironment
    {
        private static readonly Lazy<DependencyBag> DependencyBag = new Lazy<DependencyBag>(() =>
        {
            return new DependencyBag();
        });

        /// <summary>
        /// Gets the object manager instance of the <see cref="APEnvironment"/>.
        /// </summary>
        public static IObjectManager15 ObjectMgr
        {
            get { return DependencyBag.Value.ObjectMgrProvider.Value; }
        }
    }

    internal class DependencyBag : IDependencyInjectable
    {
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IObjectManager15> ObjectMgrProvider { get; private set; }

        public DependencyBag()
        {
            ComponentModel.Singleton.InjectDependencies(this, GetType());
        }

        /// <summary>
        /// see IDependencyInjectable
        /// </summary>
        public void InjectionComplete()
        {
        }
    }
}
