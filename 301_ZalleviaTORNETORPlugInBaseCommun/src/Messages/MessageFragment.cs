/*
 * Serializes a message or a message part. ToArray hands a BinaryWriter over a new MemoryStream to
 * the subclass's GetBytes, flushes it, and returns the bytes written; the ASCII encoding matters
 * only for char or string writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    public abstract class MessageFragment
    {
        public Byte[] ToArray()
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream, System.Text.Encoding.ASCII))
                {
                    GetBytes(writer);
                    writer.Flush();
                    return stream.ToArray();
                }
            }
        }

        protected abstract void GetBytes(BinaryWriter writer);
    }
}
