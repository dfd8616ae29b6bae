/*
 * Pairs a value with error strings. The constructor turns null errors into a shared empty array,
 * so HasErrors only checks the array length. From converts a result of another type.
 */
using Zallevia.Common.Contract;
using System;
using System.Linq;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Generic result structure. Value may only de defined if no errors occured.
    /// </summary>
    [Serializable]
    public struct Result<T> : IResult<T>
    {
        /// <summary>
        /// Static per closed generic type, so every Result&lt;int&gt; built without errors shares
        /// this one empty array.
        /// </summary>
        private static readonly string[] _defaultErrors = new string[0];

        public static Result<T> From<TSource>(
            IResult<TSource> source,
            Func<TSource, T> valueConverter = null)
        {
            T value;
            try
            {
                // Without a converter the value is unboxed through object. For example, an int
                // source into Result<long> throws InvalidCastException, so it lands in the catch
                // below; any converter exception lands there too.
                value = (valueConverter != null)
                    ? valueConverter(source.Value)
                    : (T)(object)source.Value;
            }
            catch (Exception ex)
            {
                // The source errors are copied into a new list before the message is appended, so
                // the source array is left unchanged.
                var list = source.Errors?.ToList() ?? _defaultErrors.ToList();

                list.Add($"Unable to cast {source.GetType()} to target type {typeof(T)}!\n(Exception: {ex.Message})");

                return new Result<T>(default(T), list.ToArray());
            }

            // On success the source's error array is passed on as it is.
            return new Result<T>(value, source.Errors);
        }

        /// <summary>
        /// Passes null explicitly, which the other constructor turns into the empty array.
        /// </summary>
        public Result(T value) : this(value, null)
        {
        }

        public Result(T value, params string[] errors)
        {
            Value = value;
            Errors = errors ?? _defaultErrors;
        }

        public T Value { get; }

        public string[] Errors { get; }

        public bool HasErrors => Errors.Length != 0;
    }
}
