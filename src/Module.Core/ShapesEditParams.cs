namespace Module.Core
{
    public static class ShapesEditParams
    {
        /// <summary>
        /// The running editor's view-model, set by the program's start.
        /// </summary>
        public static PrepareEditorVM PrepareEditorVM { get; set; }
    }
}
