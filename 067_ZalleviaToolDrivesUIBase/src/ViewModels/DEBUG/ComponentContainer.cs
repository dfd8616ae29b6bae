/*
 * Pairs a component identifier with its full path so the pair can serve as a value-equality key,
 * for example in a dictionary or hash set. Two containers match when both parts match, and the
 * hash mixes both parts the same way.
 */
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public class ComponentContainer
    {
        public ComponentContainer(ComponentIdentifier componentIdentifier, FullComponentPath componentPath)
        {
            ComponentIdentifier = componentIdentifier;
            ComponentPath = componentPath;
        }

        public ComponentIdentifier ComponentIdentifier { get; }
        public FullComponentPath ComponentPath { get; }

        public override bool Equals(object obj)
        {
            // Uses the static object.Equals, so two null parts count as equal and a single null
            // part counts as unequal, without throwing.
            return obj is ComponentContainer container &&
                   Equals(ComponentIdentifier, container.ComponentIdentifier) &&
                   Equals(ComponentPath, container.ComponentPath);
        }

        public override int GetHashCode()
        {
            // A null part contributes 0. Multiplication binds before XOR, so the identifier hash
            // is scaled by 397 and then XORed with the path hash: hashes 1 and 2 give 397 ^ 2 =
            // 399.
            return (ComponentIdentifier != null ? ComponentIdentifier.GetHashCode() : 0) * 397 ^ (ComponentPath != null ? ComponentPath.GetHashCode() : 0);
        }
    }
}
