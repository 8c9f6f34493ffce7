namespace LADataEditor {
    public partial class FrmMain {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlModeSetting = new System.Windows.Forms.TabControl();
            this.tabPageProductCommon = new System.Windows.Forms.TabPage();
            this.comboSmartMode = new System.Windows.Forms.ComboBox();
            this.comboStepCount = new System.Windows.Forms.ComboBox();
            this.lbSmartMode = new System.Windows.Forms.Label();
            this.lbStepCount = new System.Windows.Forms.Label();
            this.tabPageSignalMode = new System.Windows.Forms.TabPage();
            this.lbSignalModeStep1 = new System.Windows.Forms.Label();
            this.lbSignalModeStep2 = new System.Windows.Forms.Label();
            this.lbSignalModeStep3 = new System.Windows.Forms.Label();
            this.lbSignalModeStep4 = new System.Windows.Forms.Label();
            this.lbSignalModeStep5 = new System.Windows.Forms.Label();
            this.comboSignalModeFlashRate = new System.Windows.Forms.ComboBox();
            this.comboSignalModeBuzzerNo = new System.Windows.Forms.ComboBox();
            this.lbSignalModeFlashRate = new System.Windows.Forms.Label();
            this.lbSignalModeBuzzerNo = new System.Windows.Forms.Label();
            this.tabPageSmartMode = new System.Windows.Forms.TabPage();
            this.groupPreviewProduct = new System.Windows.Forms.GroupBox();
            this.btnPPOtherInput = new System.Windows.Forms.Button();
            this.btnPPClearInput = new System.Windows.Forms.Button();
            this.btnPPPlayback = new System.Windows.Forms.Button();
            this.groupPatternEditor = new System.Windows.Forms.GroupBox();
            this.lbColorPaletteStatus = new System.Windows.Forms.Label();
            this.picColorPalette = new System.Windows.Forms.PictureBox();
            this.btnColorPalette = new System.Windows.Forms.Button();
            this.dataGridStopPattern = new System.Windows.Forms.DataGridView();
            this.columnStop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridPattern = new System.Windows.Forms.DataGridView();
            this.columnPattrrn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupSinePattern = new System.Windows.Forms.GroupBox();
            this.picSineColorPalette = new System.Windows.Forms.PictureBox();
            this.btnSineColorPalette = new System.Windows.Forms.Button();
            this.btnGenerateSineData = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioCycleSpeedFast = new System.Windows.Forms.RadioButton();
            this.radioCycleSpeedSlow = new System.Windows.Forms.RadioButton();
            this.lbSineColorPalette = new System.Windows.Forms.Label();
            this.lbColorPalette = new System.Windows.Forms.Label();
            this.groupPreview = new System.Windows.Forms.GroupBox();
            this.lbPatternNo = new System.Windows.Forms.Label();
            this.lbSmartModeBuzzerNo = new System.Windows.Forms.Label();
            this.lbSmartModeStep5 = new System.Windows.Forms.Label();
            this.lbSmartModeStep4 = new System.Windows.Forms.Label();
            this.lbSmartModeBuzzer = new System.Windows.Forms.Label();
            this.lbSmartModeStep3 = new System.Windows.Forms.Label();
            this.lbSmartModeStep2 = new System.Windows.Forms.Label();
            this.lbSmartModeStep1 = new System.Windows.Forms.Label();
            this.picSmartModeBuzzer = new System.Windows.Forms.PictureBox();
            this.btnPreviwOtherInput = new System.Windows.Forms.Button();
            this.btnPreviwClearInput = new System.Windows.Forms.Button();
            this.btnPreviwPause = new System.Windows.Forms.Button();
            this.btnPreviwStop = new System.Windows.Forms.Button();
            this.btnPreviwSkip = new System.Windows.Forms.Button();
            this.btnPreviwPlayback = new System.Windows.Forms.Button();
            this.btnNextPattern = new System.Windows.Forms.Button();
            this.btnBackPattern = new System.Windows.Forms.Button();
            this.lbPatternNoText = new System.Windows.Forms.Label();
            this.groupPreviewSetting = new System.Windows.Forms.GroupBox();
            this.comboInterval = new System.Windows.Forms.ComboBox();
            this.labelInterval = new System.Windows.Forms.Label();
            this.lbSmartModeName = new System.Windows.Forms.Label();
            this.groupSetting = new System.Windows.Forms.GroupBox();
            this.groupLightRepeatSetting = new System.Windows.Forms.GroupBox();
            this.comboLightRepeatSetting = new System.Windows.Forms.ComboBox();
            this.groupStopPattern = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboStopPattern = new System.Windows.Forms.ComboBox();
            this.groupTimeSpanSettiing = new System.Windows.Forms.GroupBox();
            this.radio1sSecond = new System.Windows.Forms.RadioButton();
            this.radio100msSecond = new System.Windows.Forms.RadioButton();
            this.chkUseBligthtnessRedution = new System.Windows.Forms.CheckBox();
            this.btnSmartModeGPaste = new System.Windows.Forms.Button();
            this.btnSmartModeGNew = new System.Windows.Forms.Button();
            this.btnSmartModeGCopy = new System.Windows.Forms.Button();
            this.comboSmartModeGroupNo = new System.Windows.Forms.ComboBox();
            this.labelSmartModeGroupNo = new System.Windows.Forms.Label();
            this.lbLAModel = new System.Windows.Forms.Label();
            this.lbLAVersion = new System.Windows.Forms.Label();
            this.picAlrevan = new System.Windows.Forms.PictureBox();
            this.btnSendtoProduct = new System.Windows.Forms.Button();
            this.btnReceivefromProduct = new System.Windows.Forms.Button();
            this.progressBarStatus = new System.Windows.Forms.ProgressBar();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCreateNewData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.groupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyGrpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteGrpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.patternToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyPtnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutPtnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pastePtnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertPtnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertCopyPtnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePtnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSendtoProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReceivefromProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.japaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deutschToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.litalianoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ไทยToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taiwaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文簡体字SimplifiedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpView = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerLowScan = new System.Windows.Forms.Timer(this.components);
            this.timerSelectGrid = new System.Windows.Forms.Timer(this.components);
            this.timerSimScan = new System.Windows.Forms.Timer(this.components);
            this.progressStatusLabel = new System.Windows.Forms.Label();
            this.versionNoLabel = new System.Windows.Forms.Label();
            this.modelNameLabel = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Open = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Inport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Export = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_PtnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PtnCut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PtnPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PtnInsrt = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PtnCpyInsrt = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PtnDel = new System.Windows.Forms.ToolStripButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControlModeSetting.SuspendLayout();
            this.tabPageProductCommon.SuspendLayout();
            this.tabPageSignalMode.SuspendLayout();
            this.tabPageSmartMode.SuspendLayout();
            this.groupPreviewProduct.SuspendLayout();
            this.groupPatternEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColorPalette)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStopPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPattern)).BeginInit();
            this.groupSinePattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSineColorPalette)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSmartModeBuzzer)).BeginInit();
            this.groupPreviewSetting.SuspendLayout();
            this.groupSetting.SuspendLayout();
            this.groupLightRepeatSetting.SuspendLayout();
            this.groupStopPattern.SuspendLayout();
            this.groupTimeSpanSettiing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlrevan)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlModeSetting
            // 
            resources.ApplyResources(this.tabControlModeSetting, "tabControlModeSetting");
            this.tabControlModeSetting.Controls.Add(this.tabPageProductCommon);
            this.tabControlModeSetting.Controls.Add(this.tabPageSignalMode);
            this.tabControlModeSetting.Controls.Add(this.tabPageSmartMode);
            this.tabControlModeSetting.Multiline = true;
            this.tabControlModeSetting.Name = "tabControlModeSetting";
            this.tabControlModeSetting.SelectedIndex = 0;
            this.tabControlModeSetting.Tag = "de";
            this.tabControlModeSetting.SelectedIndexChanged += new System.EventHandler(this.tabControlModeSetting_SelectedIndexChanged);
            // 
            // tabPageProductCommon
            // 
            resources.ApplyResources(this.tabPageProductCommon, "tabPageProductCommon");
            this.tabPageProductCommon.Controls.Add(this.comboSmartMode);
            this.tabPageProductCommon.Controls.Add(this.comboStepCount);
            this.tabPageProductCommon.Controls.Add(this.lbSmartMode);
            this.tabPageProductCommon.Controls.Add(this.lbStepCount);
            this.tabPageProductCommon.Name = "tabPageProductCommon";
            this.tabPageProductCommon.Tag = "";
            // 
            // comboSmartMode
            // 
            resources.ApplyResources(this.comboSmartMode, "comboSmartMode");
            this.comboSmartMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSmartMode.FormattingEnabled = true;
            this.comboSmartMode.Name = "comboSmartMode";
            this.comboSmartMode.SelectedIndexChanged += new System.EventHandler(this.comboSmartMode_SelectedIndexChanged);
            // 
            // comboStepCount
            // 
            resources.ApplyResources(this.comboStepCount, "comboStepCount");
            this.comboStepCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStepCount.FormattingEnabled = true;
            this.comboStepCount.Name = "comboStepCount";
            this.comboStepCount.SelectedIndexChanged += new System.EventHandler(this.comboStepCount_SelectedIndexChanged);
            // 
            // lbSmartMode
            // 
            resources.ApplyResources(this.lbSmartMode, "lbSmartMode");
            this.lbSmartMode.Name = "lbSmartMode";
            // 
            // lbStepCount
            // 
            resources.ApplyResources(this.lbStepCount, "lbStepCount");
            this.lbStepCount.Name = "lbStepCount";
            // 
            // tabPageSignalMode
            // 
            resources.ApplyResources(this.tabPageSignalMode, "tabPageSignalMode");
            this.tabPageSignalMode.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSignalMode.Controls.Add(this.lbSignalModeStep1);
            this.tabPageSignalMode.Controls.Add(this.lbSignalModeStep2);
            this.tabPageSignalMode.Controls.Add(this.lbSignalModeStep3);
            this.tabPageSignalMode.Controls.Add(this.lbSignalModeStep4);
            this.tabPageSignalMode.Controls.Add(this.lbSignalModeStep5);
            this.tabPageSignalMode.Controls.Add(this.comboSignalModeFlashRate);
            this.tabPageSignalMode.Controls.Add(this.comboSignalModeBuzzerNo);
            this.tabPageSignalMode.Controls.Add(this.lbSignalModeFlashRate);
            this.tabPageSignalMode.Controls.Add(this.lbSignalModeBuzzerNo);
            this.tabPageSignalMode.Name = "tabPageSignalMode";
            this.tabPageSignalMode.Tag = "de";
            // 
            // lbSignalModeStep1
            // 
            resources.ApplyResources(this.lbSignalModeStep1, "lbSignalModeStep1");
            this.lbSignalModeStep1.BackColor = System.Drawing.Color.White;
            this.lbSignalModeStep1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSignalModeStep1.Name = "lbSignalModeStep1";
            this.lbSignalModeStep1.Click += new System.EventHandler(this.lbSignalModeStep_Click);
            // 
            // lbSignalModeStep2
            // 
            resources.ApplyResources(this.lbSignalModeStep2, "lbSignalModeStep2");
            this.lbSignalModeStep2.BackColor = System.Drawing.Color.Blue;
            this.lbSignalModeStep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSignalModeStep2.Name = "lbSignalModeStep2";
            this.lbSignalModeStep2.Click += new System.EventHandler(this.lbSignalModeStep_Click);
            // 
            // lbSignalModeStep3
            // 
            resources.ApplyResources(this.lbSignalModeStep3, "lbSignalModeStep3");
            this.lbSignalModeStep3.BackColor = System.Drawing.Color.Green;
            this.lbSignalModeStep3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSignalModeStep3.Name = "lbSignalModeStep3";
            this.lbSignalModeStep3.Click += new System.EventHandler(this.lbSignalModeStep_Click);
            // 
            // lbSignalModeStep4
            // 
            resources.ApplyResources(this.lbSignalModeStep4, "lbSignalModeStep4");
            this.lbSignalModeStep4.BackColor = System.Drawing.Color.Yellow;
            this.lbSignalModeStep4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSignalModeStep4.Name = "lbSignalModeStep4";
            this.lbSignalModeStep4.Click += new System.EventHandler(this.lbSignalModeStep_Click);
            // 
            // lbSignalModeStep5
            // 
            resources.ApplyResources(this.lbSignalModeStep5, "lbSignalModeStep5");
            this.lbSignalModeStep5.BackColor = System.Drawing.Color.Red;
            this.lbSignalModeStep5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSignalModeStep5.Name = "lbSignalModeStep5";
            this.lbSignalModeStep5.Click += new System.EventHandler(this.lbSignalModeStep_Click);
            // 
            // comboSignalModeFlashRate
            // 
            resources.ApplyResources(this.comboSignalModeFlashRate, "comboSignalModeFlashRate");
            this.comboSignalModeFlashRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSignalModeFlashRate.FormattingEnabled = true;
            this.comboSignalModeFlashRate.Name = "comboSignalModeFlashRate";
            // 
            // comboSignalModeBuzzerNo
            // 
            resources.ApplyResources(this.comboSignalModeBuzzerNo, "comboSignalModeBuzzerNo");
            this.comboSignalModeBuzzerNo.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource1"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource2"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource3"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource4"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource5"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource6"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource7"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource8"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource9"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource10"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource11"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource12"),
            resources.GetString("comboSignalModeBuzzerNo.AutoCompleteCustomSource13")});
            this.comboSignalModeBuzzerNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSignalModeBuzzerNo.FormattingEnabled = true;
            this.comboSignalModeBuzzerNo.Name = "comboSignalModeBuzzerNo";
            // 
            // lbSignalModeFlashRate
            // 
            resources.ApplyResources(this.lbSignalModeFlashRate, "lbSignalModeFlashRate");
            this.lbSignalModeFlashRate.Name = "lbSignalModeFlashRate";
            // 
            // lbSignalModeBuzzerNo
            // 
            resources.ApplyResources(this.lbSignalModeBuzzerNo, "lbSignalModeBuzzerNo");
            this.lbSignalModeBuzzerNo.Name = "lbSignalModeBuzzerNo";
            // 
            // tabPageSmartMode
            // 
            resources.ApplyResources(this.tabPageSmartMode, "tabPageSmartMode");
            this.tabPageSmartMode.Controls.Add(this.groupPreviewProduct);
            this.tabPageSmartMode.Controls.Add(this.groupPatternEditor);
            this.tabPageSmartMode.Controls.Add(this.groupPreview);
            this.tabPageSmartMode.Controls.Add(this.groupPreviewSetting);
            this.tabPageSmartMode.Controls.Add(this.lbSmartModeName);
            this.tabPageSmartMode.Controls.Add(this.groupSetting);
            this.tabPageSmartMode.Controls.Add(this.btnSmartModeGPaste);
            this.tabPageSmartMode.Controls.Add(this.btnSmartModeGNew);
            this.tabPageSmartMode.Controls.Add(this.btnSmartModeGCopy);
            this.tabPageSmartMode.Controls.Add(this.comboSmartModeGroupNo);
            this.tabPageSmartMode.Controls.Add(this.labelSmartModeGroupNo);
            this.tabPageSmartMode.Name = "tabPageSmartMode";
            // 
            // groupPreviewProduct
            // 
            resources.ApplyResources(this.groupPreviewProduct, "groupPreviewProduct");
            this.groupPreviewProduct.Controls.Add(this.btnPPOtherInput);
            this.groupPreviewProduct.Controls.Add(this.btnPPClearInput);
            this.groupPreviewProduct.Controls.Add(this.btnPPPlayback);
            this.groupPreviewProduct.Name = "groupPreviewProduct";
            this.groupPreviewProduct.TabStop = false;
            // 
            // btnPPOtherInput
            // 
            resources.ApplyResources(this.btnPPOtherInput, "btnPPOtherInput");
            this.btnPPOtherInput.Name = "btnPPOtherInput";
            this.btnPPOtherInput.UseVisualStyleBackColor = true;
            this.btnPPOtherInput.Click += new System.EventHandler(this.btnPPOtherInput_Click);
            // 
            // btnPPClearInput
            // 
            resources.ApplyResources(this.btnPPClearInput, "btnPPClearInput");
            this.btnPPClearInput.Name = "btnPPClearInput";
            this.btnPPClearInput.UseVisualStyleBackColor = true;
            this.btnPPClearInput.Click += new System.EventHandler(this.btnPPClearInput_Click);
            // 
            // btnPPPlayback
            // 
            resources.ApplyResources(this.btnPPPlayback, "btnPPPlayback");
            this.btnPPPlayback.Name = "btnPPPlayback";
            this.btnPPPlayback.UseVisualStyleBackColor = true;
            this.btnPPPlayback.Click += new System.EventHandler(this.btnPPPlayback_Click);
            // 
            // groupPatternEditor
            // 
            resources.ApplyResources(this.groupPatternEditor, "groupPatternEditor");
            this.groupPatternEditor.Controls.Add(this.lbColorPaletteStatus);
            this.groupPatternEditor.Controls.Add(this.picColorPalette);
            this.groupPatternEditor.Controls.Add(this.btnColorPalette);
            this.groupPatternEditor.Controls.Add(this.dataGridStopPattern);
            this.groupPatternEditor.Controls.Add(this.dataGridPattern);
            this.groupPatternEditor.Controls.Add(this.groupSinePattern);
            this.groupPatternEditor.Controls.Add(this.lbColorPalette);
            this.groupPatternEditor.Name = "groupPatternEditor";
            this.groupPatternEditor.TabStop = false;
            // 
            // lbColorPaletteStatus
            // 
            resources.ApplyResources(this.lbColorPaletteStatus, "lbColorPaletteStatus");
            this.lbColorPaletteStatus.Name = "lbColorPaletteStatus";
            // 
            // picColorPalette
            // 
            resources.ApplyResources(this.picColorPalette, "picColorPalette");
            this.picColorPalette.BackColor = System.Drawing.Color.Red;
            this.picColorPalette.Name = "picColorPalette";
            this.picColorPalette.TabStop = false;
            this.picColorPalette.Click += new System.EventHandler(this.picColorPalette_Click);
            // 
            // btnColorPalette
            // 
            resources.ApplyResources(this.btnColorPalette, "btnColorPalette");
            this.btnColorPalette.Name = "btnColorPalette";
            this.btnColorPalette.UseVisualStyleBackColor = true;
            this.btnColorPalette.Click += new System.EventHandler(this.btnColorPalette_Click);
            // 
            // dataGridStopPattern
            // 
            resources.ApplyResources(this.dataGridStopPattern, "dataGridStopPattern");
            this.dataGridStopPattern.AllowUserToAddRows = false;
            this.dataGridStopPattern.AllowUserToResizeColumns = false;
            this.dataGridStopPattern.AllowUserToResizeRows = false;
            this.dataGridStopPattern.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridStopPattern.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridStopPattern.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridStopPattern.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnStop});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridStopPattern.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridStopPattern.MultiSelect = false;
            this.dataGridStopPattern.Name = "dataGridStopPattern";
            this.dataGridStopPattern.RowHeadersVisible = false;
            this.dataGridStopPattern.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridStopPattern.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridStopPattern.RowTemplate.Height = 32;
            this.dataGridStopPattern.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridStopPattern.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridStopPattern_CellBeginEdit);
            this.dataGridStopPattern.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridStopPattern_CellClick);
            this.dataGridStopPattern.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridStopPattern_CellPainting);
            this.dataGridStopPattern.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridStopPattern_CellValueChanged);
            this.dataGridStopPattern.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridStopPattern_DataError);
            this.dataGridStopPattern.VisibleChanged += new System.EventHandler(this.dataGridStopPattern_VisibleChanged);
            this.dataGridStopPattern.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridStopPattern_Paint);
            this.dataGridStopPattern.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridStopPattern_KeyDown);
            this.dataGridStopPattern.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridStopPattern_MouseDown);
            // 
            // columnStop
            // 
            resources.ApplyResources(this.columnStop, "columnStop");
            this.columnStop.Name = "columnStop";
            this.columnStop.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridPattern
            // 
            resources.ApplyResources(this.dataGridPattern, "dataGridPattern");
            this.dataGridPattern.AllowUserToAddRows = false;
            this.dataGridPattern.AllowUserToResizeColumns = false;
            this.dataGridPattern.AllowUserToResizeRows = false;
            this.dataGridPattern.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridPattern.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridPattern.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridPattern.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnPattrrn});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridPattern.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridPattern.MultiSelect = false;
            this.dataGridPattern.Name = "dataGridPattern";
            this.dataGridPattern.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridPattern.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridPattern.RowTemplate.Height = 32;
            this.dataGridPattern.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridPattern.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridPattern_CellBeginEdit);
            this.dataGridPattern.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridPattern_CellClick);
            this.dataGridPattern.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridPattern_CellPainting);
            this.dataGridPattern.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridPattern_CellValueChanged);
            this.dataGridPattern.CurrentCellChanged += new System.EventHandler(this.dataGridPattern_CurrentCellChanged);
            this.dataGridPattern.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridPattern_CurrentCellDirtyStateChanged);
            this.dataGridPattern.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridPattern_DataError);
            this.dataGridPattern.VisibleChanged += new System.EventHandler(this.dataGridPattern_VisibleChanged);
            this.dataGridPattern.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridPattern_Paint);
            this.dataGridPattern.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridPattern_KeyDown);
            this.dataGridPattern.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridPattern_MouseDown);
            // 
            // columnPattrrn
            // 
            resources.ApplyResources(this.columnPattrrn, "columnPattrrn");
            this.columnPattrrn.Name = "columnPattrrn";
            // 
            // groupSinePattern
            // 
            resources.ApplyResources(this.groupSinePattern, "groupSinePattern");
            this.groupSinePattern.Controls.Add(this.picSineColorPalette);
            this.groupSinePattern.Controls.Add(this.btnSineColorPalette);
            this.groupSinePattern.Controls.Add(this.btnGenerateSineData);
            this.groupSinePattern.Controls.Add(this.groupBox8);
            this.groupSinePattern.Controls.Add(this.lbSineColorPalette);
            this.groupSinePattern.Name = "groupSinePattern";
            this.groupSinePattern.TabStop = false;
            // 
            // picSineColorPalette
            // 
            resources.ApplyResources(this.picSineColorPalette, "picSineColorPalette");
            this.picSineColorPalette.BackColor = System.Drawing.Color.Red;
            this.picSineColorPalette.Name = "picSineColorPalette";
            this.picSineColorPalette.TabStop = false;
            // 
            // btnSineColorPalette
            // 
            resources.ApplyResources(this.btnSineColorPalette, "btnSineColorPalette");
            this.btnSineColorPalette.Name = "btnSineColorPalette";
            this.btnSineColorPalette.UseVisualStyleBackColor = true;
            this.btnSineColorPalette.Click += new System.EventHandler(this.btnColorPaletteSine_Click);
            // 
            // btnGenerateSineData
            // 
            resources.ApplyResources(this.btnGenerateSineData, "btnGenerateSineData");
            this.btnGenerateSineData.Name = "btnGenerateSineData";
            this.btnGenerateSineData.UseVisualStyleBackColor = true;
            this.btnGenerateSineData.Click += new System.EventHandler(this.btnGenerateSineData_Click);
            // 
            // groupBox8
            // 
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Controls.Add(this.radioCycleSpeedFast);
            this.groupBox8.Controls.Add(this.radioCycleSpeedSlow);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // radioCycleSpeedFast
            // 
            resources.ApplyResources(this.radioCycleSpeedFast, "radioCycleSpeedFast");
            this.radioCycleSpeedFast.Name = "radioCycleSpeedFast";
            this.radioCycleSpeedFast.TabStop = true;
            this.radioCycleSpeedFast.UseVisualStyleBackColor = true;
            this.radioCycleSpeedFast.CheckedChanged += new System.EventHandler(this.radioCycleSpeed_CheckedChanged);
            // 
            // radioCycleSpeedSlow
            // 
            resources.ApplyResources(this.radioCycleSpeedSlow, "radioCycleSpeedSlow");
            this.radioCycleSpeedSlow.Checked = true;
            this.radioCycleSpeedSlow.Name = "radioCycleSpeedSlow";
            this.radioCycleSpeedSlow.TabStop = true;
            this.radioCycleSpeedSlow.UseVisualStyleBackColor = true;
            this.radioCycleSpeedSlow.CheckedChanged += new System.EventHandler(this.radioCycleSpeed_CheckedChanged);
            // 
            // lbSineColorPalette
            // 
            resources.ApplyResources(this.lbSineColorPalette, "lbSineColorPalette");
            this.lbSineColorPalette.Name = "lbSineColorPalette";
            // 
            // lbColorPalette
            // 
            resources.ApplyResources(this.lbColorPalette, "lbColorPalette");
            this.lbColorPalette.Name = "lbColorPalette";
            // 
            // groupPreview
            // 
            resources.ApplyResources(this.groupPreview, "groupPreview");
            this.groupPreview.Controls.Add(this.lbPatternNo);
            this.groupPreview.Controls.Add(this.lbSmartModeBuzzerNo);
            this.groupPreview.Controls.Add(this.lbSmartModeStep5);
            this.groupPreview.Controls.Add(this.lbSmartModeStep4);
            this.groupPreview.Controls.Add(this.lbSmartModeBuzzer);
            this.groupPreview.Controls.Add(this.lbSmartModeStep3);
            this.groupPreview.Controls.Add(this.lbSmartModeStep2);
            this.groupPreview.Controls.Add(this.lbSmartModeStep1);
            this.groupPreview.Controls.Add(this.picSmartModeBuzzer);
            this.groupPreview.Controls.Add(this.btnPreviwOtherInput);
            this.groupPreview.Controls.Add(this.btnPreviwClearInput);
            this.groupPreview.Controls.Add(this.btnPreviwPause);
            this.groupPreview.Controls.Add(this.btnPreviwStop);
            this.groupPreview.Controls.Add(this.btnPreviwSkip);
            this.groupPreview.Controls.Add(this.btnPreviwPlayback);
            this.groupPreview.Controls.Add(this.btnNextPattern);
            this.groupPreview.Controls.Add(this.btnBackPattern);
            this.groupPreview.Controls.Add(this.lbPatternNoText);
            this.groupPreview.Name = "groupPreview";
            this.groupPreview.TabStop = false;
            // 
            // lbPatternNo
            // 
            resources.ApplyResources(this.lbPatternNo, "lbPatternNo");
            this.lbPatternNo.BackColor = System.Drawing.Color.White;
            this.lbPatternNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPatternNo.Name = "lbPatternNo";
            this.lbPatternNo.TextChanged += new System.EventHandler(this.lbPatternNo_TextChanged);
            // 
            // lbSmartModeBuzzerNo
            // 
            resources.ApplyResources(this.lbSmartModeBuzzerNo, "lbSmartModeBuzzerNo");
            this.lbSmartModeBuzzerNo.BackColor = System.Drawing.Color.White;
            this.lbSmartModeBuzzerNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSmartModeBuzzerNo.Name = "lbSmartModeBuzzerNo";
            // 
            // lbSmartModeStep5
            // 
            resources.ApplyResources(this.lbSmartModeStep5, "lbSmartModeStep5");
            this.lbSmartModeStep5.BackColor = System.Drawing.Color.Red;
            this.lbSmartModeStep5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSmartModeStep5.Name = "lbSmartModeStep5";
            // 
            // lbSmartModeStep4
            // 
            resources.ApplyResources(this.lbSmartModeStep4, "lbSmartModeStep4");
            this.lbSmartModeStep4.BackColor = System.Drawing.Color.Yellow;
            this.lbSmartModeStep4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSmartModeStep4.Name = "lbSmartModeStep4";
            // 
            // lbSmartModeBuzzer
            // 
            resources.ApplyResources(this.lbSmartModeBuzzer, "lbSmartModeBuzzer");
            this.lbSmartModeBuzzer.Name = "lbSmartModeBuzzer";
            // 
            // lbSmartModeStep3
            // 
            resources.ApplyResources(this.lbSmartModeStep3, "lbSmartModeStep3");
            this.lbSmartModeStep3.BackColor = System.Drawing.Color.Green;
            this.lbSmartModeStep3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSmartModeStep3.Name = "lbSmartModeStep3";
            // 
            // lbSmartModeStep2
            // 
            resources.ApplyResources(this.lbSmartModeStep2, "lbSmartModeStep2");
            this.lbSmartModeStep2.BackColor = System.Drawing.Color.Blue;
            this.lbSmartModeStep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSmartModeStep2.Name = "lbSmartModeStep2";
            // 
            // lbSmartModeStep1
            // 
            resources.ApplyResources(this.lbSmartModeStep1, "lbSmartModeStep1");
            this.lbSmartModeStep1.BackColor = System.Drawing.Color.White;
            this.lbSmartModeStep1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSmartModeStep1.Name = "lbSmartModeStep1";
            // 
            // picSmartModeBuzzer
            // 
            resources.ApplyResources(this.picSmartModeBuzzer, "picSmartModeBuzzer");
            this.picSmartModeBuzzer.Image = global::LADataEditor.Properties.Resources.buzzerOFF;
            this.picSmartModeBuzzer.Name = "picSmartModeBuzzer";
            this.picSmartModeBuzzer.TabStop = false;
            // 
            // btnPreviwOtherInput
            // 
            resources.ApplyResources(this.btnPreviwOtherInput, "btnPreviwOtherInput");
            this.btnPreviwOtherInput.Name = "btnPreviwOtherInput";
            this.btnPreviwOtherInput.UseVisualStyleBackColor = true;
            this.btnPreviwOtherInput.Click += new System.EventHandler(this.btnPreviwOtherInput_Click);
            // 
            // btnPreviwClearInput
            // 
            resources.ApplyResources(this.btnPreviwClearInput, "btnPreviwClearInput");
            this.btnPreviwClearInput.Name = "btnPreviwClearInput";
            this.btnPreviwClearInput.UseVisualStyleBackColor = true;
            this.btnPreviwClearInput.Click += new System.EventHandler(this.btnPreviwClearInput_Click);
            // 
            // btnPreviwPause
            // 
            resources.ApplyResources(this.btnPreviwPause, "btnPreviwPause");
            this.btnPreviwPause.Name = "btnPreviwPause";
            this.btnPreviwPause.UseVisualStyleBackColor = true;
            this.btnPreviwPause.Click += new System.EventHandler(this.btnPreviwPause_Click);
            // 
            // btnPreviwStop
            // 
            resources.ApplyResources(this.btnPreviwStop, "btnPreviwStop");
            this.btnPreviwStop.Name = "btnPreviwStop";
            this.btnPreviwStop.UseVisualStyleBackColor = true;
            this.btnPreviwStop.Click += new System.EventHandler(this.btnPreviwStop_Click);
            // 
            // btnPreviwSkip
            // 
            resources.ApplyResources(this.btnPreviwSkip, "btnPreviwSkip");
            this.btnPreviwSkip.Name = "btnPreviwSkip";
            this.btnPreviwSkip.UseVisualStyleBackColor = true;
            this.btnPreviwSkip.Click += new System.EventHandler(this.btnPreviwSkip_Click);
            // 
            // btnPreviwPlayback
            // 
            resources.ApplyResources(this.btnPreviwPlayback, "btnPreviwPlayback");
            this.btnPreviwPlayback.Name = "btnPreviwPlayback";
            this.btnPreviwPlayback.UseVisualStyleBackColor = true;
            this.btnPreviwPlayback.Click += new System.EventHandler(this.btnPreviwPlayback_Click);
            // 
            // btnNextPattern
            // 
            resources.ApplyResources(this.btnNextPattern, "btnNextPattern");
            this.btnNextPattern.Name = "btnNextPattern";
            this.btnNextPattern.UseVisualStyleBackColor = true;
            this.btnNextPattern.Click += new System.EventHandler(this.btnNextPattern_Click);
            // 
            // btnBackPattern
            // 
            resources.ApplyResources(this.btnBackPattern, "btnBackPattern");
            this.btnBackPattern.Name = "btnBackPattern";
            this.btnBackPattern.UseVisualStyleBackColor = true;
            this.btnBackPattern.Click += new System.EventHandler(this.btnBackPattern_Click);
            // 
            // lbPatternNoText
            // 
            resources.ApplyResources(this.lbPatternNoText, "lbPatternNoText");
            this.lbPatternNoText.Name = "lbPatternNoText";
            // 
            // groupPreviewSetting
            // 
            resources.ApplyResources(this.groupPreviewSetting, "groupPreviewSetting");
            this.groupPreviewSetting.Controls.Add(this.comboInterval);
            this.groupPreviewSetting.Controls.Add(this.labelInterval);
            this.groupPreviewSetting.Name = "groupPreviewSetting";
            this.groupPreviewSetting.TabStop = false;
            // 
            // comboInterval
            // 
            resources.ApplyResources(this.comboInterval, "comboInterval");
            this.comboInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInterval.FormattingEnabled = true;
            this.comboInterval.Name = "comboInterval";
            // 
            // labelInterval
            // 
            resources.ApplyResources(this.labelInterval, "labelInterval");
            this.labelInterval.Name = "labelInterval";
            // 
            // lbSmartModeName
            // 
            resources.ApplyResources(this.lbSmartModeName, "lbSmartModeName");
            this.lbSmartModeName.BackColor = System.Drawing.Color.White;
            this.lbSmartModeName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSmartModeName.Name = "lbSmartModeName";
            // 
            // groupSetting
            // 
            resources.ApplyResources(this.groupSetting, "groupSetting");
            this.groupSetting.Controls.Add(this.groupLightRepeatSetting);
            this.groupSetting.Controls.Add(this.groupStopPattern);
            this.groupSetting.Controls.Add(this.groupTimeSpanSettiing);
            this.groupSetting.Controls.Add(this.chkUseBligthtnessRedution);
            this.groupSetting.Name = "groupSetting";
            this.groupSetting.TabStop = false;
            // 
            // groupLightRepeatSetting
            // 
            resources.ApplyResources(this.groupLightRepeatSetting, "groupLightRepeatSetting");
            this.groupLightRepeatSetting.Controls.Add(this.comboLightRepeatSetting);
            this.groupLightRepeatSetting.Name = "groupLightRepeatSetting";
            this.groupLightRepeatSetting.TabStop = false;
            // 
            // comboLightRepeatSetting
            // 
            resources.ApplyResources(this.comboLightRepeatSetting, "comboLightRepeatSetting");
            this.comboLightRepeatSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLightRepeatSetting.FormattingEnabled = true;
            this.comboLightRepeatSetting.Name = "comboLightRepeatSetting";
            // 
            // groupStopPattern
            // 
            resources.ApplyResources(this.groupStopPattern, "groupStopPattern");
            this.groupStopPattern.Controls.Add(this.label1);
            this.groupStopPattern.Controls.Add(this.comboStopPattern);
            this.groupStopPattern.Name = "groupStopPattern";
            this.groupStopPattern.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboStopPattern
            // 
            resources.ApplyResources(this.comboStopPattern, "comboStopPattern");
            this.comboStopPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStopPattern.FormattingEnabled = true;
            this.comboStopPattern.Name = "comboStopPattern";
            // 
            // groupTimeSpanSettiing
            // 
            resources.ApplyResources(this.groupTimeSpanSettiing, "groupTimeSpanSettiing");
            this.groupTimeSpanSettiing.Controls.Add(this.radio1sSecond);
            this.groupTimeSpanSettiing.Controls.Add(this.radio100msSecond);
            this.groupTimeSpanSettiing.Name = "groupTimeSpanSettiing";
            this.groupTimeSpanSettiing.TabStop = false;
            // 
            // radio1sSecond
            // 
            resources.ApplyResources(this.radio1sSecond, "radio1sSecond");
            this.radio1sSecond.Name = "radio1sSecond";
            this.radio1sSecond.TabStop = true;
            this.radio1sSecond.UseVisualStyleBackColor = true;
            this.radio1sSecond.CheckedChanged += new System.EventHandler(this.radioTimeSpan_CheckedChanged);
            // 
            // radio100msSecond
            // 
            resources.ApplyResources(this.radio100msSecond, "radio100msSecond");
            this.radio100msSecond.Name = "radio100msSecond";
            this.radio100msSecond.TabStop = true;
            this.radio100msSecond.UseVisualStyleBackColor = true;
            this.radio100msSecond.CheckedChanged += new System.EventHandler(this.radioTimeSpan_CheckedChanged);
            // 
            // chkUseBligthtnessRedution
            // 
            resources.ApplyResources(this.chkUseBligthtnessRedution, "chkUseBligthtnessRedution");
            this.chkUseBligthtnessRedution.Name = "chkUseBligthtnessRedution";
            this.chkUseBligthtnessRedution.UseVisualStyleBackColor = true;
            this.chkUseBligthtnessRedution.CheckedChanged += new System.EventHandler(this.chkUseBligthtnessRedution_CheckedChanged);
            // 
            // btnSmartModeGPaste
            // 
            resources.ApplyResources(this.btnSmartModeGPaste, "btnSmartModeGPaste");
            this.btnSmartModeGPaste.Name = "btnSmartModeGPaste";
            this.btnSmartModeGPaste.UseVisualStyleBackColor = true;
            this.btnSmartModeGPaste.Click += new System.EventHandler(this.btnSmartModeGPaste_Click);
            // 
            // btnSmartModeGNew
            // 
            resources.ApplyResources(this.btnSmartModeGNew, "btnSmartModeGNew");
            this.btnSmartModeGNew.Name = "btnSmartModeGNew";
            this.btnSmartModeGNew.UseVisualStyleBackColor = true;
            this.btnSmartModeGNew.Click += new System.EventHandler(this.btnSmartModeGNew_Click);
            // 
            // btnSmartModeGCopy
            // 
            resources.ApplyResources(this.btnSmartModeGCopy, "btnSmartModeGCopy");
            this.btnSmartModeGCopy.Name = "btnSmartModeGCopy";
            this.btnSmartModeGCopy.UseVisualStyleBackColor = true;
            this.btnSmartModeGCopy.Click += new System.EventHandler(this.btnSmartModeGCopy_Click);
            // 
            // comboSmartModeGroupNo
            // 
            resources.ApplyResources(this.comboSmartModeGroupNo, "comboSmartModeGroupNo");
            this.comboSmartModeGroupNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSmartModeGroupNo.FormattingEnabled = true;
            this.comboSmartModeGroupNo.Name = "comboSmartModeGroupNo";
            this.comboSmartModeGroupNo.SelectedIndexChanged += new System.EventHandler(this.comboSmartModeGroupNo_SelectedIndexChanged);
            // 
            // labelSmartModeGroupNo
            // 
            resources.ApplyResources(this.labelSmartModeGroupNo, "labelSmartModeGroupNo");
            this.labelSmartModeGroupNo.Name = "labelSmartModeGroupNo";
            // 
            // lbLAModel
            // 
            resources.ApplyResources(this.lbLAModel, "lbLAModel");
            this.lbLAModel.Name = "lbLAModel";
            // 
            // lbLAVersion
            // 
            resources.ApplyResources(this.lbLAVersion, "lbLAVersion");
            this.lbLAVersion.Name = "lbLAVersion";
            // 
            // picAlrevan
            // 
            resources.ApplyResources(this.picAlrevan, "picAlrevan");
            this.picAlrevan.BackColor = System.Drawing.Color.Transparent;
            this.picAlrevan.Image = global::LADataEditor.Properties.Resources.pat_la6_5;
            this.picAlrevan.Name = "picAlrevan";
            this.picAlrevan.TabStop = false;
            // 
            // btnSendtoProduct
            // 
            resources.ApplyResources(this.btnSendtoProduct, "btnSendtoProduct");
            this.btnSendtoProduct.Name = "btnSendtoProduct";
            this.btnSendtoProduct.UseVisualStyleBackColor = true;
            this.btnSendtoProduct.Click += new System.EventHandler(this.btnSendtoProduct_Click);
            // 
            // btnReceivefromProduct
            // 
            resources.ApplyResources(this.btnReceivefromProduct, "btnReceivefromProduct");
            this.btnReceivefromProduct.Name = "btnReceivefromProduct";
            this.btnReceivefromProduct.UseVisualStyleBackColor = true;
            this.btnReceivefromProduct.Click += new System.EventHandler(this.btnReceivefromProduct_Click);
            // 
            // progressBarStatus
            // 
            resources.ApplyResources(this.progressBarStatus, "progressBarStatus");
            this.progressBarStatus.Name = "progressBarStatus";
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemCommunication,
            this.toolStripMenuItemLanguage,
            this.toolStripMenuItemHelp});
            this.menuStrip.Name = "menuStrip";
            // 
            // toolStripMenuItemFile
            // 
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCreateNewData,
            this.toolStripMenuItemRead,
            this.toolStripMenuItemSave,
            this.toolStripSeparator1,
            this.toolStripMenuItemImport,
            this.toolStripMenuItemExport});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Tag = "";
            // 
            // toolStripMenuItemCreateNewData
            // 
            resources.ApplyResources(this.toolStripMenuItemCreateNewData, "toolStripMenuItemCreateNewData");
            this.toolStripMenuItemCreateNewData.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.toolStripMenuItemCreateNewData.Name = "toolStripMenuItemCreateNewData";
            this.toolStripMenuItemCreateNewData.Click += new System.EventHandler(this.toolStripMenuItemCreateNewData_Click);
            // 
            // toolStripMenuItemRead
            // 
            resources.ApplyResources(this.toolStripMenuItemRead, "toolStripMenuItemRead");
            this.toolStripMenuItemRead.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.toolStripMenuItemRead.Name = "toolStripMenuItemRead";
            this.toolStripMenuItemRead.Click += new System.EventHandler(this.toolStripMenuItemRead_Click);
            // 
            // toolStripMenuItemSave
            // 
            resources.ApplyResources(this.toolStripMenuItemSave, "toolStripMenuItemSave");
            this.toolStripMenuItemSave.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripMenuItemImport
            // 
            resources.ApplyResources(this.toolStripMenuItemImport, "toolStripMenuItemImport");
            this.toolStripMenuItemImport.Name = "toolStripMenuItemImport";
            this.toolStripMenuItemImport.Click += new System.EventHandler(this.toolStripMenuItemImport_Click);
            // 
            // toolStripMenuItemExport
            // 
            resources.ApplyResources(this.toolStripMenuItemExport, "toolStripMenuItemExport");
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            this.toolStripMenuItemExport.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
            // 
            // toolStripMenuItemEdit
            // 
            resources.ApplyResources(this.toolStripMenuItemEdit, "toolStripMenuItemEdit");
            this.toolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.groupToolStripMenuItem,
            this.patternToolStripMenuItem});
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            // 
            // groupToolStripMenuItem
            // 
            resources.ApplyResources(this.groupToolStripMenuItem, "groupToolStripMenuItem");
            this.groupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyGrpToolStripMenuItem,
            this.pasteGrpToolStripMenuItem});
            this.groupToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.groupToolStripMenuItem.Name = "groupToolStripMenuItem";
            this.groupToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.groupToolStripMenuItem_Paint);
            // 
            // copyGrpToolStripMenuItem
            // 
            resources.ApplyResources(this.copyGrpToolStripMenuItem, "copyGrpToolStripMenuItem");
            this.copyGrpToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.copyGrpToolStripMenuItem.Name = "copyGrpToolStripMenuItem";
            this.copyGrpToolStripMenuItem.Click += new System.EventHandler(this.copyGrpToolStripMenuItem_Click);
            // 
            // pasteGrpToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteGrpToolStripMenuItem, "pasteGrpToolStripMenuItem");
            this.pasteGrpToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pasteGrpToolStripMenuItem.Name = "pasteGrpToolStripMenuItem";
            this.pasteGrpToolStripMenuItem.Click += new System.EventHandler(this.pasteGrpToolStripMenuItem_Click);
            // 
            // patternToolStripMenuItem
            // 
            resources.ApplyResources(this.patternToolStripMenuItem, "patternToolStripMenuItem");
            this.patternToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyPtnToolStripMenuItem,
            this.cutPtnToolStripMenuItem,
            this.pastePtnToolStripMenuItem,
            this.insertPtnToolStripMenuItem,
            this.insertCopyPtnToolStripMenuItem,
            this.deletePtnToolStripMenuItem});
            this.patternToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.patternToolStripMenuItem.Name = "patternToolStripMenuItem";
            this.patternToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.patternToolStripMenuItem_Paint);
            // 
            // copyPtnToolStripMenuItem
            // 
            resources.ApplyResources(this.copyPtnToolStripMenuItem, "copyPtnToolStripMenuItem");
            this.copyPtnToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.copyPtnToolStripMenuItem.Name = "copyPtnToolStripMenuItem";
            this.copyPtnToolStripMenuItem.Click += new System.EventHandler(this.copyPtnToolStripMenuItem_Click);
            // 
            // cutPtnToolStripMenuItem
            // 
            resources.ApplyResources(this.cutPtnToolStripMenuItem, "cutPtnToolStripMenuItem");
            this.cutPtnToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.cutPtnToolStripMenuItem.Name = "cutPtnToolStripMenuItem";
            this.cutPtnToolStripMenuItem.Click += new System.EventHandler(this.cutPtnToolStripMenuItem_Click);
            // 
            // pastePtnToolStripMenuItem
            // 
            resources.ApplyResources(this.pastePtnToolStripMenuItem, "pastePtnToolStripMenuItem");
            this.pastePtnToolStripMenuItem.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pastePtnToolStripMenuItem.Name = "pastePtnToolStripMenuItem";
            this.pastePtnToolStripMenuItem.Click += new System.EventHandler(this.pastePtnToolStripMenuItem_Click);
            // 
            // insertPtnToolStripMenuItem
            // 
            resources.ApplyResources(this.insertPtnToolStripMenuItem, "insertPtnToolStripMenuItem");
            this.insertPtnToolStripMenuItem.Name = "insertPtnToolStripMenuItem";
            this.insertPtnToolStripMenuItem.Click += new System.EventHandler(this.insertPtnToolStripMenuItem_Click);
            // 
            // insertCopyPtnToolStripMenuItem
            // 
            resources.ApplyResources(this.insertCopyPtnToolStripMenuItem, "insertCopyPtnToolStripMenuItem");
            this.insertCopyPtnToolStripMenuItem.Name = "insertCopyPtnToolStripMenuItem";
            this.insertCopyPtnToolStripMenuItem.Click += new System.EventHandler(this.insertCopyPtnToolStripMenuItem_Click);
            // 
            // deletePtnToolStripMenuItem
            // 
            resources.ApplyResources(this.deletePtnToolStripMenuItem, "deletePtnToolStripMenuItem");
            this.deletePtnToolStripMenuItem.Name = "deletePtnToolStripMenuItem";
            this.deletePtnToolStripMenuItem.Click += new System.EventHandler(this.deletePtnToolStripMenuItem_Click);
            // 
            // toolStripMenuItemCommunication
            // 
            resources.ApplyResources(this.toolStripMenuItemCommunication, "toolStripMenuItemCommunication");
            this.toolStripMenuItemCommunication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSendtoProduct,
            this.toolStripMenuItemReceivefromProduct});
            this.toolStripMenuItemCommunication.Name = "toolStripMenuItemCommunication";
            // 
            // toolStripMenuItemSendtoProduct
            // 
            resources.ApplyResources(this.toolStripMenuItemSendtoProduct, "toolStripMenuItemSendtoProduct");
            this.toolStripMenuItemSendtoProduct.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.toolStripMenuItemSendtoProduct.Name = "toolStripMenuItemSendtoProduct";
            this.toolStripMenuItemSendtoProduct.Click += new System.EventHandler(this.toolStripMenuItemSendtoProduct_Click);
            // 
            // toolStripMenuItemReceivefromProduct
            // 
            resources.ApplyResources(this.toolStripMenuItemReceivefromProduct, "toolStripMenuItemReceivefromProduct");
            this.toolStripMenuItemReceivefromProduct.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.toolStripMenuItemReceivefromProduct.Name = "toolStripMenuItemReceivefromProduct";
            this.toolStripMenuItemReceivefromProduct.Click += new System.EventHandler(this.toolStripMenuItemReceivefromProduct_Click);
            // 
            // toolStripMenuItemLanguage
            // 
            resources.ApplyResources(this.toolStripMenuItemLanguage, "toolStripMenuItemLanguage");
            this.toolStripMenuItemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.japaneseToolStripMenuItem,
            this.deutschToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.litalianoToolStripMenuItem,
            this.ไทยToolStripMenuItem,
            this.taiwaneseToolStripMenuItem,
            this.中文簡体字SimplifiedToolStripMenuItem,
            this.koreanToolStripMenuItem});
            this.toolStripMenuItemLanguage.Name = "toolStripMenuItemLanguage";
            this.toolStripMenuItemLanguage.Tag = "";
            this.toolStripMenuItemLanguage.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripMenuItemLanguage_Paint);
            // 
            // englishToolStripMenuItem
            // 
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Tag = "en-US";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageSubItem_Click);
            // 
            // japaneseToolStripMenuItem
            // 
            resources.ApplyResources(this.japaneseToolStripMenuItem, "japaneseToolStripMenuItem");
            this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
            this.japaneseToolStripMenuItem.Tag = "ja-JP";
            this.japaneseToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageSubItem_Click);
            // 
            // deutschToolStripMenuItem
            // 
            resources.ApplyResources(this.deutschToolStripMenuItem, "deutschToolStripMenuItem");
            this.deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
            this.deutschToolStripMenuItem.Tag = "de-DE";
            this.deutschToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageSubItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            resources.ApplyResources(this.frenchToolStripMenuItem, "frenchToolStripMenuItem");
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            this.frenchToolStripMenuItem.Tag = "fr-FR";
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageSubItem_Click);
            // 
            // litalianoToolStripMenuItem
            // 
            resources.ApplyResources(this.litalianoToolStripMenuItem, "litalianoToolStripMenuItem");
            this.litalianoToolStripMenuItem.Name = "litalianoToolStripMenuItem";
            this.litalianoToolStripMenuItem.Tag = "it-IT";
            this.litalianoToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageSubItem_Click);
            // 
            // ไทยToolStripMenuItem
            // 
            resources.ApplyResources(this.ไทยToolStripMenuItem, "ไทยToolStripMenuItem");
            this.ไทยToolStripMenuItem.Name = "ไทยToolStripMenuItem";
            this.ไทยToolStripMenuItem.Tag = "th-TH";
            this.ไทยToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageSubItem_Click);
            // 
            // taiwaneseToolStripMenuItem
            // 
            resources.ApplyResources(this.taiwaneseToolStripMenuItem, "taiwaneseToolStripMenuItem");
            this.taiwaneseToolStripMenuItem.Name = "taiwaneseToolStripMenuItem";
            this.taiwaneseToolStripMenuItem.Tag = "zh-TW";
            this.taiwaneseToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageSubItem_Click);
            // 
            // 中文簡体字SimplifiedToolStripMenuItem
            // 
            resources.ApplyResources(this.中文簡体字SimplifiedToolStripMenuItem, "中文簡体字SimplifiedToolStripMenuItem");
            this.中文簡体字SimplifiedToolStripMenuItem.Name = "中文簡体字SimplifiedToolStripMenuItem";
            this.中文簡体字SimplifiedToolStripMenuItem.Tag = "zh-CN";
            this.中文簡体字SimplifiedToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageSubItem_Click);
            // 
            // koreanToolStripMenuItem
            // 
            resources.ApplyResources(this.koreanToolStripMenuItem, "koreanToolStripMenuItem");
            this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            this.koreanToolStripMenuItem.Tag = "ko-KR";
            this.koreanToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLanguageSubItem_Click);
            // 
            // toolStripMenuItemHelp
            // 
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHelpView,
            this.aboutToolStripMenuItem});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            // 
            // toolStripMenuItemHelpView
            // 
            resources.ApplyResources(this.toolStripMenuItemHelpView, "toolStripMenuItemHelpView");
            this.toolStripMenuItemHelpView.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.toolStripMenuItemHelpView.Name = "toolStripMenuItemHelpView";
            this.toolStripMenuItemHelpView.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // timerLowScan
            // 
            this.timerLowScan.Interval = 1000;
            // 
            // timerSelectGrid
            // 
            this.timerSelectGrid.Tick += new System.EventHandler(this.timerSelectGrid_Tick);
            // 
            // timerSimScan
            // 
            this.timerSimScan.Tick += new System.EventHandler(this.timerSimScan_Tick);
            // 
            // progressStatusLabel
            // 
            resources.ApplyResources(this.progressStatusLabel, "progressStatusLabel");
            this.progressStatusLabel.Name = "progressStatusLabel";
            // 
            // versionNoLabel
            // 
            resources.ApplyResources(this.versionNoLabel, "versionNoLabel");
            this.versionNoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.versionNoLabel.Name = "versionNoLabel";
            // 
            // modelNameLabel
            // 
            resources.ApplyResources(this.modelNameLabel, "modelNameLabel");
            this.modelNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.modelNameLabel.Name = "modelNameLabel";
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_New,
            this.toolStripButton_Open,
            this.toolStripButton_Save,
            this.toolStripSeparator2,
            this.toolStripButton_Inport,
            this.toolStripButton_Export,
            this.toolStripSeparator3,
            this.toolStripButton_PtnCopy,
            this.toolStripButton_PtnCut,
            this.toolStripButton_PtnPaste,
            this.toolStripButton_PtnInsrt,
            this.toolStripButton_PtnCpyInsrt,
            this.toolStripButton_PtnDel});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButton_New
            // 
            resources.ApplyResources(this.toolStripButton_New, "toolStripButton_New");
            this.toolStripButton_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_New.Image = global::LADataEditor.Properties.Resources.new_icon;
            this.toolStripButton_New.Name = "toolStripButton_New";
            this.toolStripButton_New.Click += new System.EventHandler(this.toolStripButton_New_Click);
            // 
            // toolStripButton_Open
            // 
            resources.ApplyResources(this.toolStripButton_Open, "toolStripButton_Open");
            this.toolStripButton_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Open.Image = global::LADataEditor.Properties.Resources.open_icon;
            this.toolStripButton_Open.Name = "toolStripButton_Open";
            this.toolStripButton_Open.Click += new System.EventHandler(this.toolStripButton_Open_Click);
            // 
            // toolStripButton_Save
            // 
            resources.ApplyResources(this.toolStripButton_Save, "toolStripButton_Save");
            this.toolStripButton_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Save.Image = global::LADataEditor.Properties.Resources.save_icon;
            this.toolStripButton_Save.Name = "toolStripButton_Save";
            this.toolStripButton_Save.Click += new System.EventHandler(this.toolStripButton_Save_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButton_Inport
            // 
            resources.ApplyResources(this.toolStripButton_Inport, "toolStripButton_Inport");
            this.toolStripButton_Inport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Inport.Image = global::LADataEditor.Properties.Resources.inport_icon;
            this.toolStripButton_Inport.Name = "toolStripButton_Inport";
            this.toolStripButton_Inport.Click += new System.EventHandler(this.toolStripButton_Inport_Click);
            // 
            // toolStripButton_Export
            // 
            resources.ApplyResources(this.toolStripButton_Export, "toolStripButton_Export");
            this.toolStripButton_Export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Export.Image = global::LADataEditor.Properties.Resources.export_icon;
            this.toolStripButton_Export.Name = "toolStripButton_Export";
            this.toolStripButton_Export.Click += new System.EventHandler(this.toolStripButton_Export_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripButton_PtnCopy
            // 
            resources.ApplyResources(this.toolStripButton_PtnCopy, "toolStripButton_PtnCopy");
            this.toolStripButton_PtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PtnCopy.Image = global::LADataEditor.Properties.Resources.p_copy;
            this.toolStripButton_PtnCopy.Name = "toolStripButton_PtnCopy";
            this.toolStripButton_PtnCopy.Click += new System.EventHandler(this.toolStripButton_PtnCopy_Click);
            // 
            // toolStripButton_PtnCut
            // 
            resources.ApplyResources(this.toolStripButton_PtnCut, "toolStripButton_PtnCut");
            this.toolStripButton_PtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PtnCut.Image = global::LADataEditor.Properties.Resources.p_cut;
            this.toolStripButton_PtnCut.Name = "toolStripButton_PtnCut";
            this.toolStripButton_PtnCut.Click += new System.EventHandler(this.toolStripButton_PtnCut_Click);
            // 
            // toolStripButton_PtnPaste
            // 
            resources.ApplyResources(this.toolStripButton_PtnPaste, "toolStripButton_PtnPaste");
            this.toolStripButton_PtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PtnPaste.Image = global::LADataEditor.Properties.Resources.p_paste;
            this.toolStripButton_PtnPaste.Name = "toolStripButton_PtnPaste";
            this.toolStripButton_PtnPaste.Click += new System.EventHandler(this.toolStripButton_PtnPaste_Click);
            // 
            // toolStripButton_PtnInsrt
            // 
            resources.ApplyResources(this.toolStripButton_PtnInsrt, "toolStripButton_PtnInsrt");
            this.toolStripButton_PtnInsrt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PtnInsrt.Image = global::LADataEditor.Properties.Resources.p_insert;
            this.toolStripButton_PtnInsrt.Name = "toolStripButton_PtnInsrt";
            this.toolStripButton_PtnInsrt.Click += new System.EventHandler(this.toolStripButton_PtnInsrt_Click);
            // 
            // toolStripButton_PtnCpyInsrt
            // 
            resources.ApplyResources(this.toolStripButton_PtnCpyInsrt, "toolStripButton_PtnCpyInsrt");
            this.toolStripButton_PtnCpyInsrt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PtnCpyInsrt.Image = global::LADataEditor.Properties.Resources.p_copyinsert;
            this.toolStripButton_PtnCpyInsrt.Name = "toolStripButton_PtnCpyInsrt";
            this.toolStripButton_PtnCpyInsrt.        Click += new System.EventHandler(this.toolStripButton_PtnCpyInsrt_Click);
            // 
            // toolStripButton_PtnDel
            // 
            resources.ApplyResources(this.toolStripButton_PtnDel, "toolStripButton_PtnDel");
            this.toolStripButton_PtnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PtnDel.Image = global::LADataEditor.Properties.Resources.p_delete;
            this.toolStripButton_PtnDel.Name = "toolStripButton_PtnDel";
            this.toolStripButton_PtnDel.Click += new System.EventHandler(this.toolStripButton_PtnDel_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.Image = global::LADataEditor.Properties.Resources.logo;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Checked = true;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.versionNoLabel);
            this.Controls.Add(this.modelNameLabel);
            this.Controls.Add(this.progressStatusLabel);
            this.Controls.Add(this.progressBarStatus);
            this.Controls.Add(this.btnReceivefromProduct);
            this.Controls.Add(this.btnSendtoProduct);
            this.Controls.Add(this.tabControlModeSetting);
            this.Controls.Add(this.lbLAVersion);
            this.Controls.Add(this.lbLAModel);
            this.Controls.Add(this.picAlrevan);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.tabControlModeSetting.ResumeLayout(false);
            this.tabPageProductCommon.ResumeLayout(false);
            this.tabPageProductCommon.PerformLayout();
            this.tabPageSignalMode.ResumeLayout(false);
            this.tabPageSignalMode.PerformLayout();
            this.tabPageSmartMode.ResumeLayout(false);
            this.tabPageSmartMode.PerformLayout();
            this.groupPreviewProduct.ResumeLayout(false);
            this.groupPatternEditor.ResumeLayout(false);
            this.groupPatternEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColorPalette)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStopPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPattern)).EndInit();
            this.groupSinePattern.ResumeLayout(false);
            this.groupSinePattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSineColorPalette)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupPreview.ResumeLayout(false);
            this.groupPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSmartModeBuzzer)).EndInit();
            this.groupPreviewSetting.ResumeLayout(false);
            this.groupPreviewSetting.PerformLayout();
            this.groupSetting.ResumeLayout(false);
            this.groupSetting.PerformLayout();
            this.groupLightRepeatSetting.ResumeLayout(false);
            this.groupStopPattern.ResumeLayout(false);
            this.groupStopPattern.PerformLayout();
            this.groupTimeSpanSettiing.ResumeLayout(false);
            this.groupTimeSpanSettiing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlrevan)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
