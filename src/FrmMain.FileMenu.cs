/*
 * Runs the main editor window's start-up and shutdown, plus its File, Group and Pattern menu
 * commands, all working on the shared settingData object. Loading reads the application settings,
 * applies the UI culture, builds the constant list and colour palette, then lets FrmStart supply
 * the first data set and records backupData as the byte baseline. Closing, Read and Import call
 * updateSettingParameter and checkEditData first. When the data is valid they call
 * deleteNeedlessData and compare settingData.CreateSaveData with backupData to detect unsaved
 * edits, and setEditDataFormat puts the data back into its editing form afterwards. Save and
 * Export refuse invalid data outright, while the Paint handlers recompute which copy, cut, paste
 * and insert-copy items are enabled from the current selection state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LADataEditor.Data;
using LADataEditor.Device;
using LADataEditor.Properties;

namespace LADataEditor
{
    public partial class FrmMain : Form
    {
        #region 定数定義
        private int GRID_ROW_HEADER_WIDTH = 110;      // カスタムパターン表グリッドのRowHeaderの幅 2020.4.25
        private int GRID_COLUMN_WIDTH = 100;          // カスタムパターン表グリッドのColumn幅 2020.5.1
        private int GRID_WIDTH_TYPE = 414;            // カスタムパターン表グリッドの幅(Type:Time) 2021.7.8
        private int GRID_WIDTH_TYPE_3 = 520;          // カスタムパターン表グリッドの幅(Type:Group_Time) 2021.9.16
        #endregion
 
        #region メンバ変数
        /// <summary>Fileの絶対パス(UTF-16) プログラム起動パスを含む</summary>
        private string loadFilePath = string.Empty;
        /// <summary>
        /// Set once in the constructor from Application.StartupPath, the folder the executable was
        /// started from.
        /// </summary>
        protected string appFolderPath = string.Empty;
        /// <summary>Fileの絶対パス(UTF-16) プログラム起動パスを含まない</summary>
        protected string readFilePath = string.Empty;
        /// <summary>
        /// Holds defaults until FrmMain_Load replaces it with what XmlControl.Load returns; its
        /// LanguageSetting decides the UI culture.
        /// </summary>
        private AppSettings appSettings = new AppSettings();
        /// <summary>
        /// Prepared by initializeColorPaletteManager during loading; if that fails the form closes
        /// before any data is shown.
        /// </summary>
        protected ColorPaletteManager colorPaletteManager = new ColorPaletteManager();
        private bool isAddOnEditOff = true;
        protected string versionNo = string.Empty;
        protected string modelName = string.Empty;

        /// <summary>プレビュー3ステップ、5ステップの時間%が100%になるためのカウント値</summary>
        protected List<int> productStepCounts = new List<int>() { 3, 5 };
        private Simulation.SimulationCommand simCommandLA = Simulation.SimulationCommand.STOP;
        protected FlashWriterUSB usbWriter = new FlashWriterUSB();

        private System.Windows.Forms.Timer autoTriggerTimer = new System.Windows.Forms.Timer();
        #endregion

        /// <summary>
        /// Only builds the controls and records the start-up folder; settings, culture and data are
        /// set up later in FrmMain_Load.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            this.appFolderPath = Application.StartupPath;
        }

        #region イベントハンドラ
        /// <summary>
        /// フォームロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The application settings are read first because the language they hold must be
            // applied before any localized text is used.
            XmlControl configControll = new XmlControl();
            this.appSettings = configControll.Load();

            // A settings file without a language section yields a null LanguageSetting; a fresh
            // one is put in so that reading Language on the next lines cannot throw a
            // NullReferenceException.
            if (this.appSettings.LanguageSetting == null)
            {
                this.appSettings.LanguageSetting = new LanguageSetting();
            }

            string language = this.appSettings.LanguageSetting.Language;

            // The culture is applied to the thread and to Resources before any resource string or
            // initializeResource is used, so messages and control texts come out in the chosen
            // language; an unknown culture name makes the CultureInfo constructor throw.
            CultureInfo cul = new CultureInfo(language);   // 2018.07.20
            Thread.CurrentThread.CurrentUICulture = cul;
            Resources.Culture = cul;

            // The constant list is built once here, before the palette, the start dialog and the
            // editor controls are set up.
            ConstantList.CreateList();   //定数リストを作成 2020.4.1

            // A failed palette set-up stops loading here: the error is shown, the form closes and
            // the start dialog never opens.
            Result result = this.initializeColorPaletteManager();

            if (result.IsFailure)
            {
                string message = Resources.MsgErr_08;
                string detail = string.Empty;

                // For FileNotFound the message is followed by the result's Parameter on its own
                // line; any other failure appends the full Result text after a blank line.
                if (result.ErrorCode == Result.Code.FileNotFound)
                {
                    detail = $"{message}\n{result.Parameter}";
                }
                else
                {
                    detail = $"{message}\n\n{result.ToString()}";
                }
                MessageBox.Show(detail, Resources.MsgTitle_03, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Close is followed by return so none of the later initialisation runs against a
                // closing form.
                Close();
                return;
            }

            // Resources are applied to the controls only after the culture has been set above.
            this.initializeResource(this, null);

            this.toolStripMenuItemLanguage.Visible = true;
            // The main form is shown before the modal FrmStart so that the start dialog has a
            // visible owner.
            Show();
            
            FrmStart frmStart = new FrmStart();
            DialogResult ret = frmStart.ShowDialog(this);

            if (ret == DialogResult.OK)
            {
                // Both path fields take the same value from the start dialog; Save and Export
                // later base their proposed folder and file name on readFilePath.
                this.readFilePath = frmStart.GetReadFilePath;
                loadFilePath = frmStart.GetReadFilePath;
                this.settingData = frmStart.GetSettingData;
                // settingData must be assigned before setEditDataFormat and
                // detectColorInformation, since both work on it.
                setEditDataFormat();
                detectColorInformation();

                // backupData becomes the baseline that closing, Read and Import compare against:
                // the raw file bytes when an existing file was chosen, otherwise the serialized
                // form of the new settings.
                if ((frmStart.IsNewData) == false)
                {
                    backupData = frmStart.GetLoadFileData;
                }
                else
                {
                    backupData = settingData.CreateSaveData();
                }
            }
            else if (ret != DialogResult.OK)
            {
                // Any result other than OK from the start dialog, including Cancel, closes the
                // window without initialising the editor.
                Close();
                return;
            }

            // initializeSetting runs only after a data set is in place; the enable states assigned
            // below then override whatever it leaves on those controls.
            this.initializeSetting();

            // プレビュー動作中にUSB①出力パターン送信・プレビューパターン受信ボタンを操作しないようにここで無効にする 2019.10.29
            btnSendtoProduct.Enabled = false;
            btnReceivefromProduct.Enabled = false;
            groupPreviewProduct.Enabled = false;
            toolStripMenuItemSendtoProduct.Enabled = false;
            toolStripMenuItemReceivefromProduct.Enabled = false;

 
            // パターン挿入削除はじめは無効 2020.5.6
            insertPtnToolStripMenuItem.Enabled = false;
            deletePtnToolStripMenuItem.Enabled = false;
            toolStripButton_PtnInsrt.Enabled = false;
            toolStripButton_PtnDel.Enabled = false;

            // パターン挿入路デーたは初めは無効 2020.6.1
            insertCopyPtnToolStripMenuItem.Enabled = false;
            toolStripButton_PtnCpyInsrt.Enabled = false;

            // パターンコピー 初めは無効 2020.6.24
            toolStripButton_PtnPaste.Enabled = false;
            toolStripButton_PtnCut.Enabled = false;
            // Copy starts enabled while paste and cut start disabled; the two Paint handlers later
            // recompute the paste, copy, cut and insert-copy states whenever those menus are
            // drawn.
            toolStripButton_PtnCopy.Enabled = true;
            cutPtnToolStripMenuItem.Enabled = false;

            // ColorPaletteを適応色モードにする 2020.08.20
            setColorPaletteUseMode(true);
            // These dictionaries are created once per load and released in FrmMain_FormClosing
            // only when the close is not cancelled.
            createSendProgressMessageDictionary();
            createReceiveProgressMessageDictionary();
            createErrorMessageDictionary();

            // The wait cursor covers the connection check done by updateConnectionStatus, and the
            // default cursor is put back after it returns.
            Cursor = Cursors.WaitCursor;
            updateConnectionStatus(true);
            Cursor = Cursors.Default;

            // Device通知発生時の自画面呼び出しのため、Form Loadが成功した際にHandleを保持
            bool success = registerDeviceNotification();
            // A failed registration is only traced; loading continues, so the form works without
            // device notifications.
            if (success == false)
            {
                Trace.WriteLine($"### [{nameof(FrmMain_Load)}] Failed to register Handle.");
            }
        }

        /// <summary>
        /// Decides whether the window may close: it blocks while isProcessing is set, asks before
        /// discarding invalid or unsaved data, and on an accepted close sends a preview stop when
        /// needed and releases the device registration and message dictionaries.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isProcessing)  // モード設定シミュレーション送信停止ボタン動作中は画面とじる不可 2019.06.21 add
            {
                e.Cancel = true;    // Cancel true で画面を閉じない
                return;
            }
            try
            {
                // The UI values are pushed into settingData first so that checkEditData and the
                // byte comparison see what is on screen.
                updateSettingParameter();
                Result result = checkEditData();

                // Invalid data is not compared for changes; the user is only warned, OK lets the
                // window close without saving and Cancel keeps it open.
                if (result.IsFailure)   // データ準備できてない
                {
                    string errorCode = getDataCheckErrorMessageDetails(result);
                    string detail = string.Empty;

                    // An empty string from getDataCheckErrorMessageDetails gives the bare message;
                    // otherwise MsgOptionErrorCodeFormat combines the message with the error
                    // details.
                    if (string.IsNullOrEmpty(errorCode))
                    {
                        detail = Resources.MsgConf_17;
                    }
                    else
                    {
                        detail = string.Format(Resources.MsgOptionErrorCodeFormat, Resources.MsgConf_17, errorCode);
                    }

                    DialogResult dlgRet = MessageBox.Show(detail
                        , Resources.App_FileDialog_SavSettingFile, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (DialogResult.OK != dlgRet)
                    {
                        e.Cancel = true;    // Cancel true で画面を閉じない
                        // When the close is cancelled, the data is returned to its editing form
                        // before the user continues.
                        setEditDataFormat();    //2020.5.26
                        return;
                    }
                }
                else
                {
                    // The data is trimmed to the same form as backupData before serializing, so
                    // unused entries do not count as a change.
                    deleteNeedlessData();

                    byte[] currentData = settingData.CreateSaveData();
                    // SequenceEqual compares element by element and also reports a length
                    // difference, so any changed, added or removed byte triggers the save
                    // question; OK then closes and discards the edits.
                    if (backupData.SequenceEqual(currentData) == false)
                    {
                        DialogResult dlgRet =
                            MessageBox.Show(Resources.MsgConf_02, Resources.App_FileDialog_SavSettingFile,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (DialogResult.OK != dlgRet)
                        {
                            e.Cancel = true;    // Cancel true で画面を閉じない
                            setEditDataFormat();    //2020.5.26
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            if (e.Cancel == false)    // 画面を閉じる時は各必要なものを破棄
            {
                // The stop request is sent only while btnPPClearInput is enabled; otherwise no
                // preview command goes to the device on exit.
                if (this.btnPPClearInput.Enabled)   // プレビューストップコマンド送信
                {
                    sendPreviewStopRequestCommand();
                }

                // Unregistering and releasing the dictionaries happen only on an accepted close; a
                // cancelled close keeps them for continued use.
                unregisterDeviceNotification();    // Device通知解除

                destroyProgressMessageDictionary();
                destroyErrorMessageDictionary();
            }
        }

        /// <summary>
        /// Each tick hands control to changeSimulationContorol; the handler keeps no state of its
        /// own.
        /// </summary>
        private void timerSimScan_Tick(object sender, EventArgs e)
        {
            this.changeSimulationContorol();
        }

        /// <summary>
        /// Both pattern grids route key presses to the same gridKeyDown, which receives the grid as
        /// sender.
        /// </summary>
        private void dataGridPattern_KeyDown(object sender, KeyEventArgs e)
        {
            gridKeyDown(sender, e);
        }
        private void dataGridStopPattern_KeyDown(object sender, KeyEventArgs e)
        {
            gridKeyDown(sender, e);
        }

        /// <summary>
        /// TabControl 選択更新イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlModeSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The question appears only while a simulation object exists and reports
            // IsRunSiulation; otherwise the tab change simply happens.
            if ((this.simulation != null) && (this.simulation.IsRunSiulation))
            {
                DialogResult ret = MessageBox.Show(Resources.MsgConf_19, Resources.MsgTitle_07,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (ret == DialogResult.OK)
                {
                    // OK only sets the STOP command on the simulation; the newly chosen tab stays
                    // selected.
                    this.simulation.SimCommand = Simulation.SimulationCommand.STOP;
                }
                else if (ret == DialogResult.Cancel)
                {
                    // Cancel puts the SmartModeSetting tab back. The handler is detached while
                    // SelectedIndex is set in code, because that assignment raises
                    // SelectedIndexChanged again and would show the question a second time; it is
                    // reattached right after.
                    this.tabControlModeSetting.SelectedIndexChanged -=
                        new System.EventHandler(this.tabControlModeSetting_SelectedIndexChanged);
                    this.tabControlModeSetting.SelectedIndex = (int)SelectTabIndex.SmartModeSetting;
                    this.tabControlModeSetting.SelectedIndexChanged +=
                        new System.EventHandler(this.tabControlModeSetting_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// メニュー 新規作成クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemCreateNewData_Click(object sender, EventArgs e)
        {
            // Any pending copy state is cleared first, as in the other menu commands here.
            this.releaseCopyStatus();

            DialogResult ret = DialogResult.Cancel;

            // Only OK continues; the current data is replaced without the unsaved-change
            // comparison used by Read and Import.
            ret = MessageBox.Show(Resources.MsgConf_09, toolStripMenuItemCreateNewData.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (DialogResult.OK != ret)
            {
                return;
            }

            FrmSelectModel frmSelectModel = new FrmSelectModel();
            ret = frmSelectModel.ShowDialog(this);
            if (ret == DialogResult.OK)
            {
                // The chosen model number is written into settingData before the default file is
                // created or loaded.
                this.settingData.CommonData.ProductType = frmSelectModel.GetKindNo;

                // Application.StartupPath is an absolute path, so Path.Combine returns its second
                // argument unchanged and the file used is default.dat in the start-up folder.
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Application.StartupPath + @"\default.dat");
                // When default.dat does not exist it is written from SetDefault, so loadDataFile
                // below has a file to read.
                if (File.Exists(path) == false)
                {
                    this.settingData.SetDefault();
                    this.settingData.Save(path);
                }

                bool success = false;
                try
                {
                    // The file bytes are discarded here; an exception from loading is shown
                    // together with the path and ends the command.
                    success = loadDataFile(path, out _);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n\r\n" + path, toolStripMenuItemCreateNewData.Text + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                

                if (success == true)
                {
                    // The new data starts with an empty Mode2 list, and Mode2Type follows the
                    // smart-mode combo box: index 0 gives type 1, and index 2 gives type 3.
                    settingData.Mode2Data.DataList = new ObservableCollection<Mode2ItemBase>();
                    settingData.Mode2Data.Mode2Type = (byte)(this.comboSmartMode.SelectedIndex + 1);

                    if (File.Exists(path) == false)
                    {
                        this.settingData.SetDefault();
                        this.settingData.Save(path);
                    }

                    setEditDataFormat();
                    // the backup in the trimmed form that closing and Open compare with, then the full form again for editing
                    deleteNeedlessData();
                    // backupData is taken between deleteNeedlessData and setEditDataFormat, so it
                    // is in the trimmed form that later comparisons produce.
                    this.backupData = settingData.CreateSaveData();
                    setEditDataFormat();

                    // After the controls are re-initialised, the view switches to the
                    // ProductCommonSetting tab.
                    this.initializeSetting();
                    this.tabControlModeSetting.SelectedIndex = (int)SelectTabIndex.ProductCommonSetting;
                    return;
                }
                else if (success == false)
                {
                    // A false return from loadDataFile shows the load error with the path and ends
                    // the command.
                    MessageBox.Show(Resources.MsgErr_08 + "\r\n\r\n" + path, toolStripMenuItemCreateNewData.Text + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
        }

        /// <summary>
        /// メニュー 読込みクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemRead_Click(object sender, EventArgs e)
        {
            // Read follows the same order as closing: clear the copy state, push UI values,
            // validate, then either warn about invalid data or compare with backupData.
            this.releaseCopyStatus();

            DialogResult ret = DialogResult.Cancel;
            this.updateSettingParameter();
            Result result = this.checkEditData();

            // Invalid data only produces a warning; OK proceeds to the file dialog, where a
            // successfully loaded file replaces the invalid edits.
            if (result.IsFailure)   // データ準備できてない
            {
                string menu = toolStripMenuItemRead.Text;
                // エラーコードを取得する
                string errorCode = getDataCheckErrorMessageDetails(result);
                string detail = string.Empty;

                if (string.IsNullOrEmpty(errorCode))
                {
                    detail = Resources.MsgConf_18;
                }
                else
                {
                    detail = string.Format(Resources.MsgOptionErrorCodeFormat, Resources.MsgConf_18, errorCode);
                }

                ret = MessageBox.Show(detail, menu, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (DialogResult.OK != ret)
                {
                    return;
                }
            }
            else
            {
                deleteNeedlessData();

                byte[] currentData = settingData.CreateSaveData();
                // Any byte difference from backupData asks for confirmation before the edits are
                // discarded.
                if (backupData.SequenceEqual(currentData) == false)
                {
                    string msg = Resources.MsgConf_08;
                    string menu = toolStripMenuItemRead.Text;
                    ret = MessageBox.Show(msg, menu, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (DialogResult.OK != ret)
                    {
                        return;
                    }
                }
            }

            // Only .dat files are offered; Import uses .dts files instead.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Dat Files |*.dat";
            ret = dialog.ShowDialog(this);
            if (ret == DialogResult.OK)
            {
                byte[] fileByteData;
                bool success = true;

                try
                {
                    // loadDataFile hands back the raw file bytes through the out parameter; they
                    // are used only when it returns true.
                    success = loadDataFile(dialog.FileName, out fileByteData);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n\r\n" + dialog.FileName, toolStripMenuItemRead.Text + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // the file is refused: the data being edited goes back to its full form, as after Cancel
                    this.setEditDataFormat();
                    return;
                }


                if (success == true)
                {
                    // On success the file path and its raw bytes become the new reference, so
                    // later comparisons measure edits against this file.
                    this.readFilePath = dialog.FileName;
                    loadFilePath = dialog.FileName;
                    backupData = fileByteData;

                    // Mode2Type is taken from the file bytes before setEditDataFormat reshapes the
                    // data for editing.
                    settingData.Mode2Data.SetMode2type(fileByteData);

                    setEditDataFormat();

                    this.detectColorInformation();

                    string title = toolStripMenuItemRead.Text;
                    string message = string.Format("{0}\n\n{1}", Resources.MsgComplete_02, dialog.FileName);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The success message is shown before initializeSetting refreshes the controls
                    // and the ProductCommonSetting tab is selected.
                    this.initializeSetting();
                    this.tabControlModeSetting.SelectedIndex = (int)SelectTabIndex.ProductCommonSetting;
                    return;
                }
                else if (success == false)
                {
                    MessageBox.Show(Resources.MsgErr_08 + "\r\n\r\n" + dialog.FileName, toolStripMenuItemRead.Text + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.setEditDataFormat();
                    return;
                }
            }

            // Reached when the open dialog is cancelled; the data is returned to its editing form,
            // as in the failure branches above.
            this.setEditDataFormat();
        }

        /// <summary>
        /// メニュー 保存クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            // Save validates after pushing UI values; unlike Read, it offers no choice to continue
            // with invalid data.
            this.releaseCopyStatus();
            updateSettingParameter();

            // データ準備
            Result result = this.checkEditData();

            // Invalid data shows the error and nothing is written.
            if (result.IsFailure)
            {
                string errorCode = getDataCheckErrorMessageDetails(result);
                string detail = string.Empty;

                if (string.IsNullOrEmpty(errorCode))
                {
                    detail = Resources.MsgErr_13;
                }
                else
                {
                    detail = string.Format(Resources.MsgOptionErrorCodeFormat, Resources.MsgErr_13, errorCode);
                }
                MessageBox.Show(detail, toolStripMenuItemSave.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            SaveFileDialog dialog = new SaveFileDialog();

            FileInfo fileInfo = null;

            // The dialog starts in the folder of the last read or saved file, or in the
            // executable's folder when no file has been used.
            if (this.readFilePath != string.Empty)
            {
                fileInfo = new System.IO.FileInfo(readFilePath);
                dialog.InitialDirectory = fileInfo.DirectoryName;
            }
            else
            {
                dialog.InitialDirectory =
                    Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            }

            dialog.Filter = Resources.App_FileDialog_SettingFile_Filter;
            dialog.Title = Resources.App_FileDialog_SavSettingFile;
            if (string.Empty != readFilePath)
            {
                if (string.Empty != readFilePath)
                {
                    // A name taken from a .dts file is proposed with .dat instead, so 'group.dts'
                    // becomes 'group.dat'; any other name is proposed as it is.
                    if (fileInfo.Extension == ".dts")
                    {
                        dialog.FileName = fileInfo.Name.Replace(".dts", ".dat");
                    }
                    else
                    {
                        dialog.FileName = fileInfo.Name;
                    }
                }
            }
            else
            {
                // Without a previous file, the proposed name is the current date as eight digits
                // (year, month and day) followed by .dat.
                dialog.FileName = string.Format("{0:yyyyMMdd}.dat", DateTime.Now);
            }

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // saveDataFile reports the number of errors; any count above zero shows MsgErr_07 and
            // keeps the previous readFilePath.
            int errCount = this.saveDataFile(dialog.FileName);
            
            if(errCount > 0)
            {
                MessageBox.Show(Resources.MsgErr_07, toolStripMenuItemSave.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Only a save with no errors makes the new file the one later dialogs start from.
                this.readFilePath = dialog.FileName;
            }
        }

        /// <summary>
        /// メニュー 取込みクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemImport_Click(object sender, EventArgs e)
        {
            this.releaseCopyStatus();

            DialogResult ret = DialogResult.Cancel;

            // 標準モードにImport出来ないように 2019.05.22
            if(this.settingData.Mode2Data.Mode2Type == Mode2Info.Type1)
            {
                MessageBox.Show(Resources.MsgErr_18, Resources.MsgTitle_03, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Validation and the unsaved-change check follow the same pattern as Read.
            updateSettingParameter();
            Result result = checkEditData();

            if (result.IsFailure)   // データ準備できてない
            {
                string menu = toolStripMenuItemImport.Text;
                // エラーコードを取得する
                string errorCode = getDataCheckErrorMessageDetails(result);
                string detail = string.Empty;

                if (string.IsNullOrEmpty(errorCode))
                {
                    detail = Resources.MsgConf_18;
                }
                else
                {
                    detail = string.Format(Resources.MsgOptionErrorCodeFormat, Resources.MsgConf_18, errorCode);
                }

                ret = MessageBox.Show(detail, menu, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (DialogResult.OK != ret)
                {
                    return;
                }
            }
            else
            {
                deleteNeedlessData();

                byte[] currentData = settingData.CreateSaveData();
                if (backupData.SequenceEqual(currentData) == false)
                {
                    string msg = Resources.MsgConf_08;
                    string menu = toolStripMenuItemImport.Text;

                    ret = MessageBox.Show(msg, menu, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (DialogResult.OK != ret)
                    {
                        // Cancelling here returns the trimmed data to its editing form.
                        this.setEditDataFormat();
                        return;
                    }
                }
            }

            OpenFileDialog dialog = new OpenFileDialog();
            // Only .dts files are offered; importDataFile reads one group item from such a file.
            dialog.Filter = "Dts Files |*.dts";
            ret = dialog.ShowDialog(this);
            if (ret == DialogResult.OK)
            {
                // The paths are updated as soon as a file is chosen, before the file is read.
                this.readFilePath = dialog.FileName;
                loadFilePath = dialog.FileName;
                byte[] fileByteData;
                Mode2ItemBase importData = null;
                Result fileioResult = Result.OK;

                try
                {
                    // importDataFile returns a Result and gives the file bytes and the decoded
                    // group item through out parameters.
                    fileioResult = importDataFile(dialog.FileName, out fileByteData, out importData);

                    if (fileioResult.IsFailure)
                    {
                        // ReadError and TypeDifference each have their own message, and any other
                        // failure code returns without a message; every failure, thrown or
                        // returned, restores the editing form first.
                        if(fileioResult.ErrorCode == Result.Code.ReadError)
                        {
                            MessageBox.Show(Resources.MsgErrCode_ReadError + "\r\n\r\n" + dialog.FileName, toolStripMenuItemImport.Text + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else if (fileioResult.ErrorCode == Result.Code.TypeDifference)
                        {
                            MessageBox.Show(Resources.MsgErrCode_TypeDifference + "\r\n\r\n" + dialog.FileName, toolStripMenuItemImport.Text + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        this.setEditDataFormat();

                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n\r\n" + dialog.FileName, toolStripMenuItemImport.Text + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    this.setEditDataFormat();

                    return;
                }


                // The group chooser opens in Import mode with the currently selected smart-mode
                // index; Cancel abandons the import without changing the data.
                FrmSelectGroup frmSelectGroup = new FrmSelectGroup(FrmSelectGroup.Kind.Import, 15, smartModeDataIndex);
                ret = frmSelectGroup.ShowDialog();
                if (ret == DialogResult.Cancel)
                {
                    this.setEditDataFormat();
                    return;
                }

                // The imported item is marked as used and replaces the entry at the chosen index
                // in DataList.
                int groupNo = frmSelectGroup.GetGroupNo;
                importData.DataUse = true;
                this.settingData.Mode2Data.DataList[groupNo] = importData;
                this.settingData.Mode2Data.ReNumber();
                // Mode2Type of Mode2Data is set from the imported item's Type.
                this.settingData.Mode2Data.Mode2Type = (byte)importData.Type;


                setEditDataFormat();

                this.detectColorInformation();

                string title = toolStripMenuItemImport.Text;
                string message = string.Format("{0}\n\n{1}", Resources.MsgComplete_06, dialog.FileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The smart-mode display and preview colours are refreshed to show the imported
                // group.
                displaySmartModeParameter();
                setPreviewPicColor();
            }
            else
            {
                // A cancelled open dialog returns the data to its editing form.
                this.setEditDataFormat();
            }
        }

        /// <summary>
        /// メニュー Export
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemExport_Click(object sender, EventArgs e)
        {
            this.releaseCopyStatus();

            // 標準モードにExport出来ないように 2019.05.22
            if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type1)
            {
                MessageBox.Show(Resources.MsgErr_18, Resources.MsgTitle_03, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            updateSettingParameter();

            // Invalid data shows the error and stops before the group chooser opens.
            Result result = this.checkEditData();

            if (result.IsFailure)
            {
                string errorCode = getDataCheckErrorMessageDetails(result);
                string detail = string.Empty;

                if (string.IsNullOrEmpty(errorCode))
                {
                    detail = Resources.MsgErr_13;
                }
                else
                {
                    detail = string.Format(Resources.MsgOptionErrorCodeFormat, Resources.MsgErr_13, errorCode);
                }

                MessageBox.Show(detail, toolStripMenuItemExport.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DialogResult ret;
            // The group chooser opens in Export mode; the index it returns selects which group
            // exportDataFile writes.
            FrmSelectGroup frmSelectGroup = new FrmSelectGroup(FrmSelectGroup.Kind.Export, 15, smartModeDataIndex);
            ret = frmSelectGroup.ShowDialog();
            if (ret == DialogResult.Cancel)
            {
                return;
            }
            int groupNo = frmSelectGroup.GetGroupNo;

            SaveFileDialog dialog = new SaveFileDialog();
            FileInfo fileInfo = null;

            if (this.readFilePath != string.Empty)
            {
                fileInfo = new FileInfo(readFilePath);
                dialog.InitialDirectory = fileInfo.DirectoryName;
            }
            else
            {
                dialog.InitialDirectory =
                    Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            }

            dialog.Filter = Resources.App_FileDialog_ExportFile_Filter;
            dialog.Title = Resources.App_FileDialog_ExportFile;
            if (string.Empty != readFilePath)
            {
                // A name taken from a .dat file is proposed as .dts, so 'setting.dat' becomes
                // 'setting.dts'; without a previous file, the date-based default ends in .dts.
                if (fileInfo.Extension == ".dat")
                {
                    dialog.FileName = fileInfo.Name.Replace(".dat", ".dts");
                }
                else
                {
                    dialog.FileName = fileInfo.Name;
                }
            }
            else
            {
                dialog.FileName = string.Format("{0:yyyyMMdd}.dts", DateTime.Now);
            }

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // exportDataFile writes the chosen group and reports the number of errors; a count
            // above zero shows MsgErr_07 and returns the data to its editing form.
            int errCount = this.exportDataFile(groupNo, dialog.FileName);
            if (errCount > 0)
            {
                MessageBox.Show(Resources.MsgErr_07, toolStripMenuItemExport.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.setEditDataFormat();
            }
            else
            {
                string title = toolStripMenuItemExport.Text;
                string message = string.Format("{0}\n\n{1}", Resources.MsgComplete_05, dialog.FileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // After a successful export, readFilePath points at the .dts file, so the next
                // Save proposes the same name with .dat.
                this.readFilePath = dialog.FileName;
            }
        }

        /// <summary>
        /// Stripの「グループ」Paintイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void groupToolStripMenuItem_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is recomputed while the Group menu is hidden.
            if (groupToolStripMenuItem.Visible == false)
                return;

            // Group copy is enabled here without any condition.
            bool isEnable = true;

            // [グループ] - [グループ・コピー]を押せるように設定 2020.5.9
            copyGrpToolStripMenuItem.Enabled = isEnable;

            // [グループ] -[グループ・ペースト]を押せるように設定 2020.5.1
            if (isEnable == false)
            {
                pasteGrpToolStripMenuItem.Enabled = isEnable;
                return;
            }
            else
            {
                // Paste group is enabled only once copyGrpData holds a copied group;
                // copyGrpToolStripMenuItem_Click sets it, and clears it again after a failed
                // check.
                if (copyGrpData == null)
                {
                    isEnable = false;
                }
                else
                {
                    isEnable = true;
                }
                pasteGrpToolStripMenuItem.Enabled = isEnable;
            }

            // [グループ] -[パターン]の生死を決める 2020.5.4
            if (selectState != SelectState.None)
            {
                // Pattern paste, in the menu and on the toolbar, is enabled for any selectState
                // other than None.
                pastePtnToolStripMenuItem.Enabled = true;
                toolStripButton_PtnPaste.Enabled = true;
            }
            else if (selectState == SelectState.None)
            {
                pastePtnToolStripMenuItem.Enabled = false;
                toolStripButton_PtnPaste.Enabled = false;
            }

            // [グループ] -[パターン]-[パターン・コピー]の生死を決める 2020.5.5
            // [グループ] -[パターン]-[パターン・カット]の生死を決める 2020.5.5
            if (selectedGridType == SelectedGridType.Pattern)
            {
                // セルコピーを行った場合は
                if (dataGridPattern.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    // On the pattern grid, a cell selection allows copy only, while a full-column
                    // selection allows both copy and cut.
                    copyPtnToolStripMenuItem.Enabled = true;
                    cutPtnToolStripMenuItem.Enabled = false;
                    toolStripButton_PtnCopy.Enabled = true;
                    toolStripButton_PtnCut.Enabled = false;
                }
                else if (dataGridPattern.SelectionMode == DataGridViewSelectionMode.FullColumnSelect)
                {
                    copyPtnToolStripMenuItem.Enabled = true;
                    cutPtnToolStripMenuItem.Enabled = true;
                    toolStripButton_PtnCopy.Enabled = true;
                    toolStripButton_PtnCut.Enabled = true;
                }
            }
            else if (selectedGridType == SelectedGridType.Stop)
            {
                // セルコピーを行った場合は // 2020.6.10
                if (dataGridStopPattern.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    // On the stop-pattern grid, cut stays disabled in both selection modes and
                    // only copy is offered.
                    copyPtnToolStripMenuItem.Enabled = true;
                    cutPtnToolStripMenuItem.Enabled = false;
                    toolStripButton_PtnCopy.Enabled = true;
                    toolStripButton_PtnCut.Enabled = false;
                }
                else if (dataGridStopPattern.SelectionMode == DataGridViewSelectionMode.FullColumnSelect)
                {
                    copyPtnToolStripMenuItem.Enabled = true;
                    cutPtnToolStripMenuItem.Enabled = false;
                    toolStripButton_PtnCopy.Enabled = true;
                    toolStripButton_PtnCut.Enabled = false;
                }
            }

        }

        // マウス右クリック[パターン]-[パターン挿入ｺﾋﾟｰ]が出現する条件
        private void patternToolStripMenuItem_Paint(object sender, PaintEventArgs e)
        {
            // Insert-copy is enabled only when dataGridPattern is in full-column selection and
            // selectState is ColCopy.
            if ((DataGridViewSelectionMode.FullColumnSelect == dataGridPattern.SelectionMode) && (SelectState.ColCopy == selectState))
            {
                insertCopyPtnToolStripMenuItem.Enabled = true;
                toolStripButton_PtnCpyInsrt.Enabled = true;
            }
            else
            {
                insertCopyPtnToolStripMenuItem.Enabled = false;
                toolStripButton_PtnCpyInsrt.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the current group: it validates first and keeps a cloned group in copyGrpData
        /// only when the check passes.
        /// </summary>
        private void copyGrpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.releaseCopyStatus();

            // Here updateSmartModeParameter, not updateSettingParameter, pushes the values before
            // checkEditData runs.
            updateSmartModeParameter();
            Result result = checkEditData();

            if (result.IsFailure)
            {
                string errorCode = getDataCheckErrorMessageDetails(result);
                string detail = string.Empty;

                if (string.IsNullOrEmpty(errorCode))
                {
                    detail = Resources.MsgErr_13;
                }
                else
                {
                    detail = string.Format(Resources.MsgOptionErrorCodeFormat, Resources.MsgErr_13, errorCode);
                }

                MessageBox.Show(detail, Resources.MsgTitle_03, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // A failed check drops any earlier copy and disables btnSmartModeGPaste, so the
                // paste menu item is also disabled the next time the Group menu is painted.
                copyGrpData = null;
                btnSmartModeGPaste.Enabled = false;
                return;
            }

            // コピー実行 2020.4.27
            copyGrpData = settingData.Mode2Data.DataList[smartModeDataIndex].Clone();
            btnSmartModeGPaste.Enabled = true;
            return;
        }

        private void pasteGrpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.releaseCopyStatus();

            // copyGrpData must not be null here; the menu item is enabled only when it is set. The
            // stored copy is cloned again for each paste rather than placed into the list itself.
            this.settingData.Mode2Data.DataList[smartModeDataIndex] = (Mode2ItemBase)((Mode2ItemBase)copyGrpData).Clone();

            // パターンを入力する 2020.5.1
            displaySmartModeParameter();
            setPreviewPicColor();
        }

        // パターン・コピー実行
        private void copyPtnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // selectedGridType picks the grid: Stop gives dataGridStopPattern, and any other value
            // gives dataGridPattern.
            DataGridView selectedGrid = (selectedGridType == SelectedGridType.Stop) ? dataGridStopPattern : dataGridPattern;

            // セルコピーの場合
            if (selectedGrid.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                // A cell selection goes to copyGridCel and a full-column selection goes to
                // copyGridCol; any other selection mode copies nothing.
                if (selectedGridType == SelectedGridType.Pattern)
                {
                    copyGridCel(dataGridPattern);
                }
                else if (selectedGridType == SelectedGridType.Stop)
                {
                    copyGridCel(dataGridStopPattern);
                }
            }
            else if (DataGridViewSelectionMode.FullColumnSelect == selectedGrid.SelectionMode)
            {
                if (selectedGridType == SelectedGridType.Pattern)
                {
                    copyGridCol(dataGridPattern);
                }
                else if (selectedGridType == SelectedGridType.Stop)
                {
                    copyGridCol(dataGridStopPattern);
                }
            }
        }

        // パターン・カット実行
        private void cutPtnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // セルカットの場合
            if (dataGridPattern.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                // The cut helpers receive the grid named by selectedGridType: cutGridCel for a
                // cell selection, and cutGridCol below for a full-column selection.
                if (selectedGridType == SelectedGridType.Pattern)
                {
                    cutGridCel(dataGridPattern);
                }
                else if (selectedGridType == SelectedGridType.Stop)
                {
                    cutGridCel(dataGridStopPattern);
                }
            }

            // パターンカットの場合
            else if (DataGridViewSelectionMode.FullColumnSelect == dataGridPattern.SelectionMode)
            {
                if (selectedGridType == SelectedGridType.Pattern)
                {
                    cutGridCol(dataGridPattern);
                }
                else if (selectedGridType == SelectedGridType.Stop)
                {
                    cutGridCol(dataGridStopPattern);
                }
            }
        }
        #endregion
    }
}
