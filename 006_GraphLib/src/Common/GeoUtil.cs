using System;
using GraphLib.Marker;
using GraphLib.Figure;
using GraphLib.Series;
using GraphLib.Axis;
using System.Windows;

namespace GraphLib.Common
{
	/// <summary>
	/// Utility functions.
	/// </summary>
	public class GeoUtil
	{

		/// <summary>
		/// Returns whether given point is in graph area.
		/// </summary>
		/// <param name="chart"></param>
		/// <param name="point"></param>
		/// <returns></returns>
		public static bool InGraphArea(Chart chart, Point point)
		{
			// Only the first X and Y axes are used, so a point is judged against them even when
			// series are drawn on other axes. At least one axis of each kind must exist.
			AxisX baseAxisX = chart.XAxes[0];
			AxisY baseAxisY = chart.YAxes[0];
			Point pt = chart.CoordToValue(point, baseAxisX, baseAxisY);
			
			// The bounds are inclusive: a value exactly at Minimum or Maximum counts as inside.
			// The test assumes Minimum <= Maximum. A NaN coordinate fails every comparison and so
			// is reported as inside.
			if (pt.X < baseAxisX.Minimum)
				return false;
			else if (pt.Y < baseAxisY.Minimum)
				return false;
			else if (pt.X > baseAxisX.Maximum)
				return false;
			else if (pt.Y > baseAxisY.Maximum)
				return false;
			
			return true;
		}

		#region // Marker related
		/// <summary>
		/// Converts mouse position's coordinate to base axes' value.
		/// </summary>
		/// <param name="marker"></param>
		/// <param name="coord"></param>
		/// <returns></returns>
		public static Point CoordToValue(IMarker marker, Point coord)
		{
			Point pt = new Point(marker.XAxis.CoordToValue(coord.X), marker.YAxis.CoordToValue(coord.Y));

			return pt;
		}

		/// <summary>
		/// Converts mouse position's coordinate to base axes' X value.
		/// </summary>
		/// <param name="marker"></param>
		/// <param name="coordx"></param>
		/// <returns></returns>
		public static double CoordToValueX(IMarker marker, double coordx)
		{
			return marker.XAxis.CoordToValue(coordx);
		}

		/// <summary>
		/// Converts mouse position's coordinate to base axes' Y value.
		/// </summary>
		/// <param name="marker"></param>
		/// <param name="coordy"></param>
		/// <returns></returns>
		public static double CoordToValueY(IMarker marker, double coordy)
		{
			return marker.YAxis.CoordToValue(coordy);
		}

		/// <summary>
		/// Returns the distance between the marker and the given position.
		/// </summary>
		/// <param name="marker"></param>
		/// <param name="coord"></param>
		/// <returns></returns>
		public static double Distance(IMarker marker, Point coord)
		{
			// The pointer is converted through the marker's own axes, so the distance is in that
			// marker's axis value units, not pixels.
			Point pt = new Point(marker.XAxis.CoordToValue(coord.X), marker.YAxis.CoordToValue(coord.Y));

			return marker.Distance(pt);
		}

		/// <summary>
		/// Returns the distance from marker to the given X coordinate.
		/// </summary>
		/// <param name="marker"></param>
		/// <param name="coordx"></param>
		/// <returns></returns>
		public static double DistanceX(IMarker marker, double coordx)
		{
			double x = marker.XAxis.CoordToValue(coordx);

			return marker.DistanceX(x);
		}

		/// <summary>
		/// Returns the distance from marker to the given Y coordinate.
		/// </summary>
		/// <param name="marker"></param>
		/// <param name="coordy"></param>
		/// <returns></returns>
		public static double DistanceY(IMarker marker, double coordy)
		{
			double y = marker.YAxis.CoordToValue(coordy);

			return marker.DistanceY(y);
		}

