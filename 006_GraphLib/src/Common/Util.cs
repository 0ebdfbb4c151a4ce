/*
 * Converts GraphLib's own style objects (lines, points, fonts, text and titles, axis titles, grid
 * options and axis ticks) into the matching Arction LightningChart style objects that the chart
 * actually renders. Every method is static and keeps no state, so they can be called in any order.
 * Font conversion is the shared step: each text and title converter calls ConvertFontStyle to
 * build its System.Drawing.Font. Most enum values are carried across by casting their integer
 * value, so the GraphLib enums and the Arction enums must keep the same numbering, while the point
 * shape is matched by its member name instead.
 */
namespace GraphLib.Common
{
    using Arction.WinForms.Charting;
    using Arction.WinForms.Charting.Annotations;
    using Arction.WinForms.Charting.Axes;
    using Arction.WinForms.Charting.LineSeries;
    using Arction.WinForms.Charting.PointSeries;
    using Arction.WinForms.Charting.SeriesStyle;
    using Arction.WinForms.Charting.Titles;
    using GraphLib.Axis;
    using GraphLib.Series;
    using System;
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// 공통 기능에 관한 클래스입니다.
    /// </summary>
    internal class Util
    {
        #region method - 선, 점, 폰트, 제목, 축 변환

        /// <summary>
        /// 선 스타일을 변환하여 반환합니다.
        /// </summary>
        /// <param name="linestyle"> 선 스타일입니다. </param>
        internal static Arction.WinForms.Charting.LineStyle ConvertLineStyle(LineStyle linestyle)
        {
            // Builds a new Arction line style each call. Antialiasing is turned on only for lines
            // wider than one pixel, so width 1 gives None and width 2 gives Normal. The pattern is
            // cast by its integer value.
            Arction.WinForms.Charting.LineStyle style = new Arction.WinForms.Charting.LineStyle();
            style.AntiAliasing = (linestyle.Width > 1) ? LineAntialias.Normal : LineAntialias.None;
            style.Color = linestyle.Color;
            style.Width = (float)linestyle.Width;
            style.Pattern = (Arction.WinForms.Charting.LinePattern)linestyle.Pattern;
            style.PatternScale = linestyle.PatternScale;
            return style;
        }

        /// <summary>
        /// 점 스타일을 변환하여 반환합니다.
        /// </summary>
        /// <param name="pointstyle"> 점 스타일입니다. </param>
        internal static PointShapeStyle ConvertPointStyle(PointStyle pointstyle)
        {
            // Bounds of a byte, used below to keep the bitmap alpha level in the range a byte can
            // hold.
            ushort m_Min = 0;
            ushort m_Max = 255;

            bool b_fileexist = false;
            // File.Exists returns false for a null, empty or missing path rather than throwing, so
            // this runs safely before the null check on the next test.
            b_fileexist = System.IO.File.Exists(pointstyle.BitmapImage);

            PointShapeStyle result = null;
            // Without a usable image file the point is drawn as a plain shape. Otherwise the same
            // shape fields are set plus the bitmap settings, so both initializers must be edited
            // together.
            if (pointstyle.BitmapImage == null || pointstyle.BitmapImage.Equals("") || !b_fileexist)
            {
                // The shape is matched by enum member name through Enum.Parse, which throws
                // ArgumentException if the GraphLib shape name has no Arction Shape member of the
                // same name. Antialiasing follows the same width-over-one rule as lines, and
                // gradient fill is always 0.
                result = new PointShapeStyle()
                {
                    Antialiasing = pointstyle.Width > 1,
                    Shape = (Arction.WinForms.Charting.Shape)Enum.Parse(typeof(Arction.WinForms.Charting.Shape), pointstyle.Shape.ToString()),
                    Width = (float)pointstyle.Width,
                    Height = (float)pointstyle.Height,
                    GradientFill = 0,
                    Color1 = pointstyle.Color,
                    Angle = (float)pointstyle.Angle,
                    BorderColor = pointstyle.BorderColor,
                    BorderWidth = (float)pointstyle.BorderWidth,
                };
            }
            else
            {
                // Bitmap.FromFile loads the image from the checked path and keeps the file open
                // for as long as the image lives. An alpha level inside 0..255 is used as is, and
                // anything outside falls back to 255; for example 128 stays 128 while 300 or -5
                // both become 255.
                result = new PointShapeStyle()
                {
                    Antialiasing = pointstyle.Width > 1,
                    Shape = (Arction.WinForms.Charting.Shape)Enum.Parse(typeof(Arction.WinForms.Charting.Shape), pointstyle.Shape.ToString()),
                    Width = (float)pointstyle.Width,
                    Height = (float)pointstyle.Height,
                    GradientFill = 0,
                    Color1 = pointstyle.Color,
                    Angle = (float)pointstyle.Angle,
                    BorderColor = pointstyle.BorderColor,
                    BorderWidth = (float)pointstyle.BorderWidth,
                    BitmapImage = Bitmap.FromFile(pointstyle.BitmapImage),
                    BitmapAlphaLevel = ((m_Min <= pointstyle.BitmapAlphaLevel) && (pointstyle.BitmapAlphaLevel <= m_Max)) ? (byte)pointstyle.BitmapAlphaLevel : (byte)m_Max,
                    BitmapImageTintColor = pointstyle.BitmapImageTintColor,
                };
            }
            // Never null here, because one of the two branches always assigns result.
            return result;
        }

