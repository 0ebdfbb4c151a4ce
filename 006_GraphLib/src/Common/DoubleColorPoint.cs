/*
 * Holds one plotted point as a mutable value: double X and Y, an optional color number and a
 * color.
 */
using System.Drawing;

namespace GraphLib.Common {
    public struct DoubleColorPoint {
        public double X;
        public double Y;
        public int? ColorNo;
        public Color color;

        public DoubleColorPoint(double x, double y, int? colorno, Color color) {
            X = x;
            Y = y;
            ColorNo = colorno;
            this.color = color;
        }
    };
}
