/*
 * Turns an EngpHeader1_0 into bytes by writing its fields one after another with a BinaryWriter
 * over a MemoryStream. The byte layout is exactly the write order, with multi-byte values stored
 * little-endian. Any failure during writing is rethrown as CreateEngpHeaderException.
 */
namespace Zallevia.Engp.Factory
{
    using System;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface.Exceptions;
    using Zallevia.Engp.Factory.Interface.Header;
    using Zallevia.Engp.Parser.Interface;

    /// <summary>
    /// Contains functionality for creating an Engp header
    /// </summary>
    public class EngpHeaderCreator : IEngpHeaderCreator
    {
        /// <inheritdoc/>
        public byte[] CreateHeader(EngpHeader1_0 engpHeaderData)
        {
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        // Writing a byte array emits the raw ASCII text of the version with no
                        // length prefix.
                        writer.Write(Encoding.ASCII.GetBytes($"{engpHeaderData.VersionInfo}"));
                        writer.Write((byte)engpHeaderData.State);
                        writer.Write((byte)engpHeaderData.AckCode);
                        writer.Write(engpHeaderData.PackageId);
                        writer.Write(engpHeaderData.MethodDataLength);
                        // The address goes out as subsystem, then method id, then instance number,
                        // not in its property nesting order.
                        writer.Write(engpHeaderData.MethodAddress.Target.SubSystem);
                        writer.Write(engpHeaderData.MethodAddress.MethodId);
                        writer.Write(engpHeaderData.MethodAddress.Target.InstanceNo);
                        writer.Write(engpHeaderData.BlockCount);
                        // Flushing before ToArray makes sure every written field is in the stream.
                        writer.Flush();

                        byte[] engpHeaderBytes = memoryStream.ToArray();

                        return engpHeaderBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception.
                throw new CreateEngpHeaderException("Error while creating ENGP header", ex);
            }
        }
    }
}