        /// <summary>
        /// 폰트 스타일을 변환하여 반환합니다.
        /// </summary>
        /// <param name="fontstyle"> 폰트 스타일입니다. </param>
        internal static Font ConvertFontStyle(FontStyle fontstyle)
        {
            // Packs the flags the way System.Drawing.FontStyle numbers them, Bold = 1 and Italic =
            // 2. Bold and italic together give 3, which is Bold | Italic. Underline and strikeout
            // are never set.
            int nStyle = 0;
            nStyle = nStyle + ((fontstyle.Bold) ? 1 : 0);
            nStyle = nStyle + ((fontstyle.Italic) ? 2 : 0);

            // This Font constructor uses points as its unit, so the size is read as a point size.
            // Only the family name is passed, not the FontFamily object itself.
            Font font = new Font(fontstyle.Family.Name, (float)fontstyle.Size, (System.Drawing.FontStyle)nStyle);
            return font;
        }

        /// <summary>
        /// Reverse of ConvertFontStyle, keeping only family, size, bold and italic. Font.Size is in
        /// the font's own unit, so converting back and forth keeps the same size only for fonts
        /// measured in points.
        /// </summary>
        internal static FontStyle ConvertFont(Font font)
        {
            FontStyle fontstyle = new FontStyle()
            {
                Family = font.FontFamily,
                Size = font.Size,
                Bold = font.Bold,
                Italic = font.Italic,
            };
            return fontstyle;
        }

        /// <summary>
        /// 타이틀 스타일을 변환하여 EventMarkerTitle으로 반환합니다.
        /// </summary>
        /// <param name="textstyle"> 제목 스타일입니다. </param>
        internal static EventMarkerTitle ConvertTextStyleEvent(TextStyle textstyle)
        {
            // Event marker title: a null text becomes an empty string, both alignments are cast by
            // integer value, and mouse interaction is always off.
            EventMarkerTitle style = new EventMarkerTitle()
            {
                Color = textstyle.Color,
                Font = ConvertFontStyle(textstyle.Font),
                Angle = textstyle.Angle,
                Visible = textstyle.Visible,
                Text = (textstyle.Text == null) ? "" : textstyle.Text,

                HorizontalAlign = (Arction.WinForms.Charting.AlignmentHorizontal)textstyle.HorizontalAlignment,
                VerticalAlign = (Arction.WinForms.Charting.AlignmentVertical)textstyle.VerticalAlignment,

                MouseInteraction = false
            };
            return style;
        }

