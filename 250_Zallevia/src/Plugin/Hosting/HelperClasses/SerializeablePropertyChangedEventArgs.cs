using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;


namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    ///   Remote serializeable surrogate of type 
    ///   <see 
    ///     cref = "System.ComponentModel.PropertyChangedEventArgs" 
    ///   />
    ///   providing serialization infrastructure to 
    ///   transport type 
    ///   <see 
    ///     cref = "System.ComponentModel.PropertyChangedEventArgs" 
    ///   />
    ///   across AppDomain boundaries.
    /// </summary>
    [Serializable()]
    public class SerializeablePropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs, System.Runtime.Serialization.ISerializable
    {
        
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="SerializeablePropertyChangedEventArgs" 
        ///   />
        ///   </summary>
        /// <param name = "info">
        ///   Serialization information to deserialize from
        /// </param>
        /// <param name = "context">
        ///   The serialization context
        /// </param>
        public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context)
            : this()
        {
            // Reads back the "props" entry written by GetObjectData; both sides must use the same
            // key.
            _propertyName = ((string)(info.GetValue("props", typeof(string))));
        }
        
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="SerializeablePropertyChangedEventArgs" 
        ///   />
        ///   </summary>
        public SerializeablePropertyChangedEventArgs()
            : base(null)
        {
        }
        
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="SerializeablePropertyChangedEventArgs" 
        ///   />
        ///   </summary>
        /// <param name = "wrappedEventArgs">
        ///   Wrapper target instance of type 
        ///   <see 
        ///     cref = "System.ComponentModel.PropertyChangedEventArgs" />
        ///     .
        /// </param>
        public SerializeablePropertyChangedEventArgs(System.ComponentModel.PropertyChangedEventArgs wrappedEventArgs)
            : base(null)
        {
            // Copies the name out because the base class is built with null and this type
            // overrides PropertyName instead.
            _propertyName = wrappedEventArgs.PropertyName;
        }
        
        
        /// <summary>
        ///   Gets the name of the property that changed.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                // Overrides the base property, which was given null, so only this field carries
                // the name across domains.
                return this._propertyName;
            }
        }
        
        /// <summary>
        ///   Gets the name of the property that changed.
        /// </summary>
        readonly string _propertyName;
        
        /// <summary>
        ///   Populates a 
        ///   <see 
        ///     cref = "System.Runtime.Serialization.SerializationInfo" 
        ///   />
        ///   
        ///   with the data needed to serialize the target object.
        /// </summary>
        /// <param name = "info">The System.Runtime.Serialization.SerializationInfo to populate with data.</param>
        /// <param name = "context">The destination (see 
        ///             <see 
        ///               cref = "T:System.Runtime.Serialization.StreamingContext" 
        ///             />
        ///              ) for this serialization.</param>
        /// <exception cref = "T:System.Security.SecurityException">
        ///   The caller does not have the required 
        ///   permission.
        /// </exception>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Key must match the one read in the deserialization constructor; a null name is
            // stored as null.
            info.AddValue("props", PropertyName, typeof(string));
        }
    }
}
