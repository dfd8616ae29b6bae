/*
 * Turns each keyboard hook message into a KeyData: the WPF key comes from the virtual key in
 * wParam, and the modifiers are whatever is pressed at that moment. It then raises KeyDown or
 * KeyUp. A handler marks the key as consumed by calling SetProcessed, and Handle returns that
 * flag. KeyData is serializable and compares by key and modifiers, so it can cross domains and act
 * as a dictionary key.
 */
using System;
using System.Windows.Input;

namespace Zallevia.Plugin.Hosting.Hook
{
  public class KeyboardHook : GlobalHookTrapper
  {
#region Construction and Destruction

    public KeyboardHook() : base(GlobalHookTypes.KeyBoard, true)
    {
    }

#endregion

    protected override bool Handle(IntPtr wParam, IntPtr lParam)
    {
      int wParamValue = (int)wParam.ToInt64();
      var lParamValue = (int)lParam.ToInt64();
      var keyData = new KeyData(wParamValue, lParamValue, Keyboard.Modifiers);

      // Bit 31 of lParam is clear on key press and set on release: 0x00000001 is a KeyDown,
      // 0xC0000001 is a KeyUp.
      bool keyDown = (lParamValue & 0x80000000) == 0;
      return OnKey(keyDown ? KeyDown : KeyUp, keyData);
    }

    public event EventHandler<KeyboardHookEventArgs> KeyDown;
    public event EventHandler<KeyboardHookEventArgs> KeyUp;

    /// <summary>
    /// With no subscribers it returns false, so the key counts as not processed.
    /// </summary>
    protected virtual bool OnKey(EventHandler<KeyboardHookEventArgs> handler, KeyData key)
    {
      if (handler == null)
      {
        return false;
      }

      var args = new KeyboardHookEventArgs(key);
      handler(this, args);
      return args.Processed;
    }
  }

  public class KeyboardHookEventArgs
  {
    #region Construction and Destruction

    public KeyboardHookEventArgs(KeyData keyData)
    {
      KeyData = keyData;
    }

    #endregion

    #region Properties

    public KeyData KeyData { get; private set; }

    /// <summary>
    /// Stays false unless a handler calls SetProcessed.
    /// </summary>
    public bool Processed { get; private set; }

    #endregion

    #region Public Methods

    public void SetProcessed()
    {
      Processed = true;
    }

    #endregion
  }
  
  [Serializable]
  public struct KeyData
  {
    public KeyData(int wParam, int lParam, ModifierKeys modifierKeys)
    {
      Key = KeyInterop.KeyFromVirtualKey(wParam);
      ModifierKeys = modifierKeys;
    }

    public KeyData(Key key, ModifierKeys modifierKeys)
    {
      Key = key;
      ModifierKeys = modifierKeys;
    }

    public Key Key { get; }

    public ModifierKeys ModifierKeys { get; }

    /// <summary>
    /// Modifiers fill the upper 16 bits and the key the lower bits: modifiers 2 with key 44 give (2
    /// &lt;&lt; 16) + 44 = 131116.
    /// </summary>
    public override int GetHashCode()
    {
      return ((int)ModifierKeys << 16) + (int)Key;
    }

    public override bool Equals(object obj)
    {
      if (!(obj is KeyData))
      {
        return false;
      }

      var other = (KeyData)obj;
      return Key == other.Key && ModifierKeys == other.ModifierKeys;
    }

    public override string ToString()
    {
      return string.Format("{0}+{1}", ModifierKeys, Key);
    }
  }
}
