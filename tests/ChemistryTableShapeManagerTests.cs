/*
 * Checks the new chemistry-table shape from ChemistryTableShapeManager.ChemistryTable: its type,
 * rectangle, border, extension style and a fresh id on each call.
 */
using CommonUtil;
using DalviTra;
using System;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

namespace ChemistryTable.Tests
{
    public class ChemistryTableShapeManagerTests
    {
        /// <summary>
        /// Mono has no WPF, and the manager's view methods name UserControl, so loading the class
        /// needs a PresentationFramework: an empty one with that type is made here.
        /// </summary>
        public ChemistryTableShapeManagerTests()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                // Any other assembly name gets null from this handler, so the handler answers only
                // this one name.
                if (!e.Name.StartsWith("PresentationFramework,")) return null;
                var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("PresentationFramework"), AssemblyBuilderAccess.Run);
                // A single empty public type is enough here, because this test calls only
                // ChemistryTable and never the view methods.
                assembly.DefineDynamicModule("PresentationFramework").DefineType("System.Windows.Controls.UserControl", TypeAttributes.Public).CreateType();
                return assembly;
            };
        }

        [Fact]
        public void ChemistryTableMakesANewTableShape()
        {
            var shape = ChemistryTableShapeManager.ChemistryTable();
            var style = shape.shapeStyle;

            Assert.Equal(ShapeType.ChemistryTable, shape.shapeType);
            Assert.Equal((-500d, -250d, 924d, 500d), (style.X, style.Y, style.Width, style.Height));
            Assert.Equal(("#DFDFDF", 1d, string.Empty, true), (style.BorderColor, style.BorderThickness, style.BorderDashArray, style.IsWhRatioLock));
            Assert.IsType<ChemistryTableExtStyle>(shape.extensionStyle);
            // The ids differ because Shape's id defaults to a new GUID each time a Shape is
            // constructed.
            Assert.NotEqual(shape.id, ChemistryTableShapeManager.ChemistryTable().id);
        }
    }
}
