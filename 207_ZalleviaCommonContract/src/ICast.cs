using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Represents a cast operation.
    /// </summary>
    /// <remarks>A cast operation may have no instantiated interface.</remarks>
    [IgnoreType]
    public interface ICast
    {
        /// <summary>
        /// Gets the instantiated interfaces.
        /// </summary>
        /// <param name="filter">A regex to filter the interface names.</param>
        IEnumerable<string> GetInterfaces(string filter = null);

        /// <summary>
        /// Gets a value indicating whether the cast operation instantiated an interface of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">The interface type.</typeparam>
        /// <returns><c>true</c> if the cast operation instantiated an interface of type <typeparamref name="T"/>; otherwise <c>false</c>.</returns>
        bool Is<T>() where T : class;

        /// <summary>
        /// Casts to the specified <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">The interface type.</typeparam>
        /// <returns>A <typeparamref name="T"/> instance if the cast operation instantiated one of type <typeparamref name="T"/>; otherwise <c>null</c>.</returns>
        T As<T>() where T : class;
    }
}
