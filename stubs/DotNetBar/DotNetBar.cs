// Stand-in for the DevComponents DotNetBar control library (not served by any package registry),
// written for this project with only the members that its forms use: plain WinForms controls
// underneath, with the watermark text and owner-drawn items that the program relies on.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType
    {
        Rounded
    }

    public enum eDotNetBarStyle
    {
        StyleManagerControlled
    }

    /// <summary>Border settings of a TextBoxX; kept as set, drawn as a plain single border.</summary>
    public class ElementStyle
    {
        public string Class { get; set; } = "";
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A TextBox that shows WatermarkText in grey while it is empty.</summary>
    public class TextBoxX : TextBox
    {
        private readonly Label watermark = new Label();

        public TextBoxX()
        {
            BorderStyle = BorderStyle.FixedSingle;
            watermark.ForeColor = Color.Gray;
            watermark.BackColor = Color.Transparent;
            watermark.Dock = DockStyle.Fill;
            watermark.Visible = false;
            watermark.Click += (s, e) => Focus();
            Controls.Add(watermark);
        }

        public ElementStyle Border { get; } = new ElementStyle();

        public bool PreventEnterBeep { get; set; }

        public string WatermarkText
        {
            get { return watermark.Text; }
            set { watermark.Text = value; UpdateWatermark(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateWatermark();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (PreventEnterBeep && e.KeyChar == '\r') e.Handled = true;
            base.OnKeyPress(e);
        }

        private void UpdateWatermark()
        {
            watermark.Font = Font;
            watermark.Visible = Text.Length == 0 && watermark.Text.Length > 0;
        }
    }

    /// <summary>A ComboBox that draws its items' text itself when it is owner-drawn.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An item of a ComboBoxEx; its text is what it shows and what ToString gives.</summary>
    public class ComboItem
    {
        public string Text { get; set; } = "";

        public override string ToString()
        {
            return Text;
        }
    }
}
