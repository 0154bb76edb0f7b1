namespace Beltevio.StApiDotNET
{
    /// <summary>Difinition of balance white auto mode.</summary>
    public enum eStBalanceWhiteAuto : int
    {
        /// <summary>Turn off the auto control function.</summary>
        Off = 0,
        /// <summary>Do the auto control function once.</summary>
        Once = 1,
        /// <summary>Continuously do the auto control function.</summary>
        Continuous = 2,
        /// <summary>Count mark</summary>
        Count = 3
    }
}
