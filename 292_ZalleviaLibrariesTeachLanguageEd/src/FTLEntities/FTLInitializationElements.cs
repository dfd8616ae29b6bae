/*
 * Models the initial values written in declarations: a base class keyed by its printed text and
 * owning type, with subclasses for plain literals, identifiers optionally framed by MAP or MAPX,
 * indexed identifiers, parenthesised complex member lists and multi-dimensional array
 * initialisers. Each subclass rebuilds its InitString from its parts on every read, and that
 * string drives ordering, equality and hashing. Complex and array initialisers nest other
 * elements, so their text comes from reading each member's InitString in turn. Array initialisers
 * also record the editor columns of each value, so a cursor position can be mapped back to a value
 * and to its array index.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    public abstract class FTLInitialisationElement : IComparable
    {
        // the type this is an element of
        protected FTLType type;
        /// <summary>
        /// Text of the value as it would be written in source; subclasses compute it on each read,
        /// so the result follows any later change to their parts.
        /// </summary>
        public abstract string InitString { get; }

        // returns a deep copy of this initialisation element and keeps the type information
        public abstract FTLInitialisationElement Clone();
        public FTLType Type
        {
            get { return type; }
            set { type = value; }
        }

        protected FTLInitialisationElement(FTLType type)
        {
            this.type = type;
        }

        /// <summary>
        /// Orders purely by ordinal comparison of InitString, so two elements with the same text
        /// but different types compare as 0 even though Equals reports them as different; any
        /// non-element sorts before this one.
        /// </summary>
        public int CompareTo(object obj)
        {
            var fte = obj as FTLInitialisationElement;
            if (fte == null) return 1;
            return string.CompareOrdinal(InitString, fte.InitString);
        }

        public override bool Equals(object obj)
        {
            var o = obj as FTLInitialisationElement;
            if (o != null)
            {
                // The type check uses the == operator on FTLType, which FTLEntity does not
                // overload, so it is reference identity rather than FTLEntity's name-and-scope
                // Equals.
                return ((InitString == o.InitString) && type == o.Type);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Requires a non-null type, otherwise reading type.Name throws a
            // NullReferenceException; elements that are Equal share both text and type, so they
            // also share this hash.
            var sql = InitString + type.Name;
            return sql.GetHashCode();
        }

        public override string ToString()
        {
            return InitString;
        }
    }

    public class FTLInitialisationIdentifier : FTLInitialisationElement
    {
        public enum MappingFrame { None, Map, MapX };

        protected readonly string identifierString;
        protected readonly MappingFrame identframe;

        public override string InitString
        {
            get
            {
                // For identifier x: None gives x, Map gives MAP(x) and MapX gives MAPX("x") with
                // the name quoted.
                switch (identframe)
                {
                    case MappingFrame.None:
                        return identifierString;
                    case MappingFrame.Map:
                        return "MAP(" + identifierString + ")";
                    case MappingFrame.MapX:
                        return "MAPX(\"" + identifierString + "\")";
                }
                return identifierString;
            }
        }

        public MappingFrame IdentFrame
        {
            get { return identframe; }
        }
        public string Identifier
        {
            get { return identifierString; }
        }

        public FTLInitialisationIdentifier(string identifierString, MappingFrame identframe, FTLType type)
            : base(type)
        {
            this.identifierString = identifierString;
            this.identframe = identframe;
        }
        public override FTLInitialisationElement Clone()
        {
            return new FTLInitialisationIdentifier(identifierString, identframe, type);
        }
    }

    public class FTLInitialisationBasic : FTLInitialisationElement
    {

        readonly string initString;
        public override string InitString
        {
            get
            {
                return initString;
            }
        }
        /// <summary>
        /// The string is kept exactly as passed and returned unchanged as InitString.
        /// </summary>
        public FTLInitialisationBasic(String initString, FTLType type)
            : base(type)
        {
            this.initString = initString;
        }
        public override FTLInitialisationElement Clone()
        {
            return new FTLInitialisationBasic(initString, type);
        }
    }

    public class FTLInitialisationArrayFields : FTLInitialisationElement
    {
        readonly List<FTLParsedArrayElement> elementList;
        readonly List<FTLTypeArray.FTLArrayDimension> dimensions;
        /// <summary>
        /// Snapshot of each dimension's BaseVal taken at construction; Clone rebuilds its
        /// dimensions from this snapshot, so later changes to BaseVal on the original dimension
        /// objects do not reach the copy.
        /// </summary>
        readonly List<int> baseValues;
        public override string InitString
        {
            get
            {
                var initPos = 0;
                var bracketNeeded = false;
                // start should be bottom dimension, end should be topmost dimension
                var initStr = groupArrayElementsByDimensions(dimensions, string.Empty, ref initPos, ref bracketNeeded);
                // delete the ", " and the closing parentheses
                if (initStr.Length > 2)
                {
                    // Any result of two characters or fewer, such as the ", " returned when no
                    // value is present in a single dimension, yields an empty string.
                    return initStr.Substring(0, initStr.Length - 2);
                }
                return string.Empty;
            }
        }
        private FTLParsedArrayElement[] ParsedElements
        {
            get { return elementList.ToArray(); }
        }

        public FTLInitialisationArrayFields(List<FTLTypeArray.FTLArrayDimension> dimensions, FTLType type)
            : base(type)
        {
            // Elements are stored in the order they are added, and that position is the row-major
            // flat index, with the last dimension varying fastest.
            elementList = new List<FTLParsedArrayElement>();
            this.dimensions = dimensions;
            baseValues = new List<int>(dimensions.Count);
            for (var i = 0; i < dimensions.Count; i++)
            {
                baseValues.Add(dimensions[i].BaseVal);
            }
        }


        // groups Array typed initialisation elems by dimensions, because whitespace isn't trimmed
        // gets the next set $of parantetheses
        // adds the "fields"
        private string groupArrayElementsByDimensions(IList<FTLTypeArray.FTLArrayDimension> arrDim, string result, ref int memberPos, ref bool memberAdded)
        {
            // Works on arrDim[0] at each level and recurses on the rest, so the first dimension
            // forms the outermost parentheses and the last the innermost; memberPos advances
            // through elementList across all recursive calls.
            result += "(";
            // is this not the bottom dimension array?
            if (arrDim.Count > 1)
            {
                // remove the lowest array dimension's elements for faster processing
                var tempDim = new List<FTLTypeArray.FTLArrayDimension>(arrDim.Count - 1);
                for (var i = 1; i < arrDim.Count; i++)
                {
                    tempDim.Add(arrDim[i]);
                }

                // add all of the elements within a dimension of type [arrDim.NumFields][]
                for (var i = 0; i < arrDim[0].NumFields; i++)
                {
                    var entryAdded = false;
                    // Each sub-group gets its own flag, and the OR collects whether any value was
                    // written anywhere below this level.
                    result = groupArrayElementsByDimensions(tempDim, result, ref memberPos, ref entryAdded);
                    memberAdded = memberAdded || entryAdded;
                }
                if (!memberAdded && result.Length > (arrDim[0].NumFields * 2))
                {
                    return result.Substring(0, result.Length - ((arrDim[0].NumFields * 2) + 1)) + ", ";
                }
                // For 2 by 2 fields holding a, b, c and d, the two sub-groups make "((a, b), (c,
                // d), " and this turns it into "((a, b), (c, d)), ".
                return result.Substring(0, result.Length - 2) + "), ";
            }
            // process last subdimension
            var bracketNeeded = true;
            memberAdded = false;
            for (var i = 0; i < arrDim[0].NumFields; i++)
            {
                // Missing positions, null records and records without an element all count as an
                // empty slot, which still uses up one position.
                if ((memberPos < elementList.Count) && (elementList[memberPos] != null) && elementList[memberPos].Element != null)
                {
                    // The space goes only before the second and later values, so values a and b
                    // give "(a, b," before trimming.
                    if (!bracketNeeded) result += " ";
                    result += elementList[memberPos++].Element.InitString + ",";
                    bracketNeeded = false;
                    memberAdded = true;
                }
                else
                {
                    result += ",";
                    memberPos++;
                    bracketNeeded = false;
                }
            }
            // Trims commas from both ends; the string always starts with "(" here, so in practice
            // only trailing commas go; values a, empty, c give "(a,, c" and then "(a,, c), ".
            result = result.Trim(new[] { ',' });
            if (!memberAdded)
            {
                // With no value in this group the "(" just opened is dropped and only a separator
                // is returned, so an empty innermost group adds no parentheses.
                return result.Substring(0, result.Length - 1) + ", ";
            }
            return result + "), ";
        }

        // creates a deep copy of this initialisation element
        public override FTLInitialisationElement Clone()
        {
            var dimClone = new List<FTLTypeArray.FTLArrayDimension>(dimensions.Count);
            for (var i = 0; i < dimensions.Count; i++)
            {
                var dim = new FTLTypeArray.FTLArrayDimension();
                dim.BaseVal = baseValues[i];
                dim.NumFields = dimensions[i].NumFields;
                dimClone.Add(dim);
            }
            // Keeps the same type reference, and the parsed value records are added to the copy in
            // the same order, so flat indices and columns stay the same.
            var arrCopy = new FTLInitialisationArrayFields(dimClone, type);
            arrCopy.AddElements(ParsedElements);
            return arrCopy;
        }

        // adds an element and determines start/end columns
        public void AddElement(FTLInitialisationElement element, int startColumn, int endColumn)
        {
            // A column of -1 marks an unknown position; a start of -1 excludes the value from
            // cursor lookups, while an end of -1 treats the value as reaching to any later column.
            var parsedElem = new FTLParsedArrayElement();
            parsedElem.Element = element;
            parsedElem.StartColumn = startColumn;
            parsedElem.EndColumn = endColumn;
            elementList.Add(parsedElem);
        }

        public bool IsCursorPositionAtValue(int cursorPos, out bool isInsideComplexParantheses)
        {
            isInsideComplexParantheses = false;
            foreach (var parsedElem in elementList)
            {
                // Returns at the first value whose column span contains the cursor, with both ends
                // inclusive.
                if (parsedElem != null && parsedElem.StartColumn != -1 && parsedElem.StartColumn <= cursorPos &&
                    (parsedElem.EndColumn >= cursorPos || parsedElem.EndColumn == -1))
                {
                    // Strictly inside means not on either boundary: for a value spanning columns 5
                    // to 9, cursor 5 returns true with the flag false, while cursor 7 sets it
                    // true.
                    if (parsedElem.StartColumn < cursorPos && (parsedElem.EndColumn > cursorPos || parsedElem.EndColumn == -1))
                    {
                        isInsideComplexParantheses = true;
                    }
                    return true;
                }
            }
            return false;
        }
        public FTLInitialisationElement GetInitialisationAtCursorPosition(int cursorPos)
        {
            foreach (var parsedElem in elementList)
            {
                // Uses the same inclusive span test as IsCursorPositionAtValue and returns null
                // when no span contains the cursor.
                if (parsedElem != null && parsedElem.StartColumn != -1 && parsedElem.StartColumn <= cursorPos &&
                    (parsedElem.EndColumn >= cursorPos || parsedElem.EndColumn == -1))
                    return parsedElem.Element;
            }
            return null;
        }

        public string GetArrayIndexStringByColumn(int cursorPos)
        {
            var lookupString = string.Empty;
            var idx = -1;
            foreach (var parsedElement in elementList)
            {
                // idx counts every record, including null ones, so it stays equal to the flat
                // position used for the index calculation.
                idx++;
                if (parsedElement != null && parsedElement.StartColumn != -1 && parsedElement.StartColumn <= cursorPos &&
                    (parsedElement.EndColumn >= cursorPos || parsedElement.EndColumn == -1))
                {
                    var divider = idx;
                    for (var i = dimensions.Count - 1; i >= 0; i--)
                    {
                        // Splits the flat index into one index per dimension, adding each
                        // dimension's BaseVal: with dimensions of 2 fields base 1 and 3 fields
                        // base 0, idx 4 gives 4 % 3 = 1 as "[1]", then 1 % 2 + 1 = 2, so "[2][1]".
                        lookupString = ("[" + ((divider % dimensions[i].NumFields) + dimensions[i].BaseVal) + "]" + lookupString);
                        divider = divider / dimensions[i].NumFields;
                    }
                    return lookupString;
                }
            }
            return string.Empty;
        }


        // adds a whole bunch of parsed elements
        private void AddElements(FTLParsedArrayElement[] elements)
        {
            elementList.AddRange(elements);
        }

        /// <summary>
        /// Pairs one initialisation value with the editor columns it was parsed from.
        /// </summary>
        private class FTLParsedArrayElement
        {
            public FTLInitialisationElement Element;
            public int StartColumn;
            public int EndColumn;
        }
    }

    public class FTLInitialisationComplex : FTLInitialisationElement
    {
        /// <summary>
        /// May hold null entries, which stand for empty slots between commas and keep the positions
        /// of later members.
        /// </summary>
        protected List<FTLInitialisationElement> memberList;
        protected List<int> commaPositionList;
        public override string InitString
        {
            get
            {
                // the given string
                var print = "(";
                var isFirstString = true;
                foreach (var member in memberList)
                {
                    // escape NULL-members
                    if (member != null)
                    {
                        // Members a, null and b print as "(a,, b," and the trailing comma is then
                        // replaced to give "(a,, b)".
                        if (!isFirstString) print += " ";
                        print += member.InitString;
                        isFirstString = false;
                    }
                    print += ",";
                }
                // delete the last ","
                if (print.Length > 2)
                {
                    // No members give "(" and a single null member gives "(,"; both have length
                    // two or less, so the result is an empty string rather than "()".
                    return print.Substring(0, print.Length - 1) + ")";
                }
                return string.Empty;
            }
        }
        public FTLInitialisationElement[] Members
        {
            get { return memberList.ToArray(); }
        }

        // The opening parentheses position
        protected int startParanthesisPosition = -1;
        public int StartParanthesisPosition
        {
            get { return startParanthesisPosition; }
            set { startParanthesisPosition = value; }
        }

        // The closing parentheses position
        protected int endParanthesisPosition = -1;
        public int EndParanthesisPosition
        {
            get { return endParanthesisPosition; }
            set { endParanthesisPosition = value; }
        }

        // The comma positions in a complex, as many as values-1
        public int[] CommaPositions
        {
            get { return commaPositionList.ToArray(); }
        }

        /// <summary>
        /// Positions are only appended, never sorted or checked for duplicates, so callers must add
        /// them in source order.
        /// </summary>
        public void AddCommaPosition(int newPos)
        {
            commaPositionList.Add(newPos);
        }

        public void AddCommaPositions(int[] newPositions)
        {
            commaPositionList.AddRange(newPositions);
        }

        public FTLInitialisationComplex(FTLType type)
            : base(type)
        {
            memberList = new List<FTLInitialisationElement>();
            commaPositionList = new List<int>();
        }


        public void AddMemberElement(FTLInitialisationElement element)
        {
            memberList.Add(element);
        }

        public void AddMemberElements(FTLInitialisationElement[] elements)
        {
            memberList.AddRange(elements);
        }

        /// <summary>
        /// Removes and returns the first member, so repeated calls walk the members in order and
        /// leave the list shorter; a null result means either the list is empty or the first slot
        /// held null.
        /// </summary>
        public FTLInitialisationElement ConsumeNextMemberElement()
        {
            if (memberList.Count > 0)
            {
                FTLInitialisationElement firstElem = memberList[0];
                memberList.RemoveAt(0);
                return firstElem;
            }
            return null;
        }

        public override FTLInitialisationElement Clone()
        {
            // The copy carries the type and cloned members, keeping null slots in place, but its
            // parenthesis positions stay at -1 and its comma positions start empty.
            var ic = new FTLInitialisationComplex(type);
            foreach (var member in memberList)
            {
                if (member != null)
                {
                    ic.AddMemberElement(member.Clone());
                }
                else
                {
                    ic.AddMemberElement(null);
                }
            }
            return ic;
        }
    }

    public class FTLInitialisationIdentifierArray : FTLInitialisationIdentifier
    {
        readonly List<int> indices;

        public override string InitString
        {
            get
            {
                var indexS = string.Empty;
                foreach (var n in indices)
                {
                    indexS += "[" + n + "]";
                }
                // The indices go inside the frame: x with indices 1 and 2 gives x[1][2],
                // MAP(x[1][2]) or MAPX("x[1][2]").
                switch (identframe)
                {
                    case MappingFrame.None:
                        return identifierString + indexS;
                    case MappingFrame.Map:
                        return "MAP(" + identifierString + indexS + ")";
                    case MappingFrame.MapX:
                        return "MAPX(\"" + identifierString + indexS + "\")";
                }
                return identifierString;
            }
        }
        public string IndexString
        {
            get
            {
                var indexS = string.Empty;
                foreach (var n in indices)
                {
                    indexS += "[" + n + "]";
                }
                return indexS;
            }
        }
        public List<int> Indices
        {
            // Returns the live list, so changes by the caller alter this element's InitString and
            // IndexString.
            get { return indices; }
        }


        public FTLInitialisationIdentifierArray(string identifierString, MappingFrame identframe, FTLType type)
            : base(identifierString, identframe, type)
        {
            indices = new List<int>();
        }

        /// <summary>
        /// Indices are appended in order and printed left to right, so the first call supplies the
        /// leftmost bracket.
        /// </summary>
        public void AddDimension(int index)
        {
            indices.Add(index);
        }

        public override FTLInitialisationElement Clone()
        {
            var cloneIni = new FTLInitialisationIdentifierArray(identifierString, identframe, type);
            foreach (var elem in indices)
            {
                cloneIni.AddDimension(elem);
            }
            return cloneIni;
        }
    }
}
