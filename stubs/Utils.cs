// Stand-in for the DevExpress appearance and paint helpers, which no registry here serves: only the
// members that frmTask uses, written from its calls.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// The font and colours a cell is drawn with.
    /// </summary>
    public class AppearanceObject
    {
        static readonly StringFormat _format = new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };

        public static Font DefaultFont { get; } = Control.DefaultFont;
        public Font Font { get; set; } = DefaultFont;
        public Color ForeColor { get; set; } = SystemColors.WindowText;
        public Color BackColor { get; set; } = SystemColors.Window;

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (SolidBrush _brush = new SolidBrush(ForeColor))
                cache.Graphics.DrawString(text, Font, _brush, bounds, _format);
        }
    }

    /// <summary>
    /// The graphics a cell is drawn on.
    /// </summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }
    }
}

namespace DevExpress.Utils.Paint
{
    public class XPaint
    {
        public static XPaint Graphics { get; } = new XPaint();

        public void DrawFocusRectangle(Graphics graphics, Rectangle bounds, Color foreColor, Color backColor)
        {
            ControlPaint.DrawFocusRectangle(graphics, bounds, foreColor, backColor);
        }
    }
}
