/*
 * Exception type for NHibernate configuration failures; its three constructors pass a message and
 * an optional inner exception to ExceptionBase.
 */
using Zallevia.MyPS.Model.Exceptions;
using System;

namespace Zallevia.MyProjects.Datastore
{
    public sealed class NHibernateConfigurationException : ExceptionBase
    {
        /// <summary>
        /// Supplies a fixed default message when the caller gives none.
        /// </summary>
        public NHibernateConfigurationException() : base("NHibernate Configuration Exception") { }
        public NHibernateConfigurationException(string message) : base(message) { }
        public NHibernateConfigurationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
