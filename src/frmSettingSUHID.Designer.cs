namespace MultiReaderSystem
{
    partial class frmSettingSUHID
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBack = new System.Windows.Forms.TableLayoutPanel();
            this.pnlParameter = new System.Windows.Forms.Panel();
            this.grpBuzzer = new System.Windows.Forms.GroupBox();
            this.chkBzrOuErr = new System.Windows.Forms.CheckBox();
            this.grpProc = new System.Windows.Forms.GroupBox();
            this.chkOverWrite = new System.Windows.Forms.CheckBox();
            this.grpBarcodeReader = new System.Windows.Forms.GroupBox();
            this.txtProcRcvSepTim = new System.Windows.Forms.TextBox();
            this.rdoKeyUs = new System.Windows.Forms.RadioButton();
            this.rdoKeyJp = new System.Windows.Forms.RadioButton();
            this.lblLabel7 = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnDefaultValues = new System.Windows.Forms.Button();
            this.pnlBack.SuspendLayout();
            this.pnlParameter.SuspendLayout();
            this.grpBuzzer.SuspendLayout();
            this.grpProc.SuspendLayout();
            this.grpBarcodeReader.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBack
            // 
            this.pnlBack.ColumnCount = 1;
            this.pnlBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBack.Controls.Add(this.pnlParameter, 0, 0);
            this.pnlBack.Controls.Add(this.pnlButtons, 0, 1);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.RowCount = 2;
            this.pnlBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.pnlBack.Size = new System.Drawing.Size(368, 241);
            this.pnlBack.TabIndex = 1;
            // 
            // pnlParameter
            // 
            this.pnlParameter.Controls.Add(this.grpBuzzer);
            this.pnlParameter.Controls.Add(this.grpProc);
            this.pnlParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParameter.Location = new System.Drawing.Point(0, 0);
            this.pnlParameter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlParameter.Name = "pnlParameter";
            this.pnlParameter.Size = new System.Drawing.Size(368, 210);
            this.pnlParameter.TabIndex = 0;
            // 
            // grpBuzzer
            // 
            this.grpBuzzer.Controls.Add(this.chkBzrOuErr);
            this.grpBuzzer.Location = new System.Drawing.Point(3, 151);
            this.grpBuzzer.Name = "grpBuzzer";
            this.grpBuzzer.Size = new System.Drawing.Size(360, 56);
            this.grpBuzzer.TabIndex = 2;
            this.grpBuzzer.TabStop = false;
            this.grpBuzzer.Text = "ブザー";
            // 
            // chkBzrOuErr
            // 
            this.chkBzrOuErr.AutoSize = true;
            this.chkBzrOuErr.Location = new System.Drawing.Point(12, 24);
            this.chkBzrOuErr.Name = "chkBzrOuErr";
            this.chkBzrOuErr.Size = new System.Drawing.Size(194, 22);
            this.chkBzrOuErr.TabIndex = 4;
            this.chkBzrOuErr.Text = "HID機器識別エラー時に鳴らす";
            this.chkBzrOuErr.UseVisualStyleBackColor = true;
            // 
            // grpProc
            // 
            this.grpProc.Controls.Add(this.chkOverWrite);
            this.grpProc.Controls.Add(this.grpBarcodeReader);
            this.grpProc.Location = new System.Drawing.Point(3, 4);
            this.grpProc.Name = "grpProc";
            this.grpProc.Size = new System.Drawing.Size(360, 141);
            this.grpProc.TabIndex = 1;
            this.grpProc.TabStop = false;
            this.grpProc.Text = "通信詳細";
            // 
            // chkOverWrite
            // 
            this.chkOverWrite.AutoSize = true;
            this.chkOverWrite.Location = new System.Drawing.Point(7, 113);
            this.chkOverWrite.Name = "chkOverWrite";
            this.chkOverWrite.Size = new System.Drawing.Size(255, 22);
            this.chkOverWrite.TabIndex = 4;
            this.chkOverWrite.Text = "バッファ満の時にメッセージを上書きする";
            this.chkOverWrite.UseVisualStyleBackColor = true;
            // 
            // grpBarcodeReader
            // 
            this.grpBarcodeReader.Controls.Add(this.txtProcRcvSepTim);
            this.grpBarcodeReader.Controls.Add(this.rdoKeyUs);
            this.grpBarcodeReader.Controls.Add(this.rdoKeyJp);
            this.grpBarcodeReader.Controls.Add(this.lblLabel7);
            this.grpBarcodeReader.Location = new System.Drawing.Point(7, 24);
            this.grpBarcodeReader.Name = "grpBarcodeReader";
            this.grpBarcodeReader.Size = new System.Drawing.Size(347, 83);
            this.grpBarcodeReader.TabIndex = 2;
            this.grpBarcodeReader.TabStop = false;
            this.grpBarcodeReader.Text = "バーコードリーダ";
            // 
            // txtProcRcvSepTim
            // 
            this.txtProcRcvSepTim.Location = new System.Drawing.Point(281, 49);
            this.txtProcRcvSepTim.Name = "txtProcRcvSepTim";
            this.txtProcRcvSepTim.Size = new System.Drawing.Size(50, 25);
            this.txtProcRcvSepTim.TabIndex = 14;
            this.txtProcRcvSepTim.Text = "10";
            this.txtProcRcvSepTim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcRcvSepTim.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // rdoKeyUs
            // 
            this.rdoKeyUs.AutoSize = true;
            this.rdoKeyUs.Location = new System.Drawing.Point(74, 24);
            this.rdoKeyUs.Name = "rdoKeyUs";
            this.rdoKeyUs.Size = new System.Drawing.Size(50, 22);
            this.rdoKeyUs.TabIndex = 3;
            this.rdoKeyUs.TabStop = true;
            this.rdoKeyUs.Text = "英語";
            this.rdoKeyUs.UseVisualStyleBackColor = true;
            // 
            // rdoKeyJp
            // 
            this.rdoKeyJp.AutoSize = true;
            this.rdoKeyJp.Location = new System.Drawing.Point(6, 24);
            this.rdoKeyJp.Name = "rdoKeyJp";
            this.rdoKeyJp.Size = new System.Drawing.Size(62, 22);
            this.rdoKeyJp.TabIndex = 2;
            this.rdoKeyJp.TabStop = true;
            this.rdoKeyJp.Text = "日本語";
            this.rdoKeyJp.UseVisualStyleBackColor = true;
            // 
            // lblLabel7
            // 
            this.lblLabel7.Location = new System.Drawing.Point(6, 49);
            this.lblLabel7.Name = "lblLabel7";
            this.lblLabel7.Size = new System.Drawing.Size(269, 27);
            this.lblLabel7.TabIndex = 13;
            this.lblLabel7.Text = "メッセージ終了判別時間[×10ミリ秒](1～300)";
            this.lblLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSet);
            this.pnlButtons.Controls.Add(this.btnDefaultValues);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(0, 210);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(368, 31);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(263, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(157, 3);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(100, 25);
            this.btnSet.TabIndex = 0;
            this.btnSet.Text = "設定(&S)";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnDefaultValues
            // 
            this.btnDefaultValues.Location = new System.Drawing.Point(3, 3);
            this.btnDefaultValues.Name = "btnDefaultValues";
            this.btnDefaultValues.Size = new System.Drawing.Size(120, 25);
            this.btnDefaultValues.TabIndex = 5;
            this.btnDefaultValues.Text = "工場出荷値に戻す";
            this.btnDefaultValues.UseVisualStyleBackColor = true;
            this.btnDefaultValues.Click += new System.EventHandler(this.btnDefaultValues_Click);
            // 
            // frmSettingSUHID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 241);
            this.Controls.Add(this.pnlBack);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmSettingSUHID";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MRS-SUHID設定";
            this.pnlBack.ResumeLayout(false);
            this.pnlParameter.ResumeLayout(false);
            this.grpBuzzer.ResumeLayout(false);
            this.grpBuzzer.PerformLayout();
            this.grpProc.ResumeLayout(false);
            this.grpProc.PerformLayout();
            this.grpBarcodeReader.ResumeLayout(false);
            this.grpBarcodeReader.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel pnlBack;
        private System.Windows.Forms.Panel pnlParameter;
        private System.Windows.Forms.GroupBox grpBuzzer;
        private System.Windows.Forms.CheckBox chkBzrOuErr;
        private System.Windows.Forms.GroupBox grpProc;
        private System.Windows.Forms.TextBox txtProcRcvSepTim;
        private System.Windows.Forms.Label lblLabel7;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnDefaultValues;
        private System.Windows.Forms.CheckBox chkOverWrite;
        private System.Windows.Forms.GroupBox grpBarcodeReader;
        private System.Windows.Forms.RadioButton rdoKeyUs;
        private System.Windows.Forms.RadioButton rdoKeyJp;
    }
}
