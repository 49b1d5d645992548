/*
 * View model for a chemistry table shape: it maps a click, reported as a ClickInfo message, from
 * the shape's rendered size back to a fixed 1294 by 700 reference grid, finds the element cell
 * under it, and sets bound properties that place a highlight rectangle and a popup. Selection
 * state lives in SelectedChemistryElement and IsCheck, and PopupClosedCmd clears the selection.
 * OnDataLoaded resets the stored shape size to 1294 by 701 when its aspect ratio has drifted.
 */
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using GalaSoft.MvvmLight.CommandWpf;

namespace DalviTra
{
    public partial class ChemistryTableShapeVM : ShapeBaseWithCtrlBarVM
    {
        /// <summary>
        /// Static, so every instance hit-tests against the same list; cells are matched in list
        /// order, so the first overlapping entry wins.
        /// </summary>
        public static List<ChemistryElementModel> ChemistryElementModelList = new List<ChemistryElementModel>();
        bool isCheck;
        public bool IsCheck
        {
            get { return isCheck; }
            set { isCheck = value; RaisePropertyChanged(nameof(IsCheck)); }
        }
        ChemistryElementModel selectedChemistryElement;
        public ChemistryElementModel SelectedChemistryElement
        {
            get { return selectedChemistryElement; }
            set
            {
                selectedChemistryElement = value;
                RaisePropertyChanged(nameof(SelectedChemistryElement));
            }
        }

        double coverRectangleWidth;
        public double CoverRectangleWidth
        {
            get { return coverRectangleWidth; }
            set { coverRectangleWidth = value; RaisePropertyChanged(nameof(CoverRectangleWidth)); }
        }
        double coverRectangleHeight;
        public double CoverRectangleHeight
        {
            get { return coverRectangleHeight; }
            set { coverRectangleHeight = value; RaisePropertyChanged(nameof(CoverRectangleHeight)); }
        }
        double coverRectangleX;
        public double CoverRectangleX
        {
            get { return coverRectangleX; }
            set { coverRectangleX = value; RaisePropertyChanged(nameof(CoverRectangleX)); }
        }
        double coverRectangleY;
        public double CoverRectangleY
        {
            get { return coverRectangleY; }
            set { coverRectangleY = value; RaisePropertyChanged(nameof(CoverRectangleY)); }
        }

        double popupX;
        public double PopupX
        {
            get { return popupX; }
            set
            {
                popupX = value;
                RaisePropertyChanged(nameof(PopupX));
            }
        }
        double popupY;
        public double PopupY
        {
            get { return popupY; }
            set
            {
                popupY = value;
                RaisePropertyChanged(nameof(PopupY));
            }
        }

        public ChemistryTableShapeVM()
        {
            // Hides four of the resize thumbs, and Register subscribes this instance so that
            // ProcessEvent receives ClickInfo messages.
            ThumbVisibilities[2] = Visibility.Hidden;
            ThumbVisibilities[4] = Visibility.Hidden;
            ThumbVisibilities[6] = Visibility.Hidden;
            ThumbVisibilities[8] = Visibility.Hidden;
            Register(new List<object> { CommonEvents.ClickInfo });
        }
        public override void ProcessEvent(MsgBase msg)
        {
            base.ProcessEvent(msg);
            if (msg.msgId.Equals(CommonEvents.ClickInfo))
            {
                var evt = msg.data as ChemicalClickInfoModel;
                if (evt == null) return;
                // Every instance gets the same event, so messages for other shapes are dropped
                // here.
                if (!evt.ShapeId.Equals(Shape.id)) return;
                // Maps rendered pixels to reference units: with ActualWidth 647 and ActualHeight
                // 350 both scales are 0.5, so a click at (100, 50) becomes (200, 100).
                var scaleWidth = evt.ActualWidth / 1294;
                var px = evt.PointX / scaleWidth;
                var scaleHeight = evt.ActualHeight / 700;
                var py = evt.PointY / scaleHeight;
                CoverRectangleWidth = scaleWidth * 70;
                CoverRectangleHeight = scaleHeight * 68;
                // Bounds are strict, so a click exactly on a cell edge matches nothing and sets
                // the selection to null; (200, 100) hits a cell at (140, 70) because 140 < 200 <
                // 210 and 70 < 100 < 140.
                SelectedChemistryElement =
                    ChemistryElementModelList.FirstOrDefault(q => px > q.ElementPointX && px < (q.ElementPointX + 70) && py > q.ElementPointY && py < (q.ElementPointY + 70));
                if (SelectedChemistryElement != null)
                {
                    CoverRectangleX = scaleWidth * SelectedChemistryElement.ElementPointX;
                    CoverRectangleY = scaleHeight * SelectedChemistryElement.ElementPointY;
                    PopupX = scaleWidth * (SelectedChemistryElement.ElementPointX + 70);
                    // For that cell the cover lands at (70, 35) and the popup at X 105, Y -315.
                    // The next two lines move the popup up for cells with Y of 459 or more and
                    // left for cells with X of 665 or more. When no cell is hit, IsCheck keeps its
                    // value.
                    PopupY = -scaleHeight * (700 - SelectedChemistryElement.ElementPointY);
                    if (SelectedChemistryElement.ElementPointY >= 459) PopupY = -scaleHeight * (630 - SelectedChemistryElement.ElementPointY) - 320;
                    if (SelectedChemistryElement.ElementPointX >= 665) PopupX = scaleWidth * SelectedChemistryElement.ElementPointX - 360;
                    IsCheck = true;
                }
            }
        }

        public override void OnDataLoaded()
        {
            base.OnDataLoaded();
            // Decimal math compares the stored ratio with a fixed constant, and a difference
            // beyond 0.01 either way resets the size. A zero width throws a divide-by-zero
            // exception here.
            var lastRate = (decimal)Shape.shapeStyle.Height / (decimal)Shape.shapeStyle.Width;
            if (lastRate - 0.5417310664605873261205564142m > 0.01m || lastRate - 0.5417310664605873261205564142m < -0.01m)
            {
                Shape.shapeStyle.Width = 1294;
                Shape.shapeStyle.Height = 701;
            }
        }

        private RelayCommand<ChemistryElementModel> _clickCmd;
        public RelayCommand<ChemistryElementModel> ClickCmd
        {
            get
            {
                return _clickCmd ?? (_clickCmd = new RelayCommand<ChemistryElementModel>(ele =>
                {
                    var checkState = ele.IsChecked;
                }));
            }
        }

        private RelayCommand _popupClosedCmd;
        public RelayCommand PopupClosedCmd
        {
            get
            {
                return _popupClosedCmd ?? (_popupClosedCmd = new RelayCommand(() =>
                {
                    // Only the selection is cleared; IsCheck and the cover rectangle keep their
                    // last values.
                    SelectedChemistryElement = null;
                }));
            }
        }
    }
}
