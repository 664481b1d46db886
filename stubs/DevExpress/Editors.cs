// Stand-in for the DevExpress XtraEditors controls (not served by any registry): each one is the nearest WinForms control.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public interface IStyleController
    {
    }

    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public abstract class FormatConditionRuleBase
    {
    }

    // Compares a cell value with Value1; the predefined fill names give the row colour.
    public class FormatConditionRuleValue : FormatConditionRuleBase
    {
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public string PredefinedName { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal Color FillColor
        {
            get
            {
                if (!Appearance.BackColor.IsEmpty)
                    return Appearance.BackColor;
                switch (PredefinedName)
                {
                    case "Red Fill": return Color.FromArgb(255, 199, 206);
                    case "Green Fill": return Color.FromArgb(198, 239, 206);
                    case "Yellow Fill": return Color.FromArgb(255, 235, 156);
                    default: return Color.Empty;
                }
            }
        }

        /// <summary>
        /// Only Equal and NotEqual are evaluated, both as text compared ignoring case; Between,
        /// Less, Greater, Expression and every other condition give false in this stub, whereas
        /// DevExpress evaluates those conditions as well.
        /// </summary>
        internal bool Matches(object value)
        {
            string a = Convert.ToString(value);
            string b = Convert.ToString(Value1);
            switch (Condition)
            {
                case FormatCondition.Equal: return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
                case FormatCondition.NotEqual: return !string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
                default: return false;
            }
        }
    }

    public class LabelControl : Label
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageAlignToText ImageAlignToText { get; set; }
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public IStyleController StyleController { get; set; }
    }

    public class SimpleButton : Button
    {
        public IStyleController StyleController { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TextEdit : TextBox
    {
        public object EditValue
        {
            get => Text;
            set => Text = value?.ToString() ?? "";
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public event EventHandler EditValueChanged;

        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
            TextChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public object EditValue
        {
            get => SelectedItem ?? (string.IsNullOrEmpty(Text) ? null : Text);
            set
            {
                if (value != null && Items.Contains(value))
                    SelectedItem = value;
                else
                    Text = value?.ToString() ?? "";
            }
        }

        public RepositoryItemComboBox Properties { get; }
        public IStyleController StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }
    }

    public class NumericRangeControlClient : Component
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Plus, Minus, Delete, OK, Search, Clear }

    public enum TextEditStyles { Standard, HideTextEditor, DisableTextEditor }

    public enum CheckBoxStyle { Default, Custom, SvgCheckBox1, SvgToggle1 }

    public enum CheckStyles { Standard, Radio, UserDefined, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16 }

    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
                Add(button);
        }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem()
        {
        }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;

        public override string ToString()
        {
            return Description;
        }
    }

    // Items of a combo editor; when it belongs to a ComboBoxEdit the combo shows them.
    public class ComboBoxItemCollection : Collection<object>
    {
        private readonly ComboBox combo;

        internal ComboBoxItemCollection(ComboBox combo)
        {
            this.combo = combo;
        }

        public void AddRange(object[] items)
        {
            foreach (object item in items)
                Add(item);
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            combo?.Items.Insert(index, item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            combo?.Items.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            combo?.Items.Clear();
        }
    }
}
