// Stand-in for the LightningChart Ultimate WinForms control (Arction), which no registry serves.
// A renderer is not rebuilt here: this is a plain control that keeps what GraphLib sets on it,
// holds its series, axes and markers in lists, converts values and pixels linearly, and saves a
// picture of itself. Only the types and members that GraphLib calls are present.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Arction.WinForms.Charting
{
    public enum ErrorType { }
    public enum RendererDeviceType { WindowsForms, Direct2D }
    public enum FontsRenderingQuality { HighestStandard }

    public class BeforeRenderingEventArgs : EventArgs
    {
        public LightningChartUltimate Chart { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class AfterRenderingEventArgs : EventArgs
    {
        public LightningChartUltimate Chart { get; set; }
    }

    public class RenderOptions
    {
        public FontsRenderingQuality FontsQuality { get; set; }
        public RendererDeviceType DeviceType { get; set; }
    }

    /// <summary>
    /// The chart control. The licence key is taken as it is given; no key is checked or made here.
    /// </summary>
    public class LightningChartUltimate : UserControl
    {
        public delegate void BeforeRenderingEventHandler(object sender, BeforeRenderingEventArgs e);
        public delegate void AfterRenderingEventHandler(object sender, AfterRenderingEventArgs e);
        public delegate void ChartErrorHandler(ErrorType errorType, string errorDescription, string details, LightningChartUltimate chart, object source, DateTime timeStamp);

        int _updateCount;

        public LightningChartUltimate(string licenseKey)
        {
            ViewXY = new Views.ViewXY.ViewXY(this);
        }

        public Views.ViewXY.ViewXY ViewXY { get; private set; }
        public RenderOptions RenderOptions { get; } = new RenderOptions();
        public Fill Background { get; set; } = new Fill();
        public Titles.ChartTitle Title { get; } = new Titles.ChartTitle();

        public event BeforeRenderingEventHandler BeforeRendering;
        public event AfterRenderingEventHandler AfterRendering;
        public event ChartErrorHandler ChartError;

        public void BeginUpdate() { _updateCount++; }

        /// <summary>Closes one update; the last one repaints.</summary>
        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            if (_updateCount == 0) Invalidate();
        }

        public void FullRepaint() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            BeforeRendering?.Invoke(this, new BeforeRenderingEventArgs { Chart = this, Width = Width, Height = Height });
            e.Graphics.Clear(Background.Color.A == 0 ? BackColor : Background.Color);
            Rectangle graph = ViewXY.GraphRectangle();
            if (graph.Width > 0 && graph.Height > 0)
            {
                using (var brush = new SolidBrush(ViewXY.GraphBackground.Color)) e.Graphics.FillRectangle(brush, graph);
                using (var pen = new Pen(ViewXY.GraphBorderColor)) e.Graphics.DrawRectangle(pen, graph);
            }
            if (Title.Visible && !string.IsNullOrEmpty(Title.Text))
                using (var brush = new SolidBrush(Title.Color)) e.Graphics.DrawString(Title.Text, Title.Font ?? Font, brush, Title.Offset.X, Title.Offset.Y);
            AfterRendering?.Invoke(this, new AfterRenderingEventArgs { Chart = this });
        }

        /// <summary>Writes a PNG picture of the control.</summary>
        public void SaveToStream(Stream stream)
        {
            using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                bitmap.Save(stream, ImageFormat.Png);
            }
        }
    }
}