        /// <summary>
        /// 타이틀 스타일을 변환하여 Annotation으로 반환합니다.
        /// </summary>
        /// <param name="textstyle"> 제목 스타일입니다. </param>
        internal static AnnotationTextStyle ConvertTextStyleAnnotation(TextStyle textstyle)
        {
            // Annotation text takes only color, font, visibility and alignment from the TextStyle;
            // its text and angle are not set here. The shadow is always switched off.
            AnnotationTextStyle style = new AnnotationTextStyle()
            {
                Color = textstyle.Color,
                Font = ConvertFontStyle(textstyle.Font),
                Visible = textstyle.Visible,

                HorizAlign = (Arction.WinForms.Charting.AlignmentHorizontal)textstyle.HorizontalAlignment,
                VerticalAlign = (Arction.WinForms.Charting.AlignmentVertical)textstyle.VerticalAlignment,

                Shadow = new TextShadow()
                {
                    Style = TextShadowStyle.None,
                }
            };
            return style;
        }

        /// <summary>
        /// 타이틀 스타일을 변환하여 반환합니다.
        /// </summary>
        /// <param name="titlestyle"> 제목 스타일입니다. </param>
        internal static SeriesTitle ConvertTitleStyle(TitleStyle titlestyle)
        {
            // Series title: same mapping as the event marker title, plus a pixel offset built from
            // OffsetX and OffsetY. Mouse interaction is always off.
            SeriesTitle style = new SeriesTitle()
            {
                Color = titlestyle.Color,
                Font = ConvertFontStyle(titlestyle.Font),
                Angle = titlestyle.Angle,
                Visible = titlestyle.Visible,
                Text = (titlestyle.Text == null) ? "" : titlestyle.Text,

                HorizontalAlign = (Arction.WinForms.Charting.AlignmentHorizontal)titlestyle.HorizontalAlignment,
                VerticalAlign = (Arction.WinForms.Charting.AlignmentVertical)titlestyle.VerticalAlignment,
                Offset = new PointIntXY(titlestyle.OffsetX, titlestyle.OffsetY),

                MouseInteraction = false
            };
            return style;
        }

        /// <summary>
        /// AxisX제목 스타일을 변환하여 반환합니다.
        /// </summary>
        /// <param name="axistitlestyle"> AxisX제목 스타일입니다. </param>
        internal static AxisXTitle ConvertAxisTitleStyleX(AxisXTitleStyle axistitlestyle)
        {
            // Largest horizontal alignment value let through; higher values are clamped to it
            // after the object is built.
            const int axisXAlignMax = 4;
            AxisXTitle style = new AxisXTitle()
            {
                Color = axistitlestyle.Color,
                Font = ConvertFontStyle(axistitlestyle.Font),
                Angle = axistitlestyle.Angle,
                Visible = axistitlestyle.Visible,
                Text = (axistitlestyle.Text == null) ? "" : axistitlestyle.Text,

                HorizontalAlign = (Arction.WinForms.Charting.XAxisTitleAlignmentHorizontal)axistitlestyle.HorizontalAlignment,
                VerticalAlign = (Arction.WinForms.Charting.XAxisTitleAlignmentVertical)axistitlestyle.VerticalAlignment,

                AlignToValue = axistitlestyle.AlignToValue,
                DistanceToAxis = axistitlestyle.DistanceToAxis,

                MouseInteraction = axistitlestyle.MouseInteraction,
                MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)axistitlestyle.MouseHighlight,
                MoveByMouse = axistitlestyle.MoveByMouse
            };
            // Only the horizontal alignment is clamped; vertical alignment is cast unchecked. For
            // example, a cast value of 6 becomes 4, while 3 is kept.
            if (axisXAlignMax < (int)style.HorizontalAlign)
            {
                style.HorizontalAlign = (XAxisTitleAlignmentHorizontal)axisXAlignMax;
            }

            return style;
        }

