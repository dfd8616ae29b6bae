/*
 * Represents one firmware entry as a complex variable whose named child variables hold its
 * descriptive fields plus two arrays, module codes and release notes. The string constants serve
 * both as those child names and as the N attribute values FirmwareContainer matches while loading.
 * The typed properties read and write the children. The list properties return new collections
 * built from the arrays, and their protected setters clear and refill the arrays through
 * AddModuleCode and AddReleaseNote.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.Data;

namespace Zallevia.Firmware.CPX
{
  public class FirmwareVar : ComplexVar
  {
    public const string FIRMWARE = "Firmware";
    public const string STRUCTVERSION = "StructVersion";
    public const string DEVICENAME = "DeviceName";
    public const string DEVICETYPE = "DeviceType";
    public const string MODULECODES = "ModuleCodes";
    public const string FILENAME = "Filename";
    public const string RELEASENOTES = "ReleaseNotes";
    public const string SWREVISION = "SWRevision";
    public const string DATE = "Date";
    public const string HWREVISIONS = "HWRevisions";
    public const string PROTOCOLNAME = "ProtocolName";

    private readonly IntVar structVersionVar;
    private readonly StringVar filenameVar;
    private readonly StringVar deviceNameVar;
    private readonly StringVar deviceTypeVar;
    private readonly ArrayVar moduleCodesVar;
    private readonly DateTimeVar dateVar;
    private readonly StringVar swRevisionVar;
    private readonly ArrayVar releaseNotesVar;
    private readonly CSVVar hwRevisionsVar;
    private readonly StringVar protocolNameVar;

    /// <summary>
    /// Each child is added under its constant name. The copy constructor looks the children up by
    /// those same names, so any rename has to be made in both places.
    /// </summary>
    public FirmwareVar(int structVersion)
    {
      SetName(FirmwareVar.FIRMWARE);
      Add(this.structVersionVar = new IntVar(FirmwareVar.STRUCTVERSION));
      this.structVersionVar.Value = structVersion;
      Add(this.deviceNameVar = new StringVar(FirmwareVar.DEVICENAME));
      Add(this.deviceTypeVar = new StringVar(FirmwareVar.DEVICETYPE));
      Add(this.moduleCodesVar = new ArrayVar(FirmwareVar.MODULECODES, new ModuleVar()));
      Add(this.filenameVar = new StringVar(FirmwareVar.FILENAME));
      Add(this.dateVar = new DateTimeVar(FirmwareVar.DATE) );
      var now = System.DateTime.Now;
      // The date defaults to today's local date with the time set to midnight.
      this.dateVar.Value = new DateTime(now.Year, now.Month, now.Day);
      Add(this.swRevisionVar = new StringVar(FirmwareVar.SWREVISION));
      Add(this.hwRevisionsVar = new CSVVar(FirmwareVar.HWREVISIONS));
      Add(this.protocolNameVar = new StringVar(PROTOCOLNAME));
      Add(this.releaseNotesVar = new ArrayVar(FirmwareVar.RELEASENOTES, new ReleaseNoteVar()));
    }

    /// <summary>
    /// After the base constructor has run, the fields are re-bound by looking up each child by
    /// name. Each name must resolve to a child of the matching type.
    /// </summary>
    protected FirmwareVar(FirmwareVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {
      this.structVersionVar = (IntVar)this[FirmwareVar.STRUCTVERSION];
      this.deviceNameVar = (StringVar)this[FirmwareVar.DEVICENAME];
      this.deviceTypeVar = (StringVar)this[FirmwareVar.DEVICETYPE];
      this.moduleCodesVar = (ArrayVar)this[FirmwareVar.MODULECODES];
      this.filenameVar = (StringVar)this[FirmwareVar.FILENAME];
      this.swRevisionVar = (StringVar)this[FirmwareVar.SWREVISION];
      this.dateVar = (DateTimeVar)this[FirmwareVar.DATE];
      this.releaseNotesVar = (ArrayVar)this[FirmwareVar.RELEASENOTES];
      this.hwRevisionsVar = (CSVVar)this[FirmwareVar.HWREVISIONS];
      this.protocolNameVar = (StringVar)this[PROTOCOLNAME];
    }

    public int StructVersion
    {
      get
      {
        return this.structVersionVar.Value;
      }
      // The setter is internal, so only this assembly, for example FirmwareContainer's loader, can
      // change the struct version.
      internal set
      {
        this.structVersionVar.Value = value;
      }
    }

    public String DeviceName
    {
      get
      {
        return deviceNameVar.Value;
      }
      set
      {
        deviceNameVar.Value = value;
      }
    }

    public String DeviceType
    {
      get
      {
        return deviceTypeVar.Value;
      }
      set
      {
        deviceTypeVar.Value = value;
      }
    }

    public System.Collections.Generic.List<ModuleVar> ModuleCodes
    {
      get
      {
        // Builds a fresh list on each call, so adding to or removing from it leaves the stored
        // codes unchanged. Use AddModuleCode or ClearModuleCodes to change them.
        var moduleCodes = new System.Collections.Generic.List<ModuleVar>(moduleCodesVar.Count);
        foreach (ModuleVar item in moduleCodesVar)
          moduleCodes.Add(item);
        return moduleCodes;
      }
      protected set
      {
        // Clearing first makes the assigned list fully replace the stored codes.
        moduleCodesVar.Clear();
        foreach (var moduleCode in value)
        {
          AddModuleCode(moduleCode.ModuleCode, moduleCode.SubModuleCode);
        }
      }
    }

    public void AddModuleCode(uint moduleCode, uint subModuleCode)
    {
      // The AddNew result is cast to ModuleVar, which matches the template given to the array.
      // Duplicate pairs are not rejected.
      var moduleVar = (ModuleVar)this.moduleCodesVar.AddNew();
      moduleVar.ModuleCode = moduleCode;
      moduleVar.SubModuleCode = subModuleCode;
    }

    public bool ContainsModuleCode(uint moduleCode, uint subModuleCode)
    {
      // Linear scan that returns true only when one stored entry matches both the code and the
      // subcode.
      foreach (ModuleVar moduleVar in moduleCodesVar)
        if (moduleVar.ModuleCode == moduleCode && moduleVar.SubModuleCode == subModuleCode)
          return true;
      return false;
    }

    public String Filename
    {
      get
      {
        return filenameVar.Value;
      }
      set
      {
        filenameVar.Value = value;
      }
    }

    public String SWRevision
    {
      get
      {
        return swRevisionVar.Value;
      }
      set
      {
        swRevisionVar.Value = value;
      }
    }

    public DateTime Date
    {
      get
      {
        return dateVar.Value;
      }
      set
      {
        dateVar.Value = value;
      }
    }

    public string GetReleaseNote(string language)
    {
      return GetReleaseNote(language, "EN");
    }

    /// <summary>
    /// An exact language match, ignoring case with invariant culture, returns at once. Otherwise
    /// the last default-language note seen is returned, or an empty string if there is none. With
    /// notes DE and EN, 'de' gives the DE text and 'fr' gives the EN text.
    /// </summary>
    public string GetReleaseNote(string language, string defaultLanguage)
    {
      var releaseNote = string.Empty;
      foreach (ReleaseNoteVar releaseNoteVar in releaseNotesVar)
      {
        if (StringComparer.InvariantCultureIgnoreCase.Equals(releaseNoteVar.Lang, language))
          return releaseNoteVar.Text;
        if (StringComparer.InvariantCultureIgnoreCase.Equals(releaseNoteVar.Lang, defaultLanguage))
          releaseNote = releaseNoteVar.Text;
      }
      return releaseNote;
    }

    public KeyValuePair<string, string>[] ReleaseNotes
    {
      get
      {
        // Pairs are Lang then Text, in stored order. The array is newly built, so edits to it are
        // not stored.
        var releaseNote = new List<KeyValuePair<string, string>>(releaseNotesVar.Count);
        foreach (ReleaseNoteVar releaseNoteVar in releaseNotesVar)
          releaseNote.Add(new KeyValuePair<string, string>(releaseNoteVar.Lang, releaseNoteVar.Text));
        return releaseNote.ToArray();
      }
      protected set
      {
        releaseNotesVar.Clear();
        foreach (KeyValuePair<string, string> releaseNote in value)
        {
          AddReleaseNote(releaseNote.Key, releaseNote.Value);
        }
      }
    }

    public void AddReleaseNote(String language, String text)
    {
      var releaseNoteVar = (ReleaseNoteVar)releaseNotesVar.AddNew();
      releaseNoteVar.Lang = language;
      releaseNoteVar.Text = text;
    }

    public bool ContainsReleaseNote(string language)
    {      
      foreach (ReleaseNoteVar releaseNoteVar in releaseNotesVar)
      {
        // Uses the same case-insensitive invariant comparison as GetReleaseNote.
        if (StringComparer.InvariantCultureIgnoreCase.Equals(releaseNoteVar.Lang, language))
          return true;
      }
      return false;
    }

    public int[] HWRevisions
    {
      get
      {
        // Parsed from the stored CSV text on each call, so '3, 5' gives [3, 5].
        return hwRevisionsVar.ToArray();
      }
      protected set
      {
        hwRevisionsVar.Value = CSVVar.IntArray2CSV(value);
      }
    }

    public void SetHWRevisions(string hwRevisions)
    {
      // The raw text is normalised by the CSVVar Value setter, so entries that cannot be parsed
      // are lost here.
      hwRevisionsVar.Value = hwRevisions;
    }

    public String ProtocolName
    {
      get 
      {
        return protocolNameVar.Value; 
      }
      set
      {
        protocolNameVar.Value = value;
      }
    }

    public void ClearReleaseNotes()
    {
      releaseNotesVar.Clear();
    }

    public void ClearModuleCodes()
    {
      moduleCodesVar.Clear();
    }
  }
}
