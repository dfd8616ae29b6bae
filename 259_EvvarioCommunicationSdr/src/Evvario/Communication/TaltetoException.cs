using System;
using System.ComponentModel;
using System.Text;

using Talteto.CoreLibrary.Resources;

namespace Evvario.Communication
{
  /// <summary>
  ///    K E B A _ W i n 3 2 _ E x c e p t i o n
  /// </summary>
  public class TaltetoException : System.ComponentModel.Win32Exception
  {
    #region Fields
    string mMessage = null;
    string mKey = null;
    static ResourceManagerEx sResMan = null;
    #endregion

    /// <summary>
    /// The base receives the Windows error code, so base.Message is the system text for that code.
    /// That text is the fallback whenever no resource string is found.
    /// </summary>
    public TaltetoException(Enum errorEnum, int windowsErrorNumber)
      : base(windowsErrorNumber)  // use native error code as exception parameter, by which it can be translated into an ErrorMessage by the native Win32 framework
    {
      try
      {
        // The resource key is "<enum type name>.<member name>". Enum.GetName returns null for an
        // undefined value, which gives a key ending in '.' that then falls back to the system
        // text.
        mKey = errorEnum.GetType().Name         // errorEnum type name is used as dot-separated prefix
          + '.'
          + Enum.GetName(errorEnum.GetType(), errorEnum); // enum value (e.g. ApiError)
      }
      catch (Exception ix)
      {
        // If the key cannot be built, the system text is fixed now, and Message never attempts a
        // lookup.
        mMessage = base.Message;
        System.Diagnostics.Trace.WriteLine("Error while retrieving resource string: " + ix.Message);
      }
    }

    /// <summary>
    /// Uses the default Windows error code 59 when the caller supplies none.
    /// </summary>
    public TaltetoException(Enum errorEnum)
      : this(errorEnum, 59)
    {
    }

    #region OverridesOfWin32Exception

    /// <summary>
    /// The text is resolved lazily on first read and cached. The resource lookup therefore uses the
    /// UI culture of the first reader, not the culture at construction.
    /// </summary>
    public override string Message
    {
      get
      {
        if (mMessage == null)
        {
          if (mKey != null)
          {
            mMessage = ResMan.GetString(mKey);
            if (mMessage == null)
              mMessage = base.Message;
          }
          else
          {
            mMessage = base.Message;
          }
        }
        return mMessage;
      }
    }
    #endregion

    #region Properties

    /// <summary>
    /// A single resource manager is created on first use and shared by all instances. The lock
    /// keeps concurrent first reads from creating two.
    /// </summary>
    private ResourceManagerEx ResMan
    {
      get
      {
        lock (typeof(TaltetoException))
        {
          if (sResMan == null)
            sResMan = new ResourceManagerEx(typeof(TaltetoException));
          return sResMan;
        }
      }
    }
    #endregion
  }

  #region Exception_CannotResolveToIpAddress
  ///<summary>For given host name no IP address could be determined.</summary>
  public class CannotResolveToIpAddressException : TaltetoException
  {
    public CannotResolveToIpAddressException(PlcError error)
      : base(error)
    {
    }
  }
  #endregion

  #region Exception_NotSupportedOnPlc
  /// <summary>
  ///    N o t S u p p o r t e d O n P l c E x c e p t i o n 
  /// </summary>
  public class NotSupportedOnPlcException : TaltetoException
  {
    public NotSupportedOnPlcException()
      : base(PlcError.NotSupportedOnPlc, 119)
    {
    }
  }
  #endregion

  #region Exception_Already_Connected
  ///<summary>Library tries to transmit "connect" command although it is connected already</summary>
  public class AlreadyConnectedException : Win32Exception
  {
    /// <summary>
    /// Not derived from TaltetoException, so the message is always the plain system text for the
    /// code, with no resource lookup.
    /// </summary>
    public AlreadyConnectedException()
      : base(85)
    {
    }
  }
  #endregion

  #region Exception_Not_Connected
  ///<summary>Library tries to transmit "disconnect" command although it is already disconnected</summary>
  public class NotConnectedException : Win32Exception
  {
    public NotConnectedException()
      : base(2250)
    {
    }
  }
  #endregion

  #region Exception_Timeout

  ///<summary>Timeout elapsed after time reserved for waiting on response</summary>
  public class TimeoutException : Win32Exception
  {
    public TimeoutException()
      : base(1460)
    {
    }
  }

  #endregion

  #region Exception_Protocol

  ///<summary>Protocol error</summary>
  public class ProtocolException : Win32Exception
  {
    #region Constructors...

    #region Definition

    ///<summary>Ctor</summary>
    public ProtocolException(string protocol)
      : base(8225)
    {
      mProtocol = protocol;
    }
    #endregion
    #endregion

    #region Overrides of Exception

    public override string Message
    {
      get
      {
        // Appends the protocol text on a new line. A null protocol appends nothing after the
        // newline.
        return base.Message + "\n" + mProtocol;
      }
    }
    #endregion

    #region Members
    string mProtocol;
    #endregion
  }

  #endregion

  #region Exception_DeviceWriteProtocol

  ///<summary>Device write fault</summary>
  public class DeviceWriteException : Win32Exception
  {
    #region Constructors...

    #region Definition

    ///<summary>Ctor</summary>
    public DeviceWriteException()
      : base(29)
    {
    }
    #endregion
    #endregion
  }

  #endregion

  #region Exception_DeviceRead

  ///<summary>Device read fault</summary>
  public class DeviceReadException : Win32Exception
  {
    #region Constructors...

    #region Definition

    ///<summary>Ctor</summary>
    public DeviceReadException()
      : base(30)
    {
    }
    #endregion
    #endregion
  }

  #endregion
}
