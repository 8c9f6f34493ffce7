/*
 * Moves setting data between the editor and a USB-connected device, and keeps the form's controls
 * in step with whether that device is connected. To send, the edits are checked, saved to tmp.dat,
 * converted to tmp_ti.txt and handed to usbWriter. To receive, usbWriter writes tmp.txt, and the
 * completion handler loads that file into settingData and refreshes the editor. Both transfers
 * report back through usbWriter events, which may arrive off the UI thread and are marshalled onto
 * it. The isProcessing and isLAFirmConnecting fields decide whether the device buttons are
 * enabled, and Windows device-change messages trigger a fresh connection check. Lookup tables turn
 * progress steps and result codes into display text, and palette helpers choose colour tables for
 * group data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Threading;
using LADataEditor.Data;
using LADataEditor.Device;
using LADataEditor.Util;
using LADataEditor.Files;

namespace LADataEditor
{
    public partial class FrmMain : Form
    {
        #region Action

        /// <summary>
        /// 装置にデータを送信する
        /// </summary>
        private void sendtoProduct()
        {
            // Editing and the device buttons are both locked before anything else. Every early
            // return below re-enables editing and resets the device buttons to isLAFirmConnecting.
            // Because isProcessing is still false until the transfer starts, those resets really
            // do re-enable the buttons when the device is connected.
            releaseCopyStatus();
            setEditEnabled(false);
            setControlEnabled(false);

            // Runs before checkEditData, so the check and the save below both work on the state
            // this step leaves.
            updateSettingParameter();

            Result result = checkEditData();
            if (result.IsFailure)
            {
                // If the detail text is null or empty, only the generic MsgErr_13 is shown.
                // Otherwise the detail is placed into MsgOptionErrorCodeFormat together with
                // MsgErr_13.
                string strErr = getDataCheckErrorMessageDetails(result);
                string message = string.Empty;
                if (string.IsNullOrEmpty(strErr))
                {
                    message = Properties.Resources.MsgErr_13;
                }
                else
                {
                    message = string.Format(Properties.Resources.MsgOptionErrorCodeFormat
                        , Properties.Resources.MsgErr_13, strErr);
                }

                MessageBox.Show(message
                    , Properties.Resources.MsgTitle_03, MessageBoxButtons.OK, MessageBoxIcon.Error);
                setEditEnabled(true);
                setControlEnabled(isLAFirmConnecting);
                return;
            }

            string dataFilePath = string.Empty;
            // tmp.dat is resolved inside the application folder. The saved data is written there
            // and then read back by the text conversion further down.
            result = FileUtil.GetFilePath(appFolderPath, "tmp.dat", out dataFilePath);
            if (result.IsFailure)
            {
                MessageBox.Show(Properties.Resources.MsgErr_07
                    , toolStripMenuItemSave.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                setEditEnabled(true);
                setControlEnabled(isLAFirmConnecting);
                return;
            }

            // The user is asked to confirm only after validation and path resolution have passed,
            // so a confirmed send never fails on those checks. Any answer other than OK restores
            // the controls and sends nothing.
            DialogResult selectResult = MessageBox.Show(Properties.Resources.MsgConf_14
                , btnSendtoProduct.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (DialogResult.OK != selectResult)
            {
                setEditEnabled(true);
                setControlEnabled(isLAFirmConnecting);
                return;
            }

            // Zero means success. A positive return from saveDataFile shows the save error. An
            // exception is shown with its own message and mapped to 99, so the single non-zero
            // check after the try covers both cases. A negative return shows no message but still
            // stops the send.
            int saveResult = 0;
            try
            {
                saveResult = saveDataFile(dataFilePath);
                if (0 < saveResult)
                {
                    MessageBox.Show(Properties.Resources.MsgErr_07, 
                        toolStripMenuItemSave.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                saveResult = 99;
                MessageBox.Show(e.Message
                    , toolStripMenuItemSave.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (0 != saveResult)
            {
                setEditEnabled(true);
                setControlEnabled(isLAFirmConnecting);
                return;
            }

            string txFilePath = string.Empty;
            result = FileUtil.GetFilePath(appFolderPath, "tmp_ti.txt", out txFilePath);
            if (result.IsFailure)
            {
                MessageBox.Show(Properties.Resources.MsgErr_07
                    , toolStripMenuItemSave.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                setEditEnabled(true);
                setControlEnabled(isLAFirmConnecting);
                return;
            }
            // The saved data file is converted into tmp_ti.txt, and it is this text file, not
            // tmp.dat, that SendSettingFile transmits.
            result = TransferDataFile.CreateLATextFile(dataFilePath, txFilePath);
            if (result.IsFailure)
            {
                MessageBox.Show(Properties.Resources.MsgErr_07
                    , toolStripMenuItemSave.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                setEditEnabled(true);
                setControlEnabled(isLAFirmConnecting);
                return;
            }

            // While isProcessing is true, setControlEnabled forces the device buttons off whatever
            // it is passed. Device-change handling during the transfer therefore cannot re-enable
            // them. Only the completion handler clears the flag.
            this.isProcessing = true;
            setEditEnabled(false);

            // Handlers are attached before the send starts, so events raised as soon as
            // SendSettingFile begins are not missed. Each subscription is removed again in the
            // completion handler, so repeated sends do not stack handlers. Removing with a freshly
            // built delegate works because delegates compare equal when their target and method
            // match.
            this.usbWriter.ProgressNotifyEvent += new EventHandler<FlashWriterUSB.ProgressNotifyEventArgs>(FlashWriterUSB_ProgressNotifyEvent);
            this.usbWriter.SendCompleteEvent += new EventHandler<FlashWriterUSB.CompleteEventArgs>(FlashWriterUSB_SendCompletedEvent);
            result = this.usbWriter.SendSettingFile(txFilePath, this.appFolderPath);
            // If the send cannot start, no completion event will come. The handlers are detached
            // here, and the completion handler is called directly with the failure, so the same
            // cleanup and error message run as for a failed transfer.
            if (result.IsFailure)
            {
                this.usbWriter.ProgressNotifyEvent -= new EventHandler<FlashWriterUSB.ProgressNotifyEventArgs>(FlashWriterUSB_ProgressNotifyEvent);
                this.usbWriter.SendCompleteEvent -= new EventHandler<FlashWriterUSB.CompleteEventArgs>(FlashWriterUSB_SendCompletedEvent);
                FlashWriterUSB_SendCompletedEvent(this.usbWriter, new FlashWriterUSB.CompleteEventArgs(result));
            }
        }

        /// <summary>
        /// 装置からデータを受信する
        /// </summary>
        private void receivefromProduct()
        {
            // Uses the same locking as a send but does no data check, because a successful receive
            // replaces the editor's data.
            releaseCopyStatus();
            setEditEnabled(false);
            setControlEnabled(false);

            DialogResult selectResult = MessageBox.Show(Properties.Resources.MsgConf_15
                , btnReceivefromProduct.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (DialogResult.OK != selectResult)
            {
                setEditEnabled(true);
                setControlEnabled(isLAFirmConnecting);
                return;
            }

            Result result = Result.OK;
            string dataFilePath = string.Empty;
            // tmp.txt is where the device data is written. onReceiveCompleted resolves this same
            // name again to load it, so the two names must stay the same.
            result = FileUtil.GetFilePath(appFolderPath, "tmp.txt", out dataFilePath);
            if (result.IsFailure)
            {
                MessageBox.Show(Properties.Resources.MsgErr_07
                    , toolStripMenuItemSave.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                setEditEnabled(true);
                setControlEnabled(isLAFirmConnecting);
                return;
            }

            this.isProcessing = true;
            setEditEnabled(false);

            this.usbWriter.ProgressNotifyEvent += new EventHandler<FlashWriterUSB.ProgressNotifyEventArgs>(FlashWriterUSB_ProgressNotifyEvent);
            this.usbWriter.ReceiveCompleteEvent += new EventHandler<FlashWriterUSB.CompleteEventArgs>(FlashWriterUSB_ReceiveCompletedEvent);
            // Starts reading from the device into dataFilePath. The outcome arrives through
            // ReceiveCompleteEvent, handled by FlashWriterUSB_ReceiveCompletedEvent.
            result = this.usbWriter.SaveSettingDataFile(dataFilePath, this.appFolderPath);
            if (result.IsFailure)
            {
                this.usbWriter.ProgressNotifyEvent -= new EventHandler<FlashWriterUSB.ProgressNotifyEventArgs>(FlashWriterUSB_ProgressNotifyEvent);
                this.usbWriter.ReceiveCompleteEvent -= new EventHandler<FlashWriterUSB.CompleteEventArgs>(FlashWriterUSB_ReceiveCompletedEvent);
                FlashWriterUSB_ReceiveCompletedEvent(this.usbWriter, new FlashWriterUSB.CompleteEventArgs(result));
            }
        }

        #endregion

        #region Devide Notify Processing

        /// <summary>
        /// デバイス検出コールバック
        /// </summary>
        private bool registerDeviceNotification()
        {
            // Returns true only when the native library reports BSL_SUCCESS. It is given this
            // form's handle, the window whose messages WndProc below receives.
            bool ret = false;

            if (BSL430Lib.BSL_SUCCESS == BSL430Lib.BSL_RegisterUSBDeviceNotification(this.Handle))
            {
                ret = true;
            }

            return ret;
        }

        private void unregisterDeviceNotification()
        {
            // Counterpart of registerDeviceNotification; the native call's return value is
            // ignored.
            BSL430Lib.BSL_UnRegisterUSBDeviceNotification();
        }

        /// <summary>
        /// ウィンドウイベントを処理する
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            // Only WM_DEVICECHANGE is intercepted. base.WndProc still runs for every message,
            // including that one, so normal form handling is unchanged.
            WM msg = (WM)message.Msg;
            if (WM.WM_DEVICECHANGE == msg)
            {
                handleDeviceChangeMessage(ref message);
            }

            base.WndProc(ref message);
        }

        /// <summary>
        /// デバイスの状態変化を処理する
        /// </summary>
        protected void handleDeviceChangeMessage(ref Message message)
        {
            // For WM_DEVICECHANGE, WParam carries the event code. Only arrival and remove-complete
            // are acted on; any other code passes through the switch unhandled.
            IntPtr eventCode = message.WParam;
            DBT deviceBroadcast = (DBT)(eventCode.ToInt32());
            switch (deviceBroadcast)
            {
                case DBT.DBT_DEVICEARRIVAL:
                    onDeviceArrival();
                    break;

                case DBT.DBT_DEVICEREMOVECOMPLETE:
                    onDeviceRemoveComplete();
                    break;
            }
        }

        /// <summary>
        /// デバイス追加イベント
        /// </summary>
        protected void onDeviceArrival()
        {
            // An arrival matters only while no firmware connection is known. While connected,
            // another device arriving is ignored.
            if (this.isLAFirmConnecting)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            // Passing false lets updateConnectionStatus return early when the re-read status
            // matches the current one. The wait cursor covers the hardware query.
            updateConnectionStatus(false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// デバイス削除イベント
        /// </summary>
        protected void onDeviceRemoveComplete()
        {
            // A removal matters only while a firmware connection is known. When nothing is
            // connected there is no state to clear.
            if (false == this.isLAFirmConnecting)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            updateConnectionStatus(false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 接続状態を更新する
        /// </summary>
        protected void updateConnectionStatus(bool forceChange)
        {
            // The status is refreshed from the hardware first. Only ConnectionStatus.Firmware
            // counts as connected; every other status is treated as disconnected.
            this.usbWriter.UpdateConnectionStatus();

            // This local has the same name as the field; the comparison below is between the fresh
            // value and this.isLAFirmConnecting.
            bool isLAFirmConnecting = false;
            if (this.usbWriter.ConnectionStatus == ConnectionStatus.Firmware)
            {
                isLAFirmConnecting = true;
            }

            // With no change and no force, nothing is reopened or redrawn. For example, if the
            // field is true and the status is still Firmware, the method returns here. With
            // forceChange true it carries on even then, reopening the device and refreshing the
            // labels.
            if (false == forceChange && this.isLAFirmConnecting == isLAFirmConnecting)
            {
                return;
            }

            Result result = Result.OK;
            if (isLAFirmConnecting)
            {
                // Open is attempted only when the firmware is present. Version and model are read
                // only if Open succeeds; otherwise both labels show "---". The field set below
                // follows the status alone, not Open's result.
                result = this.usbWriter.Open();
            }

            if (isLAFirmConnecting && result.IsSuccess)
            {
                this.versionNo = this.usbWriter.Version;
                this.modelName = this.usbWriter.Model;
            }
            else
            {
                this.versionNo = "---";
                this.modelName = "---";
            }

            this.isLAFirmConnecting = isLAFirmConnecting;
            // Pushes the new labels and enabled state to the UI. setControlEnabled still forces
            // the buttons off while a transfer is running.
            setControlEnabled(isLAFirmConnecting);
        }

        /// <summary>
        /// コントロールの表示を更新する
        /// </summary>
        protected void setControlEnabled(bool enabled)
        {
            MethodInvoker mi = null;

            // Before the window handle exists or after disposal the call does nothing, so neither
            // buttons nor labels change during construction or teardown.
            if (this.IsHandleCreated == false || this.IsDisposed == true)
                return;

            // This method is reached from usbWriter event paths as well as the UI. Invoke runs it
            // synchronously on the UI thread, where InvokeRequired is false and the else branch
            // does the work.
            if (this.InvokeRequired)
            {
                if (mi == null)
                {
                    mi = new MethodInvoker(delegate()
                    {
                        this.setControlEnabled(enabled);
                    });
                }
                this.Invoke(mi);
            }
            else
            {
                // isProcessing overrides the argument, so callers may pass the connection state at
                // any time without re-enabling the buttons mid-transfer.
                if (this.isProcessing)
                {
                    enabled = false;
                }
                this.groupPreviewProduct.Enabled = enabled;
                this.btnSendtoProduct.Enabled = enabled;
                this.btnReceivefromProduct.Enabled = enabled;

                // The labels are rewritten on every call from versionNo and modelName, which
                // updateConnectionStatus sets to the device values or "---".
                this.versionNoLabel.Text = this.versionNo;
                this.modelNameLabel.Text = this.modelName;

                this.toolStripMenuItemSendtoProduct.Enabled = enabled;
                this.toolStripMenuItemReceivefromProduct.Enabled = enabled;

                changeSimulationContorolLA();
            }
        }

        /// <summary>
        /// 編集操作の制御
        /// </summary>
        protected void setEditEnabled(bool enabled)
        {
            // Unlike setControlEnabled, this does no marshalling, so callers must already be on
            // the UI thread. The action methods and the marshalled branches of the completion
            // handlers satisfy that here.
            this.tabControlModeSetting.Enabled = enabled;

            this.menuStrip.Enabled = enabled;
            this.toolStrip.Enabled = enabled;
        }

        /// <summary>
        /// FlashWriterUSBから通知されるイベント
        /// </summary>
        protected void FlashWriterUSB_ProgressNotifyEvent(object sender, FlashWriterUSB.ProgressNotifyEventArgs e)
        {
            MethodInvoker mi = null;

            if (this.IsHandleCreated == false || this.IsDisposed == true)
                return;

            // Progress events can arrive off the UI thread. They are re-dispatched synchronously,
            // so the writer waits until the bar has been updated.
            if (this.InvokeRequired)
            {
                if (mi == null)
                {
                    mi = new MethodInvoker(delegate()
                    {
                        this.FlashWriterUSB_ProgressNotifyEvent(sender, e);
                    });
                }
                this.Invoke(mi);
            }
            else
            {
                // Maximum is set only when the bar first becomes visible and stays until the
                // completion handler hides it. A later event with a different TotalSteps leaves it
                // unchanged, and CurrentStep must stay within that range or ProgressBar rejects
                // the Value.
                if (false == this.progressBarStatus.Visible)
                {
                    this.progressBarStatus.Maximum = e.TotalSteps;
                    this.progressBarStatus.Visible = true;
                }
                this.progressBarStatus.Value = e.CurrentStep;

                if (false == this.progressStatusLabel.Visible)
                {
                    this.progressStatusLabel.Text = string.Empty;
                    this.progressStatusLabel.Visible = true;
                }
                // Steps without a table entry return an empty string and leave the previous text
                // in place. For example, in a 16-step send, step 3 keeps the step-2 text until
                // step 6 replaces it.
                string message = getProgressMessage(e.CurrentStep, e.TotalSteps);
                if (false == string.IsNullOrEmpty(message))
                {
                    this.progressStatusLabel.Text = message;
                }
            }
        }

        /// <summary>
        /// FlashWriterUSBから通知される状態確認用のイベント
        /// </summary>
        protected void FlashWriterUSB_SendCompletedEvent(object sender, FlashWriterUSB.CompleteEventArgs e)
        {
            MethodInvoker mi = null;

            if (this.IsHandleCreated == false || this.IsDisposed == true)
                return;

            // Completion may be raised on a worker thread or called directly from sendtoProduct.
            // Either way, the cleanup below runs once on the UI thread.
            if (this.InvokeRequired)
            {
                if (mi == null)
                {
                    mi = new MethodInvoker(delegate()
                    {
                        this.FlashWriterUSB_SendCompletedEvent(sender, e);
                    });
                }
                this.Invoke(mi);
            }
            else
            {
                // The handlers are detached first, so no late progress event can show the bar
                // again after it is hidden below.
                this.usbWriter.ProgressNotifyEvent -= new EventHandler<FlashWriterUSB.ProgressNotifyEventArgs>(FlashWriterUSB_ProgressNotifyEvent);
                this.usbWriter.SendCompleteEvent -= new EventHandler<FlashWriterUSB.CompleteEventArgs>(FlashWriterUSB_SendCompletedEvent);

                // The result dialog is modal. Editing stays disabled and isProcessing stays true
                // until the user dismisses it.
                onSendCompleted(sender, e);

                this.progressBarStatus.Visible = false;

                this.progressStatusLabel.Text = string.Empty;
                this.progressStatusLabel.Visible = false;

                setEditEnabled(true);
                // isProcessing must be cleared before the two calls below. If it were still true,
                // setControlEnabled would keep the device buttons off even though the transfer has
                // finished.
                this.isProcessing = false;

                // The device state is re-read after the transfer. setControlEnabled is then called
                // explicitly, because updateConnectionStatus skips it when the status has not
                // changed.
                updateConnectionStatus(false);
                setControlEnabled(this.isLAFirmConnecting);
            }
        }

        /// <summary>
        /// 転送完了後処理
        /// </summary>
        protected void onSendCompleted(object sender, FlashWriterUSB.CompleteEventArgs e)
        {
            Result result = e.Result;
            if (result.IsSuccess)
            {
                MessageBox.Show(Properties.Resources.MsgComplete_03
                    , Properties.Resources.MsgTitle_05, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string message = Properties.Resources.MsgErr_14;
            // A code with an entry in the table is shown after MsgErr_14 through
            // MsgOptionErrorCodeFormat. A code without an entry shows MsgErr_14 alone.
            if (this.errorMessageDictionary.ContainsKey(e.Result.ErrorCode))
            {
                message = string.Format(Properties.Resources.MsgOptionErrorCodeFormat
                    , Properties.Resources.MsgErr_14, this.errorMessageDictionary[e.Result.ErrorCode]);
            }
            MessageBox.Show(message, Properties.Resources.MsgTitle_01
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        /// <summary>
        /// FlashWriterUSBから通知される状態確認用のイベント
        /// </summary>
        protected void FlashWriterUSB_ReceiveCompletedEvent(object sender, FlashWriterUSB.CompleteEventArgs e)
        {
            MethodInvoker mi = null;

            if (this.IsHandleCreated == false || this.IsDisposed == true)
                return;

            // Same marshalling as the send handler. Direct calls from receivefromProduct on
            // failure also arrive here.
            if (this.InvokeRequired)
            {
                if (mi == null)
                {
                    mi = new MethodInvoker(delegate()
                    {
                        this.FlashWriterUSB_ReceiveCompletedEvent(sender, e);
                    });
                }
                this.Invoke(mi);
            }
            else
            {
                // Mirrors the send cleanup, but detaches ReceiveCompleteEvent instead of
                // SendCompleteEvent. The same order holds: unsubscribe, show the result, hide
                // progress, clear isProcessing, then refresh the connection.
                this.usbWriter.ProgressNotifyEvent -= new EventHandler<FlashWriterUSB.ProgressNotifyEventArgs>(FlashWriterUSB_ProgressNotifyEvent);
                this.usbWriter.ReceiveCompleteEvent -= new EventHandler<FlashWriterUSB.CompleteEventArgs>(FlashWriterUSB_ReceiveCompletedEvent);

                onReceiveCompleted(sender, e);

                this.progressBarStatus.Visible = false;

                this.progressStatusLabel.Text = string.Empty;
                this.progressStatusLabel.Visible = false;

                setEditEnabled(true);
                this.isProcessing = false;

                updateConnectionStatus(false);
                setControlEnabled(this.isLAFirmConnecting);
            }
        }

        /// <summary>
        /// 受信完了後処理
        /// </summary>
        protected void onReceiveCompleted(object sender, FlashWriterUSB.CompleteEventArgs e)
        {
            Result result = e.Result;
            // A failed transfer reports the error and leaves the editor's current data untouched;
            // nothing is loaded.
            if (result.IsFailure)
            {
                string title = Properties.Resources.MsgTitle_02;
                string message = string.Empty;
                if (errorMessageDictionary.ContainsKey(e.Result.ErrorCode))
                {
                    message = string.Format(Properties.Resources.MsgOptionErrorCodeFormat
                        , Properties.Resources.MsgErr_15, this.errorMessageDictionary[e.Result.ErrorCode]);
                }
                else
                {
                    message = Properties.Resources.MsgErr_15;
                }
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string dataFilePath = string.Empty;
            // Resolves the same tmp.txt name that receivefromProduct passed to the writer, so the
            // file just written is the one loaded.
            result = FileUtil.GetFilePath(appFolderPath, "tmp.txt", out dataFilePath);
            if (result.IsFailure)
            {
                string message = Properties.Resources.MsgErr_07;
                if (errorMessageDictionary.ContainsKey(e.Result.ErrorCode))
                {
                    message = errorMessageDictionary[e.Result.ErrorCode];
                }
                MessageBox.Show(message, toolStripMenuItemSave.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool loadResult = false;
            byte[] data = null;
            try
            {
                // loadDataFile returns false for a load it rejects and may also throw. An
                // exception is shown together with the file path, a false return with the generic
                // error, and both leave the current data in place.
                loadResult = loadDataFile(dataFilePath, out data);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + dataFilePath,
                    btnReceivefromProduct.Text + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (loadResult == false)
            {
                MessageBox.Show(Properties.Resources.MsgErr_07
                    , Properties.Resources.MsgTitle_02, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The raw bytes are kept in backupData before the editor is rebuilt from them.
            // detectColorInformation reads Mode2Type and DataList, so it must run after
            // SetMode2type and setEditDataFormat.
            backupData = data;
            settingData.Mode2Data.SetMode2type(data);
            setEditDataFormat();
            detectColorInformation();
            initializeSetting();

            // The view returns to the first tab before the success message is shown.
            tabControlModeSetting.SelectedIndex = 0;
            MessageBox.Show(Properties.Resources.MsgComplete_04
                , Properties.Resources.MsgTitle_06, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        #endregion

        #region Dictionary Creator

        /// <summary>
        /// Keys are the step numbers at which the send progress label changes text.
        /// getProgressMessage uses this table when totalSteps is 16. Clearing an existing table
        /// first keeps a repeat call from throwing on duplicate keys in Add.
        /// </summary>
        protected Result createSendProgressMessageDictionary()
        {
            Result result = Result.OK;

            if (this.sendProgressMessageDictionary != null)
            {
                this.sendProgressMessageDictionary.Clear();
            }
            else
            {
                this.sendProgressMessageDictionary = new Dictionary<int, string>();
            }
            if (null == this.sendProgressMessageDictionary)
            {
                return new Result(Result.Code.Uninitialized);
            }

            this.sendProgressMessageDictionary.Add(0, Properties.Resources.ProgressStatus_Send0);
            this.sendProgressMessageDictionary.Add(2, Properties.Resources.ProgressStatus_Send2);
            this.sendProgressMessageDictionary.Add(6, Properties.Resources.ProgressStatus_Send6);
            this.sendProgressMessageDictionary.Add(10, Properties.Resources.ProgressStatus_Send10);
            this.sendProgressMessageDictionary.Add(11, Properties.Resources.ProgressStatus_Send11);
            this.sendProgressMessageDictionary.Add(14, Properties.Resources.ProgressStatus_Send14);
            this.sendProgressMessageDictionary.Add(16, Properties.Resources.ProgressStatus_Send16);

            return result;
        }
        /// <summary>
        /// Keys are the receive progress steps that have text. getProgressMessage uses this table
        /// for any totalSteps other than 16. Clearing on a repeat call avoids duplicate-key
        /// exceptions.
        /// </summary>
        protected Result createReceiveProgressMessageDictionary()
        {
            Result result = Result.OK;

            if (this.receiveProgressMessageDictionary != null)
            {
                this.receiveProgressMessageDictionary.Clear();
            }
            else
            {
                this.receiveProgressMessageDictionary = new Dictionary<int, string>();
            }
            if (null == this.receiveProgressMessageDictionary)
            {
                return new Result(Result.Code.Uninitialized);
            }

            this.receiveProgressMessageDictionary.Add(0, Properties.Resources.ProgressStatus_Receive0);
            this.receiveProgressMessageDictionary.Add(2, Properties.Resources.ProgressStatus_Receive2);
            this.receiveProgressMessageDictionary.Add(6, Properties.Resources.ProgressStatus_Receive6);
            this.receiveProgressMessageDictionary.Add(9, Properties.Resources.ProgressStatus_Receive9);
            this.receiveProgressMessageDictionary.Add(10, Properties.Resources.ProgressStatus_Receive10);
            this.receiveProgressMessageDictionary.Add(12, Properties.Resources.ProgressStatus_Receive12);

            return result;
        }
        /// <summary>
        /// After this, both fields are null and getProgressMessage would fail on its lookup, so it
        /// must not run before the tables are rebuilt or while a transfer can still report
        /// progress.
        /// </summary>
        protected void destroyProgressMessageDictionary()
        {
            if (this.sendProgressMessageDictionary != null)
            {
                this.sendProgressMessageDictionary.Clear();
                this.sendProgressMessageDictionary = null;
            }
            if (this.receiveProgressMessageDictionary != null)
            {
                this.receiveProgressMessageDictionary.Clear();
                this.receiveProgressMessageDictionary = null;
            }
        }
        /// <summary>
        /// The table is chosen only by totalSteps, and the step is then looked up. For example,
        /// totalSteps 16 with step 10 gives the Send10 text; totalSteps 12 with step 9 gives
        /// Receive9; step 5 in either gives the empty string.
        /// </summary>
        protected string getProgressMessage(int currentStep, int totalSteps)
        {
            string message = string.Empty;

            Dictionary<int, string> dictionary = null;
            if (16 == totalSteps)
            {
                dictionary = this.sendProgressMessageDictionary;
            }
            else
            {
                dictionary = this.receiveProgressMessageDictionary;
            }

            if (dictionary.ContainsKey(currentStep))
            {
                message = dictionary[currentStep];
            }

            return message;
        }

        /// <summary>
        /// Maps result codes to readable detail text for onSendCompleted and onReceiveCompleted.
        /// Codes without an entry fall back to the generic messages there. Clearing first keeps a
        /// repeat call from throwing on duplicate keys.
        /// </summary>
        protected Result createErrorMessageDictionary()
        {
            Result result = Result.OK;

            if (this.errorMessageDictionary != null)
            {
                this.errorMessageDictionary.Clear();
            }
            else
            {
                this.errorMessageDictionary = new Dictionary<Result.Code, string>();
            }
            if (null == this.errorMessageDictionary)
            {
                return new Result(Result.Code.Uninitialized);
            }

            this.errorMessageDictionary.Add(Result.Code.UnknownError, Properties.Resources.MsgErrCode_UnknownError);
            this.errorMessageDictionary.Add(Result.Code.ReadError, Properties.Resources.MsgErrCode_ReadError);
            this.errorMessageDictionary.Add(Result.Code.WriteError, Properties.Resources.MsgErrCode_WriteError);
            this.errorMessageDictionary.Add(Result.Code.Timeout, Properties.Resources.MsgErrCode_Timeout);
            this.errorMessageDictionary.Add(Result.Code.InvalidArgument, Properties.Resources.MsgErrCode_InvalidArgument);
            this.errorMessageDictionary.Add(Result.Code.FileNotFound, Properties.Resources.MsgErrCode_FileNotFound);
            this.errorMessageDictionary.Add(Result.Code.FolderNotFound, Properties.Resources.MsgErrCode_FolderNotFound);
            this.errorMessageDictionary.Add(Result.Code.Exist, Properties.Resources.MsgErrCode_Exist);
            this.errorMessageDictionary.Add(Result.Code.Uninitialized, Properties.Resources.MsgErrCode_Uninitialized);
            this.errorMessageDictionary.Add(Result.Code.DeviceOpenError, Properties.Resources.MsgErrCode_DeviceOpenError);
            this.errorMessageDictionary.Add(Result.Code.InvalidFormat, Properties.Resources.MsgErrCode_InvalidFormat);
            this.errorMessageDictionary.Add(Result.Code.BSL_ConnectionError, Properties.Resources.MsgErrCode_BSL_ConnectionError);
            this.errorMessageDictionary.Add(Result.Code.BSL_InitializeError, Properties.Resources.MsgErrCode_BSL_InitializeError);
            this.errorMessageDictionary.Add(Result.Code.BSL_PasswordError, Properties.Resources.MsgErrCode_BSL_PasswordError);
            this.errorMessageDictionary.Add(Result.Code.BSL_RAMTransmitError, Properties.Resources.MsgErrCode_BSL_RAMTransmitError);
            this.errorMessageDictionary.Add(Result.Code.BSL_RAMLoadPCError, Properties.Resources.MsgErrCode_BSL_RAMLoadPCError);
            this.errorMessageDictionary.Add(Result.Code.BSL_DataSegmentEraseError, Properties.Resources.MsgErrCode_BSL_DataSegmentEraseError);
            this.errorMessageDictionary.Add(Result.Code.BSL_ReadDeviceToFileError, Properties.Resources.MsgErrCode_BSL_ReadDeviceToFileError);
            this.errorMessageDictionary.Add(Result.Code.BSL_DataFileMismatch, Properties.Resources.MsgErrCode_BSL_DataFileMismatch);
            this.errorMessageDictionary.Add(Result.Code.BSL_FirmwareRestartError, Properties.Resources.MsgErrCode_BSL_FirmwareRestartError);
            this.errorMessageDictionary.Add(Result.Code.DiscontinuedGroup, Properties.Resources.MsgErrCode_DiscontinuedGroup);
            this.errorMessageDictionary.Add(Result.Code.DiscontinuedPattern, Properties.Resources.MsgErrCode_DiscontinuedPattern);
            this.errorMessageDictionary.Add(Result.Code.EmptyGroup, Properties.Resources.MsgErrCode_EmptyGroup);
            this.errorMessageDictionary.Add(Result.Code.EmptyPattern, Properties.Resources.MsgErrCode_EmptyPattern);
            this.errorMessageDictionary.Add(Result.Code.FirstPatternNotUse, Properties.Resources.MsgErrCode_FirstPatternNotUse);

            return result;
        }
        /// <summary>
        /// Once cleared and nulled, the ContainsKey lookups in the completion handlers would fail,
        /// so this must not run while a transfer can still complete.
        /// </summary>
        protected void destroyErrorMessageDictionary()
        {
            if (this.errorMessageDictionary != null)
            {
                this.errorMessageDictionary.Clear();
                this.errorMessageDictionary = null;
            }
        }

        #endregion

        #region ColorPalette Creator

        /// <summary>
        /// The ColorInfo data folder is resolved under the application folder, and the manager is
        /// initialised from it together with the product step counts. The first failure is returned
        /// unchanged; otherwise the result is OK.
        /// </summary>
        protected Result initializeColorPaletteManager()
        {
            Result result = Result.OK;

            string colorInfoFolderPath = string.Empty;
            result = FileUtil.GetDataFolderPath(appFolderPath, "ColorInfo", out colorInfoFolderPath);
            if (result.IsFailure)
            {
                return result;
            }

            result = this.colorPaletteManager.Initialize(colorInfoFolderPath, this.productStepCounts.ToArray());
            if (result.IsFailure)
            {
                return result;
            }

            return result;
        }

        /// <summary>
        /// Both out values start as 0 and null and are filled only when the dialog returns OK. A
        /// missing palette returns Abort without showing a dialog. The colour is looked up in the
        /// same table the dialog was given, using the ID chosen there.
        /// </summary>
        protected DialogResult showColorPaletteDialog(ColorPaletteManager.PaletteType paletteType
            , out int colorID, out ColorInfo colorInfo)
        {
            colorID = 0;
            colorInfo = null;

            ColorInfoTable pallete = this.colorPaletteManager.GetPalette(paletteType);
            if (null == pallete)
            {
                return DialogResult.Abort;
            }

            FrmColorPalette form = new FrmColorPalette(paletteType, pallete);
            DialogResult result = form.ShowDialog(this);
            if (DialogResult.OK == result)
            {
                colorID = form.ColorID;
                colorInfo = pallete[colorID];
            }

            return result;
        }

        /// <summary>
        /// A Slow or Fast sine-curve cycle selects that cycle's table for the group's
        /// SineCurveColorID. Any other cycle, or a null table, falls back to the Base or Reduce
        /// palette chosen by getMode2ItemPalette.
        /// </summary>
        protected ColorInfoTable getMode2ItemType2Palette(Mode2ItemType2 groupData)
        {
            ColorInfoTable palette = null;

            if (Constants.SineCurveCycle.Slow == groupData.SineCurveCycle)
            {
                palette = this.colorPaletteManager.GetSlowSineCurvePalette(groupData.SineCurveColorID).Table;
            }
            else if (Constants.SineCurveCycle.Fast == groupData.SineCurveCycle)
            {
                palette = this.colorPaletteManager.GetFastSineCurvePalette(groupData.SineCurveColorID).Table;
            }
            if (null == palette)
            {
                palette = getMode2ItemPalette(groupData);
            }

            return palette;
        }

        /// <summary>
        /// Stop data ignores the sine-curve settings and uses only the Reduce flag, giving the
        /// Reduce palette when it is set and Base otherwise.
        /// </summary>
        protected ColorInfoTable getMode2ItemType2StopDataPalette(Mode2ItemType2 groupData)
        {
            ColorPaletteManager.PaletteType paletteType = ColorPaletteManager.PaletteType.Base;
            if (groupData.UseReduceColorPalette)
            {
                paletteType = ColorPaletteManager.PaletteType.Reduce;
            }

            return this.colorPaletteManager.GetPalette(paletteType);
        }

        protected ColorInfoTable getMode2ItemPalette(Mode2ItemBase groupData)
        {
            ColorPaletteManager.PaletteType paletteType = ColorPaletteManager.PaletteType.Base;
            if (groupData.UseReduceColorPalette)
            {
                paletteType = ColorPaletteManager.PaletteType.Reduce;
            }

            return this.colorPaletteManager.GetPalette(paletteType);
        }

        /// <summary>
        /// Returns without changes if the settings, common data or Mode2 data is missing. Each item
        /// is cast to the class matching Mode2Type, so every DataList entry must be of that class.
        /// A type other than 1, 2 or 3 leaves every item unchanged.
        /// </summary>
        protected void detectColorInformation()
        {
            if (null == this.settingData)
            {
                return;
            }
            CommonData commonData = this.settingData.CommonData;
            if (null == commonData)
            {
                return;
            }
            Mode2Data mode2data = this.settingData.Mode2Data;
            if (null == mode2data)
            {
                return;
            }

            int type = mode2data.Mode2Type;
            switch (type)
            {
                case 1:
                    {
                        for (int i = 0; i < mode2data.DataList.Count; i++)
                        {
                            this.detectColorInformation((Mode2ItemType1)mode2data.DataList[i], commonData.StepCount);
                            this.setDisplayColor((Mode2ItemType1)mode2data.DataList[i], commonData.StepCount);
                        }
                        break;
                    }
                case 2:
                    {
                        for (int i = 0; i < mode2data.DataList.Count; i++)
                        {
                            this.detectColorInformation((Mode2ItemType2)mode2data.DataList[i], commonData.StepCount);
                            this.setDisplayColor((Mode2ItemType2)mode2data.DataList[i], commonData.StepCount);
                        }
                        break;
                    }
                case 3:
                    {
                        for (int i = 0; i < mode2data.DataList.Count; i++)
                        {
                            this.detectColorInformation((Mode2ItemType3)mode2data.DataList[i], commonData.StepCount);
                            this.setDisplayColor((Mode2ItemType3)mode2data.DataList[i], commonData.StepCount);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets UseReduceColorPalette by checking each step's colour against the Reduce palette. A
        /// null group or item returns early and leaves the flag as it was.
        /// </summary>
        protected void detectColorInformation(Mode2ItemType1 groupData, int maxStepNo)
        {
            if (null == groupData)
            {
                return;
            }
            Mode2Type1Item data = groupData.DataItem;
            if (null == data)
            {
                return;
            }
            ColorInfoTable paletteTable = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.Reduce);

            int[] red = null;
            int[] green = null;
            int[] blue = null;
            // Fills one array per channel, indexed by step number. The loop below reads indexes 1
            // to maxStepNo, so each array needs at least maxStepNo + 1 entries.
            this.getStepColor(data, maxStepNo, out red, out green, out blue);

            bool useReducePalette = false;
            // Steps are scanned from maxStepNo down to 1; index 0 is never checked and blank steps
            // are skipped. The first non-blank colour that has no Reduce ID, indicated by a
            // negative result, forces false and stops the scan. Example with maxStepNo 3: step 3
            // is blank, step 2 matches so the flag becomes true, step 1 returns -1 so the flag
            // becomes false. If every step is blank, the flag stays false.
            for (int i = maxStepNo; 1 <= i; i--)
            {
                bool isBlank = ColorInfo.IsBlankColor(red[i], green[i], blue[i]);
                if (false == isBlank)
                {
                    int colorID = paletteTable.GetColorID(red[i], green[i], blue[i]);
                    if (0 > colorID)
                    {
                        useReducePalette = false;
                        break;
                    }
                    else
                    {
                        useReducePalette = true;
                    }
                }
            }

            groupData.UseReduceColorPalette = useReducePalette;
        }

        #endregion
    }
}
