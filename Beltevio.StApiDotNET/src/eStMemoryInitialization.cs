using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// How newly allocated image memory is filled. With DoNothing the contents are left undefined.
    /// </summary>
    public enum eStMemoryInitialization : int
    {
        /// <summary>Do nothing</summary>
        DoNothing = 0,
        /// <summary>Memory is filled with 0x00.</summary>
        FilledWith0 = 1,
        /// <summary>Memory is filled with 0xFF.</summary>
        FilledWith1 = 2,
        /// <summary>Memory is filled with chart. This is for debug.</summary>
        Chart_1 = 3,
        // Count mark
        Count = 4
    }
}
