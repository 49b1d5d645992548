using CommonUtil;
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace Module.Core
{
    /// <summary>
    /// 课件编辑器的vm: the page's shapes and the shape managers that MEF found.
    /// </summary>
    public class PrepareEditorVM : ViewModelBase
    {
        private readonly List<IShapeManager> shapeManagers;

        public ObservableCollection<UserControl> Shapes { get; } = new ObservableCollection<UserControl>();

        public PrepareEditorVM(IEnumerable<IShapeManager> shapeManagers)
        {
            this.shapeManagers = shapeManagers.ToList();
        }

        /// <summary>
        /// Inserts the shape's view at index, or at the end when index is -1.
        /// </summary>
        public void AddNewShape(Shape shape, int index, bool select, bool fromUndo, bool fromPaste)
        {
            var manager = shapeManagers.First(m => m.ShapeType == shape.shapeType);
            var vm = manager.CreateShapeVM();
            var view = manager.CreateShapeView();
            vm.Shape = shape;
            vm.OnDataLoaded();
            view.Width = shape.shapeStyle.Width;
            view.Height = shape.shapeStyle.Height;
            view.DataContext = vm;
            Shapes.Insert(index < 0 ? Shapes.Count : index, view);
        }
    }
}
