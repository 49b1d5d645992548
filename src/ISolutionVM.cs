using System.Windows;

namespace DalviTra
{
    public delegate void IsShowChangedDelegate();

    /// <summary>
    /// The view-model of a shape's insertion dialog.
    /// </summary>
    public interface ISolutionVM
    {
        IsShowChangedDelegate IsShowChangedEvent { get; set; }
        Visibility IsShow { get; set; }
        void Show();
    }
}
