/*
 * Shows a received byte message in two read-only boxes: a plain ASCII decoding and an escaped form
 * in which every byte stays visible. The constructor fills both boxes once from the array. The
 * label next to the escaped box opens help about the escape notation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MultiReaderSystem
{
    public class frmMsgRcv : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtEsc;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtAsc;
        private System.Windows.Forms.Label lblLabel1;
        private System.Windows.Forms.Label label1;

        public frmMsgRcv(byte[] msg)
        {
            InitializeComponent();

            // Bytes above 0x7F have no ASCII character, so in this box they come out as '?'.
            txtAsc.Text = System.Text.Encoding.ASCII.GetString(msg);

            string str = "";
            foreach (byte b in msg)
            {
                // Control bytes, the space (0x20) and every byte from 0x7F up become \x followed
                // by two lowercase hex digits. For example, the bytes 0x41 0x0D 0x5C give A\x0d\\.
                if ((0x00 <= b && b <= 0x20) || (0x7f <= b && b <= 0xff))
                {
                    str += string.Format(@"\x{0}", b.ToString("x2"));
                }
                else if (b == Convert.ToChar(@"\"))
                {
                    str += @"\\";
                }
                else
                {
                    str += (char)b;
                }
            }

            txtEsc.Text = str;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void label1_Click(object sender, EventArgs e)
        {
            clsCommon.ShowHelpEscapeTextBox("", false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMsgRcv));
            this.txtEsc = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtAsc = new System.Windows.Forms.TextBox();
            this.lblLabel1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // txtEsc
            //
            this.txtEsc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEsc.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtEsc.Location = new System.Drawing.Point(13, 81);
            this.txtEsc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtEsc.Name = "txtEsc";
            this.txtEsc.ReadOnly = true;
            this.txtEsc.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtEsc.Size = new System.Drawing.Size(359, 19);
            this.txtEsc.TabIndex = 0;
            //
            // btnOk
            //
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(142, 108);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // txtAsc
            //
            this.txtAsc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAsc.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAsc.Location = new System.Drawing.Point(13, 36);
            this.txtAsc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAsc.Name = "txtAsc";
            this.txtAsc.ReadOnly = true;
            this.txtAsc.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtAsc.Size = new System.Drawing.Size(359, 19);
            this.txtAsc.TabIndex = 2;
            //
            // lblLabel1
            //
            this.lblLabel1.AutoSize = true;
            this.lblLabel1.Location = new System.Drawing.Point(10, 14);
            this.lblLabel1.Name = "lblLabel1";
            this.lblLabel1.Size = new System.Drawing.Size(66, 18);
            this.lblLabel1.TabIndex = 3;
            this.lblLabel1.Text = "ASCII表記";
            //
            // label1
            //
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Location = new System.Drawing.Point(10, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "エスケープシーケンス表記";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            //
            // frmMsgRcv
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 141);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLabel1);
            this.Controls.Add(this.txtAsc);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtEsc);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "メッセージ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
