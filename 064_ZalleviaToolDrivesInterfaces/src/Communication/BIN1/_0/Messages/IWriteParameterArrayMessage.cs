/*
 * Declares a message for writing a parameter array: it names the array, takes a start index
 * (settable only) and a count, and carries untyped send and receive value lists.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    using System.Collections.Generic;

    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public interface IWriteParameterArrayMessage : IMessage
    {
        ParameterArrayIdentifier ParameterArrayIdentifier { get; set; }

        ushort StartIndex { set; }

        ushort Count { get; set; }

        List<object> ReceiveValues { get; set; }

        List<object> SendValues { get; set; }

        System.Type DataType { get; }

        uint DataTypeLength { get; }
    }
}
