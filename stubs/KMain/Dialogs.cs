// Stand-in for the KMain UI library (not available): its list, confirm and input properties dialogs,
// on plain Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace KMain
{
    // Picks one of the items ("item0", "item1", ... radio buttons) laid out in columns.
    public class KListDlg : KDialog
    {
        private const int ColumnWidth = 160;
        private readonly List<RadioButton> items = new List<RadioButton>();
        private readonly Button okButton;
        private readonly Button cancelButton;
        private int numColumns = 1;

        public KListDlg(List<string> list, string title, string caption)
        {
            Text = title;
            Label captionLabel = new Label();
            captionLabel.Name = "captionLabel";
            captionLabel.Text = caption;
            captionLabel.SetBounds(12, 12, 300, 20);
            Controls.Add(captionLabel);
            for (int i = 0; i < list.Count; i++)
            {
                RadioButton item = new RadioButton();
                item.Name = "item" + i;
                item.Text = list[i];
                item.Size = new Size(ColumnWidth - 8, 22);
                items.Add(item);
                Controls.Add(item);
            }
            okButton = AddButton("okButton", "OK", DialogResult.OK, 0, 0);
            cancelButton = AddButton("cancelButton", "Cancel", DialogResult.Cancel, 0, 0);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            SetCurrentSelection(0);
            LayOut();
        }

        public void SetNumColumns(int columns)
        {
            numColumns = columns;
            LayOut();
        }

        public void SetCurrentSelection(int index)
        {
            if (index >= 0 && index < items.Count)
            {
                items[index].Checked = true;
            }
        }

        public int GetSelectedIndex()
        {
            return items.FindIndex(item => item.Checked);
        }

        private void LayOut()
        {
            int rows = (items.Count + numColumns - 1) / numColumns;
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Location = new Point(12 + (i % numColumns) * ColumnWidth, 40 + (i / numColumns) * 24);
            }
            ClientSize = new Size(Math.Max(260, 24 + numColumns * ColumnWidth), 90 + rows * 24);
            okButton.Location = new Point(ClientSize.Width - 172, ClientSize.Height - 37);
            cancelButton.Location = new Point(ClientSize.Width - 87, ClientSize.Height - 37);
        }
    }

    // A message ("textLabel") with an icon, OK and Cancel.
    public class ConfirmDialog : KDialog
    {
        public enum DIALOG_ICON
        {
            INFORMATION,
            CRITICAL
        }

        private readonly PictureBox iconBox = new PictureBox();
        private readonly Label textLabel = new Label();
        private readonly Button cancelButton;
        private DIALOG_ICON dialogIcon;

        public ConfirmDialog()
        {
            ClientSize = new Size(320, 120);
            iconBox.SetBounds(12, 12, 32, 32);
            iconBox.Image = SystemIcons.Information.ToBitmap();
            textLabel.Name = "textLabel";
            textLabel.SetBounds(56, 12, 252, 60);
            Controls.Add(iconBox);
            Controls.Add(textLabel);
            AcceptButton = AddButton("okButton", "OK", DialogResult.OK, 148, 83);
            cancelButton = AddButton("cancelButton", "Cancel", DialogResult.Cancel, 233, 83);
            CancelButton = cancelButton;
        }

        public DIALOG_ICON Dialog_icon
        {
            get
            {
                return dialogIcon;
            }
            set
            {
                dialogIcon = value;
                iconBox.Image = (value == DIALOG_ICON.CRITICAL ? SystemIcons.Error : SystemIcons.Information).ToBitmap();
            }
        }

        public void setText(string title, string text)
        {
            Text = title;
            textLabel.Text = text;
        }

        public void showCancelButton(bool show)
        {
            cancelButton.Visible = show;
        }
    }

    // Edits an input's label ("labelTextBox") and picks its icon from an image file ("browseButton").
    public class InputPropertiesForm : KDialog
    {
        private readonly TextBox labelTextBox = new TextBox();
        private readonly PictureBox iconBox = new PictureBox();
        private string iconFileName = string.Empty;

        public InputPropertiesForm()
        {
            ClientSize = new Size(300, 125);
            Label label = new Label();
            label.Text = "Label:";
            label.SetBounds(12, 15, 55, 20);
            labelTextBox.Name = "labelTextBox";
            labelTextBox.SetBounds(70, 12, 218, 20);
            iconBox.Name = "iconPictureBox";
            iconBox.SetBounds(70, 42, 32, 32);
            iconBox.SizeMode = PictureBoxSizeMode.Zoom;
            iconBox.BorderStyle = BorderStyle.FixedSingle;
            Button browseButton = new Button();
            browseButton.Name = "browseButton";
            browseButton.Text = "Icon...";
            browseButton.SetBounds(110, 46, 75, 25);
            browseButton.Click += BrowseButton_Click;
            Controls.AddRange(new Control[] { label, labelTextBox, iconBox, browseButton });
            AcceptButton = AddButton("okButton", "OK", DialogResult.OK, 128, 88);
            CancelButton = AddButton("cancelButton", "Cancel", DialogResult.Cancel, 213, 88);
        }

        public string Title { get { return Text; } set { Text = value; } }
        public new Image Icon { get { return iconBox.Image; } set { iconBox.Image = value; } }
        public string InputLabel { get { return labelTextBox.Text; } set { labelTextBox.Text = value; } }

        // Setting it loads the icon from the file.
        public string IconFileName
        {
            get
            {
                return iconFileName;
            }
            set
            {
                iconFileName = value;
                Icon = new Bitmap(value);
            }
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images|*.png;*.bmp;*.jpg;*.gif;*.ico";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    IconFileName = dialog.FileName;
                }
            }
        }
    }
}
