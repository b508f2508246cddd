/*
 * Holds one leaf's three counts, its name and parent name, and the rectangle TreeMapControl
 * computes for it. The control tags each leaf shape with this object and reads it back on hover.
 */
using System;

namespace TreeMap
{
    /// <summary>
    /// Leaf entity for holding information about package, class or folders
    /// </summary>
    public class LeafEntity
    {
        public int PropertyOneCount
        {
            get;
            set;
        }

        public int PropertyTwoCount
        {
            get;
            set;
        }

        public int TotalCount
        {
            get;
            set;
        }

        /// <summary>
        /// Weights the leaf's share of its container's area and divides the smell density; a zero
        /// here makes the density 0.
        /// </summary>
        public int PropertyThreeCount
        {
            get;
            set;
        }

        public Double Width
        {
            set;
            get;
        }

        public Double Height
        {
            set;
            get;
        }

        public Double X
        {
            set;
            get;
        }

        public Double Y
        {
            set;
            get;
        }

        public String Name
        {
            get;
            set;
        }

        public String ParentName
        {
            get;
            set;
        }
    }
}
