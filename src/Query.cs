using System;

namespace TreeMap
{
    /// <summary>
    /// Query passed to the listener when the pointer enters or leaves a leaf
    /// </summary>
    public class Query
    {
        public String LeafName
        {
            get;
            set;
        }

        /// <summary>
        /// For SET this is the density from getSmellDensity, and for RESET it is the raw
        /// PropertyThreeCount. Check QueryType before reading it.
        /// </summary>
        public Double PropertyTotal
        {
            get;
            set;
        }

        public String ParentName
        {
            get;
            set;
        }

        public QueryType QueryType
        {
            get;
            set;
        }
    }
}
