/*
 * Holds a container version and an array of firmware entries, and reads their header data back
 * from a compact XML form. That form has A elements holding lists of C elements, and S elements
 * with N (name) and V (value) attributes. LoadHeader clears the current entries and walks the
 * document. Each C inside the A named Firmware becomes a new FirmwareVar, filled by
 * LoadFirmwareHeader, which hands nested ReleaseNotes and ModuleCodes arrays to per-item loaders.
 * Subtree readers keep each step inside its element, and unknown scalar names go to the virtual
 * LoadHeaderItem.
 */
namespace Zallevia.Firmware.CPX
{
  using System;
  using System.Globalization;
  using System.IO;
  using System.Xml;
  using Zallevia.Data;
  using Zallevia.EditorSDK.Data;

  public class FirmwareContainer : VariableCollection
  {
    private readonly IntVar containerVersionVar;
    private readonly ArrayVar firmwareVars;

    public FirmwareContainer(int containerVersion, FirmwareVar firmwareVar)
    {
      Add(containerVersionVar = new IntVar("ContainerVersion"));
      containerVersionVar.Value = containerVersion;
      containerVersionVar.SaveMode = Variable.SaveModes.Save;
      // The FirmwareVar passed in is the item template of this array, and loading casts each
      // AddNew result to FirmwareVar. Both members are marked for saving.
      Add(firmwareVars = new ArrayVar("Firmware", firmwareVar));
      firmwareVars.SaveMode = Variable.SaveModes.Save;
    }

    /// <summary>
    /// Saves the container in the compact form (S/C/A elements) that LoadHeader and LoadData read.
    /// </summary>
    public void SaveCompactData(string filename)
    {
      // FileMode.Create overwrites an existing file. The items come from the parameterless
      // SaveCompactData overload.
      var list = new Zallevia.Common.Parameter.ctParameterDataList { Items = SaveCompactData() };
      using (var stream = new FileStream(filename, FileMode.Create))
        Zallevia.Common.Parameter.ParaList.DataSerializer.Serialize(stream, list);
    }

    protected static int GetIntValue(string value)
    {
      // Null or empty text counts as 0. Any other text goes to int.Parse, so a non-numeric value
      // throws out of the load.
      return string.IsNullOrEmpty(value) ? 0 : int.Parse(value);
    }

    public void LoadHeader(DataReader file)
    {
      // The XmlReader closes the stream when it is disposed.
      var fileStream = file.CreateStream();
      var readerSettings = new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true, CloseInput = true };
      using (var reader = XmlReader.Create(fileStream, readerSettings))
      {
        this.LoadHeader(reader);
      }
    }

    private void LoadHeader(XmlReader reader)
    {
      // Clearing first means a load replaces the existing entries rather than adding to them.
      // ContainerVersion keeps its old value when the document has no ContainerVersion S element.
      RemoveFirmwareVars();

      while (reader.Read())
        if (reader.NodeType == XmlNodeType.Element)
          switch (reader.Name)
          {
            case "A":
              {
                // For any other A element the loop simply reads on, so its child elements pass
                // through this same switch.
                if (reader.GetAttribute("N") != FirmwareVar.FIRMWARE)
                  break;
                using (var arrayReader = reader.ReadSubtree())
                {
                  while (arrayReader.Read())
                    if (arrayReader.NodeType == XmlNodeType.Element && arrayReader.Name == "C")
                    {
                      // Disposing each subtree reader leaves arrayReader at the end of that C
                      // element, so the next Read moves on to the following item.
                      using (var complexReader = arrayReader.ReadSubtree())
                        this.LoadFirmwareHeader(complexReader, (FirmwareVar)firmwareVars.AddNew());
                    }
                }
              }
              break; ;

            case "S":
              {
                var name = reader.GetAttribute("N");
                var value = reader.GetAttribute("V");
                if (name != null && value != null)
                  switch (name)
                  {
                    case "ContainerVersion":
                      ContainerVersion = GetIntValue(value);
                      break;
                  }
              }
              break;
          }
    }

