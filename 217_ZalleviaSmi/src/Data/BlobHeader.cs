/*
 * Header codes for blob transfer: info read and write at 0x10–0x11, sixteen numbered segments at
 * 0x20 + n (BlobSegment10 = 0x2A), a last segment at 0x30, a CRC at 0x40, and abort, start and
 * finish at 0xF0–0xF2.
 */
namespace Zallevia.Smi.Data
{
    public enum BlobHeader
    {
        InfoRead = 0x10,

        InfoWrite = 0x11,

        BlobSegment0 = 0x20,

        BlobSegment1 = 0x21,

        BlobSegment2 = 0x22,

        BlobSegment3 = 0x23,

        BlobSegment4 = 0x24,

        BlobSegment5 = 0x25,

        BlobSegment6 = 0x26,

        BlobSegment7 = 0x27,

        BlobSegment8 = 0x28,

        BlobSegment9 = 0x29,

        BlobSegment10 = 0x2A,

        BlobSegment11 = 0x2B,

        BlobSegment12 = 0x2C,

        BlobSegment13 = 0x2D,

        BlobSegment14 = 0x2E,

        BlobSegment15 = 0x2F,

        BlobLast = 0x30,

        BlobCrc = 0x40,

        BlobAbort = 0xF0,

        BlobStart = 0xF1,

        BlobFinish = 0xF2
    }
}
