/*
 * Code-behind of the periodic-table dialog view; the constructor only builds the view's
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace DalviTra
{
    /// <summary>
    /// 化学元素周期表窗体
    /// </summary>
    public partial class ChemistryTableDialogView : UserControl
    {
        public ChemistryTableDialogView()
        {
            InitializeComponent();
        }
    }
}
