namespace MultiReaderSystem
{
    partial class frmSystemSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.NumericUpDown numIds;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.ComboBox cboCom;
        private System.Windows.Forms.Label lblCon;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.numIds = new System.Windows.Forms.NumericUpDown();
            this.lblId = new System.Windows.Forms.Label();
            this.cboCom = new System.Windows.Forms.ComboBox();
            this.lblCon = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numIds)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(115, 83);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(9, 83);
            this.btnSet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(100, 25);
            this.btnSet.TabIndex = 14;
            this.btnSet.Text = "設定(&S)";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // numIds
            // 
            this.numIds.Hexadecimal = true;
            this.numIds.Location = new System.Drawing.Point(127, 13);
            this.numIds.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numIds.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numIds.Name = "numIds";
            this.numIds.Size = new System.Drawing.Size(43, 25);
            this.numIds.TabIndex = 16;
            this.numIds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numIds.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(21, 15);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(99, 18);
            this.lblId.TabIndex = 17;
            this.lblId.Text = "検索SUIDの上限";
            // 
            // cboCom
            // 
            this.cboCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCom.FormattingEnabled = true;
            this.cboCom.Location = new System.Drawing.Point(127, 45);
            this.cboCom.Name = "cboCom";
            this.cboCom.Size = new System.Drawing.Size(76, 26);
            this.cboCom.TabIndex = 18;
            // 
            // lblCon
            // 
            this.lblCon.Location = new System.Drawing.Point(21, 48);
            this.lblCon.Name = "lblCon";
            this.lblCon.Size = new System.Drawing.Size(100, 18);
            this.lblCon.TabIndex = 12;
            this.lblCon.Text = "COMポート";
            this.lblCon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmSystemSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 121);
            this.Controls.Add(this.cboCom);
            this.Controls.Add(this.lblCon);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.numIds);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSet);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmSystemSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "システム設定";
            ((System.ComponentModel.ISupportInitialize)(this.numIds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
