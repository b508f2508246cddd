/*
 * Models a container in the tree map: it owns a list of leaves, caches the sums of their three
 * counts, and carries the rectangle that TreeMapControl assigns during layout. Only setLeafList
 * recomputes the totals, so later edits to the list returned by getLeafList leave them out of step
 * with the leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TreeMap
{
    /// <summary>
    /// Composite entity for represeting any type of containers, such as packages, folders or classes
    /// </summary>
    public class CompositeEntity
    {
        /// <summary>
        /// Starts empty, so a new container reports zero for all three totals.
        /// </summary>
        List<LeafEntity> leafList;

        public CompositeEntity()
        {
            leafList = new List<LeafEntity>();
        }

        public void setLeafList(List<LeafEntity> list)
        {
            leafList = list;
            TotalPropertyOneCount = 0;
            TotalPropertyTwoCount = 0;
            TotalPropertyThreeCount = 0;
            // Sums over the list passed in. For an empty list all totals stay 0, and
            // TreeMapControl then gives the container zero area.
            foreach (LeafEntity le in list)
            {
                TotalPropertyOneCount += le.PropertyOneCount;
                TotalPropertyTwoCount += le.PropertyTwoCount;
                TotalPropertyThreeCount += le.PropertyThreeCount;
            }
        }

        #region Getters and Setters

        public int TotalPropertyOneCount
        {
            get;
            set;
        }

        public int TotalPropertyThreeCount
        {
            get;
            set;
        }

        public int TotalPropertyTwoCount
        {
            get;
            set;
        }

        public Double Width
        {
            get;
            set;
        }

        public Double Height
        {
            get;
            set;
        }

        public Double X
        {
            get;
            set;
        }

        public Double Y
        {
            get;
            set;
        }

        public List<LeafEntity> getLeafList()
        {
            return this.leafList;
        }

        #endregion

        internal void sortLeafList()
        {
            // Builds a new list ordered by PropertyThreeCount, largest first. A reference taken
            // earlier from getLeafList keeps the old order.
            this.leafList = this.leafList.OrderByDescending(o => o.PropertyThreeCount).ToList();
        }

        public string Name
        {
            get;
            set;
        }
    }
}
