namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Node-map display masks. Visibility is 0, and Favorites_00 to Favorites_15 run from 1 to 16,
    /// so the favorite slot number is the value minus 1.
    /// </summary>
    public enum eStDisplayNodeMaskType : int
    {
        /// <summary>Mask Visibility Beginner, Expert, Guru</summary>
        Visibility = 0,
        /// <summary>Mask Favorites_00</summary>
        Favorites_00 = 1,
        /// <summary>Mask Favorites_01</summary>
        Favorites_01 = 2,
        /// <summary>Mask Favorites_02</summary>
        Favorites_02 = 3,
        /// <summary>Mask Favorites_03</summary>
        Favorites_03 = 4,
        /// <summary>Mask Favorites_04</summary>
        Favorites_04 = 5,
        /// <summary>Mask Favorites_05</summary>
        Favorites_05 = 6,
        /// <summary>Mask Favorites_06</summary>
        Favorites_06 = 7,
        /// <summary>Mask Favorites_07</summary>
        Favorites_07 = 8,
        /// <summary>Mask Favorites_08</summary>
        Favorites_08 = 9,
        /// <summary>Mask Favorites_09</summary>
        Favorites_09 = 10,
        /// <summary>Mask Favorites_10</summary>
        Favorites_10 = 11,
        /// <summary>Mask Favorites_11</summary>
        Favorites_11 = 12,
        /// <summary>Mask Favorites_12</summary>
        Favorites_12 = 13,
        /// <summary>Mask Favorites_13</summary>
        Favorites_13 = 14,
        /// <summary>Mask Favorites_14</summary>
        Favorites_14 = 15,
        /// <summary>Mask Favorites_15</summary>
        Favorites_15 = 16,
        // Count mark
        Count = 17
    }
}
