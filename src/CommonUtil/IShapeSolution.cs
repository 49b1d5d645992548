/*
 * Insertion dialog of a shape manager; the view-model and view are looked up by the shape type's
 * name.
 */
using DalviTra;
using System.Windows.Controls;

namespace CommonUtil
{
    /// <summary>
    /// 形状的插入窗体
    /// </summary>
    public interface IShapeSolution
    {
        ISolutionVM GetSolutionVM(string name);
        UserControl GetSolutionView(string name);
    }
}
