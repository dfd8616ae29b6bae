/*
 * Declares an internal marker attribute that can be applied once to a class, struct, constructor,
 * method, property or event, and is not inherited by derived types.
 */
namespace System.Diagnostics.CodeAnalysis
{
   [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = false, Inherited = false)]
   internal sealed class ExcludeFromCodeCoverageAttribute : Attribute
   {
   }
}
