/*
 * Stores the three 16-bit version parts: major, minor and sub-minor.
 */
using System;

namespace Beltevio.GenApiDotNET
{
    public partial class Version
    {
        private Int16 m_Major;
        private Int16 m_Minor;
        private Int16 m_SubMinor;
    }
}
