using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CoDeSys.Management;

namespace Zallevia.CoDeSys.Shared
{
  /// <summary>
  /// base class for Zallevia device management entries
  /// </summary>
  public abstract class ManagementBase :
      IDeviceManagement2, IDeviceManagement1, IDeviceManagement, IObjectFactory
  {

    #region IDeviceManagement interfaces
    #region IDeviceManagement2 interfaces

    #region IDeviceManagement2.IsSupported()
    /// <summary>
    /// Each derived management decides which devices it handles; there is no default.
    /// </summary>
    public abstract bool IsSupported(IDeviceObject device);
    #endregion


    #region IDeviceManagement2.DeviceImage
    /// <summary>
    /// the image shown in the image list control
    /// </summary>
    public virtual Image DeviceImage { get { return null; } }

    #endregion
    #region IDeviceManagement2.Settings 2012-10-09
    /// <summary>
    /// Get a user control for editing device properties.
    /// </summary>
    /// <returns> a user control for editing device properties </returns>
    public virtual Control Settings
    {
      get { return null; }
    }
    #endregion IDeviceManagement2.Settings

    #region IDeviceManagement2.UpdateCallback 2012-10-09
    /// <summary>
    /// Get or set the UpdateCallback function of the Device Management.
    /// </summary>
    /// <returns>Get: Return the UpdateCallback function</returns>
    /// <value value = "[Delegate]">
    /// Set: The given function is called, if the Device Management wants to update the Settings.
    /// </value>
    public virtual EventHandler UpdateCallback { get { return null; } set { } }

    #endregion IDeviceManagement2.UpdateCallback

    #endregion IDeviceManagement2 interfaces






    #region IDeviceManagement1 interfaces

    #region IDeviceManagement1.DeviceChanging
    /// <summary>
    /// Info that the given device will be changed
    /// </summary>
    /// <param name="projectHandle"></param>
    /// <param name="device"></param>
    /// <param name="changeType"></param>
    /// <param name="param"></param>
    /// <returns></returns>
    public virtual bool DeviceChanging(int projectHandle, IDeviceObject device, Zallevia.CoDeSys.Management.ChangeType changeType, object param)
    {
      return false;
    }
    #endregion

    #region IDeviceManagement.DeviceChanged
    /// <summary>
    /// Info that the given device was changed 
    /// </summary>
    /// <param name="projectHandle"></param>
    /// <param name="device"></param>
    /// <param name="changeType"></param>
    /// <param name="param"></param>
    public void DeviceChanged(int projectHandle, IDeviceObject device, Zallevia.CoDeSys.Management.ChangeType changeType, object param)
    {
      // The changed device is passed as its own root, unlike ObjectChanged, which receives a
      // separate root device.
      InnerDeviceChanged(projectHandle, device, device, changeType);
    }
    #endregion

    #region IDeviceManagement.ObjectChanging
    /// <summary>
    /// Info that the given device object will be changed
    /// </summary>
    /// <param name="projectHandle"></param>
    /// <param name="rootDevice"></param>
    /// <param name="obj"></param>
    /// <param name="changeType"></param>
    /// <param name="param"></param>
    /// <returns></returns>
    public virtual bool ObjectChanging(int projectHandle, IDeviceObject rootDevice, IObject obj, Zallevia.CoDeSys.Management.ChangeType changeType, object param)
    {
      return false;
    }
    #endregion

    #region IDeviceManagement.ObjectChanged
    /// <summary>
    /// Info that the given device object was changed
    /// </summary>
    /// <param name="projectHandle"></param>
    /// <param name="rootDevice"></param>
    /// <param name="obj"></param>
    /// <param name="changeType"></param>
    /// <param name="param"></param>
    public void ObjectChanged(int projectHandle, IDeviceObject rootDevice, IObject obj, Zallevia.CoDeSys.Management.ChangeType changeType, object param)
    {
      // Objects that are not devices arrive as null here; connector constraints are still updated,
      // but the removal step is skipped.
      InnerDeviceChanged(projectHandle, rootDevice, obj as IDeviceObject, changeType);
    }
    #endregion

    #region IDeviceManagement.GetDeviceId
    /// <summary>
    /// get the part consigning an ethernet id from 'ethernet &lt;ip adress in hex&gt;'.
    /// it can be converted to the decimal ip address.
    /// </summary>
    /// <param name="device">device identification ('ethernet &lt;ip adress in hex&gt;')</param>
    /// <returns>0 in case of error or not configured, or the hex value</returns>
    public static int GetDeviceId(IDeviceIdentification device)
    {
      int ret = 0;
      if (device != null)
      {
        // Only the token after the first space is read, so "ethernet 0A000001" gives 0x0A000001 =
        // 167772161; any further tokens are ignored.
        string[] result = device.Id.Split(new char[] { ' ' });
        // An Id without a space yields 0, the same result as a null device.
        if (result.Length > 1)
        {
          // Parsing yields 0 for non-hex text, including the empty token left by two
          // consecutive spaces, and beyond eight hex digits; eight digits with
          // the top bit set come out negative, e.g. FFFFFFFF gives -1.
          if (!int.TryParse(result[1], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out ret))
          {
            ret = 0;
          }
        }
      }
      return ret;
    }
    #endregion


    #endregion IDeviceManagement1 interfaces







    #region IDeviceManagement interfaces
    #region IDeviceManagement.GetAllowedDevices

    #region IDeviceManagement.GetAllowedDevices() variant 1
    /// <summary>
    /// get the allowed child devices under the given root.
    /// </summary>
    /// <param name="parent">the device identification of the device, these peers are requested</param>
    /// <returns>list of allowed devices</returns>
    public IList<IDeviceIdentification> GetAllowedDevices(IDeviceIdentification parent)
    {
      // A null root is passed, so overrides of the two-argument form must accept a missing root.
      return GetAllowedDevices(null, parent);
    }
    #endregion

    #region IDeviceManagement.GetAllowedDevices() variant 2
    /// <summary>
    /// get the allowed child devices under the given root.
    /// </summary>
    /// <param name="root">the device identification of the root device</param>
    /// <param name="parent">the device identification of the device, these peers are requested</param>
    /// <returns>list of allowed devices</returns>
    public virtual IList<IDeviceIdentification> GetAllowedDevices(IDeviceIdentification root, IDeviceIdentification parent)
    {
      // The base allows no child devices; the list is read-only, so callers cannot add to it.
      List<IDeviceIdentification> result = new List<IDeviceIdentification>();
      return result.AsReadOnly();
    }

    #endregion

    #endregion
    #endregion IDeviceManagement interfaces
    #endregion
    #region helper

    #region helper.InnerDeviceChanged

    /// <summary>
    /// the method checks if the supporting bus, connector have to be changed.
    /// </summary>
    /// <param name="projectHandle"></param>
    /// <param name="rootDevice"></param>
    /// <param name="deviceObject"></param>
    /// <param name="changeType"></param>
    private void InnerDeviceChanged(int projectHandle, IDeviceObject rootDevice, IDeviceObject deviceObject, Zallevia.CoDeSys.Management.ChangeType changeType)
    {
      // handle changed connector constraints
      Helper.UpdateConnectorConstraints(rootDevice, this, deviceObject, changeType);
      // 'remove' is done on primary thread to avoid error messages
      // in case of redraw actions that are refreshing gui parts that are currently
      // are on background thread
      if (changeType == Zallevia.CoDeSys.Management.ChangeType.Remove && deviceObject != null)
      {
        // Steps run in this order: connector constraints first, then removal of unsupported
        // devices on the primary thread, then the protected DeviceChanged hook. Removal runs only
        // for ChangeType.Remove with a non-null device.
        SystemInstances.Engine.InvokeInPrimaryThread(
          new Helper.RemoveUnsupportedDevicesDelegate(Helper.RemoveUnsupportedDevices),
          new object[] { projectHandle, deviceObject }, true);
      }
      // call implementation (handling e.g. version compatibilities)
      DeviceChanged(projectHandle, rootDevice, deviceObject, changeType);
    }
    /// <summary>
    /// implementation for deviceChanged interface
    /// </summary>
    /// <param name="projectHandle"></param>
    /// <param name="rootDevice"></param>
    /// <param name="deviceObject"></param>
    /// <param name="changeType"></param>
    protected virtual void DeviceChanged(int projectHandle, IDeviceObject rootDevice, IDeviceObject deviceObject, Zallevia.CoDeSys.Management.ChangeType changeType)
    {
    }
    #endregion

    #region helper.FindControl

    /// <summary>
    /// search a control (depth search) with the given type name
    /// </summary>
    /// <param name="control">control to search in sub controls for the given type</param>
    /// <param name="fullTypeName">full type name</param>
    /// <param name="depth">current level must be opend</param>
    /// <param name="maxDepth">max depth (-1 infinite)</param>
    /// <returns></returns>
    protected static Control FindControl(Control control, string fullTypeName, int depth, int maxDepth)
    {
      Control result = null;
      // A matching control is returned before its children are searched, so the shallowest match
      // on the path wins.
      if (control.GetType().FullName == fullTypeName)
      {
        result = control;
      }
      // Children are searched while the current depth is at most maxDepth, so starting at depth 0
      // with maxDepth 1 checks the control, its children and its grandchildren.
      if ((depth <= maxDepth) || (maxDepth == -1))
      {
        // sub controls
        for (int i = 0; (result == null) && (i < control.Controls.Count); i++)
        {
          // The loop stops at the first hit, so the earliest match in child order wins.
          result = FindControl(control.Controls[i], fullTypeName, depth + 1, maxDepth);
        }
      }
      return result;
    }

    #endregion
    #endregion helper



    #region IObjectFactory Members

    /// <summary>
    /// always returns 'false'
    /// </summary>
    /// <param name="parentObject"></param>
    /// <returns></returns>
    public bool AcceptsParentObject(IObject parentObject)
    {
      // This factory never accepts any parent object.
      return false;
    }

    /// <summary>
    /// always returns null
    /// </summary>
    /// <returns></returns>
    public IObject Create()
    {
      return null;
    }
    /// <summary>
    /// always returns null
    /// </summary>
    /// <param name="stBatchArguments"></param>
    /// <returns></returns>
    public IObject Create(string[] stBatchArguments)
    {
      return null;
    }

    /// <summary>
    /// implementation does nothing
    /// </summary>
    /// <param name="nProjectHandle"></param>
    /// <param name="guidObject"></param>
    public void ObjectCreated(int nProjectHandle, Guid guidObject)
    {
      // nothing
    }

    /// <summary>
    /// returns a empty string
    /// </summary>
    public string Description
    {
      get { return string.Empty; }
    }

    /// <summary>
    /// returns IObject type
    /// </summary>
    public Type ObjectType
    {
      get { return typeof(IObject); }
    }
    #region noimpl properties

    /// <summary>
    /// returns 'description'
    /// </summary>
    public string Name
    {
      // Name follows Description, so it is empty as well.
      get { return Description; }
    }

    public Type[] EmbeddedObjectTypes
    {
      // A new empty array is returned on each call.
      get { return new Type[] { }; }
    }

    public Icon LargeIcon
    {
      get { return null; }
    }


    public Guid Namespace
    {
      get { return Guid.Empty; }
    }

    public string ObjectBaseName
    {
      get { return string.Empty; }
    }

    public Control ObjectNameControl
    {
      get { return null; }
    }


    public Icon SmallIcon
    {
      get { return null; }
    }

    public Control WizardPage
    {
      get { return null; }
    }
    #endregion noimpl properties
    #endregion IObjectFactory Members
  } // class ManagementBase
}
