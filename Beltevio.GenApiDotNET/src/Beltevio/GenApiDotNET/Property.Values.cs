using System;
using System.Diagnostics.CodeAnalysis;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// GenICam property.
    /// </summary>
    public partial class Property
    {

        
        /// <summary>
        /// Gets the values of the property.
        /// </summary>
        public String[] Values
		{
            get 
            {
                String[] retVal = valueList;
                // Split always returns at least one element, so after normal construction the null
                // branch is not reached.
                if ((null != retVal) && (0 != retVal.Length))
                {
                    // Return a copy of the internal list.
                    String[] retValCopy = (String[]) (retVal.Clone());

                    GC.KeepAlive(this);

                    return retValCopy;
                }
                return null;
            }
        }


        private String[] valueList;
        private String[] attrList;
    }
}