		/// <summary>
		/// Converts mouse position's coordinate to base axes' value.
		/// </summary>
		/// <param name="figure"></param>
		/// <param name="coord"></param>
		/// <returns></returns>
		public static Point CoordToValue(IFigure figure, Point coord)
		{
			Point pt = new Point(figure.XAxis.CoordToValue(coord.X), figure.YAxis.CoordToValue(coord.Y));

			return pt;
		}

		/// <summary>
		/// Converts mouse position's coordinate to base axes' X value.
		/// </summary>
		/// <param name="figure"></param>
		/// <param name="coordx"></param>
		/// <returns></returns>
		public static double CoordToValueX(IFigure figure, double coordx)
		{
			return figure.XAxis.CoordToValue(coordx);
		}

		/// <summary>
		/// Converts mouse position's coordinate to base axes' Y value.
		/// </summary>
		/// <param name="figure"></param>
		/// <param name="coordy"></param>
		/// <returns></returns>
		public static double CoordToValueY(IFigure figure, double coordy)
		{
			return figure.YAxis.CoordToValue(coordy);
		}

		/// <summary>
		/// Returns the distance between the figure and the given coordinate.
		/// </summary>
		/// <param name="figure"></param>
		/// <param name="coord"></param>
		/// <returns></returns>
		public static double Distance(IFigure figure, Point coord)
		{
			Point pt = new Point(figure.XAxis.CoordToValue(coord.X), figure.YAxis.CoordToValue(coord.Y));

			return figure.Distance(pt);
		}

		/// <summary>
		/// Returns the distance from figure to the given x coordinate.
		/// </summary>
		/// <param name="figure"></param>
		/// <param name="coordx"></param>
		/// <returns></returns>
		public static double DistanceX(IFigure figure, double coordx)
		{
			double x = figure.XAxis.CoordToValue(coordx);

			return figure.DistanceX(x);
		}

		/// <summary>
		/// Returns the distance from figure to the given y coordinate.
		/// </summary>
		/// <param name="figure"></param>
		/// <param name="coordy"></param>
		/// <returns></returns>
		public static double DistanceY(IFigure figure, double coordy)
		{
			double y = figure.YAxis.CoordToValue(coordy);

			return figure.DistanceY(y);
		}

		/// <summary>
		/// Returns the nearest markers from the given position among the markers in the given series.
		/// </summary>
		/// <param name="series"></param>
		/// <param name="coord"></param>
		/// <returns></returns>
		public static IMarker NearestMarker(ISeries series, Point coord)
		{
			// Starting at MaxValue means any finite distance wins. The method returns null when
			// there are no markers, none has search enabled, or every distance is NaN or MaxValue.
			IMarker nearestMarker = null;
			double minDistance = double.MaxValue;

			// Each marker converts the coordinate with its own axes, so markers on different axes
			// are compared in different value scales.
			foreach (IMarker marker in series.Markers)
			{
				if (marker.SearchEnabled == false)
					continue;
				Point pt = CoordToValue(marker, coord);

				double dist = marker.Distance(pt);

				// The comparison is strict, so on a tie the first marker in enumeration order is
				// kept.
				if (dist < minDistance)
				{
					nearestMarker = marker;
					minDistance = dist;
				}
			}

			return nearestMarker;
		}

		/// <summary>
		/// Returns the nearest markers from the given X coordinate among the markers in the given series.
		/// </summary>
		/// <param name="series"></param>
		/// <param name="coordx"></param>
		/// <returns></returns>
		public static IMarker NearestMarkerX(ISeries series, double coordx)
		{
			IMarker nearestMarker = null;
			double minDistance = double.MaxValue;

			foreach (IMarker marker in series.Markers)
			{
				if (marker.SearchEnabled == false)
					continue;
				double x = CoordToValueX(marker, coordx);

				// Only the X distance counts here, so markers on the same vertical line tie and
				// the earliest one wins.
				double dist = marker.DistanceX(x);

				if (dist < minDistance)
				{
					nearestMarker = marker;
					minDistance = dist;
				}
			}

			return nearestMarker;
		}

