namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
  using System;
  /// <summary>
  /// Type definition for the structure of ValueRange definition in XML schema.
  /// Manages the access to the Min and Max value-data-members.
  /// </summary>
  public abstract class ValueRangeT : AbstractValueT
  {
    /// <summary>
    /// Initializes a new instance of the ValueRangeT class.
    /// </summary>
    public ValueRangeT()
    {
    }
    /// <summary>
    /// Gets the lower limit of the value-range
    /// </summary>
    /// <returns>Lower limit</returns>
    public abstract object GetLowerValue();
    /// <summary>
    /// Gets the upper limit of the value-range
    /// </summary>
    /// <returns>Upper Limit</returns>
    public abstract object GetUpperValue();
  }
}
