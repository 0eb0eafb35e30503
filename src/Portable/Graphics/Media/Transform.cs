namespace Infragistics.Portable.Graphics.Media
{
    /// <summary>
    /// An affine matrix; a new transform is the identity.
    /// </summary>
    internal class Transform
    {
        public Transform()
        {
            this.M11 = 1;
            this.M22 = 1;
        }

        public double M11 { get; set; }

        public double M12 { get; set; }

        public double M21 { get; set; }

        public double M22 { get; set; }

        public double OffsetX { get; set; }

        public double OffsetY { get; set; }
    }
}
