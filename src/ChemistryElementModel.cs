namespace DalviTra
{
    /// <summary>
    /// 化学元素: the service's fields and what the table shows of them.
    /// </summary>
    public class ChemistryElementModel
    {
        private static readonly int[] PeriodStarts = { 1, 3, 11, 19, 37, 55, 87, 119 };
        private static readonly int[] NobleGases = { 2, 10, 18, 36, 54, 86, 118 };
        private static readonly int[] NonMetals = { 1, 5, 6, 7, 8, 9, 14, 15, 16, 17, 33, 34, 35, 52, 53, 85, 117 };

        public int elemental_number { get; set; }
        public string elemental_symbol { get; set; }
        public string chinese_name { get; set; }
        public int electronic_number { get; set; }
        public string electronic_image_url { get; set; }

        public int Index { get; set; }
        public string Symbol { get; set; }
        public string Name { get; set; }
        public bool IsShow { get; set; }
        public bool IsChecked { get; set; }
        public string Color { get; set; }

        /// <summary>
        /// Left of the element's 70 x 70 cell in the 1294 x 700 table layout.
        /// </summary>
        public double ElementPointX => 17 + 70 * Place().column;

        public double ElementPointY => 70 * Place().row;

        /// <summary>
        /// Row (period - 1) and column (0-17) in the 18-column table; the lanthanides and the
        /// actinides sit in rows 8 and 9 from column 2.
        /// </summary>
        private (int row, int column) Place()
        {
            var n = elemental_number;
            if (n >= 57 && n <= 71) return (8, n - 55);
            if (n >= 89 && n <= 103) return (9, n - 87);
            var row = 0;
            while (n >= PeriodStarts[row + 1]) row++;
            var k = n - PeriodStarts[row];
            if (row == 0) return (0, k == 0 ? 0 : 17);
            if (row < 3) return (row, k < 2 ? k : k + 10);
            if (row < 5) return (row, k);
            return (row, k < 2 ? k : k - 14);
        }

        public void HandleCnName(ChemistryElementModel m)
        {
            if (string.IsNullOrEmpty(m.chinese_name))
                m.Name = m.Symbol;
        }

        public void HandleColor(ChemistryElementModel m)
        {
            if (System.Array.IndexOf(NobleGases, m.elemental_number) >= 0)
                m.Color = "#C9B8E8";
            else if (System.Array.IndexOf(NonMetals, m.elemental_number) >= 0)
                m.Color = "#B8E0B0";
            else
                m.Color = "#F5D08A";
        }
    }
}
