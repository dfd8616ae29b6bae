/*
 * PropertyChangedEventArgs that carries only the property name through serialization.
 * GetObjectData stores it under the key "props", and the (SerializationInfo, StreamingContext)
 * constructor reads it back.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Runtime.Serialization;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
  [Serializable]
  public class SerializeablePropertyChangedEventArgs : PropertyChangedEventArgs, ISerializable
  {
    private readonly string _propertyName;

    public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context)
      : this()
    {
      _propertyName = info.GetValue("props", typeof(string)) as string;
    }

    /// <summary>
    /// The base is given null, so PropertyName must come from the override reading _propertyName.
    /// </summary>
    public SerializeablePropertyChangedEventArgs() : base(null)
    {
    }

    /// <summary>
    /// wrappedEventArgs must not be null.
    /// </summary>
    public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs) : base(null)
    {
      _propertyName = wrappedEventArgs.PropertyName;
    }

    public override string PropertyName
    {
      get
      {
        return _propertyName;
      }
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("props", PropertyName, typeof(string));
    }
  }
}
