/*
 * Handles keyboard copy, cut and paste of cells and columns between the pattern grid and the
 * stop-pattern grid, inserts and deletes pattern columns in the Type2/Type3 group data of
 * settingData, resets and sine-fills group colors, sends preview requests through usbWriter, and
 * switches the simulation buttons. gridKeyDown is the entry point for editing. Ctrl+C or Ctrl+X
 * records the source grid in editingGridType and sets selectState, and Ctrl+V dispatches on that
 * state to the cell or column paste. In both grids rows 0 and 6 to 9 are copied by Value, while
 * rows 1 to 5 are copied by back color plus Tag. Column pastes detach both CellValueChanged
 * handlers while writing and add them back before returning, and insert and delete change the
 * model list before calling displaySmartModeParameter.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using LADataEditor.Data;
using static LADataEditor.Simulation;
using LADataEditor.Device;


namespace LADataEditor
{
    public partial class FrmMain : Form
    {
#region Copy & paste
        /// <summary>
        /// Pastes the cell in selectGridCell[0] into dgv's current cell, reading it from the grid
        /// named by editingGridType. A value row only accepts a copy from the same row, and a color
        /// row (1 to 5) only accepts a copy from another color row. selectState is not changed here
        /// and the source cell is not cleared, so the same cut or copied cell can be pasted again.
        /// Both grids are committed and refreshed unless a guard returns early.
        /// </summary>
        private void pasteGridCel(DataGridView dgv)
        {
            // The target is the current cell of the grid that raised Ctrl+V, which may be a
            // different grid from the one the cell was taken from.
            int paste_row_index = dgv.CurrentCell.RowIndex;
            int paste_col_index = dgv.CurrentCell.ColumnIndex;

            // Row 0 of the pattern grid holds a bool per column, and it is read at the paste
            // column even when dgv is the stop grid. When it is false the paste stops unless the
            // pattern grid's current row is 0. For a paste into the pattern grid, this means an
            // unused column accepts only a row 0 value.
            bool isDataUse = (bool)(this.dataGridPattern[paste_col_index, 0].Value);
            if (false == isDataUse && (0 != this.dataGridPattern.CurrentCell.RowIndex))
            {
                return;
            }


            int copy_row_index = 0;
            int copy_col_index = 0;
            DataGridView copydgv = null;

            // editingGridType was set by the Ctrl+C or Ctrl+X that captured the cell. If it names
            // neither grid there is no source to read, and the paste is dropped before anything is
            // written.
            if (editingGridType == SelectedGridType.Pattern)
            {
                copydgv = this.dataGridPattern;
            }
            else if (editingGridType == SelectedGridType.Stop)
            {
                copydgv = this.dataGridStopPattern;
            }
            else
            {
                return;
            }


            // Only a cell copy or cut carries a source cell. In any other state nothing is
            // written, but the grids are still committed and refreshed below.
            if (SelectState.CellCopy == selectState ||
                SelectState.CellCut == selectState)
            {
                // Only the first captured cell is read, even if more than one cell was captured.
                copy_row_index = selectGridCell[0].RowIndex;
                copy_col_index = selectGridCell[0].ColumnIndex;


                // Rows split into value rows (0, 6 to 9) and color rows (1 to 5). Example: a color
                // from row 2 may go into row 4, but a value from row 6 can only go into row 6 of
                // another column.
                switch (paste_row_index)
                {
                    case 0:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        // A value row takes only a source from the same row, and a mismatch drops
                        // the paste without a message.
                        if (copy_row_index != paste_row_index)
                            return;

                        // Cell (0, 0), the first column's row 0 flag, never takes a pasted value.
                        if (paste_row_index == 0 && paste_col_index == 0)
                            return;

                        dgv[paste_col_index, paste_row_index].Value = copydgv[copy_col_index, copy_row_index].Value;
                        break;

                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        // A color row accepts a source from any of rows 1 to 5, so colors can move
                        // between step rows, while a value-row source is refused.
                        if (1 > copy_row_index || copy_row_index > 5)
                            return;

                        // Back color and Tag are copied together so the shown color and the stored
                        // Tag match; the cell Value is left as it was.
                        dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[copy_col_index, copy_row_index].Style.BackColor;
                        dgv[paste_col_index, paste_row_index].Tag = copydgv[copy_col_index, copy_row_index].Tag;
                        break;

                    default:
                        return;
                }
            }

            // Both grids are committed and repainted because the source and the target can be
            // different grids.
            dataGridPattern.EndEdit();
            dataGridStopPattern.EndEdit();
            dataGridPattern.Refresh();
            dataGridStopPattern.Refresh();
        }

        /// <summary>
        /// Marks dgv's selected columns as a column cut for a later Ctrl+V. It refuses while
        /// selectedGridType is Stop and when the current column is 0. Earlier selection state is
        /// cleared first, and timerSelectGrid is started; resetSelectState or a finished cut paste
        /// stops it again.
        /// </summary>
        private void cutGridCol(DataGridView dgv)
        {
            if (this.selectedGridType == SelectedGridType.Stop)
            {
                return;
            }

            if (0 == dgv.CurrentCell.ColumnIndex)
            {
                return;
            }

            resetSelectState();
            // The paste code reads only selectGridCols[0], so with several columns selected only
            // the first entry of this collection is used.
            selectGridCols = dgv.SelectedColumns;
            selectState = SelectState.ColCut;
            this.timerSelectGrid.Start();
        }

        /// <summary>
        /// Captures the selected columns as a column copy, like cutGridCol but without its
        /// grid-type and column-0 checks, so column 0 and stop-grid columns can be copied. A copy
        /// stays in selectState after a paste, so it can be pasted repeatedly.
        /// </summary>
        private void copyGridCol(DataGridView dgv)
        {
            resetSelectState();
            selectGridCols = dgv.SelectedColumns;
            selectState = SelectState.ColCopy;
            this.timerSelectGrid.Start();
        }

        /// <summary>
        /// Pastes the column in selectGridCols[0] at dgv's current column. A copy overwrites the
        /// target column in place. A cut with selectedGridType Pattern moves the source column to
        /// the target position and shifts the columns in between by one. A cut with
        /// selectedGridType Stop overwrites the target like a copy. A cut is used up after one
        /// paste and a copy is not. The method ends by committing both grids and calling
        /// setSmartModeGridEditEnable and setPreviewPicColor.
        /// </summary>
        private void pasteGridCol(DataGridView dgv)
        {
            // A cut cannot be dropped onto column 0. This check runs before the handlers are
            // detached, so returning here needs no reattach.
            if (0 == dgv.CurrentCell.ColumnIndex &&
                SelectState.ColCut == selectState)
            {
                return;
            }


            // The handlers are detached so the many programmatic writes below do not run them, and
            // every later return adds them back. Removing with a new delegate works because
            // delegates with the same target and method compare equal.
            dataGridPattern.CellValueChanged -=
                new DataGridViewCellEventHandler(dataGridPattern_CellValueChanged);
            dataGridStopPattern.CellValueChanged -=
                new DataGridViewCellEventHandler(dataGridStopPattern_CellValueChanged);


            int paste_col_index = dgv.CurrentCell.ColumnIndex;

            // For a copy, the source is read from the grid named by editingGridType, so a pattern
            // column can be copied into the stop grid and the reverse.
            if (SelectState.ColCopy == selectState)
            {
                DataGridView copydgv = null;

                if (editingGridType == SelectedGridType.Pattern)
                {
                    copydgv = this.dataGridPattern;
                }
                else if (editingGridType == SelectedGridType.Stop)
                {
                    copydgv = this.dataGridStopPattern;
                }

                // Each of the ten rows is copied by its kind: rows 0 and 6 to 9 by Value, and rows
                // 1 to 5 by back color and Tag, all read from the same row of column
                // selectGridCols[0].Index.
                for (int paste_row_index = 0; paste_row_index < 10; paste_row_index++)
                {
                    switch (paste_row_index)
                    {
                        case 0:
                            // Row 0 is skipped while selectedGridType is Stop, and also at column
                            // 0, so the first column's row 0 flag is never overwritten by a column
                            // paste.
                            if (selectedGridType == SelectedGridType.Stop)
                                continue;

                            if (0 == paste_col_index)
                                continue;

                            dgv[paste_col_index, paste_row_index].Value = copydgv[selectGridCols[0].Index, paste_row_index].Value;
                            break;

                        case 1:
                            dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[selectGridCols[0].Index, paste_row_index].Style.BackColor;
                            dgv[paste_col_index, paste_row_index].Tag = copydgv[selectGridCols[0].Index, paste_row_index].Tag;
                            break;

                        case 2:
                            dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[selectGridCols[0].Index, paste_row_index].Style.BackColor;
                            dgv[paste_col_index, paste_row_index].Tag = copydgv[selectGridCols[0].Index, paste_row_index].Tag;
                            break;

                        case 3:
                            dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[selectGridCols[0].Index, paste_row_index].Style.BackColor;
                            dgv[paste_col_index, paste_row_index].Tag = copydgv[selectGridCols[0].Index, paste_row_index].Tag;
                            break;

                        case 4:
                            dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[selectGridCols[0].Index, paste_row_index].Style.BackColor;
                            dgv[paste_col_index, paste_row_index].Tag = copydgv[selectGridCols[0].Index, paste_row_index].Tag;
                            break;

                        case 5:
                            dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[selectGridCols[0].Index, paste_row_index].Style.BackColor;
                            dgv[paste_col_index, paste_row_index].Tag = copydgv[selectGridCols[0].Index, paste_row_index].Tag;
                            break;

                        case 6:
                            dgv[paste_col_index, paste_row_index].Value = copydgv[selectGridCols[0].Index, paste_row_index].Value;
                            break;

                        case 7:
                            dgv[paste_col_index, paste_row_index].Value = copydgv[selectGridCols[0].Index, paste_row_index].Value;
                            break;

                        case 8:
                            dgv[paste_col_index, paste_row_index].Value = copydgv[selectGridCols[0].Index, paste_row_index].Value;
                            break;

                        case 9:
                            dgv[paste_col_index, paste_row_index].Value = copydgv[selectGridCols[0].Index, paste_row_index].Value;
                            break;

                        default:
                            return;
                    }
                }
            }
            else if (SelectState.ColCut == selectState)
            {
                // A cut taken from the stop grid is not pasted while selectedGridType is Pattern.
                // The handlers are restored and the cut stays pending in selectState, with its
                // timer still running.
                if (editingGridType == SelectedGridType.Stop)
                {
                    if (selectedGridType == SelectedGridType.Pattern)
                    {
                        dataGridPattern.CellValueChanged +=
                            new DataGridViewCellEventHandler(dataGridPattern_CellValueChanged);
                        dataGridStopPattern.CellValueChanged +=
                            new DataGridViewCellEventHandler(dataGridStopPattern_CellValueChanged);
                        return;
                    }
                }

                DataGridView copydgv = null;

                if (editingGridType == SelectedGridType.Pattern)
                {
                    copydgv = this.dataGridPattern;
                }
                else if (editingGridType == SelectedGridType.Stop)
                {
                    copydgv = this.dataGridStopPattern;
                }

                // For a move with selectedGridType Pattern, the whole source column is saved first
                // because the shifting below overwrites it.
                if (selectedGridType == SelectedGridType.Pattern)
                {
                    int copy_col_index = selectGridCols[0].Index;

                    object[] values = new object[10];
                    object[] tags = new object[10];
                    System.Drawing.Color[] backColors = new System.Drawing.Color[10];

                    // Value, Tag and back color are saved for every row, even though each row kind
                    // uses only some of them, so restoring puts back exactly what the column held.
                    for (int row_index = 0; row_index < 10; row_index++)
                    {
                        values[row_index] = copydgv[copy_col_index, row_index].Value;
                        tags[row_index] = copydgv[copy_col_index, row_index].Tag;
                        backColors[row_index] = copydgv[copy_col_index, row_index].Style.BackColor;
                    }

                    // For a move to the right, columns copy_col_index to paste_col_index - 1 each
                    // take their right-hand neighbour, and then the saved column fills
                    // paste_col_index - 1. Example: copy 2 and paste 5 give columns 2, 3, 4 = old
                    // 3, old 4, old 2, with column 5 unchanged. The moved column therefore lands
                    // just left of the target.
                    if (copy_col_index < paste_col_index)
                    {
                        // The loop runs upward so that each column is read as a right-hand
                        // neighbour before it is overwritten itself.
                        for (int shift_col_index = copy_col_index; shift_col_index < paste_col_index; shift_col_index++)
                        {
                            for (int row_index = 0; row_index < 10; row_index++)
                            {
                                switch (row_index)
                                {
                                    case 0:
                                        dgv[shift_col_index, row_index].Value = copydgv[shift_col_index + 1, row_index].Value;
                                        break;

                                    case 1:
                                        dgv[shift_col_index, row_index].Style.BackColor = copydgv[shift_col_index + 1, row_index].Style.BackColor;
                                        dgv[shift_col_index, row_index].Tag = copydgv[shift_col_index + 1, row_index].Tag;
                                        break;

                                    case 2:
                                        dgv[shift_col_index, row_index].Style.BackColor = copydgv[shift_col_index + 1, row_index].Style.BackColor;
                                        dgv[shift_col_index, row_index].Tag = copydgv[shift_col_index + 1, row_index].Tag;
                                        break;

                                    case 3:
                                        dgv[shift_col_index, row_index].Style.BackColor = copydgv[shift_col_index + 1, row_index].Style.BackColor;
                                        dgv[shift_col_index, row_index].Tag = copydgv[shift_col_index + 1, row_index].Tag;
                                        break;

                                    case 4:
                                        dgv[shift_col_index, row_index].Style.BackColor = copydgv[shift_col_index + 1, row_index].Style.BackColor;
                                        dgv[shift_col_index, row_index].Tag = copydgv[shift_col_index + 1, row_index].Tag;
                                        break;

                                    case 5:
                                        dgv[shift_col_index, row_index].Style.BackColor = copydgv[shift_col_index + 1, row_index].Style.BackColor;
                                        dgv[shift_col_index, row_index].Tag = copydgv[shift_col_index + 1, row_index].Tag;
                                        break;

                                    case 6:
                                        dgv[shift_col_index, row_index].Value = copydgv[shift_col_index + 1, row_index].Value;
                                        break;

                                    case 7:
                                        dgv[shift_col_index, row_index].Value = copydgv[shift_col_index + 1, row_index].Value;
                                        break;

                                    case 8:
                                        dgv[shift_col_index, row_index].Value = copydgv[shift_col_index + 1, row_index].Value;
                                        break;

                                    case 9:
                                        dgv[shift_col_index, row_index].Value = copydgv[shift_col_index + 1, row_index].Value;
                                        break;

                                    default:
                                        return;
                                }
                            }
                        }
                        // The saved column goes one left of the target because the target column
                        // itself was not shifted.
                        for (int row_index = 0; row_index < 10; row_index++)
                        {
                            dgv[paste_col_index - 1, row_index].Value = values[row_index];
                            dgv[paste_col_index - 1, row_index].Tag = tags[row_index];
                            dgv[paste_col_index - 1, row_index].Style.BackColor = backColors[row_index];
                        }
                    }
                    else if (copy_col_index > paste_col_index)
                    {
                        // For a move to the left, columns copy_col_index down to paste_col_index +
                        // 1 take their left-hand neighbour, and the saved column then fills
                        // paste_col_index itself. The loop runs downward so each neighbour is read
                        // before it is overwritten. Example: copy 5 and paste 2 give columns 2 to
                        // 5 = old 5, old 2, old 3, old 4.
                        for (int shift_col_index = copy_col_index; shift_col_index > paste_col_index; shift_col_index--)
                        {
                            for (int row_index = 0; row_index < 10; row_index++)
                            {
                                switch (row_index)
                                {
                                    case 0:
                                        dgv[shift_col_index, row_index].Value = copydgv[shift_col_index - 1, row_index].Value;
                                        break;

                                    case 1:
                                        dgv[shift_col_index, row_index].Style.BackColor = copydgv[shift_col_index - 1, row_index].Style.BackColor;
                                        dgv[shift_col_index, row_index].Tag = copydgv[shift_col_index - 1, row_index].Tag;
                                        break;

                                    case 2:
                                        dgv[shift_col_index, row_index].Style.BackColor = copydgv[shift_col_index - 1, row_index].Style.BackColor;
                                        dgv[shift_col_index, row_index].Tag = copydgv[shift_col_index - 1, row_index].Tag;
                                        break;

                                    case 3:
                                        dgv[shift_col_index, row_index].Style.BackColor = copydgv[shift_col_index - 1, row_index].Style.BackColor;
                                        dgv[shift_col_index, row_index].Tag = copydgv[shift_col_index - 1, row_index].Tag;
                                        break;

                                    case 4:
                                        dgv[shift_col_index, row_index].Style.BackColor = copydgv[shift_col_index - 1, row_index].Style.BackColor;
                                        dgv[shift_col_index, row_index].Tag = copydgv[shift_col_index - 1, row_index].Tag;
                                        break;

                                    case 5:
                                        dgv[shift_col_index, row_index].Style.BackColor = copydgv[shift_col_index - 1, row_index].Style.BackColor;
                                        dgv[shift_col_index, row_index].Tag = copydgv[shift_col_index - 1, row_index].Tag;
                                        break;

                                    case 6:
                                        dgv[shift_col_index, row_index].Value = copydgv[shift_col_index - 1, row_index].Value;
                                        break;

                                    case 7:
                                        dgv[shift_col_index, row_index].Value = copydgv[shift_col_index - 1, row_index].Value;
                                        break;

                                    case 8:
                                        dgv[shift_col_index, row_index].Value = copydgv[shift_col_index - 1, row_index].Value;
                                        break;

                                    case 9:
                                        dgv[shift_col_index, row_index].Value = copydgv[shift_col_index - 1, row_index].Value;
                                        break;

                                    default:
                                        return;
                                }
                            }
                        }
                        for (int row_index = 0; row_index < 10; row_index++)
                        {
                            dgv[paste_col_index, row_index].Value = values[row_index];
                            dgv[paste_col_index, row_index].Tag = tags[row_index];
                            dgv[paste_col_index, row_index].Style.BackColor = backColors[row_index];
                        }
                    }
                    else
                    {
                        // 切り取り → 同列へ貼り付け
                        dataGridPattern.CellValueChanged +=
                            new DataGridViewCellEventHandler(dataGridPattern_CellValueChanged);
                        dataGridStopPattern.CellValueChanged +=
                            new DataGridViewCellEventHandler(dataGridStopPattern_CellValueChanged);
                        return;
                    }
                }
                else if (selectedGridType == SelectedGridType.Stop)
                {
                    // With selectedGridType Stop, the cut source overwrites the target column as a
                    // copy would, and the source column is left unchanged. The row 0 test inside
                    // is always true in this branch, so only rows 1 to 9 are written.
                    for (int paste_row_index = 0; paste_row_index < 10; paste_row_index++)
                    {
                        switch (paste_row_index)
                        {
                            case 0:
                                if (selectedGridType == SelectedGridType.Stop)
                                    continue;

                                dgv[paste_col_index, paste_row_index].Value = copydgv[selectGridCols[0].Index, paste_row_index].Value;
                                break;
                                    
                            case 1:
                                dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[selectGridCols[0].Index, paste_row_index].Style.BackColor;
                                dgv[paste_col_index, paste_row_index].Tag = copydgv[selectGridCols[0].Index, paste_row_index].Tag;
                                break;

                            case 2:
                                dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[selectGridCols[0].Index, paste_row_index].Style.BackColor;
                                dgv[paste_col_index, paste_row_index].Tag = copydgv[selectGridCols[0].Index, paste_row_index].Tag;
                                break;

                            case 3:
                                dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[selectGridCols[0].Index, paste_row_index].Style.BackColor;
                                dgv[paste_col_index, paste_row_index].Tag = copydgv[selectGridCols[0].Index, paste_row_index].Tag;
                                break;

                            case 4:
                                dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[selectGridCols[0].Index, paste_row_index].Style.BackColor;
                                dgv[paste_col_index, paste_row_index].Tag = copydgv[selectGridCols[0].Index, paste_row_index].Tag;
                                break;

                            case 5:
                                dgv[paste_col_index, paste_row_index].Style.BackColor = copydgv[selectGridCols[0].Index, paste_row_index].Style.BackColor;
                                dgv[paste_col_index, paste_row_index].Tag = copydgv[selectGridCols[0].Index, paste_row_index].Tag;
                                break;

                            case 6:
                                dgv[paste_col_index, paste_row_index].Value = copydgv[selectGridCols[0].Index, paste_row_index].Value;
                                break;

                            case 7:
                                dgv[paste_col_index, paste_row_index].Value = copydgv[selectGridCols[0].Index, paste_row_index].Value;
                                break;

                            case 8:
                                dgv[paste_col_index, paste_row_index].Value = copydgv[selectGridCols[0].Index, paste_row_index].Value;
                                break;

                            case 9:
                                dgv[paste_col_index, paste_row_index].Value = copydgv[selectGridCols[0].Index, paste_row_index].Value;
                                break;

                            default:
                                return;
                        }
                    }
                }
            }

            
            // Cut and Paste complete. clear data
            //
            if(SelectState.ColCut == selectState)
            {
                // A cut is single use, so its state is cleared and timerSelectGrid stopped. A copy
                // stays pending for further pastes.
                selectState = SelectState.None;
                timerSelectGrid.Stop();
            }

            dataGridPattern.EndEdit();
            dataGridStopPattern.EndEdit();
            dataGridPattern.Refresh();
            dataGridStopPattern.Refresh();

            // These two calls run on the committed grid content before the handlers are
            // reattached, so their own grid changes do not reach CellValueChanged.
            this.setSmartModeGridEditEnable();
            this.setPreviewPicColor();
            dataGridPattern.CellValueChanged +=
                new DataGridViewCellEventHandler(dataGridPattern_CellValueChanged);
            dataGridStopPattern.CellValueChanged +=
                new DataGridViewCellEventHandler(dataGridStopPattern_CellValueChanged);
        }




        /// <summary>
        /// Drops any pending copy or cut, stops timerSelectGrid and repaints both grids.
        /// </summary>
        private void resetSelectState()
        {
            selectState = SelectState.None;
            timerSelectGrid.Stop();
            dataGridPattern.Refresh();
            dataGridStopPattern.Refresh();
        }



        /// <summary>
        /// Inserts a blank, in-use item at the pattern grid's current column of the group at
        /// smartModeDataIndex, keeping the item count unchanged. Any pending copy or cut is
        /// dropped. Only Type2 and Type3 groups change; for other mode types only the redisplay and
        /// refresh run.
        /// </summary>
        private void insertGridCol()
        {
            updateSettingParameter();

            selectState = SelectState.None;
            // The cast assumes the group at smartModeDataIndex is the class that matches the mode
            // type.
            if (settingData.Mode2Data.Mode2Type == Constants.ModeType.SelectPreviewType2)
            {
                // Type2
                Mode2ItemType2 data2 = (Mode2ItemType2)(settingData.Mode2Data.DataList[this.smartModeDataIndex]);
                // Removing the item at index ColumnCount - 1 before inserting keeps the list
                // length. Example: with 8 columns, the item at index 7 is dropped and the new item
                // enters at the current column, pushing the later items one to the right.
                data2.DataList.RemoveAt(this.dataGridPattern.ColumnCount - 1);

                Mode2Type2Item dataitem2 = new Mode2Type2Item();

                dataitem2.DataUse = true;
                // The labels are looked up from the new item's own default _val indices, so its
                // text matches its values.
                dataitem2.BlinkCycle_label = ConstantList.BlinkingCycle2[dataitem2.BlinkCycle_val].Label;
                dataitem2.Buzzer_label = ConstantList.BuzzerList[dataitem2.Buzzer_val].Label;
                dataitem2.AddonPow_label = ConstantList.LightingAddonPowerList[dataitem2.AddonPow_val].Label;

                data2.ChildDataInsert(this.dataGridPattern.CurrentCell.ColumnIndex, dataitem2);
            }
            else if (settingData.Mode2Data.Mode2Type == Constants.ModeType.SelectPreviewType3)
            {
                // Type3
                Mode2ItemType3 data3 = (Mode2ItemType3)(settingData.Mode2Data.DataList[this.smartModeDataIndex]);
                data3.DataList.RemoveAt(this.dataGridPattern.ColumnCount - 1);

                Mode2Type3Item dataitem3 = new Mode2Type3Item();

                dataitem3.DataUse = true;
                dataitem3.BlinkCycle_label = ConstantList.BlinkingCycle2[dataitem3.BlinkCycle_val].Label;
                dataitem3.Buzzer_label = ConstantList.BuzzerList[dataitem3.Buzzer_val].Label;
                dataitem3.AddonPow_label = ConstantList.LightingAddonPowerList[dataitem3.AddonPow_val].Label;

                data3.ChildDataInsert(this.dataGridPattern.CurrentCell.ColumnIndex, dataitem3);
            }

            // displaySmartModeParameter runs after the model change and before the pattern grid is
            // committed, refreshed and previewed.
            this.displaySmartModeParameter();

            this.dataGridPattern.EndEdit();
            this.dataGridPattern.Refresh();

            this.setPreviewPicColor();
        }

        /// <summary>
        /// Inserts a blank column at the pattern grid's current column as insertGridCol does. When
        /// a column copy is pending, it then fills that column from selectGridCols[0]; with a
        /// pending cut only the blank column is inserted. The pending state is cleared in either
        /// case, and the current column becomes the pattern number shown in lbPatternNo.
        /// </summary>
        private void insertCopyGridCol()
        {
            this.updateSettingParameter();

            int paste_col_index = this.dataGridPattern.CurrentCell.ColumnIndex;
            int copy_col_index  = selectGridCols[0].Index;

            // A source in the last column is refused, because the insert removes the item at that
            // index and the source would be gone before being copied. The check uses the pattern
            // grid's column count even when the source is the stop grid. Example: with 8 columns,
            // a copy_col_index of 7 shows MsgErr_20.
            if (copy_col_index >= this.dataGridPattern.Columns.Count - 1)
            {
                MessageBox.Show(Properties.Resources.MsgErr_20, Properties.Resources.MsgTitle_10,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return;
            }


            if (settingData.Mode2Data.Mode2Type == Constants.ModeType.SelectPreviewType2)
            {
                // Type2
                Mode2Type2Item dataitem2 = new Mode2Type2Item();

                Mode2ItemType2 data2 = (Mode2ItemType2)(settingData.Mode2Data.DataList[this.smartModeDataIndex]);
                data2.DataList.RemoveAt(this.dataGridPattern.ColumnCount - 1);

                dataitem2.DataUse = true;
                dataitem2.BlinkCycle_label = ConstantList.BlinkingCycle2[dataitem2.BlinkCycle_val].Label;
                dataitem2.Buzzer_label = ConstantList.BuzzerList[dataitem2.Buzzer_val].Label;
                dataitem2.AddonPow_label = ConstantList.LightingAddonPowerList[dataitem2.AddonPow_val].Label;

                data2.ChildDataInsert(this.dataGridPattern.CurrentCell.ColumnIndex, dataitem2);
            }
            else if (settingData.Mode2Data.Mode2Type == Constants.ModeType.SelectPreviewType3)
            {
                // Type3
                Mode2Type3Item dataitem3 = new Mode2Type3Item();

                Mode2ItemType3 data3 = (Mode2ItemType3)(settingData.Mode2Data.DataList[this.smartModeDataIndex]);
                data3.DataList.RemoveAt(this.dataGridPattern.ColumnCount - 1);

                dataitem3.DataUse = true;
                dataitem3.BlinkCycle_label = ConstantList.BlinkingCycle2[dataitem3.BlinkCycle_val].Label;
                dataitem3.Buzzer_label = ConstantList.BuzzerList[dataitem3.Buzzer_val].Label;
                dataitem3.AddonPow_label = ConstantList.LightingAddonPowerList[dataitem3.AddonPow_val].Label;

                data3.ChildDataInsert(this.dataGridPattern.CurrentCell.ColumnIndex, dataitem3);
            }

            this.displaySmartModeParameter();
            this.dataGridPattern.EndEdit();
            this.dataGridPattern.Refresh();

            // 挿入位置がコピー先(pos)より左か右かで、
            // 貼り付け時にパターングリッドのコピー元の列が1つ右へずれているので補正する
            if(editingGridType == SelectedGridType.Pattern && copy_col_index >= paste_col_index)
            {
                // Example: copy 3 and paste 1 leave the source at column 4 after the insert. A
                // copy equal to the paste index also moves right, because the new column takes
                // that index. Stop-grid sources are not adjusted, because only the pattern grid
                // gained a column.
                copy_col_index++;
            }


            // The handlers are detached only around the writes of this copy; the insert above ran
            // with them attached.
            if (SelectState.ColCopy == selectState)
            {
                dataGridPattern.CellValueChanged -=
                    new DataGridViewCellEventHandler(dataGridPattern_CellValueChanged);
                dataGridStopPattern.CellValueChanged -=
                    new DataGridViewCellEventHandler(dataGridStopPattern_CellValueChanged);


                // If editingGridType names neither grid, copydgv stays null.
                DataGridView copydgv = null;
                if(editingGridType == SelectedGridType.Pattern)
                {
                    copydgv = dataGridPattern;
                }
                else if(editingGridType == SelectedGridType.Stop)
                {
                    copydgv = dataGridStopPattern;
                }


                // The writes always go to the pattern grid, whichever grid raised the key, using
                // the same row kinds as the other pastes.
                for (int paste_row_index = 0; paste_row_index < 10; paste_row_index++)
                {
                    switch (paste_row_index)
                    {
                        case 0:
                            // Row 0 is set to true rather than copied, so the new column is marked
                            // as used even when its source is a stop-grid column.
                            this.dataGridPattern[paste_col_index, paste_row_index].Value = true;
                            break;

                        case 1:
                            dataGridPattern[paste_col_index, paste_row_index].Style.BackColor = copydgv[copy_col_index, paste_row_index].Style.BackColor;
                            dataGridPattern[paste_col_index, paste_row_index].Tag = copydgv[copy_col_index, paste_row_index].Tag;
                            break;

                        case 2:
                            dataGridPattern[paste_col_index, paste_row_index].Style.BackColor = copydgv[copy_col_index, paste_row_index].Style.BackColor;
                            dataGridPattern[paste_col_index, paste_row_index].Tag = copydgv[copy_col_index, paste_row_index].Tag;
                            break;

                        case 3:
                            dataGridPattern[paste_col_index, paste_row_index].Style.BackColor = copydgv[copy_col_index, paste_row_index].Style.BackColor;
                            dataGridPattern[paste_col_index, paste_row_index].Tag = copydgv[copy_col_index, paste_row_index].Tag;
                            break;

                        case 4:
                            dataGridPattern[paste_col_index, paste_row_index].Style.BackColor = copydgv[copy_col_index, paste_row_index].Style.BackColor;
                            dataGridPattern[paste_col_index, paste_row_index].Tag = copydgv[copy_col_index, paste_row_index].Tag;
                            break;

                        case 5:
                            dataGridPattern[paste_col_index, paste_row_index].Style.BackColor = copydgv[copy_col_index, paste_row_index].Style.BackColor;
                            dataGridPattern[paste_col_index, paste_row_index].Tag = copydgv[copy_col_index, paste_row_index].Tag;
                            break;

                        case 6:
                            dataGridPattern[paste_col_index, paste_row_index].Value = copydgv[copy_col_index, paste_row_index].Value;
                            break;

                        case 7:
                            dataGridPattern[paste_col_index, paste_row_index].Value = copydgv[copy_col_index, paste_row_index].Value;
                            break;

                        case 8:
                            dataGridPattern[paste_col_index, paste_row_index].Value = copydgv[copy_col_index, paste_row_index].Value;
                            break;

                        case 9:
                            dataGridPattern[paste_col_index, paste_row_index].Value = copydgv[copy_col_index, paste_row_index].Value;
                            break;

                        default:
                            return;
                    }
                }


                dataGridPattern.CellValueChanged +=
                    new DataGridViewCellEventHandler(dataGridPattern_CellValueChanged);
                dataGridStopPattern.CellValueChanged +=
                    new DataGridViewCellEventHandler(dataGridStopPattern_CellValueChanged);
            }

            // The pending state is dropped after one insert, so the same copy must be captured
            // again before another insert-paste.
            this.selectState = SelectState.None;

            this.dataGridPattern.EndEdit();
            this.dataGridPattern.Refresh();

            // The label shows the current column 1-based; column 0 reads 1.
            this.smartModeCycleDataIndex = this.dataGridPattern.CurrentCell.ColumnIndex;

            lbPatternNo.Text = ((this.smartModeCycleDataIndex) + 1).ToString();
            this.setPreviewPicColor();
        }

        /// <summary>
        /// Deletes the item at the pattern grid's current column from the current group and appends
        /// a blank, unused item at the end, so the list keeps its length and later columns move
        /// left by one. A pending copy or cut is dropped first. Any mode other than Type2 takes the
        /// Type3 path and casts the group to Mode2ItemType3.
        /// </summary>
        private void deleteGridCol()
        {
            // Only selectState is cleared here; timerSelectGrid is left running.
            releaseCopyStatus();

            this.updateSettingParameter();

            if (0 == this.dataGridPattern.CurrentCell.ColumnIndex)
            {
                //　削除する列が1列目の場合で、隣の列のデータが空なら削除禁止
                //
                bool isRightDataUse = (bool)(this.dataGridPattern[this.dataGridPattern.CurrentCell.ColumnIndex + 1, 0].Value);
                if (false == isRightDataUse)
                {
                    MessageBox.Show(Properties.Resources.MsgErr_19, Properties.Resources.MsgTitle_8,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            if (settingData.Mode2Data.Mode2Type == Constants.ModeType.SelectPreviewType2)
            {
                // Type2
                Mode2Type2Item dataitem2 = new Mode2Type2Item();

                // DataUse false marks the appended tail item as unused, unlike the inserts, which
                // add in-use items.
                dataitem2.DataUse = false;
                dataitem2.BlinkCycle_label = ConstantList.BlinkingCycle2[dataitem2.BlinkCycle_val].Label;
                dataitem2.Buzzer_label = ConstantList.BuzzerList[dataitem2.Buzzer_val].Label;
                dataitem2.AddonPow_label = ConstantList.LightingAddonPowerList[dataitem2.AddonPow_val].Label;

                Mode2ItemType2 data2 = (Mode2ItemType2)(settingData.Mode2Data.DataList[this.smartModeDataIndex]);
                // The blank item is added before the removal, so the removed index still points at
                // the current column's original item.
                data2.DataList.Add(dataitem2);
                data2.ChildDataRemoveAt(this.dataGridPattern.CurrentCell.ColumnIndex);
            }
            else
            {
                // Type3
                Mode2Type3Item dataitem3 = new Mode2Type3Item();

                dataitem3.DataUse = false;
                dataitem3.BlinkCycle_label = ConstantList.BlinkingCycle2[dataitem3.BlinkCycle_val].Label;
                dataitem3.Buzzer_label = ConstantList.BuzzerList[dataitem3.Buzzer_val].Label;
                dataitem3.AddonPow_label = ConstantList.LightingAddonPowerList[dataitem3.AddonPow_val].Label;

                Mode2ItemType3 data3 = (Mode2ItemType3)(settingData.Mode2Data.DataList[this.smartModeDataIndex]);
                data3.DataList.Add(dataitem3);
                data3.ChildDataRemoveAt(this.dataGridPattern.CurrentCell.ColumnIndex);
            }

            this.displaySmartModeParameter();

            this.dataGridPattern.EndEdit();
            this.dataGridPattern.Refresh();

            this.setPreviewPicColor();
        }

        // キーによるコピー＆ペーストの検出
        //
        private void gridKeyDown(object sender, KeyEventArgs e)
        {
            // The cast means this handler serves only grids. The paste target is always the grid
            // that raised the key, while the copy source is remembered in editingGridType.
            DataGridView dgv = (DataGridView)sender;

            // Escape drops a pending copy or cut. timerSelectGrid is not stopped here and the key
            // is not marked handled.
            if(e.KeyCode == (Keys.Escape))
            {

                this.selectState = SelectState.None;
            }


            // Ctrl+Cが押された時の処理
            //
            if (e.Control && e.KeyCode == Keys.C)
            {
                // The grids are told apart by Name, and any grid other than the pattern grid
                // counts as the stop grid.
                if (dgv.Name == dataGridPattern.Name)
                {
                    this.editingGridType = SelectedGridType.Pattern;
                }
                else
                {
                    this.editingGridType = SelectedGridType.Stop;
                }

                // The grid's SelectionMode picks a single-cell or a whole-column capture; in other
                // modes nothing is captured.
                if (DataGridViewSelectionMode.CellSelect == dgv.SelectionMode)
                {
                    copyGridCel(dgv);
                }
                else if (DataGridViewSelectionMode.FullColumnSelect == dgv.SelectionMode)
                {
                    copyGridCol(dgv);
                }
            }

            // Ctrl+Xが押された時の処理
            //
            if (e.Control && e.KeyCode == Keys.X)
            {
                if (dgv.Name == dataGridPattern.Name)
                {
                    this.editingGridType = SelectedGridType.Pattern;
                }
                else
                {
                    this.editingGridType = SelectedGridType.Stop;
                }

                // As with Ctrl+C, cell mode leads to cutGridCel and full-column mode to
                // cutGridCol, and other modes capture nothing.
                if (DataGridViewSelectionMode.CellSelect == dgv.SelectionMode)
                {
                    cutGridCel(dgv);
                }
                else if (DataGridViewSelectionMode.FullColumnSelect == dgv.SelectionMode)
                {
                    cutGridCol(dgv);
                }
            }


            // Ctrl+Vが押された時の処理
            //
            if (e.Control && e.KeyCode == Keys.V)
            {
                // Ctrl+V dispatches on what was captured, not on the target grid's SelectionMode.
                // A captured column is therefore pasted at the current cell's column even if the
                // target grid is in cell mode.
                if (SelectState.CellCopy == selectState)
                {
                    pasteGridCel(dgv);
                }
                else if (SelectState.ColCopy == selectState)
                {
                    pasteGridCol(dgv);
                }
                else if(SelectState.CellCut == selectState)
                {
                    pasteGridCel(dgv);
                }
                else if(SelectState.ColCut == selectState)
                {
                    pasteGridCol(dgv);
                }
            }
        }

        /// <summary>
        /// Clears only selectState, unlike resetSelectState, which also stops timerSelectGrid and
        /// repaints both grids.
        /// </summary>
        private void releaseCopyStatus()
        {
            this.selectState = SelectState.None;
        }
#endregion

        /// <summary>
        /// Zeroes the RGB brightness of steps 1 to 5 for the group at smartModeDataIndex according
        /// to the mode type, then resets both palette preview boxes. Type2 also clears its
        /// sine-curve color and cycle and zeroes its stop-condition items. Type3 zeroes only its
        /// data list. For other mode types the data is left alone, but the palette boxes are still
        /// reset.
        /// </summary>
        private void initiaizeSmartColorData()
        {
            switch (settingData.Mode2Data.Mode2Type)
            {
                case Constants.ModeType.SelectPreviewType1:
                    {
                        // Type1
                        Mode2ItemType1 data1 = settingData.Mode2Data.DataList[this.smartModeDataIndex] as Mode2ItemType1;

                        data1.DataItem.Step5BrightR_val = 0;
                        data1.DataItem.Step5BrightG_val = 0;
                        data1.DataItem.Step5BrightB_val = 0;
                        data1.DataItem.Step4BrightR_val = 0;
                        data1.DataItem.Step4BrightG_val = 0;
                        data1.DataItem.Step4BrightB_val = 0;
                        data1.DataItem.Step3BrightR_val = 0;
                        data1.DataItem.Step3BrightG_val = 0;
                        data1.DataItem.Step3BrightB_val = 0;
                        data1.DataItem.Step2BrightR_val = 0;
                        data1.DataItem.Step2BrightG_val = 0;
                        data1.DataItem.Step2BrightB_val = 0;
                        data1.DataItem.Step1BrightR_val = 0;
                        data1.DataItem.Step1BrightG_val = 0;
                        data1.DataItem.Step1BrightB_val = 0;
                    }
                    break;

                case Constants.ModeType.SelectPreviewType2:
                    {
                        // Type2
                        Mode2ItemType2 data2 = settingData.Mode2Data.DataList[this.smartModeDataIndex] as Mode2ItemType2;

                        // ID -1 and cycle None clear the sine-curve choice that setSinePattern
                        // stores on the group.
                        data2.SineCurveColorID = -1;
                        data2.SineCurveCycle = Constants.SineCurveCycle.None;

                        for (int item_index = 0; item_index < data2.DataList.Count; item_index++)
                        {
                            Mode2Type2Item dataitem2 = data2.DataList[item_index];

                            dataitem2.Step5BrightR_val = 0;
                            dataitem2.Step5BrightG_val = 0;
                            dataitem2.Step5BrightB_val = 0;
                            dataitem2.Step4BrightR_val = 0;
                            dataitem2.Step4BrightG_val = 0;
                            dataitem2.Step4BrightB_val = 0;
                            dataitem2.Step3BrightR_val = 0;
                            dataitem2.Step3BrightG_val = 0;
                            dataitem2.Step3BrightB_val = 0;
                            dataitem2.Step2BrightR_val = 0;
                            dataitem2.Step2BrightG_val = 0;
                            dataitem2.Step2BrightB_val = 0;
                            dataitem2.Step1BrightR_val = 0;
                            dataitem2.Step1BrightG_val = 0;
                            dataitem2.Step1BrightB_val = 0;
                        }

                        // Stop-condition items are zeroed in the same way as the pattern items.
                        for (int stop_index = 0; stop_index < data2.StopConditionData.Count; stop_index++)
                        {
                            Mode2Type2Item stopitem = data2.StopConditionData[stop_index];

                            stopitem.Step5BrightR_val = 0;
                            stopitem.Step5BrightG_val = 0;
                            stopitem.Step5BrightB_val = 0;
                            stopitem.Step4BrightR_val = 0;
                            stopitem.Step4BrightG_val = 0;
                            stopitem.Step4BrightB_val = 0;
                            stopitem.Step3BrightR_val = 0;
                            stopitem.Step3BrightG_val = 0;
                            stopitem.Step3BrightB_val = 0;
                            stopitem.Step2BrightR_val = 0;
                            stopitem.Step2BrightG_val = 0;
                            stopitem.Step2BrightB_val = 0;
                            stopitem.Step1BrightR_val = 0;
                            stopitem.Step1BrightG_val = 0;
                            stopitem.Step1BrightB_val = 0;
                        }
                    }
                    break;

                case Constants.ModeType.SelectPreviewType3:
                    {
                        // Type3
                        Mode2ItemType3 data3 = settingData.Mode2Data.DataList[this.smartModeDataIndex] as Mode2ItemType3;

                        for (int item_index = 0; item_index < data3.DataList.Count; item_index++)
                        {
                            Mode2Type3Item dataitem3 = data3.DataList[item_index];

                            dataitem3.Step5BrightR_val = 0;
                            dataitem3.Step5BrightG_val = 0;
                            dataitem3.Step5BrightB_val = 0;
                            dataitem3.Step4BrightR_val = 0;
                            dataitem3.Step4BrightG_val = 0;
                            dataitem3.Step4BrightB_val = 0;
                            dataitem3.Step3BrightR_val = 0;
                            dataitem3.Step3BrightG_val = 0;
                            dataitem3.Step3BrightB_val = 0;
                            dataitem3.Step2BrightR_val = 0;
                            dataitem3.Step2BrightG_val = 0;
                            dataitem3.Step2BrightB_val = 0;
                            dataitem3.Step1BrightR_val = 0;
                            dataitem3.Step1BrightG_val = 0;
                            dataitem3.Step1BrightB_val = 0;
                        }
                    }
                    break;
            }

            // The plain palette preview goes back to the blank color, and its Tag to the blank
            // color ID.
            this.picColorPalette.BackColor = ColorInfo.BlankColor;
            this.picColorPalette.Tag = ColorInfo.BlankColorID;

            ColorInfoTable sinePalette = null;
            // The sine preview follows the speed radio button: the slow palette when
            // radioCycleSpeedSlow is checked, the fast one otherwise.
            if (this.radioCycleSpeedSlow.Checked)
            {
                sinePalette = this.colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.SineCurveSlow);
            }
            else
            {
                sinePalette = this.colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.SineCurveFast);
            }

            // First() throws InvalidOperationException on an empty sequence, so the chosen sine
            // palette must hold at least one entry. The preview takes the first key in the table's
            // enumeration.
            int firstColorID = sinePalette.Keys.First();
            this.picSineColorPalette.BackColor = sinePalette[firstColorID].DisplayColor;
            this.picSineColorPalette.Tag = firstColorID;
        }

        /// <summary>
        /// Fills a Type2 group with one item per entry of the chosen sine-curve table. The top
        /// maxStepCount steps of each item get the entry's ProductColor and the rest get the blank
        /// color. The color ID and cycle are stored on the group, each filled item and the group
        /// are marked in use, and Result.OK is returned. A null group gives InvalidArgument with 1,
        /// a null table gives InvalidArgument with 2. Existing items are overwritten in order,
        /// missing ones are appended, and items beyond the table's count are left unchanged.
        /// </summary>
        protected Result setSinePattern(Mode2ItemType2 groupData, int maxStepCount, int colorID, Constants.SineCurveCycle cycle)
        {
            if (null == groupData)
            {
                return new Result(Result.Code.InvalidArgument, 1);
            }

            SineCurveColorTable sineTable = null;
            int lightTimeNum = 0;

            // Only Slow selects the slow table and light time; every other cycle value, None
            // included, uses the fast ones.
            if (Constants.SineCurveCycle.Slow == cycle)
            {
                sineTable = this.colorPaletteManager.GetSlowSineCurvePalette(colorID);
                lightTimeNum = (int)Constants.SineCurveLightTime.Slow;
            }
            else
            {
                sineTable = this.colorPaletteManager.GetFastSineCurvePalette(colorID);
                lightTimeNum = (int)Constants.SineCurveLightTime.Fast;
            }

            if (null == sineTable)
            {
                return new Result(Result.Code.InvalidArgument, 2);
            }

            // ID and cycle are stored only after the table was found, so a failed call leaves the
            // group untouched.
            groupData.SineCurveColorID = colorID;
            groupData.SineCurveCycle = cycle;

            // The arrays are indexed 1 to 5 to match the Step1 to Step5 fields, and index 0 is
            // never read. They are reused for every entry and rewritten on each pass.
            int[] stepR = new int[6];
            int[] stepG = new int[6];
            int[] stepB = new int[6];

            for (int pattern_index = 0; pattern_index < sineTable.Count; pattern_index++)
            {
                Mode2Type2Item dataitem2 = null;
                // The list grows to the table's size: existing items are reused in order, and
                // missing ones are created and appended.
                if (pattern_index < groupData.DataList.Count)
                {
                    dataitem2 = groupData.DataList[pattern_index];
                }
                else
                {
                    dataitem2 = new Mode2Type2Item();
                    groupData.DataList.Add(dataitem2);
                }

                // The table is keyed from 1, so item 0 takes entry 1.
                System.Drawing.Color productColor = sineTable[pattern_index + 1].ProductColor;

                // Steps fill from the top down: starting at ConstantIndex.MaxStepCount,
                // maxStepCount steps take the color, and step_index stops on the highest step
                // still blank. Example, if MaxStepCount is 5 and maxStepCount is 3: steps 5, 4, 3
                // are colored, step_index ends at 2, and steps 2 and 1 are blank. maxStepCount
                // must stay between 0 and MaxStepCount to keep step_index inside the arrays; with
                // 0, every step is blank.
                int step_index = ConstantIndex.MaxStepCount;
                for (int count = maxStepCount; count >= 1; count--)
                {
                    stepR[step_index] = productColor.R;
                    stepG[step_index] = productColor.G;
                    stepB[step_index] = productColor.B;
                    step_index--;
                }

                for (int blank_index = step_index; blank_index >= 1; blank_index--)
                {
                    stepR[blank_index] = ColorInfo.BlankColor.R;
                    stepG[blank_index] = ColorInfo.BlankColor.G;
                    stepB[blank_index] = ColorInfo.BlankColor.B;
                }

                // The switch covers steps 5 to 1 only, and any other index falls through to
                // default without writing.
                for (int set_index = ConstantIndex.MaxStepCount; set_index >= 1; set_index--)
                {
                    switch (set_index)
                    {
                        case 5:
                            dataitem2.Step5BrightR_val = stepR[set_index];
                            dataitem2.Step5BrightG_val = stepG[set_index];
                            dataitem2.Step5BrightB_val = stepB[set_index];
                            break;

                        case 4:
                            dataitem2.Step4BrightR_val = stepR[set_index];
                            dataitem2.Step4BrightG_val = stepG[set_index];
                            dataitem2.Step4BrightB_val = stepB[set_index];
                            break;

                        case 3:
                            dataitem2.Step3BrightR_val = stepR[set_index];
                            dataitem2.Step3BrightG_val = stepG[set_index];
                            dataitem2.Step3BrightB_val = stepB[set_index];
                            break;

                        case 2:
                            dataitem2.Step2BrightR_val = stepR[set_index];
                            dataitem2.Step2BrightG_val = stepG[set_index];
                            dataitem2.Step2BrightB_val = stepB[set_index];
                            break;

                        case 1:
                            dataitem2.Step1BrightR_val = stepR[set_index];
                            dataitem2.Step1BrightG_val = stepG[set_index];
                            dataitem2.Step1BrightB_val = stepB[set_index];
                            break;

                        default:
                            break;
                    }
                }

                // Every filled item gets the cycle's light time and is marked in use.
                dataitem2.LightTimeNum_val = lightTimeNum;
                dataitem2.DataUse = true;
            }

            groupData.DataUse = true;
            return Result.OK;
        }

#region Send Preview request command to Product
        /// <summary>
        /// Sends a preview request of the given kind with isOperationEnd false. The value of
        /// isAutoTriggerInputData sent is the one before toggling. When isAutoTriggerInput is true
        /// the field is flipped after the send, so successive auto-trigger requests alternate it.
        /// Example: with the field false, this request carries false and the next one carries true.
        /// </summary>
        private void sendPreviewRequestCommand(FlashWriterUSB.SendKind kind, bool isAutoTriggerInput)
        {
            int index = this.smartModeDataIndex;
            if (this.settingData.Mode2Data.Mode2Type == Constants.ModeType.SelectPreviewType3
            && FlashWriterUSB.SendKind.Start == kind)
            {
                // The index -1 replaces the group index only for a Type3 Start; every other kind
                // and mode keeps smartModeDataIndex.
                index = -1;
            }

            this.usbWriter.SendPreviewRequest(kind,
                                               this.isAutoTriggerInputData,
                                               isAutoTriggerInput,
                                               index,
                                               false);

            if (isAutoTriggerInput == true)
            {
                isAutoTriggerInputData = !isAutoTriggerInputData;
            }
        }

        /// <summary>
        /// This overload passes isOperationEnd through and always sends smartModeDataIndex, without
        /// the Type3 Start substitution of -1. It toggles isAutoTriggerInputData after an
        /// auto-trigger send in the same way.
        /// </summary>
        private void sendPreviewRequestCommand(FlashWriterUSB.SendKind kind, bool isAutoTriggerInput,  bool isOperationEnd)
        {
            this.usbWriter.SendPreviewRequest(kind,
                                               this.isAutoTriggerInputData,
                                               isAutoTriggerInput,
                                               this.smartModeDataIndex,
                                               isOperationEnd);

            if (isAutoTriggerInput == true)
            {
                isAutoTriggerInputData = !isAutoTriggerInputData;
            }
        }
#endregion

#region Control LED Simulation
        /// <summary>
        /// Sets button enabling from simCommandLA. START disables playback and enables the clear
        /// and other-input buttons, STOP does the reverse, and any other value changes nothing. The
        /// send and receive buttons are switched only while isLAFirmConnecting is true; otherwise
        /// they keep their current state.
        /// </summary>
        private void changeSimulationContorolLA()
        {
            if (SimulationCommand.START == simCommandLA)
            {
                btnPPPlayback.Enabled = false;
                btnPPClearInput.Enabled = true;
                btnPPOtherInput.Enabled = true;

                if (true == isLAFirmConnecting)
                {
                    btnSendtoProduct.Enabled = false;
                    btnReceivefromProduct.Enabled = false;
                }
            }
            else
            {
                if (SimulationCommand.STOP == simCommandLA)
                {
                    btnPPPlayback.Enabled = true;
                    btnPPClearInput.Enabled = false;
                    btnPPOtherInput.Enabled = false;

                    if (true == isLAFirmConnecting)
                    {
                        btnSendtoProduct.Enabled = true;
                        btnReceivefromProduct.Enabled = true;
                    }
                }
            }
        }
#endregion

        /// <summary>
        /// Request preview stop condition to product revolite
        /// </summary>
        private void sendPreviewStopRequestCommand()
        {
            // Without settingData no request is sent.
            if (null == this.settingData)
                return;

            // The first Stop goes through the two-argument overload with isOperationEnd false and
            // isAutoTriggerInput false, so isAutoTriggerInputData is not toggled. It carries
            // smartModeDataIndex, since the -1 substitution applies only to Start.
            this.sendPreviewRequestCommand(Device.FlashWriterUSB.SendKind.Stop, false);

            // A 10 ms pause separates the two stop requests, and Thread.Sleep blocks the calling
            // thread for that time.
            Thread.Sleep(10);

            // To stop the operation of preview status on product
            //
            bool isOperationEnd = true;
            // The second request uses the three-argument overload so that isOperationEnd true is
            // sent with the same group index.
            this.sendPreviewRequestCommand(Device.FlashWriterUSB.SendKind.Stop, false, isOperationEnd);
        }
    }
}
