/*
 * Declares a metadata attribute for classes, structs and enums that records a name and a component
 * string, set by the constructor and readable or overwritable through properties backed by private
 * fields.
 */
using System;

namespace Talteto.CoreLibrary.SourceCodeControl
{
  [AttributeUsage(
    AttributeTargets.Class
    | AttributeTargets.Struct
    | AttributeTargets.Enum)]
  public sealed class AuthorAttribute : Attribute
  {
    public AuthorAttribute(string name, string component)
    {
      Name = name;
      Component = component;
    }

    #region AttributeProperties

    public string Name
    {
      get { return mName; }
      set { mName = value; }
    }

    public string Component
    {
      get { return mComponent; }
      set { mComponent = value; }
    }
    #endregion

    #region Fields
    string mName;
    string mComponent;
    #endregion
  }
}
