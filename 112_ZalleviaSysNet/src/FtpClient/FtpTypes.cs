using System;

namespace Zallevia.Sys.Net.FtpClient
{
    public enum FtpDataType
    {
        ASCII,
        Binary
    }

    public enum FtpDataConnectionType
    {
        PASV,
        EPSV,
        PORT
    }

    public enum FtpFileSystemObjectType
    {
        File,
        Directory,
        Link
    }

    public enum FtpResponseType
    {
        None = 0,
        PositivePreliminary = 1,
        PositiveCompletion = 2,
        PositiveIntermediate = 3,
        TransientNegativeCompletion = 4,
        PermanentNegativeCompletion = 5
    }

    /// <summary>
    /// One server reply: the three digit code and the text after it.
    /// </summary>
    public struct FtpReply
    {
        public string Code { get; set; }

        public string Message { get; set; }

        public string InfoMessages { get; set; }

        public FtpResponseType Type
        {
            get
            {
                int digit;
                if (!string.IsNullOrEmpty(Code) && int.TryParse(Code.Substring(0, 1), out digit) && digit >= 1 && digit <= 5)
                    return (FtpResponseType)digit;
                return FtpResponseType.None;
            }
        }

        public bool Success
        {
            get { return Type == FtpResponseType.PositivePreliminary || Type == FtpResponseType.PositiveCompletion || Type == FtpResponseType.PositiveIntermediate; }
        }

        public string ErrorMessage
        {
            get { return Success ? null : Message; }
        }

        public override string ToString()
        {
            return Code + " " + Message;
        }
    }

    public class FtpListItem
    {
        public FtpFileSystemObjectType Type { get; set; }

        public string Name { get; set; }

        public string FullName { get; set; }

        public long Size { get; set; }

        public DateTime Modified { get; set; }
    }

    [Serializable]
    public class FtpException : Exception
    {
        public FtpException(string message) : base(message)
        {
        }

        public FtpException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class FtpCommandException : FtpException
    {
        public FtpCommandException(FtpReply reply) : base(reply.Message)
        {
            CompletionCode = reply.Code;
        }

        public FtpCommandException(string code, string message) : base(message)
        {
            CompletionCode = code;
        }

        public string CompletionCode { get; private set; }

        public FtpResponseType ResponseType
        {
            get { return new FtpReply { Code = CompletionCode }.Type; }
        }
    }
}
