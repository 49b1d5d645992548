/*
 * Drives a periodic-table dialog: Show makes it visible and LoadData fetches the element list by
 * HTTP post on a background task, only while the local collection is empty. Each returned element
 * is cleaned, copied into its display properties and given a resource image URI before being
 * added. The finished list is also copied into a static field on ChemistryTableShapeVM.
 * Add2CoursewareClick builds a table shape and hands it to the courseware editor. A single shared
 * instance is reachable through the static Instance property.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Module.Core;
using DalviTra.CourseWareService.Manager;
using DalviTraModel;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;

namespace DalviTra
{
    /// <summary>
    /// 化学元素周期表窗体的vm
    /// </summary>
    public class ChemistryTableDialogVM : BaseVM, ISolutionVM
    {
        #region 属性
        /// <summary>
        /// Creates an instance on first access; because the constructor also assigns instance,
        /// Instance afterwards returns the most recently constructed object.
        /// </summary>
        public static ChemistryTableDialogVM Instance => instance == null ? (instance = new ChemistryTableDialogVM()) : instance;

        private static ChemistryTableDialogVM instance;
        /// <summary>
        /// Called by the IsShow setter after every assignment, even when the value did not change,
        /// because the call does not depend on the result of Set.
        /// </summary>
        public IsShowChangedDelegate IsShowChangedEvent { get; set; }

        private Visibility isShow = Visibility.Collapsed;

        public ObservableCollection<ChemistryElementModel> ChemistryElements { get; set; } = new ObservableCollection<ChemistryElementModel>();

        private bool showNext = false;

        private string image_root_path = "pack://application:,,,/DalviTra.Resource;component/Resource/Image/Prepare/Shapes/ChemistryImage/";

        public ChemistryTableDialogVM()
        {
            instance = this;
        }

        public Visibility IsShow
        {
            get => isShow;
            set
            {
                Set(ref isShow, value);
                if (IsShowChangedEvent != null)
                    IsShowChangedEvent();
            }
        }

        public bool ShowNext
        {
            get => showNext;
            set
            {
                Set(ref showNext, value);
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Visibility is set before loading, so the dialog appears while the request is still
        /// running.
        /// </summary>
        public void Show()
        {
            IsShow = Visibility.Visible;
            LoadData();
        }

        private bool _isShowLodingPic;
        public bool IsShowLodingPic
        {
            get
            {
                return _isShowLodingPic;

            }

            set
            {
                _isShowLodingPic = value;
                this.RaisePropertyChanged("IsShowLodingPic");
            }
        }

        public override void LoadData()
        {
            base.LoadData();
            // A non-empty collection means an earlier load succeeded, so no request is sent; after
            // an empty, failed or throwing load the collection is empty and the next call retries.
            if (ChemistryElements.Any())
            {
                return;
            }
            // The loading flag is cleared on each of the three completion paths: success,
            // exception and error callback.
            IsShowLodingPic = true;
            Task.Run(() =>
            {
                HttpHelper.Post(HttpParam.GetChemistryElements(),
           (resultText, resultData) =>
           {
               try
               {
                   // Clearing first keeps repeated responses from duplicating elements.
                   ChemistryElements.Clear();
                   foreach (ChemistryElementModel m in resultData.GetListData<ChemistryElementModel>())
                   {
                       // Tabs are removed anywhere in the string, then outer whitespace is
                       // trimmed; for example "\tO \t" becomes "O".
                       m.elemental_symbol = m.elemental_symbol.Replace("\t", string.Empty).Trim();
                       m.chinese_name = m.chinese_name.Replace("\t", string.Empty).Trim();
                       m.Index = m.elemental_number;
                       m.Symbol = m.elemental_symbol;
                       m.Name = m.chinese_name;
                       m.IsShow = true;
                       m.HandleCnName(m);

                       m.HandleColor(m);
                       // For example, electronic_number 8 gives image_root_path + "8.png", a pack
                       // URI for the resource image.
                       m.electronic_image_url = image_root_path + m.electronic_number + ".png";
                       ChemistryElements.Add(m);
                   }
                   // ToList gives the shape view model its own list, so later changes to
                   // ChemistryElements do not alter it.
                   ChemistryTableShapeVM.ChemistryElementModelList = ChemistryElements.ToList();
                   IsShowLodingPic = false;
                   this.RaisePropertyChanged("ChemistryElements");
               }
               catch
               {
                   // Any exception while building the list leaves the collection empty rather than
                   // partly filled, so a later LoadData call will request again.
                   ChemistryElements.Clear();
                   IsShowLodingPic = false;
                   this.RaisePropertyChanged("ChemistryElements");
               }
           }, error =>
           {
               IsShowLodingPic = false;
               this.RaisePropertyChanged("ChemistryElements");
           }, false, true);
            });
        }
        #endregion
        #region  加入课件
        private RelayCommand _add2CoursewareClick;
        public RelayCommand Add2CoursewareClick
        {
            get
            {
                // The command is created once and the same object is returned on every later
                // access.
                if (_add2CoursewareClick == null)
                {
                    _add2CoursewareClick = new RelayCommand(() =>
                    {
                        TipManager.Tips("加入中,请稍等...");
                        var shape = ChemistryTableShapeManager.ChemistryTable();
                        ShapesEditParams.PrepareEditorVM.AddNewShape(shape, -1, true, false, false);
                    }, false);
                }
                return _add2CoursewareClick;
            }
        }
        #endregion
    }
}
