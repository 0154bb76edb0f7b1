/*
 * Splits tab-separated values and attributes into arrays and returns the attributes as a copy.
 */
using System;

namespace Beltevio.GenApiDotNET
{
    public partial class Property
    {
        public Property(string values, string attributes)
        {
            char[] split = { '\t' };

            // For example, "a\tb" splits into ["a", "b"], and an empty string gives one empty
            // element.
            string[] valueSplit = values.Split(split);
            string[] attributeSplit = attributes.Split(split);

            valueList = valueSplit;
            attrList  = attributeSplit;
        }

        /// <summary>
        /// Return the vector of the property's attributes
        /// </summary>
        public string[] Attributes
        {
            get
            {
                if ((null != attrList) && (attrList.Length > 0))
                {
                    // The clone keeps callers from changing the stored array.
                    return (string[])attrList.Clone();
                }
                return null;
            }
        }
    }
}
