using Beltevio.GenApiDotNET;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// One acquired buffer from a data stream. It gives access to the image, its metadata and the
    /// chunk node map.
    /// </summary>
    public interface IStStreamBuffer : IStRegisterCallback, IStEventCtrl
    {
        IStDataStream GetIStDataStream();
        IStPort GetIStPort();
        IStStreamBufferInfo GetIStStreamBufferInfo();
        /// <summary>
        /// Chunk data is exposed separately through GetChunkINodeMap; check
        /// IStStreamBufferInfo.HasChunkData before relying on it.
        /// </summary>
        IStImage GetIStImage();
        INodeMap GetChunkINodeMap();
    }
}