		/// <summary>
		/// Returns the nearest markers from the given Y coordinate among the markers in the given series.
		/// </summary>
		/// <param name="series"></param>
		/// <param name="coordy"></param>
		/// <returns></returns>
		public static IMarker NearestMarkerY(ISeries series, double coordy)
		{
			IMarker nearestMarker = null;
			double minDistance = double.MaxValue;

			foreach (IMarker marker in series.Markers)
			{
				if (marker.SearchEnabled == false)
					continue;
				double y = CoordToValueY(marker, coordy);

				double dist = marker.DistanceY(y);

				if (dist < minDistance)
				{
					nearestMarker = marker;
					minDistance = dist;
				}
			}

			return nearestMarker;
		}

		
		/// <summary>
		/// Returns the nearest marker from the given position among the markers in all series of the given chart.
		/// </summary>
		/// <param name="chart"></param>
		/// <param name="coord"></param>
		/// <returns></returns>
		public static IMarker NearestMarker(Chart chart, Point coord)
		{
			// Series and their markers are scanned in order. On equal distances the earliest
			// marker found is kept, and the result is null if nothing is searchable.
			IMarker nearestMarker = null;
			double minDistance = double.MaxValue;

			foreach (ISeries series in chart.Series)
			{
				foreach (IMarker marker in series.Markers)
				{
					if (marker.SearchEnabled == false)
						continue;

					Point pt = CoordToValue(marker, coord);

					double dist = marker.Distance(pt);

					if (dist < minDistance)
					{
						nearestMarker = marker;
						minDistance = dist;
					}
				}
			}

			return nearestMarker;
		}

		/// <summary>
		/// Returns the nearest marker from the given X coordinate among the markers in all series of the given chart.
		/// </summary>
		/// <param name="chart"></param>
		/// <param name="coordx"></param>
		/// <returns></returns>
		public static IMarker NearestMarkerX(Chart chart, double coordx)
		{
			IMarker nearestMarker = null;
			double minDistance = double.MaxValue;

			foreach (ISeries series in chart.Series)
			{
				foreach (IMarker marker in series.Markers)
				{
					if (marker.SearchEnabled == false)
						continue;

					double x = CoordToValueX(marker, coordx);

					double dist = marker.DistanceX(x);

					if (dist < minDistance)
					{
						nearestMarker = marker;
						minDistance = dist;
					}
				}
			}

			return nearestMarker;
		}

		/// <summary>
		/// Returns the nearest marker from the given Y coordinate among the markers in all series of the given chart.
		/// </summary>
		/// <param name="chart"></param>
		/// <param name="coordy"></param>
		/// <returns></returns>
		public static IMarker NearestMarkerY(Chart chart, double coordy)
		{
			IMarker nearestMarker = null;
			double minDistance = double.MaxValue;

			foreach (ISeries series in chart.Series)
			{
				foreach (IMarker marker in series.Markers)
				{
					if (marker.SearchEnabled == false)
						continue;

					double y = CoordToValueY(marker, coordy);

					double dist = marker.DistanceY(y);

					if (dist < minDistance)
					{
						nearestMarker = marker;
						minDistance = dist;
					}
				}
			}

			return nearestMarker;
		}

		#endregion


		/// <summary>
		/// Returns the nearest figure from the given position among the figures in the given chart.
		/// </summary>
		/// <param name="chart"></param>
		/// <param name="coord"></param>
		/// <returns></returns>
		public static IFigure NearestFigure(Chart chart, Point coord)
		{
			IFigure nearestFigure = null;
			double minDistance = double.MaxValue;

			// Figures with search disabled are skipped. The result is null if none remain.
			// Distances are in each figure's axis value units, so figures on different axes are
			// compared in their own scales.
			foreach (IFigure figure in chart.Figures)
			{
				if (figure.SearchEnabled == false)
					continue;

				Point pt = CoordToValue(figure, coord);
				double dist = figure.Distance(pt);

				// The comparison is strict, so on a tie the first figure in chart.Figures is kept.
				if (dist < minDistance)
				{
					nearestFigure = figure;
					minDistance = dist;
				}
			}

			return nearestFigure;
		}

