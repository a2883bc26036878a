// Stand-in for the maker's framework library control DTGTrend (not to be had): a line chart of
// values over time. Its owner adds the values (AddValue), or the DTGCtrlItemHandler of its screen
// hands it the screen's items (Sample) and it samples the items of its trend configuration each
// second while it is visible. It draws each series over the last TimeScopeInSeconds, moving on
// every second, with a grid when DrawGrid is set. The other properties are kept only.
// The trend configuration is read from the DTM's data folder: the file ConfigFilename names when
// it exists, else the one *Trend.xml file there (the DTM ships its configuration under a name
// other than the one its screen gives).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGTrend : UserControl
    {
        private const int MaxPoints = 10000;
        private static readonly Color[] Palette = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal };
        private readonly Dictionary<string, List<KeyValuePair<DateTime, double>>> series = new Dictionary<string, List<KeyValuePair<DateTime, double>>>();
        private readonly List<string> order = new List<string>();
        private Color chartBackColor = Color.White;
        private Color gridColor = Color.LightGray;
        private Color areaColor = Color.Black;
        private bool drawGrid = true;
        private int timeScope = 60;
        private int xIntervals = 6, yIntervals = 5;
        private readonly Timer timer = new Timer { Interval = 1000 };
        /// <summary>Sampled series: the item, and its caption id and colour from the trend configuration.</summary>
        private readonly Dictionary<string, KeyValuePair<string, Color>> configured = new Dictionary<string, KeyValuePair<string, Color>>();
        private DTGSVItems items;
        private IResource resource;

        public DTGTrend()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            Size = new Size(400, 250);
            // The time axis moves on every second while the chart is shown.
            timer.Tick += (sender, e) =>
            {
                if (!Visible)
                    return;
                if (items != null)
                {
                    foreach (string item in configured.Keys)
                        AddValue(item, Convert.ToDouble(items.GetItemCurrentValue(item), CultureInfo.InvariantCulture));
                }
                Invalidate();
            };
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Adds a value, taken now, to the series of that name (which it creates).</summary>
        public void AddValue(string series, double value)
        {
            List<KeyValuePair<DateTime, double>> points;
            string name = series ?? string.Empty;
            if (!this.series.TryGetValue(name, out points))
            {
                points = new List<KeyValuePair<DateTime, double>>();
                this.series[name] = points;
                order.Add(name);
            }
            points.Add(new KeyValuePair<DateTime, double>(DateTime.Now, value));
            if (points.Count > MaxPoints)
                points.RemoveAt(0);
            Invalidate();
        }

        /// <summary>
        /// Samples the series of the trend configuration from these items, with captions from the
        /// resource; null items stop the sampling.
        /// </summary>
        internal void Sample(DTGSVItems items, IResource resource)
        {
            this.items = items;
            this.resource = resource;
            configured.Clear();
            string folder = DeviceDescription.DataFolder;
            string path = Path.Combine(folder, ConfigFilename ?? string.Empty);
            if (!File.Exists(path))
                path = Directory.GetFiles(folder, "*Trend.xml").FirstOrDefault();
            if (items == null || path == null)
                return;
            var doc = new XmlDocument();
            doc.Load(path);
            if (doc.DocumentElement.HasAttribute("timeScopeInSeconds"))
                TimeScopeInSeconds = int.Parse(doc.DocumentElement.GetAttribute("timeScopeInSeconds"), CultureInfo.InvariantCulture);
            foreach (XmlElement e in doc.SelectNodes("/Trend/Series"))
                configured[e.GetAttribute("item")] = new KeyValuePair<string, Color>(e.GetAttribute("caption"), ColorTranslator.FromHtml(e.GetAttribute("color")));
        }

        /// <summary>The values of a series within the time shown, oldest first.</summary>
        public double[] ValuesOf(string series)
        {
            List<KeyValuePair<DateTime, double>> points;
            DateTime start = DateTime.Now.AddSeconds(-Math.Max(1, timeScope));
            return this.series.TryGetValue(series ?? string.Empty, out points) ? points.Where(p => p.Key >= start).Select(p => p.Value).ToArray() : new double[0];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            var area = new Rectangle(50, 20, Math.Max(1, ClientSize.Width - 60), Math.Max(1, ClientSize.Height - 45));
            using (var back = new SolidBrush(chartBackColor))
                g.FillRectangle(back, area);

            DateTime end = DateTime.Now;
            DateTime start = end.AddSeconds(-Math.Max(1, timeScope));
            var visible = order.Select(n => new { Name = n, Points = series[n].Where(p => p.Key >= start).ToList() }).ToList();
            var values = visible.SelectMany(s => s.Points.Select(p => p.Value)).ToList();
            double min = values.Count > 0 ? values.Min() : 0;
            double max = values.Count > 0 ? values.Max() : 1;
            if (max - min < 1e-9)
            {
                min -= 1;
                max += 1;
            }

            using (var gridPen = new Pen(gridColor))
            using (var text = new SolidBrush(ForeColor))
            {
                int yCount = Math.Max(1, yIntervals);
                for (int i = 0; i <= yCount; i++)
                {
                    int y = area.Bottom - i * area.Height / yCount;
                    if (drawGrid)
                        g.DrawLine(gridPen, area.Left, y, area.Right, y);
                    double label = min + (max - min) * i / yCount;
                    g.DrawString(label.ToString("G4", CultureInfo.InvariantCulture), Font, text, 2, y - 7);
                }
                int xCount = Math.Max(1, xIntervals);
                for (int i = 0; i <= xCount; i++)
                {
                    int x = area.Left + i * area.Width / xCount;
                    if (drawGrid)
                        g.DrawLine(gridPen, x, area.Top, x, area.Bottom);
                }
                g.DrawString("-" + timeScope.ToString(CultureInfo.InvariantCulture) + " s", Font, text, area.Left, area.Bottom + 4);
            }
            using (var border = new Pen(areaColor))
                g.DrawRectangle(border, area);

            float legendLeft = area.Left + 4;
            for (int s = 0; s < visible.Count; s++)
            {
                // A configured series shows its caption from the resource, in its own colour.
                KeyValuePair<string, Color> config;
                bool isConfigured = configured.TryGetValue(visible[s].Name, out config);
                Color color = isConfigured ? config.Value : Palette[s % Palette.Length];
                string legend = isConfigured && resource != null ? resource.GetTextFromResource(config.Key) : visible[s].Name;
                using (var brush = new SolidBrush(color))
                    g.DrawString(legend, Font, brush, legendLeft, 2);
                legendLeft += g.MeasureString(legend, Font).Width + 10;
                var points = visible[s].Points.Select(p => new PointF(
                    area.Left + (float)((p.Key - start).TotalSeconds / Math.Max(1, timeScope) * area.Width),
                    area.Bottom - (float)((p.Value - min) / (max - min) * area.Height))).ToArray();
                using (var pen = new Pen(color, 2))
                {
                    if (points.Length > 1)
                        g.DrawLines(pen, points);
                    else if (points.Length == 1)
                        g.DrawEllipse(pen, points[0].X - 2, points[0].Y - 2, 4, 4);
                }
            }
        }

        #region Drawing properties
        public Color ChartBackColor
        {
            get { return chartBackColor; }
            set { chartBackColor = value; Invalidate(); }
        }

        public Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; Invalidate(); }
        }

        /// <summary>The colour of the chart area's border.</summary>
        public Color AreaColor
        {
            get { return areaColor; }
            set { areaColor = value; Invalidate(); }
        }

        public bool DrawGrid
        {
            get { return drawGrid; }
            set { drawGrid = value; Invalidate(); }
        }

        /// <summary>How many seconds back the chart shows.</summary>
        public int TimeScopeInSeconds
        {
            get { return timeScope; }
            set { timeScope = value; Invalidate(); }
        }

        public int XAxisIntervals
        {
            get { return xIntervals; }
            set { xIntervals = value; Invalidate(); }
        }

        public int YAxisIntervals
        {
            get { return yIntervals; }
            set { yIntervals = value; Invalidate(); }
        }
        #endregion

        #region Kept only
        public string CaptionId { get; set; }

        public string ConfigFilename { get; set; }

        public bool EnableAutoSave { get; set; }

        public bool EnableAutoScroll { get; set; }

        public bool EnableZoom { get; set; }

        public int HelpContextId { get; set; }

        public string LogFilename { get; set; }

        public string ObjectNameTrend { get; set; }

        public string SavePath { get; set; }

        public enmStatusType StatusType { get; set; }

        public string TimeBase { get; set; }

        public string ToolTipTextId { get; set; }
        #endregion
    }
}
