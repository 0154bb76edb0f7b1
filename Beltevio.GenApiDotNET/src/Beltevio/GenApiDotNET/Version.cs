using System;

namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Represents the version of the GenApi library.
    /// </summary>
    public partial class Version
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Version"/> structure.
        /// </summary>
        /// <param name="major">Major version number (2 for GenApi 2.3).</param>
        /// <param name="minor">Minor version number (3 for GenApi 2.3).</param>
        /// <param name="subMinor">Sub minor version number (3 for GenApi 2.3.3).</param>
        public Version(short major, short minor, short subMinor)
        {
            // No range checks are made. Any short is accepted, including negative values.
            this.major = major;
            this.minor = minor;
            this.subMinor = subMinor;
        }

        /// <summary>
        /// Gets or sets the major version number.
        /// </summary>
        public short Major
        {
            get { return major; }
            set { major = value; }
        }

        /// <summary>
        /// Gets or sets the minor version number.
        /// </summary>
        public short Minor
        {
            get { return minor; }
            set { minor = value; }
        }

        /// <summary>
        /// Gets or sets the sub minor version number.
        /// </summary>
        public short SubMinor
        {
            get { return subMinor; }
            set { subMinor = value; }
        }

        /// <summary>
        /// Returns the version of GenApi in the format major.minor.subminor, e.g. 2.3.3.
        /// </summary>
        public override string ToString()
        {
            // Parts are joined without padding. For example, 2, 10, 0 gives "2.10.0" and 2, 3, 3
            // gives "2.3.3".
            string retVal = major + "." + minor + "." + subMinor;

            GC.KeepAlive(this);
            
            return retVal;
        }


        private short major;
        private short minor;
        private short subMinor;
    }
}
