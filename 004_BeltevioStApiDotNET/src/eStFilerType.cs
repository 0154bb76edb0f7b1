namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Selects a filer kind. StillImage both saves and loads, while Video only saves.
    /// </summary>
    public enum eStFilerType : int
    {
        StillImage = 0,     // Still image file is saved and the still image file is loaded.
        Video = 1,         // Movie file is saved.
        Count = 2
    }
}
