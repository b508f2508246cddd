/*
 * xUnit tests of CompositeEntity's setLeafList and sortLeafList, using leaves built by a local
 * Leaf helper. One test checks that each of the three totals is the sum of the leaves' counts. The
 * other checks that sorting orders leaves by PropertyThreeCount, largest first.
 */
using System.Collections.Generic;
using TreeMap;
using Xunit;

namespace TreeMap.Tests
{
    public class CompositeEntityTests
    {
        static LeafEntity Leaf(string name, int one, int two, int three)
        {
            return new LeafEntity { Name = name, PropertyOneCount = one, PropertyTwoCount = two, PropertyThreeCount = three };
        }

        [Fact]
        public void SetLeafListComputesTheThreeTotalsFromItsLeaves()
        {
            CompositeEntity package = new CompositeEntity();
            package.setLeafList(new List<LeafEntity> { Leaf("A", 3, 2, 250), Leaf("B", 1, 4, 750) });

            // The totals are sums over the two leaves: 3+1=4, 2+4=6 and 250+750=1000.
            Assert.Equal(4, package.TotalPropertyOneCount);
            Assert.Equal(6, package.TotalPropertyTwoCount);
            Assert.Equal(1000, package.TotalPropertyThreeCount);
        }

        [Fact]
        public void SortLeafListPutsTheLargestPropertyThreeCountFirst()
        {
            CompositeEntity package = new CompositeEntity();
            package.setLeafList(new List<LeafEntity> { Leaf("small", 0, 0, 10), Leaf("large", 0, 0, 300), Leaf("middle", 0, 0, 90) });

            package.sortLeafList();

            // The leaves go in as small, large, middle; their PropertyThreeCount values 300, 90
            // and 10 give this order.
            Assert.Equal(new[] { "large", "middle", "small" }, package.getLeafList().ConvertAll(l => l.Name));
        }
    }
}
