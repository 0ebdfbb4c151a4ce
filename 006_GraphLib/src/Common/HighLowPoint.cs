using System;
using System.Windows;

namespace GraphLib.Common
{
    /// <summary>
    /// Structure containing an X value with high and low Y values. Double precision.
    /// </summary>
    public struct HighLowPoint
    {
        public double X;
        public double YHigh;
        public double YLow;
        /// <summary>
        /// Stores the values as given; nothing requires YHigh to be at least YLow.
        /// </summary>
        public HighLowPoint(double x, double yhigh, double ylow)
        {
            X = x;
            YHigh = yhigh;
            YLow = ylow;
        }
    }
}
