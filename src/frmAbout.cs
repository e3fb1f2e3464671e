/*
 * Provides the "about" dialog, which also serves as a timed splash screen. The constructor lays
 * out the controls and, in splash mode, drops the window border and starts a timer whose Tick
 * closes the form. The version label always shows the running assembly's version. Clicking the
 * link label opens its own text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MultiReaderSystem
{
    public class frmAbout: Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel lnkTeltavex;
        private System.Windows.Forms.PictureBox picTeltavex;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Timer timClose;
        private System.Windows.Forms.Panel pnlBack;

        /// <summary>
        /// The timer is created with the components container, so disposing that container also
        /// stops and releases it.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.lnkTeltavex = new System.Windows.Forms.LinkLabel();
            this.picTeltavex = new System.Windows.Forms.PictureBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.timClose = new System.Windows.Forms.Timer(this.components);
            this.pnlBack = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picTeltavex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlBack.SuspendLayout();
            this.SuspendLayout();
            //
            // lnkTeltavex
            //
            this.lnkTeltavex.AutoSize = true;
            this.lnkTeltavex.Location = new System.Drawing.Point(85, 104);
            this.lnkTeltavex.Name = "lnkTeltavex";
            this.lnkTeltavex.Size = new System.Drawing.Size(150, 18);
            this.lnkTeltavex.TabIndex = 11;
            this.lnkTeltavex.TabStop = true;
            this.lnkTeltavex.Text = "http://www.reader-vendor.example";
            this.lnkTeltavex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkTeltavex.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTeltavex_LinkClicked);
            //
            // picTeltavex
            //
            this.picTeltavex.Image = ((System.Drawing.Image)(resources.GetObject("picTeltavex.Image")));
            this.picTeltavex.Location = new System.Drawing.Point(52, 83);
            this.picTeltavex.Name = "picTeltavex";
            this.picTeltavex.Size = new System.Drawing.Size(24, 24);
            this.picTeltavex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTeltavex.TabIndex = 10;
            this.picTeltavex.TabStop = false;
            //
            // lblCompany
            //
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(77, 86);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(192, 18);
            this.lblCompany.TabIndex = 9;
            this.lblCompany.Text = "Example Devices Ltd.";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblVersion
            //
            this.lblVersion.Location = new System.Drawing.Point(134, 55);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(137, 19);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "Ver.1.00";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblName
            //
            this.lblName.Location = new System.Drawing.Point(134, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(137, 43);
            this.lblName.TabIndex = 7;
            this.lblName.Text = "MultiReaderSystem\r\nユーティリティ";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // picIcon
            //
            this.picIcon.Image = ((System.Drawing.Image)(resources.GetObject("picIcon.Image")));
            this.picIcon.Location = new System.Drawing.Point(49, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(64, 64);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 6;
            this.picIcon.TabStop = false;
            //
            // timClose
            //
            this.timClose.Interval = 2000;
            this.timClose.Tick += new System.EventHandler(this.timClose_Tick);
            //
            // pnlBack
            //
            this.pnlBack.Controls.Add(this.lnkTeltavex);
            this.pnlBack.Controls.Add(this.picTeltavex);
            this.pnlBack.Controls.Add(this.picIcon);
            this.pnlBack.Controls.Add(this.lblCompany);
            this.pnlBack.Controls.Add(this.lblName);
            this.pnlBack.Controls.Add(this.lblVersion);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(314, 131);
            this.pnlBack.TabIndex = 12;
            //
            // frmAbout
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 131);
            this.Controls.Add(this.pnlBack);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MultiReaderSystemUtilityについて";
            ((System.ComponentModel.ISupportInitialize)(this.picTeltavex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlBack.ResumeLayout(false);
            this.pnlBack.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The interval is given in seconds and the timer needs milliseconds; for example, an
        /// interval of 2 gives 2000. The timer only runs in splash mode, so the normal dialog stays
        /// open until the user closes it.
        /// </summary>
        public frmAbout(bool splash, int interval)
        {
            InitializeComponent();

            if (splash)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.pnlBack.BorderStyle = BorderStyle.FixedSingle;
                this.timClose.Interval = interval * 1000;
                this.timClose.Enabled = true;
            }

            Assembly assem = Assembly.GetExecutingAssembly();
            System.Version ver = assem.GetName().Version;
            // This replaces the "Ver.1.00" placeholder set in the designer.
            this.lblVersion.Text = "Ver." + ver.ToString();
        }

        private void timClose_Tick(object sender, EventArgs e)
        {
            Close();
        }

        private void lnkTeltavex_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The label's displayed text is what gets opened, so editing that text changes the
            // target.
            Process.Start(lnkTeltavex.Text);
        }
    }
}
