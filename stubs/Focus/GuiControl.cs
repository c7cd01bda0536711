// Stand-in for the client platform (Focus.GuiControl): the base form, buttons and box types.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zalsatix.GS.Public.Focus.GuiControl
{
    public enum TextboxType
    {
        Normal = 0, Char, CHAR, Character, OtherString, String, StringCanNull, Text, VarChar, Other, normalDic, 遮罩型
    }

    public enum TextboxInputType
    {
        Normal = 0, Calendar, Date, DateStr, DateTimeType, DateYYMMDD, FORMAT, WD
    }

    /// <summary>A button with an image for the enabled and the disabled state.</summary>
    public class ButtonEx : Button
    {
        private Image imageEnabled, imageDisabled;
        public bool DisplayBox { get; set; }
        public bool SizeToLabel { get; set; }
        public Image ImageEnabled { get { return imageEnabled; } set { imageEnabled = value; ShowImage(); } }
        public Image ImageDisabled { get { return imageDisabled; } set { imageDisabled = value; ShowImage(); } }

        private void ShowImage()
        {
            Image = Enabled ? imageEnabled : imageDisabled;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextAlign = ContentAlignment.MiddleRight;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            ShowImage();
            base.OnEnabledChanged(e);
        }

        // Mono leaves out a label taller than the button's inner area, which hides the label of the
        // forms' 20-22 px buttons: the base paints the button without it and the label is drawn here.
        private bool painting;
        public override string Text { get { return painting ? "" : base.Text; } set { base.Text = value; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            painting = true;
            try { base.OnPaint(e); }
            finally { painting = false; }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoClipping);
        }
    }

    /// <summary>A panel with a line of its own colour on each side.</summary>
    public class PanelEx : Panel
    {
        public Color TopLineColor { get; set; } = SystemColors.ControlDark;
        public Color ButtomLineColor { get; set; } = SystemColors.ControlDark;
        public Color LeftLineColor { get; set; } = SystemColors.ControlDark;
        public Color RightLineColor { get; set; } = SystemColors.ControlDark;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int right = Width - 1, bottom = Height - 1;
            using (var pen = new Pen(TopLineColor)) e.Graphics.DrawLine(pen, 0, 0, right, 0);
            using (var pen = new Pen(ButtomLineColor)) e.Graphics.DrawLine(pen, 0, bottom, right, bottom);
            using (var pen = new Pen(LeftLineColor)) e.Graphics.DrawLine(pen, 0, 0, 0, bottom);
            using (var pen = new Pen(RightLineColor)) e.Graphics.DrawLine(pen, right, 0, right, bottom);
        }
    }

    /// <summary>The client's base window: an outer panel with a button bar, a frame and a status bar.</summary>
    public class BaseForm : Form
    {
        protected PanelEx baseFSet;
        protected PanelEx pnlOuter;
        protected PanelEx pnlButton;
        protected StatusBar sttsBar;
        protected StatusBarPanel barPnlTxt;

        /// <summary>The id of the menu process that opened the window.</summary>
        public string ProcessID { get; set; } = "";

        public BaseForm()
        {
            baseFSet = new PanelEx { Dock = DockStyle.Fill };
            pnlOuter = new PanelEx();
            pnlButton = new PanelEx();
            sttsBar = new StatusBar { Dock = DockStyle.Bottom, ShowPanels = true };
            barPnlTxt = new StatusBarPanel();
            sttsBar.Panels.Add(barPnlTxt);
            pnlOuter.Controls.Add(pnlButton);
            baseFSet.Controls.Add(pnlOuter);
            Controls.Add(baseFSet);
            Controls.Add(sttsBar);
        }
    }
}
