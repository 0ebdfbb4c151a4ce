/*
 * Declares horizontal and vertical title alignments and the left or right location of a Y axis.
 */
namespace GraphLib.Axis
{
    public enum AxisYAlignmentHori {
        Left = 1,
        Center = 2,
        Right = 3
    }

    public enum AxisYAlignmentVert {
        Top = 3,
        Center = 2,
        Bottom = 1,
        ToValue = 4,
        ToCoord = 5,
        ToCoordFromTop = 6,
        ToCoordFromCenter = 7,
        ToCoordFromBottom = 8
    }

    public enum AxisYLocation { Left = 0, Right = 1 }
}
