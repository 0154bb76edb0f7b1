using Beltevio.GenApiDotNET;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// One acquired buffer from a data stream. It gives access to the image, its metadata and the
    /// chunk node map.
    /// </summary>
    public interface IStStreamBuffer : IStRegisterCallback, IStEventCtrl
    {
        /// <summary>
        /// Gets an IStDataStream object that holds IStStreamBuffer objects.
        /// </summary>
        /// <returns>An IStDataStream object</returns>
        IStDataStream GetIStDataStream();
        /// <summary>
        /// Gets an IStPort object of data stream module.
        /// </summary>
        /// <returns>An IStPort object of data stream module.</returns>
        IStPort GetIStPort();
        /// <summary>
        /// Gets a buffer information.
        /// </summary>
        /// <returns>An IStStreamBufferInfo.</returns>
        IStStreamBufferInfo GetIStStreamBufferInfo();
        /// <summary>
        /// Chunk data is exposed separately through GetChunkINodeMap; check
        /// IStStreamBufferInfo.HasChunkData before relying on it.
        /// </summary>
        IStImage GetIStImage();
        /// <summary>
        /// Gets an GenApi compatible INodeMap object for IStStreamBuffer object for chunk data.
        /// </summary>
        /// <returns>A INodeMap object for IStStreamBuffer object for chunk data</returns>
        INodeMap GetChunkINodeMap();
    }
}
