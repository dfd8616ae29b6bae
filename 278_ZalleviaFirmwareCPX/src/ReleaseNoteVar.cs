/*
 * Complex variable that holds one release note as a language string and a text string, used as
 * items in FirmwareVar's ReleaseNotes array.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.Data;

namespace Zallevia.Firmware.CPX
{
  public class ReleaseNoteVar : ComplexVar
  {
    public const string RELEASENOTE = "ReleaseNote";
    public const string LANGUAGE = "Lang";
    public const string TEXT = "Text";

    private readonly StringVar langVar;
    private readonly StringVar textVar;

    public ReleaseNoteVar()
    {
      SetName(ReleaseNoteVar.RELEASENOTE);
      // Lang and Text are also the N attribute values that LoadReleaseNote reads, and FirmwareVar
      // compares Lang ignoring case.
      Add(this.langVar = new StringVar(ReleaseNoteVar.LANGUAGE));
      Add(this.textVar = new StringVar(ReleaseNoteVar.TEXT));
    }

    /// <summary>
    /// The fields are re-bound by child name after the base constructor runs.
    /// </summary>
    protected ReleaseNoteVar(ReleaseNoteVar source, bool beginInit, bool excludeExpressions)
      : base(source, beginInit, excludeExpressions)
    {
      this.langVar = (StringVar)this[ReleaseNoteVar.LANGUAGE];
      this.textVar = (StringVar)this[ReleaseNoteVar.TEXT];
    }

    public string Lang
    {
      get
      {
        return this.langVar.Value;
      }
      set
      {
        this.langVar.Value = value;
      }
    }

    public string Text
    {
      get
      {
        return this.textVar.Value;
      }
      set
      {
        this.textVar.Value = value;
      }
    }
  }
}
