// Stand-in for the DevExpress XtraLayout (not served by any registry): a Panel whose controls keep their place in the design
// as it grows and shrinks; items are plain components.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all)
        {
        }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInLayoutControl }

    public class LayoutPrintOptions
    {
        public AppearanceObject AppearanceItem { get; } = new AppearanceObject();
        public AppearanceObject AppearanceItemControl { get; } = new AppearanceObject();
        public AppearanceObject AppearanceItemText { get; } = new AppearanceObject();
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility visibility;

        public string Name { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; }
        public bool AllowHotTrack { get; set; }
        public Utils.Padding Padding { get; set; }
        public HorzAlignment ContentHorzAlignment { get; set; }
        public VertAlignment ContentVertAlignment { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutPrintOptions OptionsPrint { get; } = new LayoutPrintOptions();

        public LayoutVisibility Visibility
        {
            get => visibility;
            set
            {
                visibility = value;
                OnVisibilityChanged();
            }
        }

        internal bool Shown => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;

        internal virtual void OnVisibilityChanged()
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    // Hiding the item hides its control.
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        public Control Control
        {
            get => control;
            set
            {
                control = value;
                OnVisibilityChanged();
            }
        }

        internal override void OnVisibilityChanged()
        {
            if (control != null)
                control.Visible = Shown;
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class SplitterItem : BaseLayoutItem
    {
    }

    public class SimpleSeparator : BaseLayoutItem
    {
    }

    public class SimpleLabelItem : BaseLayoutItem
    {
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
                Add(item);
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
    }

    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        private Size design;
        private readonly Dictionary<Control, Rectangle> places = new Dictionary<Control, Rectangle>();

        public LayoutControlGroup Root { get; set; } = new LayoutControlGroup();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit()
        {
        }

        // The designer's size and the controls' places in it.
        public void EndInit()
        {
            design = Size;
            foreach (Control control in Controls)
                places[control] = control.Bounds;
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            PlaceControls();
        }

        // Each control keeps its share of the width and height of the design.
        private void PlaceControls()
        {
            if (design.Width <= 0 || design.Height <= 0)
                return;
            // Unlike DevExpress, which places controls from the items under Root, this stub
            // ignores Root and scales each rectangle recorded at EndInit by the current size over
            // the design size, using integer division. For example, a control at X 100 with width
            // 200 in a 400-wide design moves to X 150 with width 300 when the panel is 600 wide.
            // Controls added after EndInit are not in places and are never moved.
            foreach (KeyValuePair<Control, Rectangle> place in places)
                place.Key.SetBounds(place.Value.X * Width / design.Width, place.Value.Y * Height / design.Height,
                    place.Value.Width * Width / design.Width, place.Value.Height * Height / design.Height);
        }
    }
}
