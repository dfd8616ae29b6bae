/*
 * Reads a firmware description from XML into the Firmware type through XmlSerializer and exposes
 * its release data as plain values. Both constructors parse at once. A parse failure does not
 * throw: it leaves IsValid false and keeps the exception for GetLastError. Most getters fall back
 * to an empty string, null or DateTime.MinValue when nothing was parsed, but Components needs a
 * parsed description.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace Zallevia.Scan.TaltetoMulticast.Firmware
{
  public class FirmwareDescriptionWrapper
  {
    private Zallevia.Scan.TaltetoMulticast.Firmware.Firmware firmware;
    private Exception lastException;

    public bool IsValid { get; private set; }

    public string GetLastError => this.lastException != null ? this.lastException.Message : string.Empty;

    public DateTime Date => this.firmware != null ? Convert.ToDateTime(this.firmware.Release.Date, (IFormatProvider) new DateTimeFormatInfo()
    {
      MonthDayPattern = "yyyy-MM-dd"
    }) : DateTime.MinValue;

    public string Version => this.firmware != null ? this.firmware.Release.Version : "";

    /// <summary>
    /// Turns every line break into CRLF. Existing CRLF pairs are first reduced to LF, so
    /// "a\r\nb\nc" becomes "a\r\nb\r\nc" and never gets a doubled CR.
    /// </summary>
    public string Description => this.firmware != null ? this.firmware.Release.Description.Replace("\r\n", "\n").Replace("\n", "\r\n") : "";

    public string[] SupportedTypes => this.firmware?.SupportedTypes;

    public string[] UnsupportedTypes => this.firmware?.UnsupportedTypes;

    public FirmwareDescriptionWrapper(string file) => this.Deserialize(file);

    public FirmwareDescriptionWrapper(Stream stream) => this.Deserialize(stream);

    public string GetSupportedTypes() => this.firmware == null ? string.Empty : this.GetCommaSeperatedString(this.SupportedTypes);

    public string GetUnsupportedTypes() => this.firmware == null ? string.Empty : this.GetCommaSeperatedString(this.UnsupportedTypes);

    /// <summary>
    /// Keys components by Name, and Dictionary.Add throws if two components share a name. Release
    /// is read without a null check, so this getter needs a successfully parsed description.
    /// </summary>
    public Dictionary<string, Component> Components
    {
      get
      {
        Dictionary<string, Component> components = new Dictionary<string, Component>();
        if (this.firmware.Release.Component != null)
        {
          foreach (Component component in this.firmware.Release.Component)
            components.Add(component.Name, component);
        }
        return components;
      }
    }

    /// <summary>
    /// Compares case-insensitively by upper-casing both sides with the invariant culture, so "ab-1"
    /// matches "AB-1". A null or empty supported list yields false, and UnsupportedTypes is not
    /// consulted.
    /// </summary>
    public bool IsCompatible(string type)
    {
      if (this.SupportedTypes != null && this.SupportedTypes.GetLength(0) > 0)
      {
        foreach (string supportedType in this.SupportedTypes)
        {
          if (supportedType.ToUpper(CultureInfo.InvariantCulture) == type.ToUpper(CultureInfo.InvariantCulture))
            return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Appends ", " after each item and then trims the trailing separator: {"A","B"} builds "A, B,
    /// " and returns "A, B". Null or empty input returns an empty string.
    /// </summary>
    private string GetCommaSeperatedString(string[] stringArray)
    {
      string str = "";
      if (stringArray == null)
        return str;
      foreach (string @string in stringArray)
      {
        str = str + @string + ", ";
      }
      return str.TrimEnd(' ', ',');
    }

    private void Deserialize(string file)
    {
      using (FileStream fileStream = new FileStream(file, FileMode.Open))
        this.Deserialize((Stream) fileStream);
    }

    /// <summary>
    /// Clears the previous error first, so GetLastError only reports this parse. The stream is
    /// closed in the finally block whether or not parsing succeeded.
    /// </summary>
    private void Deserialize(Stream stream)
    {
      this.lastException = null;
      try
      {
        try
        {
          this.firmware = new XmlSerializer(typeof (Zallevia.Scan.TaltetoMulticast.Firmware.Firmware)).Deserialize(stream) as Zallevia.Scan.TaltetoMulticast.Firmware.Firmware;
          this.IsValid = true;
        }
        catch (Exception ex)
        {
          this.IsValid = false;
          this.lastException = ex;
        }
      }
      finally
      {
        stream?.Close();
      }
    }
  }
}
