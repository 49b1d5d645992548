/*
 * Starts the WPF application and composes the shape managers in this assembly with MEF. It then
 * builds the editor's view-model and lays out a window with an open button, the insertion dialog
 * and the editor's shapes.
 */
using CommonUtil;
using GalaSoft.MvvmLight.Threading;
using Module.Core;
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DalviTra
{
    /// <summary>
    /// 程序入口: composes the program's MEF parts and shows the editor's window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var app = new Application();
            // Captures the UI thread's dispatcher, which HttpHelper uses when asked to call back
            // on the UI thread.
            DispatcherHelper.Initialize();
            var container = new CompositionContainer(new AssemblyCatalog(typeof(Program).Assembly));
            var shapeManagers = container.GetExportedValues<IShapeManager>("IShapeManager").ToList();
            ShapesEditParams.PrepareEditorVM = new PrepareEditorVM(shapeManagers);

            // The first manager that also implements IShapeSolution supplies the dialog; First
            // throws if no manager does.
            var solution = shapeManagers.OfType<IShapeSolution>().First();
            var solutionVM = solution.GetSolutionVM(nameof(ShapeType.ChemistryTable));
            var solutionView = solution.GetSolutionView(nameof(ShapeType.ChemistryTable));
            solutionView.DataContext = solutionVM;
            solutionView.Height = 420;
            var openButton = new Button { Content = "化学元素周期表" };
            openButton.Click += (sender, e) => solutionVM.Show();

            var window = new DockPanel();
            DockPanel.SetDock(openButton, Dock.Top);
            DockPanel.SetDock(solutionView, Dock.Top);
            window.Children.Add(openButton);
            window.Children.Add(solutionView);
            // This is added last, so the DockPanel gives the shapes' list all the space left below
            // the button and the dialog.
            window.Children.Add(new ScrollViewer
            {
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                Content = new ItemsControl { ItemsSource = ShapesEditParams.PrepareEditorVM.Shapes }
            });
            app.Run(new Window { Title = "课件编辑器", Width = 1200, Height = 900, Content = window });
        }
    }
}
