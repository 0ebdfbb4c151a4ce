using System.Linq;
using System.Windows;

namespace GraphLib.Axis
{
    /// <summary>
    /// tick alignment of axis.
    /// </summary>
    public enum TickAlignment
    {
        /// <summary>
        /// The part of each tick that extends outside the axis is hidden
        /// </summary>
        Inside = 1,

        /// <summary>
        /// The tick extends from inside to outside equally.
        /// </summary>
        Center = 2,

        /// <summary>
        /// All tick is displayed.
        /// </summary>
        Outside = 3
    }

    /// <summary>
    /// Scale type of axis.
    /// </summary>
    public enum ScaleType
    {
        /// <summary>
        /// Specifies that a linear mapping between axis values and physical axis position/coordinates is used.
        /// </summary>
        Linear = 0,

        /// <summary>
        /// Specifies that a logarithmic mapping between axis values and physical axis position/coordinates is used.
        /// </summary>
        Logarithmic = 1
    }

    /// <summary>
    /// logarithmic labels type of axis.
    /// </summary>
    public enum LogLabelsType
    {
        /// <summary>
        /// Selects how labels are written on a logarithmic axis.
        /// </summary>
        Regular = 0,
        Log10Exponential = 1,
        LogE_MultiplesOfNeper = 2
    }
}
