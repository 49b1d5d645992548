namespace DalviTra
{
    /// <summary>
    /// 化学元素周期表的扩展样式: the table has no settings of its own.
    /// </summary>
    public class ChemistryTableExtStyle
    {
    }
}
