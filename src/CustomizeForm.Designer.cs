namespace CalbeRen
{
    partial class CustomizeForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageButton = new System.Windows.Forms.TabPage();
            this.button_CreateButton = new System.Windows.Forms.Button();
            this.groupBox_SelectedButton = new System.Windows.Forms.GroupBox();
            this.button_DeleteButton = new System.Windows.Forms.Button();
            this.checkBox_IsToggle = new System.Windows.Forms.CheckBox();
            this.button_UpdateSoftKey = new System.Windows.Forms.Button();
            this.listBox_RegisteredKey = new System.Windows.Forms.ListBox();
            this.contextMenuStrip_LBRegKey = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_BtnHeight = new System.Windows.Forms.TextBox();
            this.textBox_BtnWidth = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_BtnMvSpan = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.listBox_VirtualKey = new System.Windows.Forms.ListBox();
            this.tabPageColor = new System.Windows.Forms.TabPage();
            this.buttonDefaultColor = new System.Windows.Forms.Button();
            this.panelSelFormTxtColE = new System.Windows.Forms.Panel();
            this.panelSelFormTxtColN = new System.Windows.Forms.Panel();
            this.panelSelFormBtCol = new System.Windows.Forms.Panel();
            this.panelBtnBgColD = new System.Windows.Forms.Panel();
            this.panelBtnBgColS = new System.Windows.Forms.Panel();
            this.panelBtnBgColN = new System.Windows.Forms.Panel();
            this.panelBtnTxtCol = new System.Windows.Forms.Panel();
            this.panelFormCol = new System.Windows.Forms.Panel();
            this.labelSelFormTxtColE = new System.Windows.Forms.Label();
            this.labelSelFormTxtColN = new System.Windows.Forms.Label();
            this.labelSelFormBgCol = new System.Windows.Forms.Label();
            this.labelBtnBgColD = new System.Windows.Forms.Label();
            this.labelBtnBgColS = new System.Windows.Forms.Label();
            this.labelBtnBgColN = new System.Windows.Forms.Label();
            this.labelBtnTxtCol = new System.Windows.Forms.Label();
            this.labelFormCol = new System.Windows.Forms.Label();
            this.tabPageFont = new System.Windows.Forms.TabPage();
            this.label_BtnFont = new System.Windows.Forms.Label();
            this.tabPageEtc = new System.Windows.Forms.TabPage();
            this.button_SounList = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.listBox_Sound = new System.Windows.Forms.ListBox();
            this.textBox_FormHeight = new System.Windows.Forms.TextBox();
            this.textBox_FormWidth = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_ChangeKeyLen = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBar_ChangeKeyLen = new System.Windows.Forms.TrackBar();
            this.textBox_WndTrance = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBar_WndTrance = new System.Windows.Forms.TrackBar();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panel_BtnFont = new System.Windows.Forms.Panel();
            this.panel_selFormFontNml = new System.Windows.Forms.Panel();
            this.label_SelFormFontNml = new System.Windows.Forms.Label();
            this.panel_selFormFontSel = new System.Windows.Forms.Panel();
            this.label_SelFormFontSel = new System.Windows.Forms.Label();
            this.button_DefaultFont = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageButton.SuspendLayout();
            this.groupBox_SelectedButton.SuspendLayout();
            this.contextMenuStrip_LBRegKey.SuspendLayout();
            this.tabPageColor.SuspendLayout();
            this.tabPageFont.SuspendLayout();
            this.tabPageEtc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ChangeKeyLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_WndTrance)).BeginInit();
            this.panel_BtnFont.SuspendLayout();
            this.panel_selFormFontNml.SuspendLayout();
            this.panel_selFormFontSel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageButton);
            this.tabControl1.Controls.Add(this.tabPageColor);
            this.tabControl1.Controls.Add(this.tabPageFont);
            this.tabControl1.Controls.Add(this.tabPageEtc);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(288, 352);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageButton
            // 
            this.tabPageButton.Controls.Add(this.button_CreateButton);
            this.tabPageButton.Controls.Add(this.groupBox_SelectedButton);
            this.tabPageButton.Controls.Add(this.label2);
            this.tabPageButton.Controls.Add(this.textBox_BtnMvSpan);
            this.tabPageButton.Controls.Add(this.label3);
            this.tabPageButton.Controls.Add(this.listBox_VirtualKey);
            this.tabPageButton.Location = new System.Drawing.Point(4, 21);
            this.tabPageButton.Name = "tabPageButton";
            this.tabPageButton.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageButton.Size = new System.Drawing.Size(280, 327);
            this.tabPageButton.TabIndex = 0;
            this.tabPageButton.Text = "ボタン";
            this.tabPageButton.UseVisualStyleBackColor = true;
            // 
            // button_CreateButton
            // 
            this.button_CreateButton.Location = new System.Drawing.Point(8, 288);
            this.button_CreateButton.Name = "button_CreateButton";
            this.button_CreateButton.Size = new System.Drawing.Size(72, 24);
            this.button_CreateButton.TabIndex = 3;
            this.button_CreateButton.Text = "ボタン追加";
            this.button_CreateButton.UseVisualStyleBackColor = true;
            this.button_CreateButton.Click += new System.EventHandler(this.button_CreateButton_Click);
            // 
            // groupBox_SelectedButton
            // 
            this.groupBox_SelectedButton.Controls.Add(this.button_DeleteButton);
            this.groupBox_SelectedButton.Controls.Add(this.checkBox_IsToggle);
            this.groupBox_SelectedButton.Controls.Add(this.button_UpdateSoftKey);
            this.groupBox_SelectedButton.Controls.Add(this.listBox_RegisteredKey);
            this.groupBox_SelectedButton.Controls.Add(this.label7);
            this.groupBox_SelectedButton.Controls.Add(this.label6);
            this.groupBox_SelectedButton.Controls.Add(this.textBox_BtnHeight);
            this.groupBox_SelectedButton.Controls.Add(this.textBox_BtnWidth);
            this.groupBox_SelectedButton.Controls.Add(this.label5);
            this.groupBox_SelectedButton.Controls.Add(this.label4);
            this.groupBox_SelectedButton.Location = new System.Drawing.Point(112, 8);
            this.groupBox_SelectedButton.Name = "groupBox_SelectedButton";
            this.groupBox_SelectedButton.Size = new System.Drawing.Size(160, 312);
            this.groupBox_SelectedButton.TabIndex = 52;
            this.groupBox_SelectedButton.TabStop = false;
            // 
            // button_DeleteButton
            // 
            this.button_DeleteButton.Enabled = false;
            this.button_DeleteButton.Location = new System.Drawing.Point(80, 280);
            this.button_DeleteButton.Name = "button_DeleteButton";
            this.button_DeleteButton.Size = new System.Drawing.Size(72, 24);
            this.button_DeleteButton.TabIndex = 9;
            this.button_DeleteButton.Text = "削除する";
            this.button_DeleteButton.UseVisualStyleBackColor = true;
            this.button_DeleteButton.Click += new System.EventHandler(this.button_DeleteButton_Click);
            // 
            // checkBox_IsToggle
            // 
            this.checkBox_IsToggle.AutoSize = true;
            this.checkBox_IsToggle.Location = new System.Drawing.Point(8, 248);
            this.checkBox_IsToggle.Name = "checkBox_IsToggle";
            this.checkBox_IsToggle.Size = new System.Drawing.Size(71, 16);
            this.checkBox_IsToggle.TabIndex = 7;
            this.checkBox_IsToggle.Text = "トグルキー";
            this.checkBox_IsToggle.UseVisualStyleBackColor = true;
            this.checkBox_IsToggle.CheckedChanged += new System.EventHandler(this.checkBox_IsToggle_CheckedChanged);
            // 
            // button_UpdateSoftKey
            // 
            this.button_UpdateSoftKey.Enabled = false;
            this.button_UpdateSoftKey.Location = new System.Drawing.Point(80, 248);
            this.button_UpdateSoftKey.Name = "button_UpdateSoftKey";
            this.button_UpdateSoftKey.Size = new System.Drawing.Size(72, 23);
            this.button_UpdateSoftKey.TabIndex = 8;
            this.button_UpdateSoftKey.Text = "更新する";
            this.button_UpdateSoftKey.UseVisualStyleBackColor = true;
            this.button_UpdateSoftKey.Click += new System.EventHandler(this.button_UpdateSoftKey_Click);
            // 
            // listBox_RegisteredKey
            // 
            this.listBox_RegisteredKey.AllowDrop = true;
            this.listBox_RegisteredKey.ContextMenuStrip = this.contextMenuStrip_LBRegKey;
            this.listBox_RegisteredKey.FormattingEnabled = true;
            this.listBox_RegisteredKey.ItemHeight = 12;
            this.listBox_RegisteredKey.Location = new System.Drawing.Point(8, 32);
            this.listBox_RegisteredKey.Name = "listBox_RegisteredKey";
            this.listBox_RegisteredKey.Size = new System.Drawing.Size(144, 160);
            this.listBox_RegisteredKey.TabIndex = 4;
            this.listBox_RegisteredKey.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBox_RegisteredKey_DragEnter);
            this.listBox_RegisteredKey.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox_RegisteredKey_DragDrop);
            this.listBox_RegisteredKey.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_RegisteredKey_MouseUp);
            this.listBox_RegisteredKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_RegisteredKey_MouseDown);
            this.listBox_RegisteredKey.DragOver += new System.Windows.Forms.DragEventHandler(this.listBox_RegisteredKey_DragOver);
            // 
            // contextMenuStrip_LBRegKey
            // 
            this.contextMenuStrip_LBRegKey.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Delete});
            this.contextMenuStrip_LBRegKey.Name = "contextMenuStrip_LBRegKey";
            this.contextMenuStrip_LBRegKey.Size = new System.Drawing.Size(111, 26);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(110, 22);
            this.ToolStripMenuItem_Delete.Text = "削除(&D)";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(80, 216);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 12);
            this.label7.TabIndex = 56;
            this.label7.Text = "高さ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 216);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 55;
            this.label6.Text = "幅";
            // 
            // textBox_BtnHeight
            // 
            this.textBox_BtnHeight.Location = new System.Drawing.Point(112, 216);
            this.textBox_BtnHeight.MaxLength = 2;
            this.textBox_BtnHeight.Name = "textBox_BtnHeight";
            this.textBox_BtnHeight.Size = new System.Drawing.Size(40, 19);
            this.textBox_BtnHeight.TabIndex = 6;
            this.textBox_BtnHeight.Text = "20";
            this.textBox_BtnHeight.TextChanged += new System.EventHandler(this.textBox_BtnHeight_TextChanged);
            // 
            // textBox_BtnWidth
            // 
            this.textBox_BtnWidth.Location = new System.Drawing.Point(32, 216);
            this.textBox_BtnWidth.MaxLength = 3;
            this.textBox_BtnWidth.Name = "textBox_BtnWidth";
            this.textBox_BtnWidth.Size = new System.Drawing.Size(40, 19);
            this.textBox_BtnWidth.TabIndex = 5;
            this.textBox_BtnWidth.Text = "40";
            this.textBox_BtnWidth.TextChanged += new System.EventHandler(this.textBox_BtnWidth_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 12);
            this.label5.TabIndex = 54;
            this.label5.Text = "ボタンサイズ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 12);
            this.label4.TabIndex = 53;
            this.label4.Text = "登録されているキー";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 208);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 12);
            this.label2.TabIndex = 51;
            this.label2.Text = "ボタン移動幅";
            // 
            // textBox_BtnMvSpan
            // 
            this.textBox_BtnMvSpan.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_BtnMvSpan.Location = new System.Drawing.Point(8, 224);
            this.textBox_BtnMvSpan.MaxLength = 2;
            this.textBox_BtnMvSpan.Name = "textBox_BtnMvSpan";
            this.textBox_BtnMvSpan.Size = new System.Drawing.Size(56, 19);
            this.textBox_BtnMvSpan.TabIndex = 2;
            this.textBox_BtnMvSpan.Text = "4";
            this.textBox_BtnMvSpan.TextChanged += new System.EventHandler(this.textBox_BtnMvSpan_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 12);
            this.label3.TabIndex = 50;
            this.label3.Text = "キー一覧";
            // 
            // listBox_VirtualKey
            // 
            this.listBox_VirtualKey.FormattingEnabled = true;
            this.listBox_VirtualKey.ItemHeight = 12;
            this.listBox_VirtualKey.Location = new System.Drawing.Point(8, 40);
            this.listBox_VirtualKey.Name = "listBox_VirtualKey";
            this.listBox_VirtualKey.Size = new System.Drawing.Size(96, 160);
            this.listBox_VirtualKey.TabIndex = 1;
            this.listBox_VirtualKey.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_VirtualKey_MouseUp);
            this.listBox_VirtualKey.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_VirtualKey_MouseMove);
            this.listBox_VirtualKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_VirtualKey_MouseDown);
            // 
            // tabPageColor
            // 
            this.tabPageColor.Controls.Add(this.buttonDefaultColor);
            this.tabPageColor.Controls.Add(this.panelSelFormTxtColE);
            this.tabPageColor.Controls.Add(this.panelSelFormTxtColN);
            this.tabPageColor.Controls.Add(this.panelSelFormBtCol);
            this.tabPageColor.Controls.Add(this.panelBtnBgColD);
            this.tabPageColor.Controls.Add(this.panelBtnBgColS);
            this.tabPageColor.Controls.Add(this.panelBtnBgColN);
            this.tabPageColor.Controls.Add(this.panelBtnTxtCol);
            this.tabPageColor.Controls.Add(this.panelFormCol);
            this.tabPageColor.Controls.Add(this.labelSelFormTxtColE);
            this.tabPageColor.Controls.Add(this.labelSelFormTxtColN);
            this.tabPageColor.Controls.Add(this.labelSelFormBgCol);
            this.tabPageColor.Controls.Add(this.labelBtnBgColD);
            this.tabPageColor.Controls.Add(this.labelBtnBgColS);
            this.tabPageColor.Controls.Add(this.labelBtnBgColN);
            this.tabPageColor.Controls.Add(this.labelBtnTxtCol);
            this.tabPageColor.Controls.Add(this.labelFormCol);
            this.tabPageColor.Location = new System.Drawing.Point(4, 21);
            this.tabPageColor.Name = "tabPageColor";
            this.tabPageColor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageColor.Size = new System.Drawing.Size(280, 327);
            this.tabPageColor.TabIndex = 2;
            this.tabPageColor.Text = "カラー";
            this.tabPageColor.UseVisualStyleBackColor = true;
            // 
            // buttonDefaultColor
            // 
            this.buttonDefaultColor.Location = new System.Drawing.Point(200, 296);
            this.buttonDefaultColor.Name = "buttonDefaultColor";
            this.buttonDefaultColor.Size = new System.Drawing.Size(75, 23);
            this.buttonDefaultColor.TabIndex = 10;
            this.buttonDefaultColor.Text = "デフォルト";
            this.buttonDefaultColor.UseVisualStyleBackColor = true;
            this.buttonDefaultColor.Click += new System.EventHandler(this.buttonDefaultColor_Click);
            // 
            // panelSelFormTxtColE
            // 
            this.panelSelFormTxtColE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSelFormTxtColE.Location = new System.Drawing.Point(144, 176);
            this.panelSelFormTxtColE.Name = "panelSelFormTxtColE";
            this.panelSelFormTxtColE.Size = new System.Drawing.Size(48, 16);
            this.panelSelFormTxtColE.TabIndex = 9;
            this.panelSelFormTxtColE.Click += new System.EventHandler(this.panel_Click);
            // 
            // panelSelFormTxtColN
            // 
            this.panelSelFormTxtColN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSelFormTxtColN.Location = new System.Drawing.Point(144, 152);
            this.panelSelFormTxtColN.Name = "panelSelFormTxtColN";
            this.panelSelFormTxtColN.Size = new System.Drawing.Size(48, 16);
            this.panelSelFormTxtColN.TabIndex = 9;
            this.panelSelFormTxtColN.Click += new System.EventHandler(this.panel_Click);
            // 
            // panelSelFormBtCol
            // 
            this.panelSelFormBtCol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSelFormBtCol.Location = new System.Drawing.Point(144, 128);
            this.panelSelFormBtCol.Name = "panelSelFormBtCol";
            this.panelSelFormBtCol.Size = new System.Drawing.Size(48, 16);
            this.panelSelFormBtCol.TabIndex = 9;
            this.panelSelFormBtCol.Click += new System.EventHandler(this.panel_Click);
            // 
            // panelBtnBgColD
            // 
            this.panelBtnBgColD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBtnBgColD.Location = new System.Drawing.Point(144, 104);
            this.panelBtnBgColD.Name = "panelBtnBgColD";
            this.panelBtnBgColD.Size = new System.Drawing.Size(48, 16);
            this.panelBtnBgColD.TabIndex = 9;
            this.panelBtnBgColD.Click += new System.EventHandler(this.panel_Click);
            // 
            // panelBtnBgColS
            // 
            this.panelBtnBgColS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBtnBgColS.Location = new System.Drawing.Point(144, 80);
            this.panelBtnBgColS.Name = "panelBtnBgColS";
            this.panelBtnBgColS.Size = new System.Drawing.Size(48, 16);
            this.panelBtnBgColS.TabIndex = 9;
            this.panelBtnBgColS.Click += new System.EventHandler(this.panel_Click);
            // 
            // panelBtnBgColN
            // 
            this.panelBtnBgColN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBtnBgColN.Location = new System.Drawing.Point(144, 56);
            this.panelBtnBgColN.Name = "panelBtnBgColN";
            this.panelBtnBgColN.Size = new System.Drawing.Size(48, 16);
            this.panelBtnBgColN.TabIndex = 9;
            this.panelBtnBgColN.Click += new System.EventHandler(this.panel_Click);
            // 
            // panelBtnTxtCol
            // 
            this.panelBtnTxtCol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBtnTxtCol.Location = new System.Drawing.Point(144, 32);
            this.panelBtnTxtCol.Name = "panelBtnTxtCol";
            this.panelBtnTxtCol.Size = new System.Drawing.Size(48, 16);
            this.panelBtnTxtCol.TabIndex = 9;
            this.panelBtnTxtCol.Click += new System.EventHandler(this.panel_Click);
            // 
            // panelFormCol
            // 
            this.panelFormCol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFormCol.Location = new System.Drawing.Point(144, 8);
            this.panelFormCol.Name = "panelFormCol";
            this.panelFormCol.Size = new System.Drawing.Size(48, 16);
            this.panelFormCol.TabIndex = 8;
            this.panelFormCol.Click += new System.EventHandler(this.panel_Click);
            // 
            // labelSelFormTxtColE
            // 
            this.labelSelFormTxtColE.AutoSize = true;
            this.labelSelFormTxtColE.Location = new System.Drawing.Point(8, 176);
            this.labelSelFormTxtColE.Name = "labelSelFormTxtColE";
            this.labelSelFormTxtColE.Size = new System.Drawing.Size(125, 12);
            this.labelSelFormTxtColE.TabIndex = 7;
            this.labelSelFormTxtColE.Text = "選択表示文字色（強調）";
            // 
            // labelSelFormTxtColN
            // 
            this.labelSelFormTxtColN.AutoSize = true;
            this.labelSelFormTxtColN.Location = new System.Drawing.Point(8, 152);
            this.labelSelFormTxtColN.Name = "labelSelFormTxtColN";
            this.labelSelFormTxtColN.Size = new System.Drawing.Size(125, 12);
            this.labelSelFormTxtColN.TabIndex = 6;
            this.labelSelFormTxtColN.Text = "選択表示文字色（通常）";
            // 
            // labelSelFormBgCol
            // 
            this.labelSelFormBgCol.AutoSize = true;
            this.labelSelFormBgCol.Location = new System.Drawing.Point(8, 128);
            this.labelSelFormBgCol.Name = "labelSelFormBgCol";
            this.labelSelFormBgCol.Size = new System.Drawing.Size(89, 12);
            this.labelSelFormBgCol.TabIndex = 5;
            this.labelSelFormBgCol.Text = "選択表示背景色";
            // 
            // labelBtnBgColD
            // 
            this.labelBtnBgColD.AutoSize = true;
            this.labelBtnBgColD.Location = new System.Drawing.Point(8, 104);
            this.labelBtnBgColD.Name = "labelBtnBgColD";
            this.labelBtnBgColD.Size = new System.Drawing.Size(104, 12);
            this.labelBtnBgColD.TabIndex = 4;
            this.labelBtnBgColD.Text = "ボタン背景色（決定）";
            // 
            // labelBtnBgColS
            // 
            this.labelBtnBgColS.AutoSize = true;
            this.labelBtnBgColS.Location = new System.Drawing.Point(8, 80);
            this.labelBtnBgColS.Name = "labelBtnBgColS";
            this.labelBtnBgColS.Size = new System.Drawing.Size(104, 12);
            this.labelBtnBgColS.TabIndex = 3;
            this.labelBtnBgColS.Text = "ボタン背景色（選択）";
            // 
            // labelBtnBgColN
            // 
            this.labelBtnBgColN.AutoSize = true;
            this.labelBtnBgColN.Location = new System.Drawing.Point(8, 56);
            this.labelBtnBgColN.Name = "labelBtnBgColN";
            this.labelBtnBgColN.Size = new System.Drawing.Size(104, 12);
            this.labelBtnBgColN.TabIndex = 2;
            this.labelBtnBgColN.Text = "ボタン背景色（通常）";
            // 
            // labelBtnTxtCol
            // 
            this.labelBtnTxtCol.AutoSize = true;
            this.labelBtnTxtCol.Location = new System.Drawing.Point(8, 32);
            this.labelBtnTxtCol.Name = "labelBtnTxtCol";
            this.labelBtnTxtCol.Size = new System.Drawing.Size(68, 12);
            this.labelBtnTxtCol.TabIndex = 1;
            this.labelBtnTxtCol.Text = "ボタン文字色";
            // 
            // labelFormCol
            // 
            this.labelFormCol.AutoSize = true;
            this.labelFormCol.Location = new System.Drawing.Point(8, 8);
            this.labelFormCol.Name = "labelFormCol";
            this.labelFormCol.Size = new System.Drawing.Size(77, 12);
            this.labelFormCol.TabIndex = 0;
            this.labelFormCol.Text = "フォーム背景色";
            // 
            // tabPageFont
            // 
            this.tabPageFont.Controls.Add(this.button_DefaultFont);
            this.tabPageFont.Controls.Add(this.panel_selFormFontSel);
            this.tabPageFont.Controls.Add(this.panel_selFormFontNml);
            this.tabPageFont.Controls.Add(this.panel_BtnFont);
            this.tabPageFont.Location = new System.Drawing.Point(4, 21);
            this.tabPageFont.Name = "tabPageFont";
            this.tabPageFont.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFont.Size = new System.Drawing.Size(280, 327);
            this.tabPageFont.TabIndex = 3;
            this.tabPageFont.Text = "フォント";
            this.tabPageFont.UseVisualStyleBackColor = true;
            // 
            // label_BtnFont
            // 
            this.label_BtnFont.AutoSize = true;
            this.label_BtnFont.Location = new System.Drawing.Point(8, 8);
            this.label_BtnFont.Name = "label_BtnFont";
            this.label_BtnFont.Size = new System.Drawing.Size(65, 12);
            this.label_BtnFont.TabIndex = 0;
            this.label_BtnFont.Text = "ボタンフォント";
            this.label_BtnFont.Click += new System.EventHandler(this.label_Font_Click);
            // 
            // tabPageEtc
            // 
            this.tabPageEtc.Controls.Add(this.button_SounList);
            this.tabPageEtc.Controls.Add(this.label10);
            this.tabPageEtc.Controls.Add(this.listBox_Sound);
            this.tabPageEtc.Controls.Add(this.textBox_FormHeight);
            this.tabPageEtc.Controls.Add(this.textBox_FormWidth);
            this.tabPageEtc.Controls.Add(this.label9);
            this.tabPageEtc.Controls.Add(this.textBox_ChangeKeyLen);
            this.tabPageEtc.Controls.Add(this.label8);
            this.tabPageEtc.Controls.Add(this.trackBar_ChangeKeyLen);
            this.tabPageEtc.Controls.Add(this.textBox_WndTrance);
            this.tabPageEtc.Controls.Add(this.label1);
            this.tabPageEtc.Controls.Add(this.trackBar_WndTrance);
            this.tabPageEtc.Location = new System.Drawing.Point(4, 21);
            this.tabPageEtc.Name = "tabPageEtc";
            this.tabPageEtc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEtc.Size = new System.Drawing.Size(280, 327);
            this.tabPageEtc.TabIndex = 1;
            this.tabPageEtc.Text = "その他";
            this.tabPageEtc.UseVisualStyleBackColor = true;
            // 
            // button_SounList
            // 
            this.button_SounList.Location = new System.Drawing.Point(8, 232);
            this.button_SounList.Name = "button_SounList";
            this.button_SounList.Size = new System.Drawing.Size(48, 24);
            this.button_SounList.TabIndex = 11;
            this.button_SounList.Text = "更新";
            this.button_SounList.UseVisualStyleBackColor = true;
            this.button_SounList.Click += new System.EventHandler(this.button_SounList_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 216);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "サウンド";
            // 
            // listBox_Sound
            // 
            this.listBox_Sound.FormattingEnabled = true;
            this.listBox_Sound.ItemHeight = 12;
            this.listBox_Sound.Location = new System.Drawing.Point(64, 216);
            this.listBox_Sound.Name = "listBox_Sound";
            this.listBox_Sound.Size = new System.Drawing.Size(208, 100);
            this.listBox_Sound.TabIndex = 9;
            this.listBox_Sound.SelectedIndexChanged += new System.EventHandler(this.listBox_Sound_SelectedIndexChanged);
            // 
            // textBox_FormHeight
            // 
            this.textBox_FormHeight.Location = new System.Drawing.Point(208, 184);
            this.textBox_FormHeight.MaxLength = 4;
            this.textBox_FormHeight.Name = "textBox_FormHeight";
            this.textBox_FormHeight.ReadOnly = true;
            this.textBox_FormHeight.Size = new System.Drawing.Size(64, 19);
            this.textBox_FormHeight.TabIndex = 8;
            this.textBox_FormHeight.TextChanged += new System.EventHandler(this.textBox_FormHeight_TextChanged);
            // 
            // textBox_FormWidth
            // 
            this.textBox_FormWidth.Location = new System.Drawing.Point(136, 184);
            this.textBox_FormWidth.MaxLength = 4;
            this.textBox_FormWidth.Name = "textBox_FormWidth";
            this.textBox_FormWidth.ReadOnly = true;
            this.textBox_FormWidth.Size = new System.Drawing.Size(64, 19);
            this.textBox_FormWidth.TabIndex = 7;
            this.textBox_FormWidth.TextChanged += new System.EventHandler(this.textBox_FormWidth_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 12);
            this.label9.TabIndex = 6;
            this.label9.Text = "フォームサイズ（幅/高さ）";
            // 
            // textBox_ChangeKeyLen
            // 
            this.textBox_ChangeKeyLen.Location = new System.Drawing.Point(104, 96);
            this.textBox_ChangeKeyLen.MaxLength = 2;
            this.textBox_ChangeKeyLen.Name = "textBox_ChangeKeyLen";
            this.textBox_ChangeKeyLen.ReadOnly = true;
            this.textBox_ChangeKeyLen.Size = new System.Drawing.Size(144, 19);
            this.textBox_ChangeKeyLen.TabIndex = 5;
            this.textBox_ChangeKeyLen.Text = "10";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "キー切り替え距離";
            // 
            // trackBar_ChangeKeyLen
            // 
            this.trackBar_ChangeKeyLen.Location = new System.Drawing.Point(8, 120);
            this.trackBar_ChangeKeyLen.Maximum = 25;
            this.trackBar_ChangeKeyLen.Minimum = 5;
            this.trackBar_ChangeKeyLen.Name = "trackBar_ChangeKeyLen";
            this.trackBar_ChangeKeyLen.Size = new System.Drawing.Size(264, 45);
            this.trackBar_ChangeKeyLen.TabIndex = 3;
            this.trackBar_ChangeKeyLen.Value = 5;
            this.trackBar_ChangeKeyLen.ValueChanged += new System.EventHandler(this.trackBar_ChangeKeyLen_ValueChanged);
            // 
            // textBox_WndTrance
            // 
            this.textBox_WndTrance.Location = new System.Drawing.Point(104, 8);
            this.textBox_WndTrance.Name = "textBox_WndTrance";
            this.textBox_WndTrance.ReadOnly = true;
            this.textBox_WndTrance.Size = new System.Drawing.Size(144, 19);
            this.textBox_WndTrance.TabIndex = 2;
            this.textBox_WndTrance.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ウィンドウ透過率";
            // 
            // trackBar_WndTrance
            // 
            this.trackBar_WndTrance.Location = new System.Drawing.Point(8, 32);
            this.trackBar_WndTrance.Maximum = 100;
            this.trackBar_WndTrance.Minimum = 50;
            this.trackBar_WndTrance.Name = "trackBar_WndTrance";
            this.trackBar_WndTrance.Size = new System.Drawing.Size(264, 45);
            this.trackBar_WndTrance.TabIndex = 0;
            this.trackBar_WndTrance.TickFrequency = 5;
            this.trackBar_WndTrance.Value = 50;
            this.trackBar_WndTrance.ValueChanged += new System.EventHandler(this.trackBar_WndTrance_ValueChanged);
            // 
            // panel_BtnFont
            // 
            this.panel_BtnFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_BtnFont.Controls.Add(this.label_BtnFont);
            this.panel_BtnFont.Location = new System.Drawing.Point(8, 8);
            this.panel_BtnFont.Name = "panel_BtnFont";
            this.panel_BtnFont.Size = new System.Drawing.Size(264, 32);
            this.panel_BtnFont.TabIndex = 1;
            // 
            // panel_selFormFontNml
            // 
            this.panel_selFormFontNml.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_selFormFontNml.Controls.Add(this.label_SelFormFontNml);
            this.panel_selFormFontNml.Location = new System.Drawing.Point(8, 48);
            this.panel_selFormFontNml.Name = "panel_selFormFontNml";
            this.panel_selFormFontNml.Size = new System.Drawing.Size(264, 32);
            this.panel_selFormFontNml.TabIndex = 2;
            // 
            // label_SelFormFontNml
            // 
            this.label_SelFormFontNml.AutoSize = true;
            this.label_SelFormFontNml.Location = new System.Drawing.Point(8, 8);
            this.label_SelFormFontNml.Name = "label_SelFormFontNml";
            this.label_SelFormFontNml.Size = new System.Drawing.Size(89, 12);
            this.label_SelFormFontNml.TabIndex = 0;
            this.label_SelFormFontNml.Text = "選択文字（通常）";
            this.label_SelFormFontNml.Click += new System.EventHandler(this.label_Font_Click);
            // 
            // panel_selFormFontSel
            // 
            this.panel_selFormFontSel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_selFormFontSel.Controls.Add(this.label_SelFormFontSel);
            this.panel_selFormFontSel.Location = new System.Drawing.Point(8, 88);
            this.panel_selFormFontSel.Name = "panel_selFormFontSel";
            this.panel_selFormFontSel.Size = new System.Drawing.Size(264, 32);
            this.panel_selFormFontSel.TabIndex = 2;
            // 
            // label_SelFormFontSel
            // 
            this.label_SelFormFontSel.AutoSize = true;
            this.label_SelFormFontSel.Location = new System.Drawing.Point(8, 8);
            this.label_SelFormFontSel.Name = "label_SelFormFontSel";
            this.label_SelFormFontSel.Size = new System.Drawing.Size(89, 12);
            this.label_SelFormFontSel.TabIndex = 0;
            this.label_SelFormFontSel.Text = "選択文字（選択）";
            this.label_SelFormFontSel.Click += new System.EventHandler(this.label_Font_Click);
            // 
            // button_DefaultFont
            // 
            this.button_DefaultFont.Location = new System.Drawing.Point(200, 296);
            this.button_DefaultFont.Name = "button_DefaultFont";
            this.button_DefaultFont.Size = new System.Drawing.Size(75, 23);
            this.button_DefaultFont.TabIndex = 3;
            this.button_DefaultFont.Text = "デフォルト";
            this.button_DefaultFont.UseVisualStyleBackColor = true;
            this.button_DefaultFont.Click += new System.EventHandler(this.button_DefaultFont_Click);
            // 
            // CustomizeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 369);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "カスタマイズ";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.CustomizeForm_VisibleChanged);
            this.tabControl1.ResumeLayout(false);
            this.tabPageButton.ResumeLayout(false);
            this.tabPageButton.PerformLayout();
            this.groupBox_SelectedButton.ResumeLayout(false);
            this.groupBox_SelectedButton.PerformLayout();
            this.contextMenuStrip_LBRegKey.ResumeLayout(false);
            this.tabPageColor.ResumeLayout(false);
            this.tabPageColor.PerformLayout();
            this.tabPageFont.ResumeLayout(false);
            this.tabPageEtc.ResumeLayout(false);
            this.tabPageEtc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ChangeKeyLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_WndTrance)).EndInit();
            this.panel_BtnFont.ResumeLayout(false);
            this.panel_BtnFont.PerformLayout();
            this.panel_selFormFontNml.ResumeLayout(false);
            this.panel_selFormFontNml.PerformLayout();
            this.panel_selFormFontSel.ResumeLayout(false);
            this.panel_selFormFontSel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageButton;
        private System.Windows.Forms.TabPage tabPageEtc;
        private System.Windows.Forms.TrackBar trackBar_WndTrance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_WndTrance;
        private System.Windows.Forms.TextBox textBox_BtnMvSpan;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox listBox_VirtualKey;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_BtnHeight;
        private System.Windows.Forms.TextBox textBox_BtnWidth;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListBox listBox_RegisteredKey;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_LBRegKey;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private System.Windows.Forms.Button button_UpdateSoftKey;
        private System.Windows.Forms.CheckBox checkBox_IsToggle;
        private System.Windows.Forms.GroupBox groupBox_SelectedButton;
        private System.Windows.Forms.Button button_DeleteButton;
        private System.Windows.Forms.Button button_CreateButton;
        private System.Windows.Forms.TextBox textBox_ChangeKeyLen;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TrackBar trackBar_ChangeKeyLen;
        private System.Windows.Forms.TextBox textBox_FormHeight;
        private System.Windows.Forms.TextBox textBox_FormWidth;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button_SounList;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListBox listBox_Sound;
        private System.Windows.Forms.TabPage tabPageColor;
        private System.Windows.Forms.Label labelSelFormTxtColE;
        private System.Windows.Forms.Label labelSelFormTxtColN;
        private System.Windows.Forms.Label labelSelFormBgCol;
        private System.Windows.Forms.Label labelBtnBgColD;
        private System.Windows.Forms.Label labelBtnBgColS;
        private System.Windows.Forms.Label labelBtnBgColN;
        private System.Windows.Forms.Label labelBtnTxtCol;
        private System.Windows.Forms.Label labelFormCol;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel panelSelFormTxtColE;
        private System.Windows.Forms.Panel panelSelFormTxtColN;
        private System.Windows.Forms.Panel panelSelFormBtCol;
        private System.Windows.Forms.Panel panelBtnBgColD;
        private System.Windows.Forms.Panel panelBtnBgColS;
        private System.Windows.Forms.Panel panelBtnBgColN;
        private System.Windows.Forms.Panel panelBtnTxtCol;
        private System.Windows.Forms.Panel panelFormCol;
        private System.Windows.Forms.Button buttonDefaultColor;
        private System.Windows.Forms.TabPage tabPageFont;
        private System.Windows.Forms.Label label_BtnFont;
        private System.Windows.Forms.Panel panel_BtnFont;
        private System.Windows.Forms.Panel panel_selFormFontSel;
        private System.Windows.Forms.Label label_SelFormFontSel;
        private System.Windows.Forms.Panel panel_selFormFontNml;
        private System.Windows.Forms.Label label_SelFormFontNml;
        private System.Windows.Forms.Button button_DefaultFont;
    }
}
