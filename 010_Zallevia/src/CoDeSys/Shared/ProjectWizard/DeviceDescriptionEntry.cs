using System;
using System.Collections.Generic;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.CoDeSys.Shared.ProjectWizard
{
  /// <summary>
  /// Comparer for sorting device descriptions in managed content lists.
  /// A device description object will be stored.
  /// </summary>
  class DeviceDescriptionEntry : IComparable<DeviceDescriptionEntry>
  {
    #region Vars

    /// <summary>
    /// Stored the current device description
    /// </summary>
    private IDeviceDescription _deviceDescription;
    #endregion

    #region compare methods


    /// <summary>
    /// Compares the current device description to another entry in a ManagedContent list.
    /// Compare bases on device id, type and version, otherwise on the device name
    /// </summary>
    /// <param name="other">Other <see cref="DeviceDescriptionEntry"/> to which this <see cref="DeviceDescriptionEntry"/> object is compared. </param>
    /// <returns>Less than zero: This object is less than the 'other' parameter.
    ///  Zero: This object is equal to 'other'.
    /// 	 * Greater than zero: This object is greater than 'other'.</returns>
    public int CompareTo(DeviceDescriptionEntry other)
    {
      // A null entry sorts before any real entry.
      if (other == null)
      {
        return 1;
      }
      // Entries whose id and type are equal are ordered by version; all others are ordered by
      // device name, so two different devices with the same name compare as equal.
      DeviceIdAndType thisId = new DeviceIdAndType(DeviceDescription.DeviceIdentification.Id, DeviceDescription.DeviceIdentification.Type);
      DeviceIdAndType otherId = new DeviceIdAndType(other.DeviceDescription.DeviceIdentification.Id, other.DeviceDescription.DeviceIdentification.Type);
      if (thisId.Equals(otherId))
      {
        try
        {
          // Version needs at least major.minor, so a null, empty or single-number version throws
          // and falls back to the catch. Parsed versions compare numerically: 3.10.0 sorts after
          // 3.9.0, while the ordinal fallback would put it first.
          var thisVersion = new Version(DeviceDescription.DeviceIdentification.Version);
          var otherVersion = new Version(other.DeviceDescription.DeviceIdentification.Version);
          return thisVersion.CompareTo(otherVersion);
        }
        catch
        {
          // Any exception lands here; the fallback compares the "Name (Vendor), Version" text
          // ordinally.
          return string.CompareOrdinal(ToString(), other.ToString());
        }
      }
      else
      {
        // Ordinal comparison is case-sensitive, so "abc" sorts after "Xyz".
        return string.CompareOrdinal(DeviceDescription.DeviceInfo.Name, other.DeviceDescription.DeviceInfo.Name);
      }
    }

    #endregion

    /// <summary>
    /// Returns the current device description
    /// </summary>
    public IDeviceDescription DeviceDescription
    {
      get { return _deviceDescription; }
      private set 
      {
        // Null is rejected here so CompareTo and ToString can dereference the description without
        // further checks.
        if (value == null)
        {
          throw new ArgumentNullException("deviceDescription");
        }
      
        _deviceDescription = value; 
      }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="deviceDescription">Device description for the entry</param>
    public DeviceDescriptionEntry(IDeviceDescription deviceDescription)
    {
      DeviceDescription = deviceDescription;
    }

    #region overrides

    /// <summary>
    /// Returns a string representation of the current object.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      return string.Format("{0} ({1}), {2}",
        DeviceDescription.DeviceInfo.Name, 
        DeviceDescription.DeviceInfo.Vendor, 
        DeviceDescription.DeviceIdentification.Version);
    }
    #endregion

  }
}
