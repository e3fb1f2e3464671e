/*
 * Extends the standard progress bar so that, after each paint message, the control's Text is drawn
 * centred on a single line over the bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

namespace MultiReaderSystem
{
    internal class TextProgressBar: ProgressBar
    {
        private int WM_PAINT = 0x000f;

        [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // The base handler paints the bar first, so the text drawn afterwards lands on top of
            // it.
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT)
            {
                TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
                Graphics g = this.CreateGraphics();
                string text = this.Text + "中";
                TextRenderer.DrawText(g, text, Font, ClientRectangle, SystemColors.ControlText, flags);
                // A new Graphics is created on every paint message, so it is released here each
                // time.
                g.Dispose();
            }

        }
    }
}
