/*
 * PropertyChangedEventArgs whose property name survives serialization. The base is built with a
 * null name and the real name lives in _propertyName, which the overridden PropertyName returns.
 * GetObjectData and the serialization constructor write and read that name under the key "props".
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
  [Serializable]
  public class SerializeablePropertyChangedEventArgs : PropertyChangedEventArgs , ISerializable
  {
    private readonly string _propertyName;

    public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context) : this()
    {
      _propertyName = (string)info.GetValue("props", typeof(string));
    }

    public SerializeablePropertyChangedEventArgs() : base(null)
    {
    }

    /// <summary>
    /// Copies only the property name from any existing args.
    /// </summary>
    public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs)
      : base(null)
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
