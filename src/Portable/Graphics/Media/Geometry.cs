using System.Collections.Generic;

namespace Infragistics.Portable.Graphics.Media
{
    /// <summary>
    /// An outline made of figures.
    /// </summary>
    internal class Geometry
    {
        public Geometry()
        {
            this.Figures = new List<PathFigure>();
        }

        public List<PathFigure> Figures { get; set; }
    }
}
