namespace MultiReaderSystem
{
    partial class frmSettingSU232
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettingSU232));
            this.pnlBack = new System.Windows.Forms.TableLayoutPanel();
            this.pnlParameter = new System.Windows.Forms.Panel();
            this.btnToSpecified = new System.Windows.Forms.Button();
            this.btnSetSpecifiedValues = new System.Windows.Forms.Button();
            this.chkBzrMuErr = new System.Windows.Forms.CheckBox();
            this.grpBuzzer = new System.Windows.Forms.GroupBox();
            this.chkBzrMuNon = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBzrMuNonTim = new System.Windows.Forms.TextBox();
            this.chkBzrOuErr = new System.Windows.Forms.CheckBox();
            this.grpProc = new System.Windows.Forms.GroupBox();
            this.grpProcRcvMethod = new System.Windows.Forms.GroupBox();
            this.chkOverWrite = new System.Windows.Forms.CheckBox();
            this.rdoProcRcvCmd = new System.Windows.Forms.RadioButton();
            this.rdoProcRcvNon = new System.Windows.Forms.RadioButton();
            this.grpMethod_Cmd = new System.Windows.Forms.GroupBox();
            this.txtProcRcvCmdSpn = new System.Windows.Forms.TextBox();
            this.chkReqBufFull = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProcRcvReq = new System.Windows.Forms.TextBox();
            this.lblProcRcvReq = new System.Windows.Forms.Label();
            this.grpRcvMethod_Non = new System.Windows.Forms.GroupBox();
            this.txtProcRcvSepTim = new System.Windows.Forms.TextBox();
            this.lblLabel7 = new System.Windows.Forms.Label();
            this.grpCom = new System.Windows.Forms.GroupBox();
            this.cboFlow = new System.Windows.Forms.ComboBox();
            this.lblLabel6 = new System.Windows.Forms.Label();
            this.cboParity = new System.Windows.Forms.ComboBox();
            this.lblLabel5 = new System.Windows.Forms.Label();
            this.cboStopB = new System.Windows.Forms.ComboBox();
            this.lblLabel4 = new System.Windows.Forms.Label();
            this.cboDataLen = new System.Windows.Forms.ComboBox();
            this.lblLabel3 = new System.Windows.Forms.Label();
            this.cboBps = new System.Windows.Forms.ComboBox();
            this.lblLabel2 = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnDefaultValues = new System.Windows.Forms.Button();
            this.pnlBack.SuspendLayout();
            this.pnlParameter.SuspendLayout();
            this.grpBuzzer.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpProc.SuspendLayout();
            this.grpProcRcvMethod.SuspendLayout();
            this.grpMethod_Cmd.SuspendLayout();
            this.grpRcvMethod_Non.SuspendLayout();
            this.grpCom.SuspendLayout();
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
            this.pnlBack.Size = new System.Drawing.Size(562, 466);
            this.pnlBack.TabIndex = 1;
            // 
            // pnlParameter
            // 
            this.pnlParameter.Controls.Add(this.btnToSpecified);
            this.pnlParameter.Controls.Add(this.btnSetSpecifiedValues);
            this.pnlParameter.Controls.Add(this.chkBzrMuErr);
            this.pnlParameter.Controls.Add(this.grpBuzzer);
            this.pnlParameter.Controls.Add(this.grpProc);
            this.pnlParameter.Controls.Add(this.grpCom);
            this.pnlParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParameter.Location = new System.Drawing.Point(0, 0);
            this.pnlParameter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlParameter.Name = "pnlParameter";
            this.pnlParameter.Size = new System.Drawing.Size(562, 435);
            this.pnlParameter.TabIndex = 0;
            // 
            // btnToSpecified
            // 
            this.btnToSpecified.Location = new System.Drawing.Point(25, 334);
            this.btnToSpecified.Name = "btnToSpecified";
            this.btnToSpecified.Size = new System.Drawing.Size(120, 25);
            this.btnToSpecified.TabIndex = 7;
            this.btnToSpecified.Text = "規定値に設定";
            this.btnToSpecified.UseVisualStyleBackColor = true;
            this.btnToSpecified.Visible = false;
            this.btnToSpecified.Click += new System.EventHandler(this.btnToSpecified_Click);
            // 
            // btnSetSpecifiedValues
            // 
            this.btnSetSpecifiedValues.Location = new System.Drawing.Point(25, 303);
            this.btnSetSpecifiedValues.Name = "btnSetSpecifiedValues";
            this.btnSetSpecifiedValues.Size = new System.Drawing.Size(150, 25);
            this.btnSetSpecifiedValues.TabIndex = 6;
            this.btnSetSpecifiedValues.Text = "この設定を規定値にする";
            this.btnSetSpecifiedValues.UseVisualStyleBackColor = true;
            this.btnSetSpecifiedValues.Visible = false;
            this.btnSetSpecifiedValues.Click += new System.EventHandler(this.btnSetSpecifiedValues_Click);
            // 
            // chkBzrMuErr
            // 
            this.chkBzrMuErr.AutoSize = true;
            this.chkBzrMuErr.Location = new System.Drawing.Point(19, 384);
            this.chkBzrMuErr.Name = "chkBzrMuErr";
            this.chkBzrMuErr.Size = new System.Drawing.Size(166, 22);
            this.chkBzrMuErr.TabIndex = 5;
            this.chkBzrMuErr.Text = "MU通信エラー時に鳴らす";
            this.chkBzrMuErr.UseVisualStyleBackColor = true;
            this.chkBzrMuErr.Visible = false;
            // 
            // grpBuzzer
            // 
            this.grpBuzzer.Controls.Add(this.chkBzrMuNon);
            this.grpBuzzer.Controls.Add(this.groupBox1);
            this.grpBuzzer.Controls.Add(this.chkBzrOuErr);
            this.grpBuzzer.Location = new System.Drawing.Point(199, 268);
            this.grpBuzzer.Name = "grpBuzzer";
            this.grpBuzzer.Size = new System.Drawing.Size(360, 113);
            this.grpBuzzer.TabIndex = 2;
            this.grpBuzzer.TabStop = false;
            this.grpBuzzer.Text = "ブザー";
            // 
            // chkBzrMuNon
            // 
            this.chkBzrMuNon.AutoSize = true;
            this.chkBzrMuNon.Location = new System.Drawing.Point(12, 52);
            this.chkBzrMuNon.Name = "chkBzrMuNon";
            this.chkBzrMuNon.Size = new System.Drawing.Size(312, 22);
            this.chkBzrMuNon.TabIndex = 6;
            this.chkBzrMuNon.Text = "MUから設定時間問合せがない時に鳴らす[1～600秒]";
            this.chkBzrMuNon.UseVisualStyleBackColor = true;
            this.chkBzrMuNon.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBzrMuNonTim);
            this.groupBox1.Location = new System.Drawing.Point(18, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 53);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // txtBzrMuNonTim
            // 
            this.txtBzrMuNonTim.Location = new System.Drawing.Point(272, 22);
            this.txtBzrMuNonTim.Name = "txtBzrMuNonTim";
            this.txtBzrMuNonTim.Size = new System.Drawing.Size(50, 25);
            this.txtBzrMuNonTim.TabIndex = 14;
            this.txtBzrMuNonTim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBzrMuNonTim.Visible = false;
            this.txtBzrMuNonTim.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // chkBzrOuErr
            // 
            this.chkBzrOuErr.AutoSize = true;
            this.chkBzrOuErr.Location = new System.Drawing.Point(12, 24);
            this.chkBzrOuErr.Name = "chkBzrOuErr";
            this.chkBzrOuErr.Size = new System.Drawing.Size(197, 22);
            this.chkBzrOuErr.TabIndex = 4;
            this.chkBzrOuErr.Text = "RS-232C通信エラー時に鳴らす";
            this.chkBzrOuErr.UseVisualStyleBackColor = true;
            // 
            // grpProc
            // 
            this.grpProc.Controls.Add(this.grpProcRcvMethod);
            this.grpProc.Location = new System.Drawing.Point(199, 4);
            this.grpProc.Name = "grpProc";
            this.grpProc.Size = new System.Drawing.Size(360, 258);
            this.grpProc.TabIndex = 1;
            this.grpProc.TabStop = false;
            this.grpProc.Text = "通信詳細";
            // 
            // grpProcRcvMethod
            // 
            this.grpProcRcvMethod.Controls.Add(this.chkOverWrite);
            this.grpProcRcvMethod.Controls.Add(this.rdoProcRcvCmd);
            this.grpProcRcvMethod.Controls.Add(this.rdoProcRcvNon);
            this.grpProcRcvMethod.Controls.Add(this.grpMethod_Cmd);
            this.grpProcRcvMethod.Controls.Add(this.grpRcvMethod_Non);
            this.grpProcRcvMethod.Location = new System.Drawing.Point(6, 24);
            this.grpProcRcvMethod.Name = "grpProcRcvMethod";
            this.grpProcRcvMethod.Size = new System.Drawing.Size(348, 227);
            this.grpProcRcvMethod.TabIndex = 1;
            this.grpProcRcvMethod.TabStop = false;
            this.grpProcRcvMethod.Text = "メッセージ受取り方式";
            // 
            // chkOverWrite
            // 
            this.chkOverWrite.AutoSize = true;
            this.chkOverWrite.Location = new System.Drawing.Point(12, 200);
            this.chkOverWrite.Name = "chkOverWrite";
            this.chkOverWrite.Size = new System.Drawing.Size(255, 22);
            this.chkOverWrite.TabIndex = 4;
            this.chkOverWrite.Text = "バッファ満の時にメッセージを上書きする";
            this.chkOverWrite.UseVisualStyleBackColor = true;
            // 
            // rdoProcRcvCmd
            // 
            this.rdoProcRcvCmd.AutoSize = true;
            this.rdoProcRcvCmd.Location = new System.Drawing.Point(6, 85);
            this.rdoProcRcvCmd.Name = "rdoProcRcvCmd";
            this.rdoProcRcvCmd.Size = new System.Drawing.Size(91, 22);
            this.rdoProcRcvCmd.TabIndex = 1;
            this.rdoProcRcvCmd.TabStop = true;
            this.rdoProcRcvCmd.Text = "問合せ/応答";
            this.rdoProcRcvCmd.UseVisualStyleBackColor = true;
            // 
            // rdoProcRcvNon
            // 
            this.rdoProcRcvNon.AutoSize = true;
            this.rdoProcRcvNon.Location = new System.Drawing.Point(6, 24);
            this.rdoProcRcvNon.Name = "rdoProcRcvNon";
            this.rdoProcRcvNon.Size = new System.Drawing.Size(62, 22);
            this.rdoProcRcvNon.TabIndex = 0;
            this.rdoProcRcvNon.TabStop = true;
            this.rdoProcRcvNon.Text = "無手順";
            this.rdoProcRcvNon.UseVisualStyleBackColor = true;
            this.rdoProcRcvNon.CheckedChanged += new System.EventHandler(this.rdoProcRcvNon_CheckedChanged);
            // 
            // grpMethod_Cmd
            // 
            this.grpMethod_Cmd.Controls.Add(this.txtProcRcvCmdSpn);
            this.grpMethod_Cmd.Controls.Add(this.chkReqBufFull);
            this.grpMethod_Cmd.Controls.Add(this.label2);
            this.grpMethod_Cmd.Controls.Add(this.txtProcRcvReq);
            this.grpMethod_Cmd.Controls.Add(this.lblProcRcvReq);
            this.grpMethod_Cmd.Location = new System.Drawing.Point(12, 85);
            this.grpMethod_Cmd.Name = "grpMethod_Cmd";
            this.grpMethod_Cmd.Size = new System.Drawing.Size(330, 109);
            this.grpMethod_Cmd.TabIndex = 3;
            this.grpMethod_Cmd.TabStop = false;
            // 
            // txtProcRcvCmdSpn
            // 
            this.txtProcRcvCmdSpn.Location = new System.Drawing.Point(272, 50);
            this.txtProcRcvCmdSpn.Name = "txtProcRcvCmdSpn";
            this.txtProcRcvCmdSpn.Size = new System.Drawing.Size(50, 25);
            this.txtProcRcvCmdSpn.TabIndex = 17;
            this.txtProcRcvCmdSpn.Text = "1";
            this.txtProcRcvCmdSpn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcRcvCmdSpn.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // chkReqBufFull
            // 
            this.chkReqBufFull.Location = new System.Drawing.Point(9, 79);
            this.chkReqBufFull.Name = "chkReqBufFull";
            this.chkReqBufFull.Size = new System.Drawing.Size(213, 26);
            this.chkReqBufFull.TabIndex = 19;
            this.chkReqBufFull.Text = "バッファ満の時にも問合せる";
            this.chkReqBufFull.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 27);
            this.label2.TabIndex = 16;
            this.label2.Text = "問合せ間隔[1～600秒]";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProcRcvReq
            // 
            this.txtProcRcvReq.Location = new System.Drawing.Point(136, 23);
            this.txtProcRcvReq.Name = "txtProcRcvReq";
            this.txtProcRcvReq.Size = new System.Drawing.Size(186, 25);
            this.txtProcRcvReq.TabIndex = 15;
            this.txtProcRcvReq.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblProcRcvReq
            // 
            this.lblProcRcvReq.Image = ((System.Drawing.Image)(resources.GetObject("lblProcRcvReq.Image")));
            this.lblProcRcvReq.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProcRcvReq.Location = new System.Drawing.Point(6, 22);
            this.lblProcRcvReq.Name = "lblProcRcvReq";
            this.lblProcRcvReq.Size = new System.Drawing.Size(124, 27);
            this.lblProcRcvReq.TabIndex = 14;
            this.lblProcRcvReq.Text = "問合せ文字列";
            this.lblProcRcvReq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProcRcvReq.Click += new System.EventHandler(this.lblProcRcvReq_Click);
            // 
            // grpRcvMethod_Non
            // 
            this.grpRcvMethod_Non.Controls.Add(this.txtProcRcvSepTim);
            this.grpRcvMethod_Non.Controls.Add(this.lblLabel7);
            this.grpRcvMethod_Non.Location = new System.Drawing.Point(12, 26);
            this.grpRcvMethod_Non.Name = "grpRcvMethod_Non";
            this.grpRcvMethod_Non.Size = new System.Drawing.Size(330, 53);
            this.grpRcvMethod_Non.TabIndex = 2;
            this.grpRcvMethod_Non.TabStop = false;
            // 
            // txtProcRcvSepTim
            // 
            this.txtProcRcvSepTim.Location = new System.Drawing.Point(272, 22);
            this.txtProcRcvSepTim.Name = "txtProcRcvSepTim";
            this.txtProcRcvSepTim.Size = new System.Drawing.Size(50, 25);
            this.txtProcRcvSepTim.TabIndex = 14;
            this.txtProcRcvSepTim.Text = "10";
            this.txtProcRcvSepTim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcRcvSepTim.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblLabel7
            // 
            this.lblLabel7.Location = new System.Drawing.Point(6, 21);
            this.lblLabel7.Name = "lblLabel7";
            this.lblLabel7.Size = new System.Drawing.Size(269, 27);
            this.lblLabel7.TabIndex = 13;
            this.lblLabel7.Text = "メッセージ終了判別時間[×10ミリ秒](1～300)";
            this.lblLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpCom
            // 
            this.grpCom.Controls.Add(this.cboFlow);
            this.grpCom.Controls.Add(this.lblLabel6);
            this.grpCom.Controls.Add(this.cboParity);
            this.grpCom.Controls.Add(this.lblLabel5);
            this.grpCom.Controls.Add(this.cboStopB);
            this.grpCom.Controls.Add(this.lblLabel4);
            this.grpCom.Controls.Add(this.cboDataLen);
            this.grpCom.Controls.Add(this.lblLabel3);
            this.grpCom.Controls.Add(this.cboBps);
            this.grpCom.Controls.Add(this.lblLabel2);
            this.grpCom.Location = new System.Drawing.Point(3, 4);
            this.grpCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpCom.Name = "grpCom";
            this.grpCom.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpCom.Size = new System.Drawing.Size(190, 193);
            this.grpCom.TabIndex = 0;
            this.grpCom.TabStop = false;
            this.grpCom.Text = "通信設定";
            // 
            // cboFlow
            // 
            this.cboFlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFlow.FormattingEnabled = true;
            this.cboFlow.Location = new System.Drawing.Point(112, 159);
            this.cboFlow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboFlow.Name = "cboFlow";
            this.cboFlow.Size = new System.Drawing.Size(70, 26);
            this.cboFlow.TabIndex = 23;
            // 
            // lblLabel6
            // 
            this.lblLabel6.Location = new System.Drawing.Point(6, 158);
            this.lblLabel6.Name = "lblLabel6";
            this.lblLabel6.Size = new System.Drawing.Size(100, 26);
            this.lblLabel6.TabIndex = 17;
            this.lblLabel6.Text = "フロー制御";
            this.lblLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboParity
            // 
            this.cboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParity.FormattingEnabled = true;
            this.cboParity.Location = new System.Drawing.Point(112, 125);
            this.cboParity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboParity.Name = "cboParity";
            this.cboParity.Size = new System.Drawing.Size(70, 26);
            this.cboParity.TabIndex = 22;
            // 
            // lblLabel5
            // 
            this.lblLabel5.Location = new System.Drawing.Point(6, 124);
            this.lblLabel5.Name = "lblLabel5";
            this.lblLabel5.Size = new System.Drawing.Size(100, 26);
            this.lblLabel5.TabIndex = 16;
            this.lblLabel5.Text = "パリティ";
            this.lblLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboStopB
            // 
            this.cboStopB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStopB.FormattingEnabled = true;
            this.cboStopB.Location = new System.Drawing.Point(112, 91);
            this.cboStopB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboStopB.Name = "cboStopB";
            this.cboStopB.Size = new System.Drawing.Size(70, 26);
            this.cboStopB.TabIndex = 21;
            // 
            // lblLabel4
            // 
            this.lblLabel4.Location = new System.Drawing.Point(6, 90);
            this.lblLabel4.Name = "lblLabel4";
            this.lblLabel4.Size = new System.Drawing.Size(100, 26);
            this.lblLabel4.TabIndex = 15;
            this.lblLabel4.Text = "ストップビット";
            this.lblLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDataLen
            // 
            this.cboDataLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataLen.FormattingEnabled = true;
            this.cboDataLen.Location = new System.Drawing.Point(112, 57);
            this.cboDataLen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDataLen.Name = "cboDataLen";
            this.cboDataLen.Size = new System.Drawing.Size(70, 26);
            this.cboDataLen.TabIndex = 20;
            // 
            // lblLabel3
            // 
            this.lblLabel3.Location = new System.Drawing.Point(6, 56);
            this.lblLabel3.Name = "lblLabel3";
            this.lblLabel3.Size = new System.Drawing.Size(100, 26);
            this.lblLabel3.TabIndex = 14;
            this.lblLabel3.Text = "データビット";
            this.lblLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBps
            // 
            this.cboBps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBps.FormattingEnabled = true;
            this.cboBps.Location = new System.Drawing.Point(112, 23);
            this.cboBps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBps.Name = "cboBps";
            this.cboBps.Size = new System.Drawing.Size(70, 26);
            this.cboBps.TabIndex = 19;
            // 
            // lblLabel2
            // 
            this.lblLabel2.Location = new System.Drawing.Point(6, 22);
            this.lblLabel2.Name = "lblLabel2";
            this.lblLabel2.Size = new System.Drawing.Size(100, 26);
            this.lblLabel2.TabIndex = 13;
            this.lblLabel2.Text = "通信速度";
            this.lblLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSet);
            this.pnlButtons.Controls.Add(this.btnDefaultValues);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(0, 435);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(562, 31);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(459, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(353, 3);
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
            // frmSettingSU232
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 466);
            this.Controls.Add(this.pnlBack);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmSettingSU232";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MRS-SU232設定";
            this.pnlBack.ResumeLayout(false);
            this.pnlParameter.ResumeLayout(false);
            this.pnlParameter.PerformLayout();
            this.grpBuzzer.ResumeLayout(false);
            this.grpBuzzer.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpProc.ResumeLayout(false);
            this.grpProcRcvMethod.ResumeLayout(false);
            this.grpProcRcvMethod.PerformLayout();
            this.grpMethod_Cmd.ResumeLayout(false);
            this.grpMethod_Cmd.PerformLayout();
            this.grpRcvMethod_Non.ResumeLayout(false);
            this.grpRcvMethod_Non.PerformLayout();
            this.grpCom.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel pnlBack;
        private System.Windows.Forms.Panel pnlParameter;
        private System.Windows.Forms.GroupBox grpBuzzer;
        private System.Windows.Forms.CheckBox chkBzrMuNon;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtBzrMuNonTim;
        private System.Windows.Forms.CheckBox chkBzrMuErr;
        private System.Windows.Forms.CheckBox chkBzrOuErr;
        private System.Windows.Forms.GroupBox grpProc;
        private System.Windows.Forms.GroupBox grpProcRcvMethod;
        private System.Windows.Forms.RadioButton rdoProcRcvCmd;
        private System.Windows.Forms.RadioButton rdoProcRcvNon;
        private System.Windows.Forms.GroupBox grpMethod_Cmd;
        private System.Windows.Forms.TextBox txtProcRcvReq;
        private System.Windows.Forms.Label lblProcRcvReq;
        private System.Windows.Forms.GroupBox grpRcvMethod_Non;
        private System.Windows.Forms.TextBox txtProcRcvSepTim;
        private System.Windows.Forms.Label lblLabel7;
        private System.Windows.Forms.GroupBox grpCom;
        private System.Windows.Forms.ComboBox cboFlow;
        private System.Windows.Forms.Label lblLabel6;
        private System.Windows.Forms.ComboBox cboParity;
        private System.Windows.Forms.Label lblLabel5;
        private System.Windows.Forms.ComboBox cboStopB;
        private System.Windows.Forms.Label lblLabel4;
        private System.Windows.Forms.ComboBox cboDataLen;
        private System.Windows.Forms.Label lblLabel3;
        private System.Windows.Forms.ComboBox cboBps;
        private System.Windows.Forms.Label lblLabel2;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TextBox txtProcRcvCmdSpn;
        private System.Windows.Forms.CheckBox chkReqBufFull;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnToSpecified;
        private System.Windows.Forms.Button btnSetSpecifiedValues;
        private System.Windows.Forms.Button btnDefaultValues;
        private System.Windows.Forms.CheckBox chkOverWrite;
    }
}
