/*
 * Declares a metadata attribute for classes, structs and enums that holds author, revision and
 * date strings as given to the constructor. Each is exposed by a settable property over a private
 * field, and nothing here checks or parses the values.
 */
using System;

namespace Talteto.CoreLibrary.SourceCodeControl
{
  [AttributeUsage(
    AttributeTargets.Class
    | AttributeTargets.Struct
    | AttributeTargets.Enum)]
  public sealed class VersionAttribute : Attribute
  {
    public VersionAttribute(string author, string revision, string date)
    {
      Author = author;
      Revision = revision;
      Date = date;
    }

    #region AttributeProperties
    public string Author
    {
      get { return mAuthor; }
      set { mAuthor = value; }
    }

    public string Revision
    {
      get { return mRevision; }
      set { mRevision = value; }
    }

    public string Date
    {
      get { return mDate; }
      set { mDate = value; }
    }
    #endregion

    #region Fields
    string mAuthor;
    string mRevision;
    string mDate;
    #endregion
  }
}
