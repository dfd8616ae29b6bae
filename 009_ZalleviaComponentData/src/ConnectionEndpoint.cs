/*
 * Represents one end of a connection as a component, engineering component and connector, with
 * equality based on object identity and a check that the three agree with the connector's own
 * links.
 */
namespace Zallevia.ComponentData
{
  public struct ConnectionEndpoint
  {
    /// <summary>
    /// Takes both components from the connector itself, so the result passes IsValid while the
    /// connector keeps returning those references.
    /// </summary>
    public ConnectionEndpoint(Connector connector)
    {
      Component = connector.Component;
      EngineeringComponent = connector.EngineeringComponent;
      Connector = connector;
    }

    /// <summary>
    /// The three references are stored without any check that they belong together.
    /// </summary>
    public ConnectionEndpoint(Component component, EngineeringComponent engineeringComponent, Connector connector)
    {
      Component = component;
      EngineeringComponent = engineeringComponent;
      Connector = connector;
    }

    public Component Component { get; }

    public EngineeringComponent EngineeringComponent { get; }

    public Connector Connector { get; }

    public override int GetHashCode()
    {
      // A null reference, as in a default instance, hashes as zero.
      return (Component?.GetHashCode() ?? 0) ^ (EngineeringComponent?.GetHashCode() ?? 0) ^ (Connector?.GetHashCode() ?? 0);
    }

    public override bool Equals(object obj)
    {
      if (obj is ConnectionEndpoint other)
      {
        // Equal only when all three are the same instances, which keeps equal endpoints hashing
        // equally.
        return  ReferenceEquals(other.Component, Component) &&
               ReferenceEquals(other.EngineeringComponent, EngineeringComponent) &&
               ReferenceEquals(other.Connector, Connector);
      }

      return false;
    }

    public bool IsValid()
    {
      // Valid only when the connector points back to these exact component instances.
      return ReferenceEquals(Connector.EngineeringComponent, EngineeringComponent) && ReferenceEquals(Connector.Component, Component);
    }

    public override string ToString()
    {
      return string.Format("{0}/{1}/{2}", Component.Name, EngineeringComponent.Name, Connector.Name);
    }
  }
}
