using System.ComponentModel;
using System.Drawing;

namespace GraphLib.Common
{
    /// <summary>
    /// represents the shape of marker.
    /// </summary>
    public enum Shape
    {
        /// <summary>
        /// Marker Shape (0: Back Triangle inverse)
        /// </summary>
        [Description("Hollow Basic Active.")]
        HollowBasicActive = 0,

        /// <summary>
        /// Marker Shape (1: Back Triangle normal)
        /// </summary>
        [Description("Hollow Basic.")]
        HollowBasic = 1,

        /// <summary>
        /// Marker Shape (2: Triangle inverse)
        /// </summary>
        [Description("Hollow Harmonic.")]
        HollowHarmonic = 2,

        /// <summary>
        /// Marker Shape (3: Triangle normal)
        /// </summary>
        [Description("Hollow Active Sideband.")]
        HollowActiveSideband = 3,

        /// <summary>
        /// Marker Shape (4: Back n type triangle)
        /// </summary>
        [Description("Hollow Sideband.")]
        HollowSideband = 4,

        /// <summary>
        /// Marker Shape (5: Double triangle inverse)
        /// </summary>
        [Description("Hollow tailed Active.")]
        HollowTailedActive = 5,

        /// <summary>
        /// Marker Shape (6: Double triangle normal)
        /// </summary>
        [Description("Hollow Tailed.")]
        HollowTailed = 6,

        /// <summary>
        /// Marker Shape (7: Rectangle)
        /// </summary>
        [Description("Rectangle.")]
        Rectangle = 7,

        /// <summary>
        /// Marker Shape (8: Triangle)
        /// </summary>
        [Description("Triangle.")]
        Triangle = 8,

        /// <summary>
        /// Marker Shape (9: Circle)
        /// </summary>
        [Description("Circle.")]
        Circle = 9,

        /// <summary>
        /// Marker Shape (10: Flag inverse)
        /// </summary>
        [Description("Flag.")]
        Flag = 10,

        /// <summary>
        /// Marker Shape (11: Flag normal)
        /// </summary>
        [Description("Flag with lightning bolt.")]
        FlagLightning = 11,

        /// <summary>
        /// Marker Shape (12: plus mark)
        /// </summary>
        [Description("Cross.")]
        Cross = 12,

        /// <summary>
        /// Marker Shape (13: plus mark)
        /// </summary>
        [Description("Aiming cross.")]
        CrossAim = 13,

        /// <summary>
        /// <para>Set a custom marker.</para>
        /// <para>CustomPicture must be set.</para>
        /// </summary>
        [Description("Bitmap graphics.")]
        Bitmap = 14
    }
}
