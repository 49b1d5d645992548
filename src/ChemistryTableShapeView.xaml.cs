/*
 * Tracks the mouse position over the grid and, on a button click, sends that point with the shape
 * id and the main grid's current size through MessengerHelper under CommonEvents.ClickInfo.
 */
using Common;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;

namespace DalviTra
{
    /// <summary>
    /// ChemistryTableShapeView.xaml 的交互逻辑
    /// </summary>
    public partial class ChemistryTableShapeView : UserControl
    {
        private Point point;
        public ChemistryTableShapeView()
        {
            InitializeComponent();
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            // Kept relative to the sender and overwritten on each move; before any move it stays
            // (0,0).
            point = e.GetPosition(sender as IInputElement);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as ChemistryTableShapeVM;
            // Without a view model or shape there is no id to send, so the click is dropped.
            if (vm == null || vm.Shape==null)
                return;

            var chemicInfo = new ChemicalClickInfoModel() {
                ShapeId=vm.Shape.id,
                PointX=point.X,
                PointY=point.Y,
                ActualHeight= MainGrid.ActualHeight,ActualWidth= MainGrid.ActualWidth
            };
            MessengerHelper.Send(CommonEvents.ClickInfo, chemicInfo);
        }
    }
}
