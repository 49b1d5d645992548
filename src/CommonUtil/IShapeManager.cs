using System.Collections.Generic;
using System.Windows.Controls;

namespace CommonUtil
{
    /// <summary>
    /// 一种形状的管理器, exported to the editor under the "IShapeManager" contract name.
    /// </summary>
    public interface IShapeManager
    {
        ShapeType ShapeType { get; }
        List<string> GetUsedResources(Shape shape);
        IShapeBaseVM CreateShapeVM();
        UserControl CreateShapeView();
    }
}
