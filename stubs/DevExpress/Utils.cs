// Stand-in for DevExpress.Utils, DevExpress.Data and DevExpress.Images (not served by any registry): built on WinForms and System.Drawing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }

    public class AppearanceOptions
    {
        public bool UseImage { get; set; }
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Image Image { get; set; }
        public Font Font { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class ImageCollectionStreamer
    {
    }

    public class ImageCollectionImages : List<Image>
    {
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        /// <summary>
        /// The name is only kept in a private dictionary that nothing reads, so no image can be
        /// looked up by this key in this stub, unlike DevExpress, where a key name set here can
        /// later select the image.
        /// </summary>
        public void SetKeyName(int index, string name)
        {
            keys[index] = name;
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// Setting this stream loads nothing into Images in this stub, unlike DevExpress, where
        /// assigning the serialized stream from the designer's resources fills the collection with
        /// its images.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public Size ImageSize { get; set; } = new Size(16, 16);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public abstract class BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
    }

    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text, string title, ToolTipIconType iconType)
        {
            Object = obj;
            Text = text;
            Title = title;
            IconType = iconType;
        }

        public object Object { get; }
        public string Text { get; }
        public string Title { get; }
        public ToolTipIconType IconType { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    // Asks its handler for the tip of the point under the mouse in each control it is attached to.
    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void Attach(Control control, Control mouseSource)
        {
            object shown = null;
            mouseSource.MouseMove += (s, e) =>
            {
                Point at = mouseSource == control ? e.Location : new Point(e.X + mouseSource.Left, e.Y + mouseSource.Top);
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, at);
                GetActiveObjectInfo?.Invoke(this, args);
                if (args.Info == null)
                {
                    shown = null;
                    tip.Hide(control);
                }
                else if (!Equals(args.Info.Object, shown))
                {
                    shown = args.Info.Object;
                    tip.ToolTipTitle = args.Info.Title;
                    tip.Show(args.Info.Text, control, at.X + 12, at.Y + 12);
                }
            };
            mouseSource.MouseLeave += (s, e) => { shown = null; tip.Hide(control); };
        }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }
    }
}

namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager
    {
    }
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public void DrawImage(Image image, Rectangle bounds)
        {
            if (image != null)
                Graphics.DrawImage(image, bounds);
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.Images
{
    // No image library here: every path gives a small blank image.
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();

        public Image GetImage(string path)
        {
            return new Bitmap(16, 16);
        }
    }
}
