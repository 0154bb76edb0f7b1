using System;

namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Shares its name with System.Version, so callers using both namespaces need a qualifier.
    /// </summary>
    public class Version
    {
        private Int16 m_Major;
        private Int16 m_Minor;
        private Int16 m_SubMinor;

        public Version(Int16 major, Int16 minor, Int16 subMinor)
        {
            this.m_Major = major;
            this.m_Minor = minor;
            this.m_SubMinor = subMinor;
        }

        public Int16 Major
        {
            get
            {
                return this.m_Major;
            }
            set
            {
                this.m_Major = value;
            }
        }

        public Int16 Minor
        {
            get
            {
                return this.m_Minor;
            }
            set
            {
                this.m_Minor = value;
            }
        }

        public Int16 SubMinor
        {
            get
            {
                return this.m_SubMinor;
            }
            set
            {
                this.m_SubMinor = value;
            }
        }

        /// <summary>
        /// Produces "major.minor.subminor", e.g. 3, 4, 200 gives "3.4.200".
        /// </summary>
        public override string ToString()
        {
            return this.Major.ToString() + "." + this.Minor.ToString() + "." + this.SubMinor.ToString();
        }
    }
}
