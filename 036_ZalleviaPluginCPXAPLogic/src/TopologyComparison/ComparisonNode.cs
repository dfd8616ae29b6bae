/*
 * Identifies a component in a topology comparison by its component Id and optional AP address.
 * Nodes holding different component data objects with the same Id and address compare equal, and
 * they hash alike.
 */
using System;
using System.Diagnostics;

using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.CPX_AP.Logic.TopologyComparison
{
  [DebuggerDisplay("ApAddress: {ApAddress}, PartNumber: {Component.Product.PartNumber}, Name: {Component.Component.Name.UIValue}")]
  public class ComparisonNode : IEquatable<ComparisonNode>
  {
    public ComparisonNode(EngineeringComponentData component, ushort? apAddress)
    {
      this.Component = component;
      this.ApAddress = apAddress;
    }

    public EngineeringComponentData Component { get; }

    public ushort? ApAddress { get; }

    public bool Equals(ComparisonNode other)
    {
      if (other is null)
      {
        return false;
      }
      if (ReferenceEquals(this, other))
      {
        return true;
      }
      // The lifted int? comparison treats two null addresses as equal and a null against a value
      // as unequal. Null components on both sides count as matching Ids.
      return Equals(this.Component?.Id, other?.Component?.Id) && (int?)this.ApAddress == (int?)other.ApAddress;
    }

    public override bool Equals(object obj)
    {
      if (obj is null)
      {
        return false;
      }
      if (ReferenceEquals(this, obj))
      {
        return true;
      }
      if (obj.GetType() != this.GetType())
      {
        return false;
      }
      return Equals((ComparisonNode)obj);
    }

    public override int GetHashCode()
    {
      unchecked
      {
        // A null ApAddress hashes to 0, and so does a null Component.
        return ((this.Component != null ? this.Component.Id.GetHashCode() : 0) * 397) ^ this.ApAddress.GetHashCode();
      }
    }

    public static bool operator ==(ComparisonNode left, ComparisonNode right)
    {
      return Equals(left, right);
    }

    public static bool operator !=(ComparisonNode left, ComparisonNode right)
    {
      return !Equals(left, right);
    }
  }
}
