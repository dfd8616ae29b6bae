#pragma warning disable 1591
namespace Talteto.FxCop.Base
{
    using System;

    #region AbstractOwnerBaseAttribute	[2013.01.14]
    /// <summary>This class describes the ownership of the attributed variable.</summary>
    [AttributeUsage(AttributeTargets.Field
					, Inherited = false, AllowMultiple = false)]
    public abstract class AbstractOwnerBaseAttribute : Attribute
    {
        /// <summary>Gets its ownership.</summary>
        public abstract bool Ownership { get; }
    }
    #endregion
    #region IAmNotTheOwnerAttribute		[2013.02.01]
    /// <summary>
    /// This class explicitly describes property or value as NOT being the owner.
    /// <para>Memo: This is the default. If not tagged it is considered as readonly and </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Field
					, Inherited = false, AllowMultiple = false)]
    public sealed class IAmNotTheOwnerAttribute : AbstractOwnerBaseAttribute
    {
        /// <summary>Constructor</summary>
        public IAmNotTheOwnerAttribute() 
        { }

        /// <summary>Gets its ownership.</summary>
        public override bool Ownership { get { return false; } }
    }
    #endregion
    #region IAmTheOwnerAttribute		[2013.02.01]
    /// <summary>
    /// This class explicitly describes property or value as being the owner.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field
					, Inherited = false, AllowMultiple = false)]
    public sealed class IAmTheOwnerAttribute : AbstractOwnerBaseAttribute
    {
        /// <summary>The ownership flag.</summary>
        private bool mOwnerShip;

        /// <summary>Constructor</summary>
        public IAmTheOwnerAttribute() 
            : this(true)
        { }

        /// <summary>Constructor</summary>
        /// <param name="ownership">Its ownership</param>
        public IAmTheOwnerAttribute(bool ownership) 
        { mOwnerShip = ownership; }

        /// <summary>Gets its ownership.</summary>
        public override bool Ownership { get { return mOwnerShip; } }
    }
    #endregion
}
