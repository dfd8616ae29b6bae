/*
 * Exposes a fixed table of ParameterAddress values as static read-only properties, each built by
 * passing a data-type string and four integers to the ParameterAddress constructor. No state is
 * kept: every getter builds a new object on each read, so two reads of the same property are never
 * the same reference, and a change made to one returned object does not reach later reads. The
 * class is partial, so this block is one part of a larger table that shares the same class name.
 * Each property name mirrors its own arguments: P1_1201_0_5 passes 1, 1201, 0 and 5.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
  public static partial class ParameterAddresses
  {
    #region List of parameters
    /// <summary>
    /// In every entry here the first integer is 1 and the third is 0; only the second and the last
    /// vary. Because this is a getter with a body rather than a field, a caller that reads it
    /// inside a loop constructs a fresh ParameterAddress on each pass, so holding the value in a
    /// local avoids repeated allocation.
    /// </summary>
    public static ParameterAddress P1_1193_0_0
    {
      get
      {
        return new ParameterAddress("FLOAT32", 1, 1193, 0, 0);
      }
    }
    public static ParameterAddress P1_1194_0_0
    {
      get
      {
        // The type argument is a plain string literal, so the compiler does not check its spelling
        // or case; a typo here still builds and returns an object.
        return new ParameterAddress("UINT32", 1, 1194, 0, 0);
      }
    }
    public static ParameterAddress P1_1195_0_0
    {
      get
      {
        return new ParameterAddress("UINT32", 1, 1195, 0, 0);
      }
    }
    public static ParameterAddress P1_1196_0_0
    {
      get
      {
        // This is the only entry in this block that passes "SINT64"; the neighbouring numeric
        // entries pass "FLOAT32" or "UINT32".
        return new ParameterAddress("SINT64", 1, 1196, 0, 0);
      }
    }
    public static ParameterAddress P1_1197_0_0
    {
      get
      {
        // "AxisSetup" is the only type string here that is not in upper case. Keep its spelling
        // and case exactly, since it is passed as given and nothing at compile time compares it
        // against the other type strings.
        return new ParameterAddress("AxisSetup", 1, 1197, 0, 0);
      }
    }
    public static ParameterAddress P1_1198_0_0
    {
      get
      {
        return new ParameterAddress("FLOAT32", 1, 1198, 0, 0);
      }
    }
    public static ParameterAddress P1_1199_0_0
    {
      get
      {
        return new ParameterAddress("FLOAT32", 1, 1199, 0, 0);
      }
    }
    /// <summary>
    /// This entry breaks the numeric run: 2424 sits between 1199 and 1200. Declaration order has no
    /// effect on static properties, so the position is harmless to callers. However, anyone looking
    /// for where 2424 is declared will not find it by scanning for nearby numbers.
    /// </summary>
    public static ParameterAddress P1_2424_0_0
    {
      get
      {
        return new ParameterAddress("BOOL", 1, 2424, 0, 0);
      }
    }
    public static ParameterAddress P1_1200_0_0
    {
      get
      {
        // A single "UINT32" entry for 1200 comes just before the long "CHAR" run for 1201.
        return new ParameterAddress("UINT32", 1, 1200, 0, 0);
      }
    }
    public static ParameterAddress P1_1201_0_0
    {
      get
      {
        // This begins a run of 37 "CHAR" entries for 1201, one property per value of the last
        // argument, from 0 through 36. Each getter repeats the type and the first three integers,
        // so changing 1201 or its type string means editing all 37 getters in step.
        return new ParameterAddress("CHAR", 1, 1201, 0, 0);
      }
    }
    public static ParameterAddress P1_1201_0_1
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 1);
      }
    }
    public static ParameterAddress P1_1201_0_2
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 2);
      }
    }
    public static ParameterAddress P1_1201_0_3
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 3);
      }
    }
    public static ParameterAddress P1_1201_0_4
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 4);
      }
    }
    public static ParameterAddress P1_1201_0_5
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 5);
      }
    }
    public static ParameterAddress P1_1201_0_6
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 6);
      }
    }
    public static ParameterAddress P1_1201_0_7
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 7);
      }
    }
    public static ParameterAddress P1_1201_0_8
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 8);
      }
    }
    public static ParameterAddress P1_1201_0_9
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 9);
      }
    }
    public static ParameterAddress P1_1201_0_10
    {
      get
      {
        // The name and the last argument must stay in step. A copy-paste that renames the property
        // to P1_1201_0_11 but leaves 10 here would give two properties that build equal arguments.
        return new ParameterAddress("CHAR", 1, 1201, 0, 10);
      }
    }
    public static ParameterAddress P1_1201_0_11
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 11);
      }
    }
    public static ParameterAddress P1_1201_0_12
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 12);
      }
    }
    public static ParameterAddress P1_1201_0_13
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 13);
      }
    }
    public static ParameterAddress P1_1201_0_14
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 14);
      }
    }
    public static ParameterAddress P1_1201_0_15
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 15);
      }
    }
    public static ParameterAddress P1_1201_0_16
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 16);
      }
    }
    public static ParameterAddress P1_1201_0_17
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 17);
      }
    }
    public static ParameterAddress P1_1201_0_18
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 18);
      }
    }
    public static ParameterAddress P1_1201_0_19
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 19);
      }
    }
    public static ParameterAddress P1_1201_0_20
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 20);
      }
    }
    public static ParameterAddress P1_1201_0_21
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 21);
      }
    }
    public static ParameterAddress P1_1201_0_22
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 22);
      }
    }
    public static ParameterAddress P1_1201_0_23
    {
      get
      {
        // Entries are listed in rising order of the last argument with no gaps, so a missing index
        // in the sequence would show as a skipped property name.
        return new ParameterAddress("CHAR", 1, 1201, 0, 23);
      }
    }
    public static ParameterAddress P1_1201_0_24
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 24);
      }
    }
    public static ParameterAddress P1_1201_0_25
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 25);
      }
    }
    public static ParameterAddress P1_1201_0_26
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 26);
      }
    }
    public static ParameterAddress P1_1201_0_27
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 27);
      }
    }
    public static ParameterAddress P1_1201_0_28
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 28);
      }
    }
    public static ParameterAddress P1_1201_0_29
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 29);
      }
    }
    public static ParameterAddress P1_1201_0_30
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 30);
      }
    }
    public static ParameterAddress P1_1201_0_31
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 31);
      }
    }
    public static ParameterAddress P1_1201_0_32
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 32);
      }
    }
    public static ParameterAddress P1_1201_0_33
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 33);
      }
    }
    public static ParameterAddress P1_1201_0_34
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 34);
      }
    }
    public static ParameterAddress P1_1201_0_35
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1201, 0, 35);
      }
    }
    public static ParameterAddress P1_1201_0_36
    {
      get
      {
        // This is the last entry of the 1201 run. No property with a last argument above 36 exists
        // for 1201 in this block, so a caller that builds names or loops up to 37 would stop one
        // short of any further index.
        return new ParameterAddress("CHAR", 1, 1201, 0, 36);
      }
    }
    public static ParameterAddress P1_1202_0_0
    {
      get
      {
        // A lone "UINT32" entry for 1202 separates the 1201 and 1203 "CHAR" runs. The same pattern
        // follows with 1204 before 1205, so number types and character runs alternate through the
        // rest of the block.
        return new ParameterAddress("UINT32", 1, 1202, 0, 0);
      }
    }
    public static ParameterAddress P1_1203_0_0
    {
      get
      {
        // This starts a run for 1203 with the same layout as 1201: 37 "CHAR" entries with the last
        // argument from 0 through 36. For example, P1_1203_0_20 passes "CHAR", 1, 1203, 0 and 20.
        return new ParameterAddress("CHAR", 1, 1203, 0, 0);
      }
    }
    public static ParameterAddress P1_1203_0_1
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 1);
      }
    }
    public static ParameterAddress P1_1203_0_2
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 2);
      }
    }
    public static ParameterAddress P1_1203_0_3
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 3);
      }
    }
    public static ParameterAddress P1_1203_0_4
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 4);
      }
    }
    public static ParameterAddress P1_1203_0_5
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 5);
      }
    }
    public static ParameterAddress P1_1203_0_6
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 6);
      }
    }
    public static ParameterAddress P1_1203_0_7
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 7);
      }
    }
    public static ParameterAddress P1_1203_0_8
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 8);
      }
    }
    public static ParameterAddress P1_1203_0_9
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 9);
      }
    }
    public static ParameterAddress P1_1203_0_10
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 10);
      }
    }
    public static ParameterAddress P1_1203_0_11
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 11);
      }
    }
    public static ParameterAddress P1_1203_0_12
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 12);
      }
    }
    public static ParameterAddress P1_1203_0_13
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 13);
      }
    }
    public static ParameterAddress P1_1203_0_14
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 14);
      }
    }
    public static ParameterAddress P1_1203_0_15
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 15);
      }
    }
    public static ParameterAddress P1_1203_0_16
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 16);
      }
    }
    public static ParameterAddress P1_1203_0_17
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 17);
      }
    }
    public static ParameterAddress P1_1203_0_18
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 18);
      }
    }
    public static ParameterAddress P1_1203_0_19
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 19);
      }
    }
    public static ParameterAddress P1_1203_0_20
    {
      get
      {
        // Only the final argument differs between this getter and its neighbours, so the entries
        // can be told apart only by that value.
        return new ParameterAddress("CHAR", 1, 1203, 0, 20);
      }
    }
    public static ParameterAddress P1_1203_0_21
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 21);
      }
    }
    public static ParameterAddress P1_1203_0_22
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 22);
      }
    }
    public static ParameterAddress P1_1203_0_23
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 23);
      }
    }
    public static ParameterAddress P1_1203_0_24
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 24);
      }
    }
    public static ParameterAddress P1_1203_0_25
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 25);
      }
    }
    public static ParameterAddress P1_1203_0_26
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 26);
      }
    }
    public static ParameterAddress P1_1203_0_27
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 27);
      }
    }
    public static ParameterAddress P1_1203_0_28
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 28);
      }
    }
    public static ParameterAddress P1_1203_0_29
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 29);
      }
    }
    public static ParameterAddress P1_1203_0_30
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 30);
      }
    }
    public static ParameterAddress P1_1203_0_31
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 31);
      }
    }
    public static ParameterAddress P1_1203_0_32
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 32);
      }
    }
    public static ParameterAddress P1_1203_0_33
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 33);
      }
    }
    public static ParameterAddress P1_1203_0_34
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 34);
      }
    }
    public static ParameterAddress P1_1203_0_35
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1203, 0, 35);
      }
    }
    public static ParameterAddress P1_1203_0_36
    {
      get
      {
        // This is the last entry of the 1203 run, matching the upper bound of 36 used for 1201.
        return new ParameterAddress("CHAR", 1, 1203, 0, 36);
      }
    }
    public static ParameterAddress P1_1204_0_0
    {
      get
      {
        // A single "UINT32" entry for 1204 sits between the 1203 and 1205 character runs.
        return new ParameterAddress("UINT32", 1, 1204, 0, 0);
      }
    }
    public static ParameterAddress P1_1205_0_0
    {
      get
      {
        // The 1205 run is shorter than the two before it. It has 14 "CHAR" entries with the last
        // argument from 0 through 13, not 37, so code that treats 1201, 1203 and 1205 alike cannot
        // assume the same count for each.
        return new ParameterAddress("CHAR", 1, 1205, 0, 0);
      }
    }
    public static ParameterAddress P1_1205_0_1
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 1);
      }
    }
    public static ParameterAddress P1_1205_0_2
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 2);
      }
    }
    public static ParameterAddress P1_1205_0_3
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 3);
      }
    }
    public static ParameterAddress P1_1205_0_4
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 4);
      }
    }
    public static ParameterAddress P1_1205_0_5
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 5);
      }
    }
    public static ParameterAddress P1_1205_0_6
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 6);
      }
    }
    public static ParameterAddress P1_1205_0_7
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 7);
      }
    }
    public static ParameterAddress P1_1205_0_8
    {
      get
      {
        // The last argument here is 8 and the name ends in _8. Keeping the two equal is the only
        // link between a property name and what it builds, since nothing enforces it.
        return new ParameterAddress("CHAR", 1, 1205, 0, 8);
      }
    }
    public static ParameterAddress P1_1205_0_9
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 9);
      }
    }
    public static ParameterAddress P1_1205_0_10
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 10);
      }
    }
    public static ParameterAddress P1_1205_0_11
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 11);
      }
    }
    public static ParameterAddress P1_1205_0_12
    {
      get
      {
        return new ParameterAddress("CHAR", 1, 1205, 0, 12);
      }
    }
    public static ParameterAddress P1_1205_0_13
    {
      get
      {
        // This is the last entry in this block. Its last argument, 13, matches the upper bound
        // named in the file's own name, P1_1193_0_0ToP1_1205_0_13.
        return new ParameterAddress("CHAR", 1, 1205, 0, 13);
      }
    }
    #endregion
  }
}
