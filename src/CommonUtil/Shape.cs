/*
 * A courseware shape: its type, its rectangle-and-border style and a type-specific extension
 * object.
 */
using System;

namespace CommonUtil
{
    /// <summary>
    /// 课件中的一个形状
    /// </summary>
    public class Shape
    {
        /// <summary>
        /// Each new instance gets its own GUID string as id.
        /// </summary>
        public string id { get; set; } = Guid.NewGuid().ToString();
        public ShapeType shapeType { get; set; }
        public ShapeStyle shapeStyle { get; set; } = new ShapeStyle();
        public object extensionStyle { get; set; }

        public static Shape BlankShape(ShapeType shapeType)
        {
            return new Shape { shapeType = shapeType };
        }
    }
}
