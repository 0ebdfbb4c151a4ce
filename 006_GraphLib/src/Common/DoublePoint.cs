using System;
using System.Windows;

namespace GraphLib.Common
{
    /// <summary>
    /// Structure containing X-Y coordinate pair. Double precision.
    /// </summary>
    public struct DoublePoint
    {
        public double X;
        public double Y;
        /// <summary>
        /// Plain value type; copies are independent and the default instance is (0, 0).
        /// </summary>
        public DoublePoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
