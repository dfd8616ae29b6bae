/*
 * Carries the outcome of producing engineering product data, and instances come only from the
 * Success and Error factories because the constructor is private. SetWarning and SetError can
 * change the type afterwards and append to the message, so a success can later become a warning or
 * an error. Succeeded is true only while the type is Success.
 */
using System;
using Zallevia.ComponentData.Contract;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class EngineeringProductDataResult : IEngineeringProductDataResult
    {
        public static EngineeringProductDataResult Success(EngineeringProductData engineeringProductData)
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
        public EngineeringProductData EngineeringProductData { get; private set; }
        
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
            // This is plain concatenation without a separator, and on a Success result Message
            // starts null, so the first call leaves just the added text.
            Message += message;
        }
    }
}
