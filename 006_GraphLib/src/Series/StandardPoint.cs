/*
 * Mutable value type holding a double X and Y together with an Interpolate flag. Because it is a
 * struct, setting X on a copy, such as an element read through a List indexer, leaves the stored
 * element unchanged.
 */
namespace GraphLib.Series
{
    public struct StandardPoint
    {
        private double _x;
        private double _y;
        private bool _interpolate;

        public StandardPoint(double x, double y, bool interpolate)
        {
            _x = x;
            _y = y;
            _interpolate = interpolate;
        }

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public bool Interpolate
        {
            get { return _interpolate; }
            set { _interpolate = value; }
        }
    }
}
