/*
 * Shape view-model contract: PrepareEditorVM sets Shape first, then calls OnDataLoaded.
 */
namespace CommonUtil
{
    public interface IShapeBaseVM
    {
        Shape Shape { get; set; }
        void OnDataLoaded();
    }
}
