/*
 * Mutable value type pairing two integer coordinates; assignment copies both fields.
 */
namespace GraphLib.Common
{
    public struct IntPoint
    {
        public int X;
        public int Y;

        public IntPoint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