    private void LoadFirmwareHeader(XmlReader reader, FirmwareVar fwVar)
    {
      while (reader.Read())
        if (reader.NodeType == XmlNodeType.Element)
          switch (reader.Name)
          {
            case "A":
              switch (reader.GetAttribute("N"))
              {
                case FirmwareVar.RELEASENOTES :
                  using (var arrayReader = reader.ReadSubtree())
                  {
                    LoadReleaseNotes(arrayReader, fwVar);
                  }
                  break; ;

                case FirmwareVar.MODULECODES:
                  using (var arrayReader = reader.ReadSubtree())
                  {
                    LoadModuleCodes(arrayReader, fwVar);
                  }
                  break; ;

                default:
                  // An unknown array is read through a subtree reader and dropped, so its nested S
                  // elements are not taken as firmware fields.
                  using (reader.ReadSubtree())
                  {
                  }
                  break;
              }
              break; ;

            case "S":
              {
                var name = reader.GetAttribute("N");
                var value = reader.GetAttribute("V");
                // Scalars missing N or V are ignored, and so is every scalar when fwVar is null.
                if (name != null && value != null && (fwVar != null))
                  switch (name)
                  {
                    case FirmwareVar.STRUCTVERSION:
                      fwVar.StructVersion = GetIntValue(value);
                      break;
                    case FirmwareVar.DEVICENAME:
                      fwVar.DeviceName = value;
                      break;
                    case FirmwareVar.DEVICETYPE:
                      fwVar.DeviceType = value;
                      break;
                    case FirmwareVar.FILENAME:
                      fwVar.Filename = value;
                      break;
                    case FirmwareVar.DATE:
                      // A date that fails to parse is ignored, and the new entry keeps the Date it
                      // already had.
                      try
                      {
                        fwVar.Date = DateTime.Parse(value, CultureInfo.InvariantCulture);
                      }
                      catch
                      {
                      }
                      break;
                    case FirmwareVar.SWREVISION:
                      fwVar.SWRevision = value;
                      break;
                    case FirmwareVar.HWREVISIONS:
                      // The text passes through the CSVVar setter, so '3,5' is stored as '3, 5'.
                      fwVar.SetHWRevisions(value);
                      break;
                    case FirmwareVar.PROTOCOLNAME :
                      fwVar.ProtocolName = value;
                      break;
                    default:
                      // Names not handled above go to LoadHeaderItem, which does nothing here and
                      // which derived containers can override.
                      LoadHeaderItem(name, value, fwVar);
                      break;
                  }
              }
              break;
          }
    }

    protected virtual void LoadHeaderItem(string name, string value, FirmwareVar fwVar)
    {
    }

    private static void LoadModuleCodes(XmlReader reader, FirmwareVar fwVar)
    {
      while (reader.Read())
        if (reader.NodeType == XmlNodeType.Element && reader.Name == "C")
        {
          using (var complexReader = reader.ReadSubtree())
            FirmwareContainer.LoadModuleCode(complexReader, fwVar);
        }
    }

    private static void LoadReleaseNotes(XmlReader reader, FirmwareVar fwVar)
    {
      while (reader.Read())
        if (reader.NodeType == XmlNodeType.Element && reader.Name == "C")
        {
          using (var complexReader = reader.ReadSubtree())
            FirmwareContainer.LoadReleaseNote(complexReader, fwVar);
        }
    }

    private static void LoadModuleCode(XmlReader moduleCodeReader, FirmwareVar fwVar)
    {
      // A code that is not present stays 0, and Convert.ToUInt32 also returns 0 when the V
      // attribute is missing. One module code is added per C element even if the element holds no
      // S items.
      var moduleCode = (uint)0;
      var subModuleCode = (uint)0;
      while (moduleCodeReader.Read())
        if (moduleCodeReader.NodeType == XmlNodeType.Element && moduleCodeReader.Name == "S")
        {
          var name = moduleCodeReader.GetAttribute("N");
          var value = moduleCodeReader.GetAttribute("V");
          switch (name)
          {
            case ModuleVar.MODULECODE:
              moduleCode = Convert.ToUInt32(value);
              break;
            case ModuleVar.SUBMODULECODE:
              subModuleCode = Convert.ToUInt32(value);
              break;
          }
        }

      fwVar.AddModuleCode(moduleCode, subModuleCode);
    }

    private static void LoadReleaseNote(XmlReader releaseNoteReader, FirmwareVar fwVar)
    {
      // A missing Lang or Text scalar leaves an empty string, but an S element of either name
      // without V sets that field to null.
      var language = string.Empty;
      var releaseNote = string.Empty;
      while (releaseNoteReader.Read())
        if (releaseNoteReader.NodeType == XmlNodeType.Element && releaseNoteReader.Name == "S")
        {
          var name = releaseNoteReader.GetAttribute("N");
          var value = releaseNoteReader.GetAttribute("V");
          switch (name)
          {
            case ReleaseNoteVar.LANGUAGE :
              language = value;
              break;
            case ReleaseNoteVar.TEXT :
              releaseNote = value;
              break;
          }
        }

      fwVar.AddReleaseNote(language, releaseNote);
    }

    public int ContainerVersion
    {
      get
      {
        return containerVersionVar.Value;
      }
      // The setter is private, so only loading changes the version after construction.
      private set
      {
        containerVersionVar.Value = value;
      }
    }

    public FirmwareVar[] FirmwareVars
    {
      get
      {
        // Returns a snapshot array, so changing it does not alter the collection. An item that is
        // not a FirmwareVar makes the cast throw.
        var firmwareVersions = new System.Collections.Generic.List<FirmwareVar>(firmwareVars.Count);
        foreach (FirmwareVar item in firmwareVars)
          firmwareVersions.Add(item);
        return firmwareVersions.ToArray();
      }
    }

    public void AddFirmwareVar(Variable firmwareVar)
    {
      this.firmwareVars.Add(firmwareVar, "Firmware");
    }

    public void RemoveFirmwareVar(Variable firmwareVar)
    {
      this.firmwareVars.Remove(firmwareVar);
    }

    public void RemoveFirmwareVars()
    {
      firmwareVars.Clear();
    }
  }
}
