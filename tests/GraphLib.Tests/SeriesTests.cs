using GraphLib.Series;
using Xunit;

public class SeriesTests
{
    // Registering a series type's dependency properties is what its type initializer does; a
    // name registered twice for one owner stops the second type from initialising.
    [Fact]
    public void LineAndDotSeriesRegisterTheirOwnColorPoints()
    {
        Assert.Equal(typeof(LineSeries), LineSeries.ColorPointsProperty.OwnerType);
        Assert.Equal(typeof(DotSeries), DotSeries.ColorPointsProperty.OwnerType);
    }
}
