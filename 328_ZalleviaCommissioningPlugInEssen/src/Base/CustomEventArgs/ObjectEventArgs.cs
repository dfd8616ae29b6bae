/*
 * Untyped event arguments holding one object set once; IPluginCustomDialog.Finished uses them.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs
{
  using System;

  public class ObjectEventArgs : EventArgs
  {
    public ObjectEventArgs(object @object)
    {
      this.Object = @object;
    }

    public object Object { get; }
  }
}
