/*
 * Exception describing an object for which a refactoring is not supported, carrying its project
 * handle, object Guid, name, localized name, object type and embedded types.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using System.Collections.Generic;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public class RefactoringNotSupportedException : Exception
	{
        public RefactoringNotSupportedException(
            string stMessage, 
            int projectHandle, 
            Guid objectGuid, 
            string stName, 
            string stLocalizedName, 
            Type objectType, 
            IList<Type> embeddedObjectTypes)
            : base(stMessage)
        {
            // The message has already been passed to the base constructor, so this check throws
            // only after Exception's constructor has run.
            if (stMessage == null)
            {
                throw new ArgumentNullException("stMessage");
            }
            // stName is required because it also serves as the fallback display name below.
            if (stName == null)
            {
                throw new ArgumentNullException("stName");
            }
            if (objectType == null)
            {
                throw new ArgumentNullException("objectType");
            }
            if (embeddedObjectTypes == null)
            {
                throw new ArgumentNullException("embeddedObjectTypes");
            }
            ProjectHandle = projectHandle;
            ObjectGuid = objectGuid;
            Name = stName;
            // A null localized name falls back to Name: stName "X" with stLocalizedName null gives
            // LocalizedDisplayName "X". An empty string is not null, so it is kept as given.
            LocalizedDisplayName = stLocalizedName ?? Name;
            ObjectType = objectType;
            // The list reference is stored as given, not copied.
            EmbeddedObjectTypes = embeddedObjectTypes;
        }

        public int ProjectHandle { get; private set; }

        public Guid ObjectGuid { get; private set; }

        public string Name { get; private set; }

        public string LocalizedDisplayName { get; private set; }

        public Type ObjectType { get; private set; }

        public IList<Type> EmbeddedObjectTypes { get; private set; }
	}
}
