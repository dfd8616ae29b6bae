/*
 * Holds fixed English exception texts for the collection and string helpers as static readonly
 * string fields, which callers read directly when they throw. Static field initializers run from
 * top to bottom, so each alias copies the value of a field declared above it. The class has no
 * methods and no other state, and each string is set once, before its first access.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;

namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Fixed English messages for the collection classes, held as fields, so no resource lookup
    /// happens when an exception is built.
    /// </summary>
    internal static class ExceptionMessages
    {
        /// <summary>
        /// Three aliases below share this text: a too-small capacity, a too-small array plus
        /// offset, and a start index larger than the length.
        /// </summary>
        public static readonly String ArgumentOutOfRange_NeedNonNegNum = "Non-negative number required";
        /// <summary>
        /// Several entries reuse another message rather than having text of their own; changing the
        /// source message changes all of its aliases.
        /// </summary>
        public static readonly String ArgumentOutOfRange_SmallCapacity = ArgumentOutOfRange_NeedNonNegNum;
        /// <summary>
        /// Arg_LongerThanSrcString copies this text, so its message talks about a collection, not a
        /// string.
        /// </summary>
        public static readonly String ArgumentOutOfRange_Index = "Index was out of range. Must be non-negative and less than the size of the collection.";
        public static readonly String Arg_WrongType = "The value is not of the correct type and cannot be used in this generic collection.";
        public static readonly String ArgumentOutOfRange_Count = "Count must be positive and count must refer to a location within the string/array/collection.";
        public static readonly String Argument_InvalidOffLen = "Offset and length were out of bounds for the array or count is greater than the number of elements from index to the end of the source collection.";
        public static readonly String ArgumentOutOfRange_ListInsert = "Index must be within the bounds of the List.";
        public static readonly String ArgumentOutOfRange_BiggerThanCollection = "Larger than collection size.";
        public static readonly String Arg_RankMultiDimNotSupported = "Only single dimensional arrays are supported for the requested action.";
        public static readonly String Argument_InvalidArrayType = "Target array type is not compatible with the type of items in the collection.";
        /// <summary>
        /// This is the general text for an enumerator used outside its range; narrower not-started
        /// and ended texts follow further down.
        /// </summary>
        public static readonly String InvalidOperation_EnumOpCantHappen = "Enumeration has either not started or has already finished.";
        /// <summary>
        /// This is the text for an enumerator that finds the collection changed since enumeration
        /// began.
        /// </summary>
        public static readonly String InvalidOperation_EnumFailedVersion = "Collection was modified; enumeration operation may not execute.";
        /// <summary>
        /// These two hold their own key name as the text, so the message shown is the key itself.
        /// </summary>
        public static readonly String Arg_BogusIComparer = "Arg_BogusIComparer";
        public static readonly String InvalidOperation_IComparerFailed = "InvalidOperation_IComparerFailed";
        public static readonly String Argument_AddingDuplicate = "An item with the same key has already been added.";
        public static readonly String Arg_NonZeroLowerBound = "The lower bound of target array must be zero.";
        /// <summary>
        /// This reads NeedNonNegNum, which is declared above. An alias placed above its source
        /// would read null, because initializers run in declaration order.
        /// </summary>
        public static readonly String Arg_ArrayPlusOffTooSmall = ArgumentOutOfRange_NeedNonNegNum;
        /// <summary>
        /// Key and value collections each have their own text for a refused change.
        /// </summary>
        public static readonly String NotSupported_KeyCollectionSet = "Mutating a key collection derived from a dictionary is not allowed.";
        public static readonly String NotSupported_ValueCollectionSet = "Mutating a value collection derived from a dictionary is not allowed.";
        public static readonly String InvalidOperation_EmptyQueue = "Queue empty.";
        public static readonly String InvalidOperation_EnumNotStarted = "Enumeration not started";
        public static readonly String InvalidOperation_EnumEnded = "Enumeration ended";
        public static readonly String InvalidOperation_EmptyStack = "Stack empty.";
        /// <summary>
        /// Here positive means greater than zero, while the next field also allows zero.
        /// </summary>
        public static readonly String ArgumentOutOfRange_MustBePositive = "Argument must be greater than zero.";
        public static readonly String ArgumentOutOfRange_MustBeNonNegNum = "Argument must be non-negative.";
        public static readonly String ArgumentOutOfRange_StartIndex = "StartIndex cannot be less than zero.";
        /// <summary>
        /// StartIndexLargerThanLength, the last field, copies this text.
        /// </summary>
        public static readonly String ArgumentOutOfRange_IndexLength = "Index and length must refer to a location within the string.";
        public static readonly String ArgumentOutOfRange_NegativeLength = "Length cannot be less than zero.";
        public static readonly String ArgumentOutOfRange_NegativeCount = "Count cannot be less than zero.";
        public static readonly String ArgumentOutOfRange_GenericPositive = "Value must be positive.";
        public static readonly String Arg_NegativeArgCount = "Argument count must not be negative.";
        public static readonly String ArgumentOutOfRange_OffsetOut = "Either offset did not refer to a position in the string, or there is an insufficient length of destination character array.";
        /// <summary>
        /// This copies ArgumentOutOfRange_Index, which is declared earlier, so the two always give
        /// the same message.
        /// </summary>
        public static readonly String Arg_LongerThanSrcString = ArgumentOutOfRange_Index;
        public static readonly String ArgumentOutOfRange_NeedPosCapacity = "Capacity must be positive.";
        /// <summary>
        /// This copies IndexLength, which is declared above it, so a too-large start index reports
        /// the index-and-length text.
        /// </summary>
        public static readonly String ArgumentOutOfRange_StartIndexLargerThanLength = ArgumentOutOfRange_IndexLength;
    }
}
