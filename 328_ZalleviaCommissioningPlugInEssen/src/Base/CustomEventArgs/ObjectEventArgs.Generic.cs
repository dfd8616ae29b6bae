/*
 * Event arguments carrying a single strongly typed object, fixed at construction and read-only
 * afterwards.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs
{
  using System;

  public class ObjectEventArgs<TType> : EventArgs
  {
    public ObjectEventArgs(TType @object)
    {
      this.Object = @object;
    }

    public TType Object { get; }
  }
}
