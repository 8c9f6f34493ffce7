/*
 * Handles the main form's menu, combo-box, button and grid events for editing the signal-mode and
 * smart-mode lighting settings. Most handlers follow the same sequence: ask for confirmation with
 * a MessageBox, call releaseCopyStatus, save the on-screen edits into settingData through the
 * update* helpers, change settingData.Mode2Data, then redraw through the display* helpers and
 * setPreviewPicColor. Several form fields carry state between the handlers. smartModeDataIndex is
 * the selected group and smartModeCycleDataIndex is the current pattern column. isInitializeComp
 * silences some grid events while the screen is rebuilt, isPaletteUseMode turns cell clicks into
 * colour painting, and backupValue holds a cell's value from before an edit. The two grids read
 * row 0 of each column as that pattern's use flag, rows 1–5 as colours, and row 7 as a time value
 * that is checked against Constants.MAX_HOLD_TIME.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using LADataEditor.Data;
using LADataEditor.Util;
using LADataEditor.Properties;
using System.Text;
using System.Resources;
using System.Globalization;
using System.Collections.ObjectModel;

namespace LADataEditor
{
	/// <summary>
	/// メイン画面クラス
	/// </summary>
	public partial class FrmMain : System.Windows.Forms.Form
	{
		#region -- パターン貼り付け --
		/// <summary>
		/// パターン貼り付けメニュー選択イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントハンドラパラメータ</param>
		private void pastePtnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Pastes according to selectState: a cell copy or cut does a cell paste, a column copy
			// or cut does a column paste. The target grid comes from selectedGridType. Any other
			// state, or a grid type other than Pattern or Stop, leaves both grids untouched.
			if (this.selectState == SelectState.CellCopy || this.selectState == SelectState.CellCut)
			{
				if (this.selectedGridType == SelectedGridType.Pattern)
				{
					// セルコピー貼り付け
					pasteGridCel(this.dataGridPattern);
				}
				else if (this.selectedGridType == SelectedGridType.Stop)
				{
					// セルコピー貼り付け
					pasteGridCel(this.dataGridStopPattern);
				}
			}
			else if (this.selectState == SelectState.ColCopy || this.selectState == SelectState.ColCut)
			{
				// The column branch picks its grid the same way as the cell branch, so a column
				// selection only ever pastes into the grid named by selectedGridType.
				if (this.selectedGridType == SelectedGridType.Pattern)
				{
					// 列コピー貼り付け
					pasteGridCol(this.dataGridPattern);
				}
				else if (this.selectedGridType == SelectedGridType.Stop)
				{
					// 列コピー貼り付け
					pasteGridCol(this.dataGridStopPattern);
				}
			}
		}
		#endregion

		#region -- パターンを挿入 --
		/// <summary>
		/// パターン挿入メニュー選択イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントハンドラパラメータ</param>
		private void insertPtnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// No arguments are passed, so insertGridCol works only from form state rather than
			// from anything in the menu event.
			insertGridCol();
		}
		#endregion

		#region -- パターンをコピーして挿入 --
		/// <summary>
		/// パターンをコピーして挿入メニュー選択イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントハンドラパラメータ</param>
		private void insertCopyPtnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Like the plain insert, this passes nothing from the event; the source and target of
			// the copy are decided from form state inside insertCopyGridCol.
			insertCopyGridCol();
		}
		#endregion

		#region -- パターンを削除 --
		/// <summary>
		/// パターン削除メニュー選択イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントハンドラパラメータ</param>
		private void deletePtnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Deletion is fully delegated; this handler neither confirms nor releases the copy
			// status.
			deleteGridCol();
		}
		#endregion

        /// <summary>
        /// On every paint of the language menu, each dropdown item whose Tag string equals the
        /// current thread's UI culture name is checked, and every other item is unchecked. The
        /// check mark therefore follows CurrentUICulture without separate bookkeeping.
        /// </summary>
        private void toolStripMenuItemLanguage_Paint(object sender, PaintEventArgs e)
        {
            // The foreach casts every dropdown entry to ToolStripMenuItem, so every entry in this
            // dropdown must be a menu item whose Tag is a culture-name string.
            foreach (ToolStripMenuItem toolStripItem in this.toolStripMenuItemLanguage.DropDownItems)
            {
                // 適応ロジックは Cultures 配列への登録時の設定値をCHK
                if ((string)toolStripItem.Tag == Thread.CurrentThread.CurrentUICulture.Name)
                {
                    toolStripItem.Checked = true;
                }
                else
                {
                    toolStripItem.Checked = false;
                }
            }
        }


        /// <summary>
        /// Switches the UI language. Clicking the checked item does nothing. Otherwise the user
        /// confirms, the CultureInfo whose Name equals the item's Tag is looked up in
        /// CultureResources.Cultures, and it is passed to changeLanguage. MsgErr_17 is shown if
        /// that call reports failure.
        /// </summary>
        private void toolStripMenuItemLanguageSubItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem clickMenu = (ToolStripMenuItem)sender;
            //※クリック元のチェックステータスは不変であるため制御不要
            if (clickMenu.Checked)
            {
                // Re-selecting the current language is a no-op, and the Paint handler keeps its
                // check mark in place.
                return;
            }

            // 新しい言語で表示します。
            // よろしいですか？
            DialogResult dres = MessageBox.Show(Resources.MsgConf_12, clickMenu.Text,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Any answer other than OK, including closing the box, leaves the language unchanged.
            if (DialogResult.OK != dres)
            {
                return;
            }

            // 言語変更指示対象をサーチ
            CultureInfo ci = null;
            // Linear search in which the first matching Name wins. If no entry matches the Tag, ci
            // stays null and null is what changeLanguage receives.
            for (int idx = 0; idx < CultureResources.Cultures.Count; idx++)
            {
                if (CultureResources.Cultures[idx].Name == (string)clickMenu.Tag)
                {
                    ci = CultureResources.Cultures[idx];
                    break;
                }
            }
            // Only a failure Result produces a message. A successful change shows nothing further
            // from this handler.
            if (this.changeLanguage(ci).IsFailure)
            {
                MessageBox.Show(Resources.MsgErr_17, clickMenu.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
		/// 掲示を設定値照合(sendtoProduct)イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントハンドラパラメータ</param>
		private void toolStripMenuItemSendtoProduct_Click(object sender, EventArgs e)
		{
			// Forwards straight to sendtoProduct without a confirmation or a copy-status release
			// in this handler.
			sendtoProduct();
		}

		/// <summary>
		/// 設定値を照合(receivefromProduct)イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントハンドラパラメータ</param>
		private void toolStripMenuItemReceivefromProduct_Click(object sender, EventArgs e)
		{
			// Forwards straight to receivefromProduct, the counterpart of the send menu above.
			receivefromProduct();
		}

        /// <summary>
        /// ヘルプ選択イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Starts empty and is replaced through GetDataFilePath's out parameter.
            string filePath = string.Empty;
            string fileName = LADataEditor.Properties.Resources.HelpFileName;

            // ヘルプファイルパス取得
            Result result = FileUtil.GetDataFilePath(this.appFolderPath, "Document", fileName, out filePath);

            // A failed path lookup ends the handler silently, as does a missing file just below;
            // the user gets no message in either case.
            if (result.IsFailure)
            {
                return;
            }

            if (!File.Exists(filePath))
            {
                return;
            }

            // Only ArgumentException from Help.ShowHelp is caught and shown with the MsgTitle_03
            // caption; any other exception type propagates to the caller.
            try
            {
                Help.ShowHelp(this, filePath);
            }
            catch (ArgumentException ae)
            {
                MessageBox.Show(ae.Message,
                                LADataEditor.Properties.Resources.MsgTitle_03,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        #region -- アプリケーションのバージョン情報メニューイベント --
        /// <summary>
        /// アプリケーションのバージョン情報メニュークリックハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog makes the about box modal, so the main form is blocked until it is
            // closed.
            FrmAboutBox frm = new FrmAboutBox();
            frm.ShowDialog();
        }
        #endregion

        #region -- スマートモード・セット番号の切り替え --
        /// <summary>
        /// スマートモードの種類 切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void comboSmartMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mode2Type is 1-based and the combo index is 0-based, so they match when
            // SelectedIndex == Mode2Type - 1 (for example, Type 3 and index 2). On a match, as
            // when the cancel rollback below fires this handler again, only the caption label is
            // refreshed and no data is touched.
            if (this.comboSmartMode.SelectedIndex == this.settingData.Mode2Data.Mode2Type - 1)
            {
                lbSmartModeName.Text = this.comboSmartMode.Text;
                return;
            }

            // Pending grid copy or cut state is cleared before asking, so a cancelled switch still
            // drops it.
            releaseCopyStatus();

            // スマートモードを切り替えますか？
            string message = Resources.MsgSmartModeChange;
            // スマートモード切替
            string caption = this.comboSmartMode.Text;
            // The dialog caption shows the newly chosen mode's display text.
            DialogResult dialogres = MessageBox.Show(message, caption,
                                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // On cancel the combo is set back to the stored type. That assignment raises
            // SelectedIndexChanged again, and the repeat call exits at the matching-index check
            // above.
            if (DialogResult.OK != dialogres)
            {
                this.comboSmartMode.SelectedIndex = this.settingData.Mode2Data.Mode2Type - 1;
                return;
            }

            // サイン波形を反映するかどうか
            bool isModeChangeSineCurve = false;
            Mode2Data backupMode2Data = null;

            #region -- プレビュー表示ラベル表示切り替え --

            // 色点灯 ←→ 色点灯&色サイン
            if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type2 && this.comboSmartMode.SelectedIndex + 1 == Mode2Info.Type3)
            {
                isModeChangeSineCurve = true;
            }
            else if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type3 && this.comboSmartMode.SelectedIndex + 1 == Mode2Info.Type2)
            {
                isModeChangeSineCurve = true;
            }

            #endregion

            // モード種別切り替え時、サイン波形を反映する場合
            if (isModeChangeSineCurve)
            {
                // 最新データに更新となるData取得
                updateSmartModeParameter();

                // 必要な内容だけを引き継ぐ、一時退避の為
                backupMode2Data = new Mode2Data();
                // The backup is given the old type and then loaded from the byte form of the
                // current data. This happens before Mode2Type and DataList are replaced below, so
                // the backup reflects the edits just saved by updateSmartModeParameter.
                backupMode2Data.Mode2Type = this.settingData.Mode2Data.Mode2Type;
                backupMode2Data.SetFromByteData(this.settingData.Mode2Data.ToByteArray(), 0);

                // コンバート（スマートモードの指定値は引き継ぐ）
                for (int idx1 = 0; idx1 < this.settingData.Mode2Data.DataList.Count; idx1++)
                {
                    // 点灯ステータス、色はそのままとする
                    for (int idx2 = 0; idx2 < 63; idx2++)
                    {
                        // For every group and each of the 63 pattern columns (idx2 0..62), the
                        // per-pattern DataUse flag is copied onto the backup. Type2 also copies
                        // the group's SineCurveCycle, and every group copies
                        // UseReduceColorPalette. The casts require every DataList entry to be of
                        // the old type.
                        if (backupMode2Data.Mode2Type == Mode2Info.Type2)
                        {
                            ((Mode2ItemType2)backupMode2Data.DataList[idx1]).DataList[idx2].DataUse
                                = ((Mode2ItemType2)this.settingData.Mode2Data.DataList[idx1]).DataList[idx2].DataUse;
                            ((Mode2ItemType2)backupMode2Data.DataList[idx1]).SineCurveCycle
                                = ((Mode2ItemType2)this.settingData.Mode2Data.DataList[idx1]).SineCurveCycle;
                        }
                        else if (backupMode2Data.Mode2Type == Mode2Info.Type3)
                        {
                            ((Mode2ItemType3)backupMode2Data.DataList[idx1]).DataList[idx2].DataUse
                                = ((Mode2ItemType3)this.settingData.Mode2Data.DataList[idx1]).DataList[idx2].DataUse;

                        }
                        // 減光対象
                        backupMode2Data.DataList[idx1].UseReduceColorPalette = this.settingData.Mode2Data.DataList[idx1].UseReduceColorPalette;
                    }
                }
            }

            // The new type is index + 1, and DataList is replaced with an empty collection.
            // setEditDataFormat and the initialisation calls below then rebuild the data and
            // controls for that type.
            this.settingData.Mode2Data.Mode2Type = (byte)(this.comboSmartMode.SelectedIndex + 1);
            this.settingData.Mode2Data.DataList = new ObservableCollection<Mode2ItemBase>();
            setEditDataFormat();

            // isInitializeComp stays false while the screen is rebuilt, so handlers that test it,
            // such as the stop grid's CellValueChanged and the pattern grid's CurrentCellChanged,
            // ignore the programmatic cell changes. It is set back to true near the end.
            this.isInitializeComp = false;
            visibleChangeSmatModeType();

            initializeSettingSmartMode();

            // モード種別切り替え時、サイン波形を反映する場合
            if (isModeChangeSineCurve)
            {
                // コピー
                settingData.Mode2Data.Convert(backupMode2Data);
            }

            // For a Type2/Type3 switch the backup has already been applied by Convert at this
            // point, after initializeSettingSmartMode. The step controls and
            // displaySmartModeParameter therefore show the carried-over values rather than fresh
            // defaults.
            setStepCountControl();

            displaySmartModeParameter();

            lbSmartModeName.Text = this.comboSmartMode.Text;

            this.isInitializeComp = true;

            // Passing through -1 before 0 makes the index really change even if group 0 was
            // already selected, so comboSmartModeGroupNo_SelectedIndexChanged is raised rather
            // than skipped.
            this.comboSmartModeGroupNo.SelectedIndex = -1;
            this.comboSmartModeGroupNo.SelectedIndex = 0;
        }
        #endregion

        #region -- ステップ数の切り替え --
        /// <summary>
        /// ステップ数 切替イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void comboStepCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            int stepCount = 0;
            // SelectedItem is parsed as text. An item that does not parse as an integer makes the
            // handler return before releasing the copy status or saving anything.
            bool isInt = int.TryParse(this.comboStepCount.SelectedItem.ToString(), out stepCount);

            if (!isInt)
            {
                return;
            }

            releaseCopyStatus();

            // Screen edits are saved into settingData before the step count changes, so the colour
            // conversion below starts from what the user currently sees.
            if (this.isInitializeComp)
            {
                // 画面の編集状態をデータに反映する。
                updateSettingParameter();
            }

            // The prompt and the model change only happen when the chosen count differs from the
            // stored one. Re-selecting the stored count skips straight to the stepChangeInfo
            // check.
            if (this.settingData.CommonData.StepCount != stepCount)
            {
                // ステップ数を変更しますか？
                DialogResult dia_res = MessageBox.Show(LADataEditor.Properties.Resources.MsgConf_07,
                                                        string.Format("{0} : {1}", lbStepCount.Text, this.comboStepCount.Text),
                                                        MessageBoxButtons.OKCancel,
                                                        MessageBoxIcon.Question);
                if (dia_res == DialogResult.OK)
                {
                    // Only 5→3 and 3→5 set a conversion; for example, stored 5 and chosen 3 gives
                    // Step3FromStep5. Any other pair stores the new count with stepChangeInfo left
                    // as it was.
                    if (this.settingData.CommonData.StepCount == 5 && stepCount == 3)
                    {
                        // ステップ数が5から3に変更した場合
                        this.stepChangeInfo = StepChange.Step3FromStep5;
                    }
                    else if (this.settingData.CommonData.StepCount == 3 && stepCount == 5)
                    {
                        // ステップ数が3から5に変更した場合
                        this.stepChangeInfo = StepChange.Step5FromStep3;
                    }

                    // ステップ数Modelを反映
                    this.settingData.CommonData.StepCount = stepCount;
                }
                else
                {
                    // OtoStepのModelはそのまま
                    this.comboStepCount.SelectedItem = this.settingData.CommonData.StepCount.ToString();
                    // The rollback assigns the stored count as a string. If that string matches a
                    // combo item, the handler runs again, finds the counts equal and skips the
                    // prompt.
                    return;
                }
            }

            // stepChangeInfo is a form field, so changeStepColorData reads the direction set
            // above. Afterwards the signal-mode screen, the smart-mode screen and the preview are
            // all redrawn from the converted data.
            if (this.stepChangeInfo != StepChange.None)
            {
                changeStepColorData();

                // 信号モードの画面表示
                displaySignalModeParameter();

                // スマートモードの画面表示
                displaySmartModeParameter();

                // プレビュー色の更新
                setPreviewPicColor();
            }

            // The second update writes the redisplayed, converted screen state back into
            // settingData so the data and the controls agree.
            if (this.isInitializeComp)
            {
                // 画面の編集状態をデータに反映する。
                updateSettingParameter();
            }

            setStepCountControl();

            // Reset to None so that a later step change that has no conversion does not repeat the
            // previous one.
            this.stepChangeInfo = StepChange.None;
        }
        #endregion

        #region -- 信号モード点灯中のパターンを設定するステップの色変更 --
        /// <summary>
        /// 信号モードで点灯するパターンを設定するステップのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void lbSignalModeStep_Click(object sender, EventArgs e)
        {
            Label changeLabel = null;

            // Only Label senders are handled; anything else returns immediately.
            if (sender != null && sender is Label)
            {
                changeLabel = sender as Label;
            }
            else
            {
                return;
            }

            //  色選択ダイアログを呼び出す。
            int outputColorInt;
            ColorInfo outputColor;
            // The Index palette is used for signal-mode steps. On OK, the chosen colour number
            // goes into the label's Tag and its display colour into BackColor; a cancel leaves
            // both unchanged.
            DialogResult dres
                = showColorPaletteDialog(ColorPaletteManager.PaletteType.Index, out outputColorInt, out outputColor);

            if (DialogResult.OK != dres)
            {
                return;
            }

            //選択した色を設定する。
            changeLabel.Tag = outputColorInt;
            changeLabel.BackColor = outputColor.DisplayColor;
        }
        #endregion

        #region -- スマートモード 点灯対象データの選択 --
        /// <summary>
        /// グループ切替イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void comboSmartModeGroupNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While smartModeDataIndex is negative the handler does nothing, so
            // updateSmartModeParameter and displaySmartModeParameter never run for a negative
            // group.
            if (this.smartModeDataIndex < 0)
            {
                return;
            }

            releaseCopyStatus();

            // 現在の編集パターンをデータに反映する。
            updateSmartModeParameter();

            // 選択したデータを表示する。
            this.smartModeDataIndex = this.comboSmartModeGroupNo.SelectedIndex;
            displaySmartModeParameter();

            // The newly shown group starts at pattern 1 (index 0). Changing the label text also
            // raises lbPatternNo_TextChanged, which refreshes the preview unless a simulation is
            // running.
            this.lbPatternNo.Text = "1";
            this.smartModeCycleDataIndex = 0;

            // A running simulation is only given a STOP command through SimCommand; this handler
            // does not wait for it to stop.
            if (simulation != null && simulation.IsRunSiulation)
            {
                simulation.SimCommand = Simulation.SimulationCommand.STOP;
            }

            // プレビュー色の更新
            setPreviewPicColor();
        }
        #endregion

        #region -- スマートモード 点灯対象パターンの完了イベント --
        /// <summary>
        /// 点灯対象パターンイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void lbPatternNo_TextChanged(object sender, EventArgs e)
        {
            // While the simulation reports running, text changes to the pattern label do not
            // redraw the preview here.
            if (simulation != null && simulation.IsRunSiulation)
            {
                return;
            }

            // プレビュー色の更新
            setPreviewPicColor();
        }
        #endregion

        #region -- スマートモード 戻るボタン押下 --
        /// <summary>
        /// パターンループ戻るボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void btnBackPattern_Click(object sender, EventArgs e)
        {
            // Index 0 is the first pattern, so going back from it does nothing.
            if (this.smartModeCycleDataIndex <= 0)
            {
                // インデックスがMIN値
                return;
            }

            // Row 0 holds the pattern-use flag, and stepping back stops at the first unused
            // neighbour. For example, at index 3 with column 2 unused, the index stays at 3.
            bool prevUse = (bool)this.dataGridPattern[this.smartModeCycleDataIndex - 1, 0].Value;
            if (!prevUse)
            {
                // 前のパターンが未選択
                return;
            }

            this.smartModeCycleDataIndex--;
            // Moving CurrentCell to row 0 of the new column raises CurrentCellChanged, which also
            // sets the index, the label and the preview while isInitializeComp is true. The label
            // is also set here explicitly.
            this.dataGridPattern.CurrentCell = this.dataGridPattern[this.smartModeCycleDataIndex, 0];

            this.lbPatternNo.Text = (this.smartModeCycleDataIndex + 1).ToString();
        }
        #endregion

        #region -- スマートモード 進むボタン押下 --
        /// <summary>
        /// パターンループ進むボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void btnNextPattern_Click(object sender, EventArgs e)
        {
            // 62 is the last of the 63 pattern columns (0..62), which appears as pattern number 63
            // on the label.
            if (this.smartModeCycleDataIndex >= 62)
            {
                // インデックスがMAX値
                return;
            }

            // Like the back button, this only moves onto a column whose row-0 use flag is true.
            // The Value is cast straight to bool, so that cell must hold a bool.
            bool nextUse = (bool)this.dataGridPattern[this.smartModeCycleDataIndex + 1, 0].Value;
            if (!nextUse)
            {
                // 次のパターンが未選択
                return;
            }

            this.smartModeCycleDataIndex++;
            this.dataGridPattern.CurrentCell = this.dataGridPattern[this.smartModeCycleDataIndex, 0];

            this.lbPatternNo.Text = (this.smartModeCycleDataIndex + 1).ToString();
        }
        #endregion

        #region -- スマートモード 新規ボタン押下 --
        /// <summary>
        /// スマートモード 新規ボタン押下イベント
        /// 選択しているデータの初期化を行う。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void btnSmartModeGNew_Click(object sender, EventArgs e)
        {
            // Resets the selected group to defaults for the current Mode2Type after confirmation.
            // The colours are reinitialised and the screen and preview are redrawn afterwards for
            // any type.
            releaseCopyStatus();

            // 現在設定中の初期化を行いますか？
            DialogResult dres
                = MessageBox.Show(Resources.MsgConf_10, ((Button)sender).Text,
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dres != DialogResult.OK)
            {
                return;
            }

            // Type1, Type2 and Type3 each replace the selected group's entry with a new default
            // item. Any other type leaves the entry as it is but still runs the colour reset and
            // redraw below.
            switch (this.settingData.Mode2Data.Mode2Type)
            {
                case Mode2Info.Type1:
                    // -- Type 1 --
                    Mode2ItemType1 mode2DataType1 = new Mode2ItemType1();
                    mode2DataType1.DataUse = true;

                    Mode2Type1Item mode2Type1Item = new Mode2Type1Item();
                    mode2Type1Item.DataUse = true;
                    // Each label is looked up in ConstantList using the item's own default _val
                    // index, so the label text and the stored value start out consistent.
                    mode2Type1Item.BlinkCycle_label = ConstantList.BlinkingCycle2[mode2Type1Item.BlinkCycle_val].Label;
                    mode2Type1Item.Buzzer_label = ConstantList.BuzzerList[mode2Type1Item.Buzzer_val].Label;
                    mode2DataType1.DataItem = mode2Type1Item;

                    this.settingData.Mode2Data.DataList[this.smartModeDataIndex] = mode2DataType1;
                    break;

                case Mode2Info.Type2:
                    // -- Type 2 --
                    Mode2ItemType2 mode2DataType2 = new Mode2ItemType2();
                    mode2DataType2.DataUse = true;
                    mode2DataType2.StopInputDisplayPattern_label = ConstantList.StopInputDisplaySettingList[mode2DataType2.StopInputDisplayPattern_val].Label;
                    mode2DataType2.LightRepSetting_label = ConstantList.LightingRepeatSettingList[mode2DataType2.LightRepSetting_val].Label;
                    mode2DataType2.LightTimeUnit_label = ConstantList.LightingTimeUnitList[mode2DataType2.LightTimeUnit_val].Label;

                    // パターン数分、初期化
                    for (int idx = 0; idx < 63; idx++)
                    {
                        // For each of the 63 patterns, a fresh item replaces an existing slot or
                        // is appended when the list is shorter. For example, a list of 10 gets
                        // slots 0–9 replaced and 10–62 appended. No is set to the slot index, and
                        // only pattern 0 starts enabled.
                        Mode2Type2Item item = new Mode2Type2Item();

                        if (idx < mode2DataType2.DataList.Count)
                        {
                            mode2DataType2.DataList[idx] = item;
                        }
                        else
                        {
                            mode2DataType2.DataList.Add(item);
                        }

                        item.No = idx;
                        item.BlinkCycle_label = ConstantList.BlinkingCycle2[item.BlinkCycle_val].Label;
                        item.Buzzer_label = ConstantList.BuzzerList[item.Buzzer_val].Label;
                        item.AddonPow_label = ConstantList.LightingAddonPowerList[item.AddonPow_val].Label;

                        if (idx == 0)
                        {
                            item.DataUse = true;
                        }
                        else
                        {
                            item.DataUse = false;
                        }
                    }

                    for (int idx = 0; idx < 1; idx++)
                    {
                        // The Type2 stop-condition list gets one entry through the same
                        // replace-or-append rule, enabled and with labels taken from its default
                        // values.
                        Mode2Type2Item item = new Mode2Type2Item();

                        if (idx < mode2DataType2.StopConditionData.Count)
                        {
                            mode2DataType2.StopConditionData[idx] = item;
                        }
                        else
                        {
                            mode2DataType2.StopConditionData.Add(item);
                        }

                        item.DataUse = true;
                        item.BlinkCycle_label = ConstantList.BlinkingCycle2[item.BlinkCycle_val].Label;
                        item.Buzzer_label = ConstantList.BuzzerList[item.Buzzer_val].Label;
                        item.AddonPow_label = ConstantList.LightingAddonPowerList[item.AddonPow_val].Label;
                    }

                    this.settingData.Mode2Data.DataList[this.smartModeDataIndex] = mode2DataType2;
                    break;

                case Mode2Info.Type3:
                    // -- Type 3 --
                    Mode2ItemType3 mode2DataType3 = new Mode2ItemType3();
                    mode2DataType3.DataUse = true;

                    // パターン数分、初期化
                    for (int idx = 0; idx < 63; idx++)
                    {
                        // The Type3 patterns follow the same 63-slot replace-or-append and "only
                        // the first pattern enabled" rules as Type2, with no stop-condition list.
                        Mode2Type3Item item = new Mode2Type3Item();

                        if (idx < mode2DataType3.DataList.Count)
                        {
                            mode2DataType3.DataList[idx] = item;
                        }
                        else
                        {
                            mode2DataType3.DataList.Add(item);
                        }

                        item.No = idx;
                        item.BlinkCycle_label = ConstantList.BlinkingCycle2[item.BlinkCycle_val].Label;
                        item.Buzzer_label = ConstantList.BuzzerList[item.Buzzer_val].Label;
                        item.AddonPow_label = ConstantList.LightingAddonPowerList[item.AddonPow_val].Label;

                        if (idx == 0)
                        {
                            item.DataUse = true;
                        }
                        else
                        {
                            item.DataUse = false;
                        }
                    }

                    this.settingData.Mode2Data.DataList[this.smartModeDataIndex] = mode2DataType3;
                    break;
            }

            // Gオレンジ色は初期化しない
            initiaizeSmartColorData();

            // スマートモードの画面表示
            displaySmartModeParameter();

            // プレビュー色の更新
            setPreviewPicColor();
        }
        #endregion

        #region -- スマートモードのデータをコピー --
        /// <summary>
        /// スマートモード コピーボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void btnSmartModeGCopy_Click(object sender, EventArgs e)
        {
            // 画面を退避する。
            updateSmartModeParameter();

            // The screen is saved first, then checkEditData validates the whole edit data, not
            // just the selected group. Copying is refused if anything fails validation.
            Result result = checkEditData();

            if (result.IsFailure)
            {
                // 不正なデータが完成している場合はCopy出来ないメッセージを表示する。

                // データが異常な為、カラーをコピー出来ません。
                string details = getDataCheckErrorMessageDetails(result);
                string message = string.Empty;

                // Without details only MsgErr_13 is shown; with details, MsgOptionErrorCodeFormat
                // combines MsgErr_13 and the details text.
                if (string.IsNullOrEmpty(details))
                {
                    message = LADataEditor.Properties.Resources.MsgErr_13;
                }
                else
                {
                    message = string.Format(LADataEditor.Properties.Resources.MsgOptionErrorCodeFormat, Resources.MsgErr_13, details);
                }

                MessageBox.Show(message, Resources.MsgTitle_03, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // A failed copy also clears any earlier buffer and disables Paste, so a stale copy
                // cannot be pasted after a failed attempt.
                this.copyGrpData = null;
                this.btnSmartModeGPaste.Enabled = false;

                return;
            }

            // The group's Clone result is kept as the buffer. Paste calls Clone on it again, so
            // each paste assigns a separate Clone result and the buffer can be pasted more than
            // once.
            this.copyGrpData = this.settingData.Mode2Data.DataList[this.smartModeDataIndex].Clone();
            this.btnSmartModeGPaste.Enabled = true;
        }
        #endregion

        #region -- スマートモードのデータを貼り付け --
        /// <summary>
        /// スマートモード 貼付ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void btnSmartModeGPaste_Click(object sender, EventArgs e)
        {
            releaseCopyStatus();

            // 現在のデータを退避する。
            updateSmartModeParameter();

            // スマートモードプラスの設定値ステータスチェック
            bool isDefaultGroup = true;
            int changePtnIndex = 0;
            // checkDefaultStatusGroup reports whether the target group still has default settings.
            // When it does not, the user must confirm that it will be overwritten.
            isDefaultGroup = checkDefaultStatusGroup(smartModeDataIndex, out changePtnIndex);

            if (!isDefaultGroup)
            {
                DialogResult dialogres = MessageBox.Show(Resources.MsgConf_20, Resources.MsgTitle_9,
                                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                // Only Cancel aborts. When the group is still default, the paste goes ahead
                // without asking.
                if (dialogres == DialogResult.Cancel)
                {
                    return;
                }
            }

            // 退避したコピー対象のデータで置換する。
            this.settingData.Mode2Data.DataList[this.smartModeDataIndex] = (Mode2ItemBase)((Mode2ItemBase)copyGrpData).Clone();

            // スマートモードの画面表示
            displaySmartModeParameter();

            // プレビュー色の更新
            setPreviewPicColor();
        }
        #endregion

        #region -- 色パレット選択モードのON・OFF切り替え --
        /// <summary>
        /// 色パレットをクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void picColorPalette_Click(object sender, EventArgs e)
        {
            // Each click on the palette picture flips palette-use mode.
            setColorPaletteUseMode(!this.isPaletteUseMode);
        }


        /// <summary>
        /// 色パレット選択モードのON・OFFを切り替える。
        /// </summary>
        /// <param name="isPaletteUseMode">色パレットの使用モードのステータス</param>
        protected void setColorPaletteUseMode(bool isPaletteUseMode)
        {
            // ON gives the palette a 3D border and the enabled status text; OFF removes the border
            // and shows the disabled text. The field and the visuals are always set together.
            if (isPaletteUseMode)
            {
                // 色パレットの使用モードをONにする
                this.isPaletteUseMode = true;
                picColorPalette.BorderStyle = BorderStyle.Fixed3D;
                this.lbColorPaletteStatus.Text = Resources.PalletStatusEnableName;

            }
            else
            {
                // 色パレットの使用モードをOFFにする
                this.isPaletteUseMode = false;
                picColorPalette.BorderStyle = BorderStyle.None;
                this.lbColorPaletteStatus.Text = Resources.PalletStatusDisableName;
            }

        }
        #endregion

        #region -- 点灯パターン用色パレットの設定 --
        /// <summary>
        /// 点灯パターン用色パレット設定ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void btnColorPalette_Click(object sender, EventArgs e)
        {
            //  使用モードを設定（減光するかどうか）
            ColorPaletteManager.PaletteType paletteType = ColorPaletteManager.PaletteType.None;
            // With brightness reduction checked, the dialog offers the Reduce palette; otherwise
            // it offers the Base palette.
            if (this.chkUseBligthtnessRedution.Checked)
            {
                paletteType = ColorPaletteManager.PaletteType.Reduce;
            }
            else
            {
                paletteType = ColorPaletteManager.PaletteType.Base;
            }


            //  色選択ダイアログを呼び出す。
            int outputColorInt;
            ColorInfo outputColor;
            DialogResult dres
                = showColorPaletteDialog(paletteType, out outputColorInt, out outputColor);

            //  色選択ダイアログで、キャンセルしたらここで終了
            if (DialogResult.OK != dres)
            {
                return;
            }

            //選択した色を設定する。
            picColorPalette.Tag = outputColorInt;
            // The colour number goes into Tag and the display colour into BackColor. Cell clicks
            // later copy both of these onto the clicked cell.
            picColorPalette.BackColor = outputColor.DisplayColor;
        }
        #endregion

        #region -- サインカーブ用色パレットの設定 --
        /// <summary>
        /// サインカーブ用色パレット設定ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void btnColorPaletteSine_Click(object sender, EventArgs e)
        {
            //  使用モードを設定（減光するかどうか）
            ColorPaletteManager.PaletteType paletteType = ColorPaletteManager.PaletteType.None;
            // The selected cycle radio button picks the slow or the fast sine-curve palette.
            if (this.radioCycleSpeedSlow.Checked)
            {
                paletteType = ColorPaletteManager.PaletteType.SineCurveSlow;
            }
            else
            {
                paletteType = ColorPaletteManager.PaletteType.SineCurveFast;
            }


            //  色選択ダイアログを呼び出す。
            int outputColorInt;
            ColorInfo outputColor;
            DialogResult dres
                = showColorPaletteDialog(paletteType, out outputColorInt, out outputColor);

            //  色選択ダイアログで、キャンセルしたらここで終了
            if (DialogResult.OK != dres)
            {
                return;
            }

            //選択した色を設定する。
            picSineColorPalette.Tag = outputColorInt;
            // Mirrors the lighting palette above, but stores into picSineColorPalette's Tag and
            // BackColor instead.
            picSineColorPalette.BackColor = outputColor.DisplayColor;
        }
        #endregion

        #region -- 対象のパターンにパレットで選択された色を設定する */
        /// <summary>
        /// 点灯パターンのセルクリックイベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridPattern_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Rows 1–5 are the colour rows. The copy status is released only when palette mode is
            // on and one of those rows is clicked, before the column's use flag is checked.
            if (this.isPaletteUseMode
                && (this.dataGridPattern.CurrentCell.RowIndex == 1 || this.dataGridPattern.CurrentCell.RowIndex == 2
                    || this.dataGridPattern.CurrentCell.RowIndex == 3 || this.dataGridPattern.CurrentCell.RowIndex == 4
                    || this.dataGridPattern.CurrentCell.RowIndex == 5))
            {
                releaseCopyStatus();
            }

            if (!this.isPaletteUseMode)
            {
                return;
            }
            //使用するならOFFからならない
            bool dataUse = (bool)this.dataGridPattern[this.dataGridPattern.CurrentCell.ColumnIndex, 0].Value;
            // The column's row-0 value is its use flag. Unused patterns are never painted, and the
            // preview is not refreshed for them.
            if (!dataUse)
            {
                return;
            }

            if (this.dataGridPattern.CurrentCell.RowIndex == 1 || this.dataGridPattern.CurrentCell.RowIndex == 2
                || this.dataGridPattern.CurrentCell.RowIndex == 3 || this.dataGridPattern.CurrentCell.RowIndex == 4
                || this.dataGridPattern.CurrentCell.RowIndex == 5)
            {
                //色点灯&色サインで、点灯を設定した場合、サインカーブの周期数をNoneに変更
                if (Mode2Info.Type2 == this.settingData.Mode2Data.Mode2Type)
                {
                    // For a Type2 group, painting a colour turns the group's sine curve off: the
                    // cycle becomes None and SineCurveColorID becomes -1.
                    Mode2ItemType2 mode2Item = (Mode2ItemType2)this.settingData.Mode2Data.DataList[this.smartModeDataIndex];

                    if (Constants.SineCurveCycle.None != mode2Item.SineCurveCycle)
                    {
                        //データ更新
                        mode2Item.SineCurveCycle = Constants.SineCurveCycle.None;
                        mode2Item.SineCurveColorID = -1;

                        //画面を物理データにセットしてから
                        setSmartModeStepColor();

                        //色をコピー
                        int[] stepInt;
                        int[] stepColorArgb;

                        // For every column, step indices and display ARGB values are read for rows
                        // 1..5. Wherever a row's step index is -1, its display colour is written
                        // into the data. For example, stepInt[2] == -1 in column 4 writes argb[2]
                        // to DataList[4] for row 2.
                        for (int idx1 = 0; idx1 < dataGridPattern.ColumnCount; idx1++)
                        {
                            getGridStepColor(dataGridPattern, idx1, settingData.CommonData.StepCount, out stepInt);
                            getGridDisplayColorArgb(dataGridPattern, idx1, settingData.CommonData.StepCount, out stepColorArgb);

                            //表示色をコピー（Noneはステップカラー）
                            for (int idx2 = 5; idx2 >= 1; idx2--)
                            {
                                if (-1 == stepInt[idx2])
                                {
                                    mode2Item.DataList[idx1].SetDisplayColor(idx2, stepColorArgb[idx2]);
                                }
                            }
                        }

                    }
                }

                // The clicked cell takes the palette's BackColor for display and its Tag, the
                // colour number from the palette dialog, for the data.
                this.dataGridPattern.CurrentCell.Style.BackColor = this.picColorPalette.BackColor;
                this.dataGridPattern.CurrentCell.Tag = this.picColorPalette.Tag;
            }

            // プレビュー色の更新
            setPreviewPicColor();
        }
        #endregion

        #region -- 対象のパターンにパレットで選択された色を設定する */
        /// <summary>
        /// 停止条件パターンのセルクリックイベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridStopPattern_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The stop grid has the same palette-mode and use-flag guards but no sine-curve
            // handling. The copy status is released last, and only when both guards pass, whatever
            // row was clicked.
            if (!this.isPaletteUseMode)
            {
                return;
            }

            bool dataUse = (bool)this.dataGridStopPattern[this.dataGridStopPattern.CurrentCell.ColumnIndex, 0].Value;
            if (!dataUse)
            {
                return;
            }

            if (this.dataGridStopPattern.CurrentCell.RowIndex == 1 || this.dataGridStopPattern.CurrentCell.RowIndex == 2
                || this.dataGridStopPattern.CurrentCell.RowIndex == 3 || this.dataGridStopPattern.CurrentCell.RowIndex == 4
                || this.dataGridStopPattern.CurrentCell.RowIndex == 5)
            {
                // As in the pattern grid, only rows 1–5 take the palette colour and Tag.
                this.dataGridStopPattern.CurrentCell.Style.BackColor = this.picColorPalette.BackColor;
                this.dataGridStopPattern.CurrentCell.Tag = this.picColorPalette.Tag;
            }
            releaseCopyStatus();
        }
        #endregion

        #region --　LEDプレビューのセルBeginEdit --
        /// <summary>
        /// 点灯パターングリッドのセルをClickイベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridPattern_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The value from before the edit is kept so that CellValueChanged can restore it when
            // the new text is rejected.
            this.backupValue = this.dataGridPattern.CurrentCell.Value;
        }
        #endregion

        #region -- 停止条件パターングリッドのセルをClickイベント。
        /// <summary>
        /// 停止条件パターングリッドのセルをClickイベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridStopPattern_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Both grids write the same backupValue field, so it holds the value from whichever
            // grid cell began editing most recently.
            this.backupValue = this.dataGridStopPattern.CurrentCell.Value;
        }
        #endregion

        #region -- 点灯パターングリッドのデータ変更イベント --
        /// <summary>
        /// 点灯パターングリッドのデータ変更イベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridPattern_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing happens without a current cell or when its value is null.
            if (this.dataGridPattern.CurrentCell == null || this.dataGridPattern.CurrentCell.Value == null)
            {
                return;
            }

            releaseCopyStatus();

            int columnIdex = this.dataGridPattern.CurrentCell.ColumnIndex;
            // The current column's row-0 use flag controls editing. When it is true, rows 6, 7 and
            // 8 become editable, and row 9 becomes editable only while isAddOnEditOff is false.
            // When it is false, rows 6–9 are all read-only.
            if ((bool)this.dataGridPattern[columnIdex, 0].Value)
            {
                this.dataGridPattern[columnIdex, 7].ReadOnly = false;
                this.dataGridPattern[columnIdex, 6].ReadOnly = false;
                this.dataGridPattern[columnIdex, 8].ReadOnly = false;

                if (!this.isAddOnEditOff)
                {
                    this.dataGridPattern[columnIdex, 9].ReadOnly = false;
                }
                else
                {
                    this.dataGridPattern[columnIdex, 9].ReadOnly = true;
                }
            }
            else if (!(bool)this.dataGridPattern[columnIdex, 0].Value)
            {
                this.dataGridPattern[columnIdex, 7].ReadOnly = true;
                this.dataGridPattern[columnIdex, 6].ReadOnly = true;
                this.dataGridPattern[columnIdex, 8].ReadOnly = true;
                this.dataGridPattern[columnIdex, 9].ReadOnly = true;
            }

            // Only row 7, the time row, goes on to validation.
            if (e.RowIndex != 7)
            {
                return;
            }

            int timeInt = 0;
            // Text that is not an integer is reverted to backupValue. The handler is detached
            // during that write so the assignment does not re-enter it.
            if (!int.TryParse(this.dataGridPattern.CurrentCell.Value.ToString(), out timeInt))
            {
                this.dataGridPattern.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridPattern_CellValueChanged);
                this.dataGridPattern.CurrentCell.Value = this.backupValue;
                this.dataGridPattern.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridPattern_CellValueChanged);
                return;
            }

            // The parsed integer replaces the text with the handler detached; for example, "012"
            // is stored as 12.
            this.dataGridPattern.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridPattern_CellValueChanged);
            this.dataGridPattern.CurrentCell.Value = timeInt;
            this.dataGridPattern.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridPattern_CellValueChanged);

            // Valid values run from 0 to MAX_HOLD_TIME inclusive. The restore here is made with
            // the handler still attached, so it runs once more on the restored value before the
            // warning appears.
            if (timeInt < 0 || timeInt > Constants.MAX_HOLD_TIME)
            {
                this.dataGridPattern.CurrentCell.Value = this.backupValue;
                MessageBox.Show(LADataEditor.Properties.Resources.MsgErr_09,
                                LADataEditor.Properties.Resources.MsgTitle_03, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region -- 停止条件パターングリッドのデータ変更イベント --
        /// <summary>
        /// 停止条件パターングリッドのデータ変更イベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridStopPattern_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 初期化中イベント処理実施の退避
            if (this.isInitializeComp == false)
            {
                // Unlike the pattern grid's handler, the stop grid ignores value changes while
                // isInitializeComp is false.
                return;
            }

            if (this.dataGridStopPattern.CurrentCell == null || this.dataGridStopPattern.CurrentCell.Value == null)
            {
                return;
            }

            releaseCopyStatus();

            int columnIdex = this.dataGridStopPattern.CurrentCell.ColumnIndex;
            // Uses the same row-0 read-only rules as the pattern grid: rows 6–8 follow the use
            // flag, and row 9 also depends on isAddOnEditOff.
            if ((bool)this.dataGridStopPattern[columnIdex, 0].Value)
            {
                this.dataGridStopPattern[columnIdex, 7].ReadOnly = false;
                this.dataGridStopPattern[columnIdex, 6].ReadOnly = false;
                this.dataGridStopPattern[columnIdex, 8].ReadOnly = false;
                if (!this.isAddOnEditOff)
                {
                    this.dataGridStopPattern[columnIdex, 9].ReadOnly = false;
                }
                else
                {
                    this.dataGridStopPattern[columnIdex, 9].ReadOnly = true;
                }
            }
            else if (!(bool)this.dataGridStopPattern[columnIdex, 0].Value)
            {
                this.dataGridStopPattern[columnIdex, 7].ReadOnly = true;
                this.dataGridStopPattern[columnIdex, 6].ReadOnly = true;
                this.dataGridStopPattern[columnIdex, 8].ReadOnly = true;
                this.dataGridStopPattern[columnIdex, 9].ReadOnly = true;
            }

            if (e.RowIndex != 7)
            {
                return;
            }

            int timeInt = 0;

            // Non-integer row-7 text is reverted with the handler detached, the same way as in the
            // pattern grid.
            if (!int.TryParse(this.dataGridStopPattern.CurrentCell.Value.ToString(), out timeInt))
            {
                this.dataGridStopPattern.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridStopPattern_CellValueChanged);
                this.dataGridStopPattern.CurrentCell.Value = this.backupValue;
                this.dataGridStopPattern.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridStopPattern_CellValueChanged);
                return;
            }

            this.dataGridStopPattern.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridStopPattern_CellValueChanged);
            this.dataGridStopPattern.CurrentCell.Value = timeInt;
            this.dataGridStopPattern.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridStopPattern_CellValueChanged);

            // The range check and the attached-handler restore match the pattern grid's row-7
            // handling.
            if (timeInt < 0 || timeInt > Constants.MAX_HOLD_TIME)
            {
                //設定されているタイマー値を有効内にセットする。
                this.dataGridStopPattern.CurrentCell.Value = this.backupValue;

                //タイマーの設定値が「0.00～36.00」の範囲を超えています。\n指定した値は、設定されません。
                MessageBox.Show(LADataEditor.Properties.Resources.MsgErr_09,
                        LADataEditor.Properties.Resources.MsgTitle_03, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region -- LEDプレビューのセル変更イベント --
        /// <summary>
        /// 点灯パターングリッドカレントセル変更イベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridPattern_CurrentCellChanged(object sender, EventArgs e)
        {
            // 初期化中イベント処理実施の退避
            if (this.isInitializeComp == false)
            {
                // Programmatic current-cell moves during initialisation do not change the pattern
                // index or the preview.
                return;
            }

            if (this.dataGridPattern.CurrentCell == null)
            {
                return;
            }

            // パターン有効かで終了
            bool dataUse = (bool)this.dataGridPattern[this.dataGridPattern.CurrentCell.ColumnIndex, 0].Value;
            // Moving onto an unused pattern column keeps the previous index and label.
            if (!dataUse)
            {
                return;
            }

            // The column index becomes the current pattern, and the label shows it 1-based; for
            // example, column 0 shows "1".
            this.smartModeCycleDataIndex = this.dataGridPattern.CurrentCell.ColumnIndex;
            this.lbPatternNo.Text = (this.dataGridPattern.CurrentCell.ColumnIndex + 1).ToString();

            // プレビュー色の更新
            setPreviewPicColor();
        }
        #endregion

        #region -- LEDプレビューのセル描画イベント --
        /// <summary>
        /// 点灯パターングリッドのセル描画イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">グリッドセルの描画ペイントイベントクラス</param>
        private void dataGridPattern_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //グリッドのセルの画面上の表示データをForecolorへ強制的に変更し描画
            this.SuspendLayout();

            // Cells with ColumnIndex >= 0 are filled with their style BackColor and given a black
            // 3-pixel frame. The default painting then runs without its background part, so the
            // content draws over the custom fill. Header cells with column index -1 keep the
            // default drawing.
            if (e.ColumnIndex >= 0)
            {
                Graphics graphics = e.Graphics;
                SolidBrush parentBrush = new SolidBrush(e.CellStyle.BackColor);
                graphics.FillRectangle(parentBrush, e.CellBounds);
                Pen pen = new Pen(Color.Black, 3);
                // The frame is inset by one pixel. For example, a 40×20 cell at (x, y) gets a
                // rectangle at (x+1, y+1) sized 37×17.
                graphics.DrawRectangle(pen, e.CellBounds.X + 1, e.CellBounds.Y + 1,
                                       e.CellBounds.Width - 3, e.CellBounds.Height - 3);
                parentBrush.Dispose();
                pen.Dispose();
                DataGridViewPaintParts paintParts = e.PaintParts & ~DataGridViewPaintParts.Background;
                e.Paint(e.ClipBounds, paintParts);
            }
            this.ResumeLayout();
        }
        #endregion

        #region -- 停止条件パターングリッドのセル描画イベント --
        /// <summary>
        /// 停止条件パターングリッドのセル描画イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">グリッドセルの描画ペイントイベントクラス</param>
        private void dataGridStopPattern_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //グリッドのセルの画面上の表示データをForecolorへ強制的に変更し描画
            if (e.ColumnIndex >= 0)
            {
                Graphics graphics = e.Graphics;
                // Same drawing as the pattern grid: fill with the style colour, a 3-pixel frame,
                // then default painting without the background.
                SolidBrush parentBrush = new SolidBrush(e.CellStyle.BackColor);
                graphics.FillRectangle(parentBrush, e.CellBounds);
                Pen pen = new Pen(Color.Black, 3);
                graphics.DrawRectangle(pen, e.CellBounds.X + 1, e.CellBounds.Y + 1,
                                       e.CellBounds.Width - 3, e.CellBounds.Height - 3);
                parentBrush.Dispose();
                pen.Dispose();
                DataGridViewPaintParts paintParts = e.PaintParts & ~DataGridViewPaintParts.Background;
                e.Paint(e.ClipBounds, paintParts);
            }
        }
        #endregion

        #region -- 点灯パターングリッドの表示変更イベント --
        /// <summary>
        /// 点灯パターングリッドの表示変更イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridPattern_VisibleChanged(object sender, EventArgs e)
        {
            //再描画
            DataGridView grd = (DataGridView)sender;
            // While the grid is enabled, switching Enabled off and back on makes it redraw after a
            // visibility change. A disabled grid is left as it is.
            if (grd.Enabled)
            {
                grd.Enabled = false;
                grd.Enabled = true;
            }
        }
        #endregion

        #region -- 停止条件パターングリッドの表示変更イベント --
        /// <summary>
        /// 停止条件パターングリッドの表示変更イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridStopPattern_VisibleChanged(object sender, EventArgs e)
        {
            //再描画
            DataGridView grd = (DataGridView)sender;
            // The same Enabled off-and-on redraw as the pattern grid, applied to the
            // stop-condition grid.
            if (grd.Enabled)
            {
                grd.Enabled = false;
                grd.Enabled = true;
            }
        }
        #endregion

        #region -- 点灯パターングリッドのデータエラーイベント --
        /// <summary>
        /// 点灯パターングリッドのデータエラーイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridPattern_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region -- 停止条件パターングリッドのデータエラーイベント --
        /// <summary>
        /// 停止条件パターングリッドのデータエラーイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラパラメータ</param>
        private void dataGridStopPattern_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

    }
}
