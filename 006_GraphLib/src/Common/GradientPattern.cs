using System.Windows;

namespace GraphLib.Common
{
    /// <summary>
    /// Gradient Pattern enumuration
    /// </summary>
    public enum GradientPattern { 
        /// <summary>
        /// Values are implicit, counting from 0 in declaration order, so inserting a member
        /// renumbers the ones after it.
        /// </summary>
        Linear, 
        Cylindrical, 
        Radial, 
        RadialStretched, 
        Soild 
    }
}
