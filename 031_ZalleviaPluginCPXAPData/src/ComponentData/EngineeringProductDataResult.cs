/*
 * Wraps the outcome of fetching engineering product data in an object that begins as either a
 * success carrying the data or an error carrying a message. The private constructor means
 * instances come only from the two static factories. SetWarning and SetError can later change the
 * type and append text to the message.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    public class EngineeringProductDataResult : IEngineeringProductDataResult
    {
        public static EngineeringProductDataResult Success(Zallevia.ComponentData.Contract.EngineeringProductData engineeringProductData)
        {
            return new EngineeringProductDataResult
            {
                EngineeringProductData = engineeringProductData,
                Type = ResultType.Success
            };
        }

        public static EngineeringProductDataResult Error(string message)
        {
            return new EngineeringProductDataResult
            {
                Message = message,
                Type = ResultType.Error
            };
        }

        private EngineeringProductDataResult()
        {
        }

        public ResultType Type { get; private set; }

        public string Message { get; private set; }

        public Zallevia.ComponentData.Contract.EngineeringProductData EngineeringProductData { get; private set; }

        /// <summary>
        /// Only Success counts as succeeded, so a result later changed to Warning reports false
        /// even though it still holds its data.
        /// </summary>
        public bool Succeeded => Type == ResultType.Success;

        public void SetWarning(string message)
        {
            Type = ResultType.Warning;
            AddToMessage(message);
        }

        public void SetError(string message)
        {
            Type = ResultType.Error;
            AddToMessage(message);
        }

        private void AddToMessage(string message)
        {
            // Appends with no separator. On a result built by Success, Message starts as null, and
            // in C# null plus a string gives just that string.
            Message += message;
        }
    }
}
