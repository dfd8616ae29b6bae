/*
 * Event data that carries a command text and the answer text for it, both as plain settable
 * strings with no checks.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.Unit;
using Zallevia.Common.Xml;

namespace Zallevia.Firmware.CPX
{
  public class ComandSentEventArgs : EventArgs
  {
    public ComandSentEventArgs()
    {
    }

    public string Command
    {
      get;
      set;
    }

    public string Answer
    {
      get;
      set;
    }
  }
}
