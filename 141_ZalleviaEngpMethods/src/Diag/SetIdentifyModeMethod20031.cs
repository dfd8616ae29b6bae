/*
 * Executes ENGP method 20031, which sends a single byte that switches the identify mode on or off.
 * It returns the device's two-byte return code both as the result and through the out parameter.
 * The request byte is built on first access and cached. The response must be exactly two bytes.
 * Wrong sizes and read errors are thrown as ParseEngpFrameException, and write errors as
 * CreateEngpMethodDataException.
 */
using System;
using System.IO;
using System.Text;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Interface.Exceptions;
using Zallevia.Engp.Parser.Interface;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Methods.Diag
{
    public class SetIdentifyModeMethod20031 : ExecutableEngpMethodBase<UInt16>
    {
        internal static readonly EngpMethodDescription MethodDescription =
            new EngpMethodDescription(20031, "SetIdentifyMode");

        private byte[] _requestPayload;

        public SetIdentifyModeMethod20031(IEngpPackageIdProvider packageIdProvider, EngpVersion version, bool enable)
            :
            base(packageIdProvider, version)
        {
            Enable = enable;
        }

        public bool Enable { get; }

        public override byte[] RequestPayload
        {
            get { return _requestPayload ?? (_requestPayload = CreateRequestPayload()); }
        }

        public override EngpMethodDescription Description
        {
            get { return MethodDescription; }
        }

        protected override UInt16 ParseResponsePayload(byte[] responsePayload, out UInt16 engpMethodReturnCode)
        {
            // Stays UInt16.MaxValue if the size check or the read fails.
            engpMethodReturnCode = UInt16.MaxValue;
            // string.Format prints a null argument as empty, so for a null payload the message
            // shows no received size.
            if (responsePayload == null || responsePayload.Length != 2)
            {
                throw new ParseEngpFrameException(string.Format("Expected method data size: {0}, got: {1} byte",
                    2, responsePayload==null? null:(int?) responsePayload.Length));
            }

            try
            {
                using (var ms = new MemoryStream(responsePayload))
                using (var br = new BinaryReader(ms, Encoding.ASCII))
                {
                    // BinaryReader reads the value little-endian.
                    engpMethodReturnCode = br.ReadUInt16();
                }

                return engpMethodReturnCode;
            }
            catch (Exception e)
            {
                // Unlike the size check, this keeps the original exception as the InnerException.
                throw new ParseEngpFrameException(string.Format("Failed to parse response method data for ENGP method: {0}",
                    Description), e);
            }
        }

        private byte[] CreateRequestPayload()
        {
            try
            {
                using (var ms = new MemoryStream())
                using (var bw = new BinaryWriter(ms, Encoding.ASCII))
                {
                    var actionArgument = (byte) (Enable ? 0x01 : 0x00);
                    bw.Write(actionArgument);
                    // Flush pushes any buffered writer data into the stream before ToArray copies
                    // it, which yields a one-byte array.
                    bw.Flush();
                    return ms.ToArray();
                }
            }
            catch (Exception e)
            {
                // Creation failures are wrapped with the method description, and the original
                // exception is kept as the inner one.
                throw new CreateEngpMethodDataException(string.Format("Failed to create method data for ENGP method: {0}", Description), e);
            }
        }
    }
}
