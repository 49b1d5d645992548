/*
 * Shows a message to the user in a modal message box.
 */
using System.Windows;

namespace Module.Core
{
    /// <summary>
    /// 提示信息
    /// </summary>
    public static class TipManager
    {
        public static void Tips(string text)
        {
            MessageBox.Show(text);
        }
    }
}
