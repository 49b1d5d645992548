/*
 * Provides the chemistry-table shape through a MEF export: it creates a new shape view model,
 * shape view and dialog view on each call, and builds a default shape with a fixed rectangle, a
 * light border, its own extension style and a locked width-height ratio. GetUsedResources returns
 * null.
 */
using CommonUtil;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace DalviTra
{
    [Export("IShapeManager", typeof(IShapeManager))]
    public class ChemistryTableShapeManager  : IShapeManager,IShapeSolution
    {
        public ShapeType ShapeType => ShapeType.ChemistryTable;

        public List<string> GetUsedResources(Shape shape)
        {

            return null;
        }

        public IShapeBaseVM CreateShapeVM()
        {
            return new ChemistryTableShapeVM();
        }

        public UserControl CreateShapeView()
        {
            return new ChemistryTableShapeView();
        }

        public ISolutionVM GetSolutionVM(string name)
        {

            // The name is ignored, so every call returns the same shared dialog view model, while
            // GetSolutionView builds a new view each time.
            return ChemistryTableDialogVM.Instance;
        }

        public UserControl GetSolutionView(string name)
        {
            return new ChemistryTableDialogView();
        }
        public static Shape ChemistryTable()
        {
            Shape shape = Shape.BlankShape(ShapeType.ChemistryTable);

            shape.shapeStyle.SetRect(-500, -250, 924, 500);

            shape.shapeStyle.BorderColor = "#DFDFDF";
            shape.shapeStyle.BorderThickness = 1;
            shape.shapeStyle.BorderDashArray = string.Empty;
            shape.extensionStyle = new ChemistryTableExtStyle();
            shape.shapeStyle.IsWhRatioLock = true;
            return shape;
        }
    }
}