        /// <summary>
        /// AxisX제목 스타일을 변환하여 대상에 적용합니다.
        /// </summary>
        /// <param name="fraxistitlestyle"> AxisX제목 스타일입니다. </param>
        /// <param name="toaxistitlestyle"> 적용 대상 AxisX제목입니다. </param>
        internal static void ConvertAxisTitleStyleX(AxisXTitleStyle fraxistitlestyle, ref AxisXTitle toaxistitlestyle)
        {
            // In-place overload that writes the same mapping as the returning version into the
            // object passed in, so the two must stay in step when fields are added.
            const int axisXAlignMax = 4;

            toaxistitlestyle.Color = fraxistitlestyle.Color;
            toaxistitlestyle.Font = ConvertFontStyle(fraxistitlestyle.Font);
            toaxistitlestyle.Angle = fraxistitlestyle.Angle;
            toaxistitlestyle.Visible = fraxistitlestyle.Visible;
            toaxistitlestyle.Text = (fraxistitlestyle.Text == null) ? "" : fraxistitlestyle.Text;

            toaxistitlestyle.HorizontalAlign = (Arction.WinForms.Charting.XAxisTitleAlignmentHorizontal)fraxistitlestyle.HorizontalAlignment;
            toaxistitlestyle.VerticalAlign = (Arction.WinForms.Charting.XAxisTitleAlignmentVertical)fraxistitlestyle.VerticalAlignment;

            toaxistitlestyle.AlignToValue = fraxistitlestyle.AlignToValue;
            toaxistitlestyle.DistanceToAxis = fraxistitlestyle.DistanceToAxis;

            toaxistitlestyle.MouseInteraction = fraxistitlestyle.MouseInteraction;
            toaxistitlestyle.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)fraxistitlestyle.MouseHighlight;
            toaxistitlestyle.MoveByMouse = fraxistitlestyle.MoveByMouse;

