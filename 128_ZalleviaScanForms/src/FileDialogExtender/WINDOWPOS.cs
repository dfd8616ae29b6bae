/*
 * Mirrors the Win32 WINDOWPOS layout, and ToString prints the position, the size and the flags
 * named through SWP_Flags.
 */
using System;

namespace Zallevia.Scan.Forms.FileDialogExtender
{
  internal struct WINDOWPOS
  {
    public IntPtr hwnd;
    public IntPtr hwndAfter;
    public int x;
    public int y;
    public int cx;
    public int cy;
    public uint flags;

    public override string ToString()
    {
      return x + ":" + y + ":" + cx + ":" + cy + ":" + ((SWP_Flags)flags).ToString();
    }
  }
}
