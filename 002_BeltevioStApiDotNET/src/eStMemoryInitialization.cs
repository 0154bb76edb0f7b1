namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// How newly allocated image memory is filled.
    /// </summary>
    public enum eStMemoryInitialization
    {
        DoNothing = 0,
        FilledWith0,
        FilledWith1,
        Chart_1,
        Count
    }
}