            // Same clamp as the returning overload, applied after the cast so it acts on the
            // Arction value.
            if (axisXAlignMax < (int)toaxistitlestyle.HorizontalAlign)
            {
                toaxistitlestyle.HorizontalAlign = (XAxisTitleAlignmentHorizontal)axisXAlignMax;
            }
        }

        /// <summary>
        /// AxisY제목 스타일을 변환하여 반환합니다.
        /// </summary>
        /// <param name="axistitlestyle"> AxisY제목 스타일입니다. </param>
        internal static AxisYTitle ConvertAxisTitleStyleY(AxisYTitleStyle axistitlestyle)
        {
            // For the Y axis the vertical alignment is the one clamped to this maximum, not the
            // horizontal one.
            const int axisYAlignMax = 4;
            AxisYTitle style = new AxisYTitle()
            {
                Color = axistitlestyle.Color,
                Font = ConvertFontStyle(axistitlestyle.Font),
                Angle = axistitlestyle.Angle,
                Visible = axistitlestyle.Visible,
                Text = (axistitlestyle.Text == null) ? "" : axistitlestyle.Text,

                HorizontalAlign = (Arction.WinForms.Charting.YAxisTitleAlignmentHorizontal)axistitlestyle.HorizontalAlignment,
                VerticalAlign = (Arction.WinForms.Charting.YAxisTitleAlignmentVertical)axistitlestyle.VerticalAlignment,

                AlignToValue = axistitlestyle.AlignToValue,
                DistanceToAxis = axistitlestyle.DistanceToAxis,

                MouseInteraction = axistitlestyle.MouseInteraction,
                MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)axistitlestyle.MouseHighlight,
                MoveByMouse = axistitlestyle.MoveByMouse
            };
            // A vertical alignment above 4 is replaced by 4, and horizontal alignment passes
            // through as cast.
            if (axisYAlignMax < (int)style.VerticalAlign)
            {
                style.VerticalAlign = (YAxisTitleAlignmentVertical)axisYAlignMax; ;
            }

            return style;
        }

        /// <summary>
        /// AxisY제목 스타일을 변환하여 대상에 적용합니다.
        /// </summary>
        /// <param name="fraxistitlestyle"> AxisY제목 스타일입니다. </param>
        /// <param name="toaxistitlestyle"> 적용 대상 AxisY제목입니다. </param>
        internal static void ConvertAxisTitleStyleY(AxisYTitleStyle fraxistitlestyle, ref AxisYTitle toaxistitlestyle)
        {
            // In-place counterpart of the Y title conversion; keep it field-for-field in line with
            // the returning version.
            const int axisYAlignMax = 4;

            toaxistitlestyle.Color = fraxistitlestyle.Color;
            toaxistitlestyle.Font = ConvertFontStyle(fraxistitlestyle.Font);
            toaxistitlestyle.Angle = fraxistitlestyle.Angle;
            toaxistitlestyle.Visible = fraxistitlestyle.Visible;
            toaxistitlestyle.Text = (fraxistitlestyle.Text == null) ? "" : fraxistitlestyle.Text;

            toaxistitlestyle.HorizontalAlign = (Arction.WinForms.Charting.YAxisTitleAlignmentHorizontal)fraxistitlestyle.HorizontalAlignment;
            toaxistitlestyle.VerticalAlign = (Arction.WinForms.Charting.YAxisTitleAlignmentVertical)fraxistitlestyle.VerticalAlignment;

            toaxistitlestyle.AlignToValue = fraxistitlestyle.AlignToValue;
            toaxistitlestyle.DistanceToAxis = fraxistitlestyle.DistanceToAxis;

            toaxistitlestyle.MouseInteraction = fraxistitlestyle.MouseInteraction;
            toaxistitlestyle.MouseHighlight = (Arction.WinForms.Charting.MouseOverHighlight)fraxistitlestyle.MouseHighlight;
            toaxistitlestyle.MoveByMouse = fraxistitlestyle.MoveByMouse;

            // Same clamp on vertical alignment as the returning Y overload.
            if (axisYAlignMax < (int)toaxistitlestyle.VerticalAlign)
            {
                toaxistitlestyle.VerticalAlign = (YAxisTitleAlignmentVertical)axisYAlignMax; ;
            }
        }

        /// <summary>
        /// GridOptions 스타일을 변환하여 반환합니다.
        /// </summary>
        /// <param name="gridoptions"> GridOptions입니다. </param>
        internal static Arction.WinForms.Charting.GridOptions ConvertGridOptions(GraphLib.Axis.GridOptions gridoptions)
        {
            // Copies only color, pattern, pattern scale and visibility onto a new Arction grid
            // options object. The pattern is cast by integer value.
            Arction.WinForms.Charting.GridOptions style = new Arction.WinForms.Charting.GridOptions()
            {
                Color = gridoptions.Color,
                Pattern = (Arction.WinForms.Charting.LinePattern)gridoptions.Pattern,
                PatternScale = gridoptions.PatternScale,
                Visible = gridoptions.Visible
            };
            return style;
        }

        /// <summary>
        /// Axis틱 스타일을 변환하여 반환합니다.
        /// </summary>
        /// <param name="axistickstyle"> Axis틱 스타일입니다. </param>
        /// <param name="reverse"> 
        /// [기본값 false, 반환값 AxisTickStyle ]
        /// true로 호출 시 틱의 정렬 스타일을 상쇄하는 경우, AxisTickStyle를 반환합니다. false는 AxisTickStyle를 반환합니다.
        /// </param>
        internal static Arction.WinForms.Charting.Axes.AxisTickStyle ConvertAxisTickStyle(GraphLib.Axis.AxisTickStyle axistickstyle, Boolean reverse = false)
        {
            // With reverse set, the alignment is mirrored as 4 minus its value: 0 becomes 4, 4
            // becomes 0, and 2 stays 2. Values stay in range only while the alignment lies within
            // 0..4.
            int align = (int)((reverse) ? (GraphLib.Axis.TickAlignment)(4 - (int)axistickstyle.Alignment) : axistickstyle.Alignment);
            // The (possibly mirrored) alignment is cast by integer value to Arction's Alignment.
            // Color, line length and visibility are copied as they are.
            Arction.WinForms.Charting.Axes.AxisTickStyle style = new Arction.WinForms.Charting.Axes.AxisTickStyle()
            {
                Alignment = (Arction.WinForms.Charting.Alignment)align,
                Color = axistickstyle.Color,
                LineLength = axistickstyle.LineLength,
                Visible = axistickstyle.Visible
            };
            return style;
        }
        #endregion method - 선, 점, 폰트, 제목, 축 변환
    }
}
