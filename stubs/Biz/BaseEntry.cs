// Stand-in for the client platform (Biz.Control): the selection panel that opens a bill. Its
// conditions go in pnlTop; OK and Cancel sit in pnlBottom, and Cancel closes the panel.
using System;
using System.Windows.Forms;
using Zalsatix.GS.Public.Focus.GuiControl;

namespace Zalsatix.GS.Public.Biz.Control
{
    public class BaseEntry : UserControl
    {
        protected Panel pnlTop;
        protected Panel pnlBottom;
        protected ButtonEx btnOk;
        protected ButtonEx btnClose;

        /// <summary>The id of the menu process that opened the panel.</summary>
        public string ProcessID { get; set; } = "";

        public BaseEntry()
        {
            pnlTop = new Panel();
            pnlBottom = new Panel();
            btnOk = new ButtonEx { Name = "btnOk", Text = "确定", Size = new System.Drawing.Size(75, 23) };
            btnClose = new ButtonEx { Name = "btnClose", Text = "关闭", Size = new System.Drawing.Size(75, 23) };
            btnClose.Click += delegate { CloseEntry(); };
            pnlBottom.Controls.Add(btnOk);
            pnlBottom.Controls.Add(btnClose);
            Controls.Add(pnlTop);
            Controls.Add(pnlBottom);
        }

        private void CloseEntry()
        {
            Form form = FindForm();
            if (form != null && form.Controls.Count == 1) form.Close();
            else
            {
                if (Parent != null) Parent.Controls.Remove(this);
                Dispose();
            }
        }
    }
}
