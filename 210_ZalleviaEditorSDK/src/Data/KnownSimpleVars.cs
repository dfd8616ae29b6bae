using System;
using System.Collections;

namespace Zallevia.EditorSDK.Data
{
  /// <summary>
  /// Provides factory functions for standard SimpleVar types.
  /// </summary>
  public class KnownSimpleVars
  {
    /// Maps base type names to Type objects.
    private static Hashtable typesByBaseName;

    static KnownSimpleVars()
    {
      typesByBaseName = new Hashtable();
      typesByBaseName.Add("bool", typeof(BoolVar));
      typesByBaseName.Add("int", typeof(IntVar));
      typesByBaseName.Add("uint", typeof(UIntVar));
      typesByBaseName.Add("long", typeof(LongVar));
      typesByBaseName.Add("double", typeof(DoubleVar));
      typesByBaseName.Add("decimal", typeof(DecimalVar));
      typesByBaseName.Add("string", typeof(StringVar));
      typesByBaseName.Add("datetime", typeof(DateTimeVar));
      typesByBaseName.Add("float", typeof(FloatVar));
      typesByBaseName.Add("ulong", typeof(ULongVar));
    }

    /// <summary>
    /// Gets the variable type name of a standard SimpleVar (Variant type).
    /// </summary>
    /// <param name="baseTypeName">The Variant type of the simple variable)</param>
    /// <returns></returns>
    public static string GetTypeName(string baseTypeName)
    {
      Type type = GetType(baseTypeName);
      return type != null ? type.Name : null;
    }

    /// <summary>
    /// Gets the variable type of a standard SimpleVar (Variant type).
    /// </summary>
    /// <param name="baseTypeName">The Variant type of the simple variable)</param>
    /// <returns>The type of the variable</returns>
    public static Type GetType(string baseTypeName)
    {
      if (baseTypeName == null)
        return null;
      // An exact match is tried first, then the lower-case name, so "Int" finds IntVar. ToLower
      // uses the current culture.
      Type type = (Type)typesByBaseName[baseTypeName];
      if (type == null)
        return (Type)typesByBaseName[baseTypeName.ToLower()];
      else
        return type;
    }

    /// <summary>
    /// Determine whether a standard SimpleVar exists for the specified base type name.
    /// </summary>
    /// <param name="baseTypeName">The Variant type of the simple variable)</param>
    /// <returns><b>true</b> if a standard SimpleVar exists for the specified base type name.</returns>
    public static bool Contains(string baseTypeName)
    {
      if (baseTypeName == null)
        return false;

      // Uses the same lookup order as GetType: exact name first, then lower case.
      return typesByBaseName.ContainsKey(baseTypeName) ||
        typesByBaseName.ContainsKey(baseTypeName.ToLower());
    }
  }
}
