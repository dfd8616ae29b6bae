/*
 * Uploads a blob from a stream to a device over an SmiRawConnection. TransferBlob requires the
 * device's blob id to read 0, writes a start record with the new id, and checks that this id now
 * reads back. It then reads the write info to size segments and writes the segments. Finally it
 * sends a CRC over all sent bytes and either finishes or, if the CRC is rejected, aborts. Each
 * step sends its frame through the private SendReceiveAsync, and most steps throw
 * SmiRequestException on a missing or failed reply. Progress goes from 10 after the start, up to
 * 95 during segments, and 100 at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Smi.Properties;

namespace Zallevia.Smi.Net
{
    public class SmiBlobTransfer
    {
        private readonly SmiRawConnection _connection;
        private readonly DeviceAddress _deviceAddress;
        /// <summary>
        /// Pause after each segment; 0 disables it, and the constructor rejects negative values.
        /// </summary>
        private readonly int _segmentDelayMs;

        public SmiBlobTransfer(SmiRawConnection connection, DeviceAddress deviceAddress, int segmentDelayMs = 10)
        {
            if (segmentDelayMs < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(segmentDelayMs), segmentDelayMs, "Value must be >= 0");
            }

            _connection = connection;
            _deviceAddress = deviceAddress;
            _segmentDelayMs = segmentDelayMs;
        }

        public async Task<bool> TransferBlob(Stream blobStream, short blobId, IProgress<int> progress, CancellationToken ct = default)
        {
            await TaskContext.Yield(false);

            // A false result here or after the start write makes the method return false, whereas
            // an unsuccessful read reply throws instead.
            if (!await CheckBlobId(0, ct))
            {
                return false;
            }

            await StartBlobTransfer(blobId, ct);

            if (!await CheckBlobId(blobId, ct))
            {
                return false;
            }

            progress.Report(10);

            var blobInfoWrite = await CheckBlobInfoWrite(ct);
            // Segments hold MaxFrameSize - 1 bytes, so a MaxFrameSize of 65 gives 64.
            var dataSegmentSize = blobInfoWrite.MaxFrameSize - 1;

            // The + 1 always adds a final segment. A 150-byte stream with 64-byte segments gives
            // 150 / 64 + 1 = 3 segments of 64, 64 and 22 bytes. A 128-byte stream also gives 3,
            // with the last one empty because the read at the end of the stream returns 0.
            var numberOfSegments = blobStream.Length / dataSegmentSize + 1;
            var buffer = new byte[dataSegmentSize];
            // Collects every byte sent, in order, for the CRC after the loop.
            var blobBytes = Array.Empty<byte>();

            long percent = 0;

            for (long numSegment = 0; numSegment < numberOfSegments; numSegment++)
            {
                var numBytes = await blobStream.ReadAsync(buffer, 0, dataSegmentSize, ct);

                // Full segments before the last take this branch, with ids cycling 0 to 15
                // (numSegment % 16). The final segment, or any read shorter than a segment, goes
                // to the else branch and is sent with id 16.
                if (numSegment + 1 < numberOfSegments && numBytes == dataSegmentSize)
                {
                    await TransferBlobSegment((short)(numSegment % 16), buffer, ct);

                    percent = (numSegment + 1) * 100 / numberOfSegments;
                    // ToArray copies the buffer's current contents, so reusing buffer for the next
                    // read does not change bytes already collected.
                    blobBytes = blobBytes.Concat(buffer).ToArray();
                }
                else
                {
                    // Only the bytes actually read are sent, copied into a new array of that
                    // length.
                    var lastBuffer = new byte[numBytes];
                    Array.Copy(buffer, lastBuffer, numBytes);
                    await TransferBlobSegment(16, lastBuffer, ct);

                    percent = (numSegment + 1) * 100 / numberOfSegments;
                    blobBytes = blobBytes.Concat(lastBuffer).ToArray();
                }

                // Segment progress is scaled into 10..95; with 3 segments, percents 33, 66 and 100
                // report 38, 66 and 95.
                progress.Report((int)(10 + percent * 0.85));

                if (_segmentDelayMs > 0)
                {
                    await Task.Delay(_segmentDelayMs, ct);
                }
            }

            // The CRC covers all collected segment bytes and is seeded with a previousCrc32 of 1.
            var crc = BitConverter.GetBytes(this.crc32_bitwise(blobBytes, blobBytes.Length, 1));

            // Reversing on little-endian hosts puts the most significant byte first, the same
            // order StartBlobTransfer uses for the id.
            if (BitConverter.IsLittleEndian)
            {
                crc = crc.Reverse().ToArray();
            }

            // A write reply that reports failure leads to an abort. If SendBlobCrc exhausts its
            // retries it throws instead, and no abort is sent.
            if (!await SendBlobCrc(crc, ct))
            {
                await AbortBlobTransfer(ct);
                return false;
            }

            await FinishBlobTransfer(ct);

            progress.Report(100);

            return true;
        }

        /// <summary>
        /// Bitwise reflected CRC-32. The register starts as the complement of previousCrc32, and
        /// only the first length bytes are read. Each byte is XORed into the low bits and shifted
        /// out one bit at a time, and the result is complemented. -(int)(crc &amp; 1) is all ones
        /// when the low bit is 1 and zero otherwise, so the mask is XORed in only for a 1 bit.
        /// </summary>
        private uint crc32_bitwise(byte[] bytes, long length, uint previousCrc32 = 1)
        {
            var crc = ~previousCrc32;

            for (long i = 0; i < length; ++i)
            {
                crc ^= bytes[i];

                for (int j = 0; j < 8; ++j)
                {
                    // mask stands for polynomial.
                    // normal polynomial   : 0xEDB88320
                    // koopmann polynomial : 0xEB31D82E
                    crc = (uint)((crc >> 1) ^ (-(int)(crc & 1) & 0xEB31D82E));
                }
            }

            return ~crc;
        }

        /// <summary>
        /// Reads the blob id variable and compares it with blobId. A missing or non-read reply, or
        /// an unsuccessful read, throws SmiRequestException, while decoded data that is not a
        /// BlobId compares as false.
        /// </summary>
        private async Task<bool> CheckBlobId(short blobId, CancellationToken ct = default)
        {
            var address = new VarAddress(0x0031, 0);

            var frame = new SmiFrame
            {
                DeviceAddress = _deviceAddress,

                Payload = new SmiReadReqPayload
                {
                    Address = address
                }
            };

            var resFrame = await SendReceiveAsync(frame, ct);

            if (resFrame?.Payload is SmiReadResPayload resPayload)
            {
                if (resPayload.Successful)
                {
                    var blobIdObj = DataObjectFactory.Default.CreateDataObject(address, resPayload.Data) as BlobId;
                    return (int?)blobIdObj?.BlobIdentifier == blobId;
                }

                throw new SmiRequestException(resPayload.Result, Resources.BlobIdFailed);
            }

            throw new SmiRequestException(new SmiResult(ResultType.Host, (int)HostError.ClientError_General), Resources.BlobIdFailed);
        }

        private async Task StartBlobTransfer(short blobId, CancellationToken ct = default)
        {
            var address = new VarAddress(0x0032, 0);

            // The short id is sent as two bytes, most significant first.
            byte[] blobBytes = BitConverter.GetBytes(blobId);

            if (BitConverter.IsLittleEndian)
            {
                blobBytes = blobBytes.Reverse().ToArray();
            }

            var blobCh = new BlobCh
            {
                BlobHeader = BlobHeader.BlobStart,
                BlobData = blobBytes
            };

            var frame = new SmiFrame
            {
                DeviceAddress = _deviceAddress,

                Payload = new SmiWriteReqPayload
                {
                    Address = address,
                    Data = blobCh.ToByteArray()
                }
            };

            var resFrame = await SendReceiveAsync(frame, ct);

            if (resFrame?.Payload is SmiWriteResPayload resPayload)
            {
                if (resPayload.Successful)
                {
                    return;
                }

                throw new SmiRequestException(resPayload.Result, "Start Blob failed");
            }

            throw new SmiRequestException(new SmiResult(ResultType.Host, (int)HostError.ClientError_General), "Start Blob failed");
        }

        private async Task TransferBlobSegment(short segmentId, byte[] segment, CancellationToken ct = default)
        {
            var address = new VarAddress(0x0032, 0);

            // Segment records use header 0x20 + segmentId, so ids 0 to 15 and the final 16 give
            // headers 0x20 to 0x30.
            var blobCh = new BlobCh
            {
                BlobHeader = ((BlobHeader)(0x20 + segmentId)),
                BlobData = segment
            };

            var frame = new SmiFrame
            {
                DeviceAddress = _deviceAddress,

                Payload = new SmiWriteReqPayload
                {
                    Address = address,
                    Data = blobCh.ToByteArray()
                }
            };

            // Up to three attempts are made. An unsuccessful write reply waits 1 s before the next
            // attempt, a missing or other reply is retried at once, and after the third attempt
            // the method throws.
            for (var i = 0; i < 3; i++)
            {
                var resFrame = await SendReceiveAsync(frame, ct);

                if (resFrame?.Payload is SmiWriteResPayload resPayload)
                {
                    if (resPayload.Successful)
                    {
                        return;
                    }

                    // ANOTHER RETRY AFTER A BIT TIME..
                    await Task.Delay(1000, ct);
                }
            }

            throw new SmiRequestException(new SmiResult(ResultType.Host, (int)HostError.ClientError_General), "Transfer Blob segment failed");
        }

        private async Task<BlobInfoWrite> CheckBlobInfoWrite(CancellationToken ct)
        {
            var address = new VarAddress(0x0032, 0);

            var frame = new SmiFrame
            {
                DeviceAddress = _deviceAddress,

                Payload = new SmiReadReqPayload
                {
                    Address = address
                }
            };

            var resFrame = await SendReceiveAsync(frame, ct);

            // A null reply returns null here, unlike the other steps, which throw.
            if (resFrame is null)
            {
                return null;
            }

            if (resFrame?.Payload is SmiReadResPayload resPayload)
            {
                if (resPayload.Successful)
                {
                    // Data that decodes to another type also returns null through the as-cast.
                    return DataObjectFactory.Default.CreateDataObject(address, resPayload.Data) as BlobInfoWrite;
                }

                throw new SmiRequestException(resPayload.Result, Resources.BlobInfoFailed);
            }

            throw new SmiRequestException(new SmiResult(ResultType.Host, (int)HostError.ClientError_General), Resources.BlobInfoFailed);
        }

        private async Task<bool> SendBlobCrc(byte[] crc, CancellationToken ct)
        {
            var address = new VarAddress(0x0032, 0);

            var blobCh = new BlobCh
            {
                BlobHeader = BlobHeader.BlobCrc,
                BlobData = crc
            };

            var frame = new SmiFrame
            {
                DeviceAddress = _deviceAddress,

                Payload = new SmiWriteReqPayload
                {
                    Address = address,
                    Data = blobCh.ToByteArray()
                }
            };

            for (var i = 0; i < 3; i++)
            {
                var resFrame = await SendReceiveAsync(frame, ct);

                // Any write response ends the loop with its success flag. Other replies wait 1 s
                // and retry, up to 3 times.
                switch (resFrame?.Payload)
                {
                    case SmiWriteResPayload resPayload:
                        return resPayload.Successful;
                    default:
                        // wait for a little bit before retrying..
                        await Task.Delay(1000, ct);
                        break;
                }
            }

            throw new SmiRequestException(new SmiResult(ResultType.Host, (int)HostError.ClientError_General), Resources.BlobCrcFailed);
        }

        private async Task FinishBlobTransfer(CancellationToken ct)
        {
            var address = new VarAddress(0x0032, 0);

            // Finish and abort records carry no data; either step throws on a missing, non-write
            // or unsuccessful reply.
            var blobCh = new BlobCh
            {
                BlobHeader = BlobHeader.BlobFinish,
                BlobData = new byte[0]
            };

            var frame = new SmiFrame
            {
                DeviceAddress = _deviceAddress,

                Payload = new SmiWriteReqPayload
                {
                    Address = address,
                    Data = blobCh.ToByteArray()
                }
            };

            var responseFrame = await SendReceiveAsync(frame, ct);

            if (responseFrame?.Payload is SmiWriteResPayload resPayload)
            {
                if (resPayload.Successful)
                {
                    return;
                }

                throw new SmiRequestException(resPayload.Result, Resources.BlobFinishFailed);
            }

            throw new SmiRequestException(new SmiResult(ResultType.Host, (int)HostError.ClientError_General), Resources.BlobFinishFailed);
        }

        private async Task AbortBlobTransfer(CancellationToken ct)
        {
            var address = new VarAddress(0x0032, 0);

            var blobCh = new BlobCh
            {
                BlobHeader = BlobHeader.BlobAbort,
                BlobData = Array.Empty<byte>()
            };

            var frame = new SmiFrame
            {
                DeviceAddress = _deviceAddress,

                Payload = new SmiWriteReqPayload
                {
                    Address = address,
                    Data = blobCh.ToByteArray()
                }
            };

            var responseFrame = await SendReceiveAsync(frame, ct);

            if (responseFrame?.Payload is SmiWriteResPayload resPayload)
            {
                if (resPayload.Successful)
                {
                    return;
                }

                throw new SmiRequestException(resPayload.Result, Resources.BlobAbortFailed);
            }

            throw new SmiRequestException(new SmiResult(ResultType.Host, (int)HostError.ClientError_General), Resources.BlobAbortFailed);
        }

        private async Task<SmiFrame> SendReceiveAsync(SmiFrame frame, CancellationToken ct)
        {
            // Frames are encoded to bytes with SmiFrameHandler.Default and exchanged on the raw
            // connection with the cancellation token; the reply bytes are then decoded back.
            var requestFrameData = SmiFrameHandler.Default.ToFrameData(frame);

            var responseFrameData = await _connection.SendReceiveAsync(requestFrameData, ct);

            return SmiFrameHandler.Default.ToFrame(responseFrameData);
        }
    }
}
