/*
 * A base page for axis-specific pages that declares the axis index and the upload and download
 * method names. Each getter throws NotImplementedException, so a derived page must override every
 * one that its code reads.
 */
#region Using Directives
using System;
using Zallevia.TORNETOR.PlugInBase.Framework.Communication;
using Zallevia.TORNETOR.PlugInBase.Diagnostics;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
#endregion
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
  public class AxisMainPage : CMAXMainPage
  {
    #region Properties
    #region AxisIndex
    virtual protected int AxisIndex
    {
      get { throw new NotImplementedException(); }
    }
    #endregion
    #region UploadMethod
    virtual protected string UploadMethod
    {
      get { throw new NotImplementedException(); }
    }
    #endregion
    #region DownloadMethod
    virtual protected string DownloadMethod
    {
      get { throw new NotImplementedException(); }
    }
    #endregion
    #endregion
  }
}
