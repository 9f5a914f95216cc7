// Stand-in for the KMain UI library (not available): its controls, built on plain Windows Forms controls,
// with only the members the project calls or its designer code sets.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.KControls
{
    public class KButton : Button
    {
        public string ButtonText { get { return Text; } set { Text = value; } }
        public bool ButtonEnabled { get { return Enabled; } set { Enabled = value; } }

        // The original's own look, kept as the designer sets it.
        public Color ActualColor { get; set; }
        public Color ButtonBorderColor { get; set; }
        public bool DrawImage { get; set; }
        public Point ImagePosition { get; set; }
        public bool Seleceted { get; set; }
        public Image SelecetedImage { get; set; }
        public bool SelectOnClick { get; set; }

        public KButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public void setEnableButton(bool enable)
        {
            Enabled = enable;
        }

        // Draws its own face: a plain button this low shows no text in the form's bold font under Mono.
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor.A == 255 || Parent == null ? BackColor : Parent.BackColor);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    // A drop-down list; SelectionChanged is raised only when the user picks an item.
    public class KCombo : UserControl
    {
        public delegate void SelectionChangedHandler(object sender, string itemText);
        public event SelectionChangedHandler SelectionChanged;

        private readonly ComboBox combo = new ComboBox();
        private bool fromCode;

        public KCombo()
        {
            combo.Name = "combo";
            combo.Dock = DockStyle.Fill;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
            Controls.Add(combo);
            ListItems = new List<string>();
        }

        // The items the designer gives; InitItems puts them in the list.
        public List<string> ListItems { get; private set; }
        public ComboBox.ObjectCollection Items { get { return combo.Items; } }
        public bool IsEnabled { get { return combo.Enabled; } set { combo.Enabled = value; } }
        public int SelectedIndex { get { return combo.SelectedIndex; } set { Select(value); } }
        public string SelectedItem { get { return combo.Text; } set { setText(value); } }

        // The original's own look, kept as the designer sets it.
        public bool Open { get; set; }
        public int ShowLines { get; set; }
        public bool TextBold { get; set; }
        public float TextSize { get; set; }
        public string TextValue { get; set; }

        public void InitItems()
        {
            fromCode = true;
            combo.Items.Clear();
            combo.Items.AddRange(ListItems.ToArray());
            fromCode = false;
        }

        public void setSelectedItem(int index, bool refresh)
        {
            Select(index);
        }

        public void setText(string text)
        {
            Select(combo.FindStringExact(text));
        }

        private void Select(int index)
        {
            fromCode = true;
            combo.SelectedIndex = index < combo.Items.Count ? Math.Max(index, -1) : -1;
            fromCode = false;
        }

        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fromCode && SelectionChanged != null)
            {
                SelectionChanged(this, Convert.ToString(combo.SelectedItem));
            }
        }
    }

    // A track bar; levelValueChange is raised only when the user moves it or types a value into NudLevel.
    public class KSlider : UserControl
    {
        public delegate void levelValueChangeHandler(int level);
        public event levelValueChangeHandler levelValueChange;

        private readonly TrackBar track = new TrackBar();
        private NumericUpDown nudLevel;
        private bool fromCode;

        public KSlider()
        {
            track.Name = "track";
            track.Dock = DockStyle.Fill;
            track.AutoSize = false;
            track.TickStyle = TickStyle.None;
            track.Scroll += (sender, e) => UserMoved(track.Value);
            track.MouseDown += (sender, e) => OnMouseDown(e);
            track.MouseUp += (sender, e) => OnMouseUp(e);
            Controls.Add(track);
        }

        public int Min { get { return track.Minimum; } set { track.Minimum = value; } }
        public int Max { get { return track.Maximum; } set { track.Maximum = value; } }
        public int Level { get { return track.Value; } set { setLevel(value); } }
        public bool IsEnabled { get { return track.Enabled; } set { track.Enabled = value; } }

        // Where the level is shown besides the slider.
        public KEdit KEditLevel { get; set; }
        public Label LblLevel { get; set; }
        public NumericUpDown NudLevel
        {
            get { return nudLevel; }
            set
            {
                nudLevel = value;
                if (nudLevel != null)
                {
                    nudLevel.ValueChanged += NudLevel_ValueChanged;
                }
            }
        }

        // The original's own look, kept as the designer sets it.
        public Color BackgroundColor { get; set; }
        public bool Inverted { get; set; }
        public Color PathColor { get; set; }
        public int PathThickness { get; set; }
        public Image SliderImage { get; set; }
        public Size SliderSize { get; set; }
        public bool ThickStyle { get; set; }
        public bool Vertical { get; set; }

        public void setLevel(int level)
        {
            track.Value = Math.Max(track.Minimum, Math.Min(track.Maximum, level));
            string text = track.Value.ToString();
            if (KEditLevel != null)
            {
                KEditLevel.EditText = text;
            }
            if (LblLevel != null)
            {
                LblLevel.Text = text;
            }
            if (nudLevel != null)
            {
                fromCode = true;
                nudLevel.Value = Math.Max(nudLevel.Minimum, Math.Min(nudLevel.Maximum, track.Value));
                fromCode = false;
            }
        }

        private void UserMoved(int level)
        {
            setLevel(level);
            if (levelValueChange != null)
            {
                levelValueChange(track.Value);
            }
        }

        private void NudLevel_ValueChanged(object sender, EventArgs e)
        {
            if (!fromCode)
            {
                UserMoved((int)nudLevel.Value);
            }
        }
    }

    public class KEdit : TextBox
    {
        public string EditText { get { return Text; } set { Text = value; } }
        public bool ControlEnable { get { return !ReadOnly; } set { ReadOnly = !value; } }
        public bool MultiLine { get { return Multiline; } set { Multiline = value; } }
        public HorizontalAlignment TextAligemet { get { return TextAlign; } set { TextAlign = value; } }

        // The original's own behaviour flags, kept as the designer sets them.
        public bool MarkOnEdit { get; set; }
        public bool NumericOnly { get; set; }
        public bool TextWasChanged { get; set; }
    }

    // An IP address edit: its EditText is the dotted address.
    public class KEditIp : KEdit
    {
    }

    public class KLabel : Label
    {
        public string LabelText { get { return Text; } set { Text = value; } }
        public bool Vertical { get; set; }
    }

    public class KLine : Control
    {
        public enum DrawDirection
        {
            Horizontal,
            Vertical
        }

        public DrawDirection Direction { get; set; }
        public int Thickness { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(ForeColor, Thickness))
            {
                if (Direction == DrawDirection.Vertical)
                {
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                }
                else
                {
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
                }
            }
        }
    }

    // A push button that stays pressed while Selected; the program sets Selected itself.
    public class KToggle : CheckBox
    {
        public delegate void selectedClickHandler(object sender);
        public event selectedClickHandler selectedClick;

        private Bitmap iconBitmap;
        private Bitmap selectedStateIconBitmap;
        private bool showImage;

        public KToggle()
        {
            Appearance = Appearance.Button;
            AutoCheck = false;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public bool Selected { get { return Checked; } set { Checked = value; ShowIcon(); } }
        public Bitmap IconBitmap { get { return iconBitmap; } set { iconBitmap = value; ShowIcon(); } }
        public Bitmap SelectedStateIconBitmap { get { return selectedStateIconBitmap; } set { selectedStateIconBitmap = value; ShowIcon(); } }
        public bool ShowImage { get { return showImage; } set { showImage = value; ShowIcon(); } }

        // The original's own layout, kept as the designer sets it.
        public Point IconPosition { get; set; }
        public int Index { get; set; }
        public bool Dragable { get; set; }

        public void addLabel(string text, StringAlignment alignment, StringAlignment lineAlignment, bool bold, int size)
        {
            Text = text;
            Font = new Font(Font.FontFamily, size, bold ? FontStyle.Bold : FontStyle.Regular);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (selectedClick != null)
            {
                selectedClick(this);
            }
        }

        private void ShowIcon()
        {
            Image = showImage ? (Selected ? selectedStateIconBitmap : iconBitmap) : null;
        }
    }

    // A column of input buttons ("input0", "input1", ...), one for each label the program gives.
    public class KPushLabelList : UserControl
    {
        public delegate void selectedClickHandler(object sender, int index);
        public event selectedClickHandler selectedClick;
        public event selectedClickHandler selectedRightClick;

        private const int ButtonHeight = 44;
        private readonly List<Button> buttons = new List<Button>();

        public string getLabel(int index)
        {
            return buttons[index].Text;
        }

        public void setLabel(int index, string label)
        {
            GetButton(index).Text = label;
        }

        public Bitmap getIcon(int index)
        {
            return (Bitmap)buttons[index].Image;
        }

        public void setIcon(int index, Bitmap icon)
        {
            GetButton(index).Image = icon;
        }

        // Highlights the input at index; -1 highlights none.
        public void selectInput(int index)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].BackColor = i == index ? Color.SeaGreen : SystemColors.Control;
                buttons[i].ForeColor = i == index ? Color.White : SystemColors.ControlText;
            }
        }

        private Button GetButton(int index)
        {
            while (buttons.Count <= index)
            {
                int i = buttons.Count;
                Button button = new Button();
                button.Name = "input" + i;
                button.SetBounds(0, i * ButtonHeight, ClientSize.Width, ButtonHeight - 4);
                button.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                button.ImageAlign = ContentAlignment.MiddleLeft;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
                button.Click += (sender, e) =>
                {
                    if (selectedClick != null)
                    {
                        selectedClick(this, i);
                    }
                };
                button.MouseUp += (sender, e) =>
                {
                    if (e.Button == MouseButtons.Right && selectedRightClick != null)
                    {
                        selectedRightClick(this, i);
                    }
                };
                buttons.Add(button);
                Controls.Add(button);
            }
            return buttons[index];
        }
    }

    public class KMenuStrip : MenuStrip
    {
    }

    public static class GraphicsUtils
    {
        public static void SuspendDrawing(Control control, bool suspend)
        {
            if (suspend)
            {
                control.SuspendLayout();
            }
            else
            {
                control.ResumeLayout();
                control.Refresh();
            }
        }
    }
}