		/// <summary>
		/// Returns the nearest figure from the given X coordinate among the figures in the given chart.
		/// </summary>
		/// <param name="chart"></param>
		/// <param name="coordx"></param>
		/// <returns></returns>
		public static IFigure NearestFigureX(Chart chart, double coordx)
		{
			IFigure nearestFigure = null;
			double minDistance = double.MaxValue;
			
			foreach (IFigure figure in chart.Figures)
			{
				if (figure.SearchEnabled == false)
					continue;

				double x = CoordToValueX(figure, coordx);
				double dist = figure.DistanceX(x);

				if (dist < minDistance)
				{
					nearestFigure = figure;
					minDistance = dist;
				}
			}

			return nearestFigure;
		}

		/// <summary>
		/// Returns the nearest figure from the given Y coordinate among the figures in the given chart.
		/// </summary>
		/// <param name="chart"></param>
		/// <param name="coordy"></param>
		/// <returns></returns>
		public static IFigure NearestFigureY(Chart chart, double coordy)
		{
			IFigure nearestFigure = null;
			double minDistance = double.MaxValue;
			
			foreach (IFigure figure in chart.Figures)
			{
				if (figure.SearchEnabled == false)
					continue;

				double y = CoordToValueY(figure, coordy);
				double dist = figure.DistanceY(y);

				if (dist < minDistance)
				{
					nearestFigure = figure;
					minDistance = dist;
				}
			}

			return nearestFigure;
		}

		/// <summary>
		/// Returns the distance between the line(lp1, lp2) and the point(pt).
		/// </summary>
		/// <param name="lp1"></param>
		/// <param name="lp2"></param>
		/// <param name="pt"></param>
		/// <returns></returns>
		public static double DistanceLineToPoint(Point lp1, Point lp2, Point pt)
		{
			// This measures the distance to the segment between lp1 and lp2, not to the infinite
			// line through them.
			double nX1, nY1, nX2, nY2, nPX, nPY, nPDX, nPDY, nV, nU, nDist, nIx, nIy;

			nX1 = lp1.X;
			nY1 = lp1.Y;
			nX2 = lp2.X;
			nY2 = lp2.Y;

			nPX = pt.X;
			nPY = pt.Y;

			nPDX	= nX2 - nX1;
			nPDY	= nY2 - nY1;

			// nV is the squared length of the segment.
			nV		= Math.Pow(nPDX, 2) + Math.Pow(nPDY, 2);
			
			// A near-zero squared length means lp1 and lp2 coincide (length below 0.001), so the
			// distance to lp1 is returned. This avoids dividing by almost zero below.
			if (Math.Abs(nV) < 0.000001) 
				return Math.Sqrt(Math.Pow(nX1 - nPX, 2) + Math.Pow(nY1 - nPY, 2));

			else
			{
				// nU is the position of the perpendicular foot along the segment, with 0 at lp1
				// and 1 at lp2. Example: lp1 (0,0), lp2 (10,0), pt (5,3) gives nV = 100 and nU =
				// 0.5.
				nU = -((nPDX * (nX1 - nPX) + nPDY * (nY1 - nPY)) / nV);
			
				// Clamping nU to [0,1] keeps the nearest point on the segment. Example: pt (15,4)
				// gives nU = 1.5, which is clamped to 1, so the nearest point is (10,0) and the
				// distance is sqrt(25+16), about 6.40.
				if (nU < 0.0) 
					nU = 0.0;
				
				if (nU > 1.0) 
					nU = 1.0;
				
				// This is the nearest point on the segment. For pt (5,3) it is (5,0), giving a
				// distance of 3.
				nIx = nU * nPDX + nX1;
				nIy = nU * nPDY + nY1;

				nDist = Math.Sqrt(Math.Pow(nIx - nPX, 2) + Math.Pow(nIy - nPY, 2));
				return nDist;

			}
		}
	}
}
