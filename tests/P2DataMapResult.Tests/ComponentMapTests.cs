/*
 * Tests how P2ComponentMap finds a component by each of its ids, its names and its formula, and
 * which component wins when two share a key: a primary id beats a name, and a later primary id
 * replaces an earlier one.
 */
using P2DataMapResult;
using Xunit;

namespace P2DataMapResult.Tests
{
    /// <summary>
    /// P2ComponentMap reads the user components, so these tests share the database's collection.
    /// </summary>
    [Collection("UserComponet.mdb")]
    public class ComponentMapTests
    {
        /// <summary>
        /// Builds a component with only a name, formula and primary id; the other five fields are
        /// empty strings.
        /// </summary>
        private static P2Component Component(string name, string formula, string primaryId)
        {
            return new P2Component(name, formula, primaryId, "", "", "", "", "");
        }

        [Fact]
        public void FindsAComponentByEachIdItsNameAndItsFormula()
        {
            P2ComponentMap map = new P2ComponentMap();
            P2Component methane = new P2Component("Methane", "CH4", "ID1", "ID2", "ID3", "ID4", "ID5", "74-82-8");
            AspenComponent aspen = new AspenComponent("METHANE", "CH4", "74-82-8", "", "");
            HYSYSComponent hysys = new HYSYSComponent("2", "74-82-8", "Methane", "Methane", "", "");
            map.Add(methane, aspen, hysys);

            // The five ids, both spellings of the name and the formula must each return the same
            // component.
            foreach (string key in new[] { "ID1", "ID2", "ID3", "ID4", "ID5", "METHANE", "Methane", "CH4" })
            {
                Assert.Same(methane, map.GetP2Component(key));
            }
            Assert.Same(aspen, methane.AspenComponent);
            Assert.Same(hysys, methane.HYSYSComponent);
        }

        [Fact]
        public void PrimaryIdWinsOverAName()
        {
            P2ComponentMap map = new P2ComponentMap();
            P2Component byName = Component("EB", "C8H10", "101");
            P2Component byId = Component("ETHYLBENZENE", "C8H10E", "EB");
            map.Add(byName, null, null);
            map.Add(byId, null, null);

            // EB is the first component's name and the second's primary id; the primary id match
            // must be the one returned.
            Assert.Same(byId, map.GetP2Component("EB"));
        }

        [Fact]
        public void AFormulaSharedByTwoOrThreeComponentsFindsNone()
        {
            P2ComponentMap map = new P2ComponentMap();
            map.Add(Component("BUTANE", "C4H10", "10"), null, null);
            map.Add(Component("IBUTANE", "C4H10", "11"), null, null);
            map.Add(Component("PENTANE", "C5H12", "12"), null, null);
            map.Add(Component("IPENTANE", "C5H12", "13"), null, null);
            map.Add(Component("NEOPENTANE", "C5H12", "14"), null, null);

            // C4H10 belongs to two components and C5H12 to three, so neither formula picks one and
            // both give null.
            Assert.Null(map.GetP2Component("C4H10"));
            Assert.Null(map.GetP2Component("C5H12"));
        }

        [Fact]
        public void ALaterComponentWithTheSameIdReplacesTheEarlierOne()
        {
            P2ComponentMap map = new P2ComponentMap();
            map.Add(Component("OLD", "X1", "7"), null, null);
            P2Component later = Component("NEW", "X2", "7");
            map.Add(later, null, null);

            // Both components have primary id 7; the map keeps the one added last.
            Assert.Same(later, map.GetP2Component("7"));
        }
    }
}
