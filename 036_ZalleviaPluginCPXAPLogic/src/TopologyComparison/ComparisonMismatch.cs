/*
 * Pairs a node from the source graph with a node from the target graph to record one difference
 * between two topologies; either node may be null. Two mismatches are equal when both of their
 * nodes are equal under ComparisonNode's rules, so mismatches can be deduplicated in sets.
 */
using System;
using System.Diagnostics;

namespace Zallevia.Plugin.CPX_AP.Logic.TopologyComparison
{
  [DebuggerDisplay("Source: {SourceGraphNode}, Target: {TargetGraphNode}")]
  public class ComparisonMismatch : IEquatable<ComparisonMismatch>
  {
    public ComparisonMismatch(ComparisonNode sourceGraphNode, ComparisonNode targetGraphNode)
    {
      this.SourceGraphNode = sourceGraphNode;
      this.TargetGraphNode = targetGraphNode;
    }

    public ComparisonNode SourceGraphNode { get; }

    public ComparisonNode TargetGraphNode { get; }

    public bool Equals(ComparisonMismatch other)
    {
      if (other is null)
      {
        return false;
      }
      if (ReferenceEquals(this, other))
      {
        return true;
      }
      // Static object.Equals tolerates null nodes, so two mismatches that both have a null source
      // are equal when their targets match.
      return Equals(this.SourceGraphNode, other.SourceGraphNode) && Equals(this.TargetGraphNode, other.TargetGraphNode);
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
      return Equals((ComparisonMismatch)obj);
    }

    public override int GetHashCode()
    {
      unchecked
      {
        // A null node contributes 0, and unchecked lets the multiply wrap instead of throwing.
        return ((this.SourceGraphNode != null ? this.SourceGraphNode.GetHashCode() : 0) * 397) ^ (this.TargetGraphNode != null ? this.TargetGraphNode.GetHashCode() : 0);
      }
    }

    public static bool operator ==(ComparisonMismatch left, ComparisonMismatch right)
    {
      // object.Equals treats two nulls as equal before it reaches the override.
      return Equals(left, right);
    }

    public static bool operator !=(ComparisonMismatch left, ComparisonMismatch right)
    {
      return !Equals(left, right);
    }
  }
}
