using System;
using System.Diagnostics.CodeAnalysis;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// GenICam property.
    /// </summary>
    public class Property
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Property"/> structure. 
        /// </summary>
        /// <param name="values">Property values.</param>
        /// <param name="attributes">Property attributes.</param>
        public Property(String values, String attributes)
        {
            // Both strings are split on tab only. "a\tb" gives ["a", "b"]. An empty string gives
            // [""], not an empty array. A null argument throws NullReferenceException.
            char[] delimiter = { '\t' };
            valueList = values.Split(delimiter);
            attrList = attributes.Split(delimiter);
        }

        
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

        /// <summary>
        /// Gets the attributes of the property.
        /// </summary>
        public String[] Attributes
        {
            get 
            {
                String[] retVal = attrList;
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
