namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
  using System;
  /// <summary>
  /// Type definition for the structure of a wire in XML schema
  /// </summary>
  public class WireT
  {
    private WireColorT color;
    private WireFunctionT function;
    private TextRefT name;
    /// <summary>
    /// Initializes a new instance of the WireT class.
    /// </summary>
    public WireT()
    {
    }
    /// <summary>
    /// Initializes a new instance of the WireT class to initialize all members.
    /// </summary>
    /// <param name="color">color of wire</param>
    /// <param name="function">function of wire</param>
    /// <param name="name">name of wire</param>
    public WireT(WireColorT color, WireFunctionT function, TextRefT name)
    {
      this.color = color;
      this.function = function;
      this.name = name;
    }
    /// <summary>
    /// Gets or sets the color of wire
    /// </summary>
    public WireColorT Color
    {
      get
      {
        return this.color;
      }
      set
      {
        this.color = value;
      }
    }
    /// <summary>
    /// Gets or sets the function of wire
    /// </summary>
    public WireFunctionT Function
    {
      get
      {
        return this.function;
      }
      set
      {
        this.function = value;
      }
    }
    /// <summary>
    /// Gets or sets the name of wire
    /// </summary>
    public TextRefT Name
    {
      get
      {
        return this.name;
      }
      set
      {
        this.name = value;
      }
    }
    /// <summary>
    /// Gets the wire function as string
    /// </summary>
    public string FunctionString
    {
      get
      {
        // Three functions have display texts different from their enum names; every other value
        // falls back to ToString() on the enum.
        switch (this.Function)
        {
          case WireFunctionT.L:
            return "L+";
          case WireFunctionT.L1:
            // L1 is shown as "L-", so L and L1 are the positive and negative supply wires
            // respectively.
            return "L-";
          case WireFunctionT.CQ:
            return "C/Q";
        }
        // This also covers values outside the named members, which ToString() renders as a number.
        return this.function.ToString();
      }
    }
  }
}
