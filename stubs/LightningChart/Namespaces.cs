// Stand-in (Arction namespaces): GraphLib's files import these namespaces but call nothing in
// them. Each holds one empty internal class only so that the using lines resolve.
namespace Arction.WinForms.Charting.LineSeries { internal static class NamespaceAnchor { } }
namespace Arction.WinForms.Charting.PointSeries { internal static class NamespaceAnchor { } }
namespace Arction.WinForms.Charting.SeriesStyle { internal static class NamespaceAnchor { } }
namespace Arction.WinForms.Charting.MarkerTools { internal static class NamespaceAnchor { } }
namespace Arction.WinForms.Charting.Annotations.Triangular { internal static class NamespaceAnchor { } }
namespace Arction.WinForms.Charting.ViewXY { internal static class NamespaceAnchor { } }
namespace Arction.WinForms.Charting.ViewPie { internal static class NamespaceAnchor { } }
