/*
 * Kinds of shape; each shape is matched to its manager through this value.
 */
namespace CommonUtil
{
    public enum ShapeType
    {
        ChemistryTable
    }
}
