/*
 * Checks ChemistryElementModel's table placement, colour grouping and name fallback, using a
 * helper that applies both Handle methods to a new element.
 */
using DalviTra;
using System.Linq;
using Xunit;

namespace ChemistryTable.Tests
{
    public class ChemistryElementModelTests
    {
        private static ChemistryElementModel Element(int number, string chineseName = "名")
        {
            // Name starts out as the Chinese name, so HandleCnName replaces it with the symbol
            // only when that name is empty.
            var m = new ChemistryElementModel { elemental_number = number, chinese_name = chineseName, Symbol = "X", Name = chineseName };
            m.HandleCnName(m);
            m.HandleColor(m);
            return m;
        }

        /// <summary>
        /// Worked case for element 26: it is in row 3 because 19 ≤ 26 &lt; 37, and k = 7 gives
        /// column 7, so x = 17 + 490 = 507 and y = 210. For element 72, row 5 and k = 17 give
        /// column 3, so x = 227.
        /// </summary>
        [Theory]
        [InlineData(1, 17, 0)]      // first period, left
        [InlineData(2, 1207, 0)]    // first period, right-hand end
        [InlineData(8, 1067, 70)]   // right-hand groups of a short period
        [InlineData(26, 507, 210)]  // long period
        [InlineData(72, 227, 350)]  // after the lanthanides
        [InlineData(58, 227, 560)]  // lanthanide
        [InlineData(92, 367, 630)]  // actinide
        public void ElementSitsAtItsCellOfTheTable(int number, double x, double y)
        {
            var m = Element(number);
            Assert.Equal((x, y), (m.ElementPointX, m.ElementPointY));
        }

        [Fact]
        public void ColourFollowsTheKindOfElement()
        {
            Assert.Equal(Element(10).Color, Element(86).Color);
            Assert.Equal(Element(8).Color, Element(53).Color);
            Assert.Equal(Element(26).Color, Element(3).Color);
            Assert.Equal(3, new[] { Element(10).Color, Element(8).Color, Element(26).Color }.Distinct().Count());
        }

        [Fact]
        public void EmptyChineseNameShowsTheSymbol()
        {
            Assert.Equal("X", Element(117, string.Empty).Name);
            Assert.Equal("氧", Element(8, "氧").Name);
        }
    }
}
