using System;

namespace Zallevia.Documents.Contract.ToolService
{
    [Serializable]
    public struct ImageContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageContainer"/> struct.
        /// </summary>
        /// <param name="data">The image data.</param>
        public ImageContainer(byte[] data)
        {
            // Every construction gets a fresh Id, so two containers with the same bytes still
            // differ by Id.
            Id = Guid.NewGuid();
            Data = data;
        }

        public Guid Id { get; }
        public byte[] Data { get;  }
    }
}
