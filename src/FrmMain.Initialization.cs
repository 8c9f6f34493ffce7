/*
 * Builds the editing state and the controls behind the step-count, signal-mode and smart-mode
 * screens of this form. setEditDataFormat makes sure settingData.Mode2Data and its DataList exist.
 * It then pads and normalises the list for the current Mode2Type, so every group slot and child
 * row has DataUse set and labels filled in before any grid reads it. initializeSettingSmartMode
 * shows or hides controls for the mode through visibleChangeSmatModeType, rebuilds the pattern
 * grids through initializeDataGrid, and refills the combo boxes. setStepCountControl then hides
 * the light rows and labels beyond CommonData.StepCount and renumbers the rows that stay visible.
 * All of these methods share the form field settingData and read Mode2Data.Mode2Type directly, so
 * it must already hold the final mode before the grid and visibility methods run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using LADataEditor.Data;
using System.Reflection;

namespace LADataEditor
{
    #region<< Class FrmMain : always installed dialog class >>
    public partial class FrmMain : Form
    {
        #region -- Private --
        #region Private メソッド

        /// <summary>
        /// 製品別共通設定の表示項目初期化
        /// </summary>
        private void initializeSettingProductCommon()
        {
            // コンボボックスの初期化
            comboStepCount.Items.Clear();

            int i;
            int stepCount;

            // 製品種により表示が違うため、Briterix用の表示設定
            int productType = settingData.CommonData.ProductType;
            // Only product type 1 adds items to comboStepCount. For any other type the combo stays
            // empty after Clear, so a later read of its SelectedItem finds nothing.
            if (productType == 1) // Briterix:Label
            {
                // Each entry of productStepCounts adds one combo item, so the combo has as many
                // items as that collection, listed in the same order.
                for (i = 0; i < productStepCounts.Count; i++)
                {
                    // LineStepCountコレクションに二重定義されているため、最初の定義を取得する
                    stepCount = productStepCounts[i];
                    // StepCountList is indexed by the step count minus one, so a step count of 3
                    // reads entry 2. A step count of 0, or one larger than the list, throws
                    // ArgumentOutOfRangeException.
                    comboStepCount.Items.Add(ConstantList.StepCountList[stepCount - 1].Label);
                }
            }

            // 製品のコンボボックスにモードを追加
            comboSmartMode.Items.Clear();
            // Items are added in Mode2TypeList order. displayProductCommonParameter later picks
            // the selected index from Mode2Type, so the position of each item in this list is what
            // the stored mode maps to.
            for (int k = 0; k < ConstantList.Mode2TypeList.Count; k++)
            {
                comboSmartMode.Items.Add(ConstantList.Mode2TypeList[k].Label);
            }
        }

        //--------------------------------------------------------------------------
        // 編集データのフォーマット設定
        //--------------------------------------------------------------------------
        private void setLAEditDataFormat(SettingDataFile settingData)
        {
            // Dispatches on the stored mode so that the DataList entries are padded and cast to
            // the item class of that mode. The per-mode methods cast without checking, so the list
            // must hold only that mode's class.
            switch (settingData.Mode2Data.Mode2Type)
            {
                // 編集できるようにUIの対応を行うための処理
                // editDataにデータを追加して編集できるようにしている。
                case Mode2Info.Type1: setSingleLightTypeEditDataFormat(settingData); break;
                // Time-trigger groups also get their 63 child rows and one stop-condition row
                // rebuilt.
                case Mode2Info.Type2: setTimeTriggerTypeEditDataFormat(settingData); break;
                // Pulse-trigger groups get their 63 child rows rebuilt but have no stop-condition
                // row.
                case Mode2Info.Type3: setPulseTriggerTypeEditDataFormat(settingData); break;
                // An unknown mode value is written back into settingData as Type1. From here on,
                // visibleChangeSmatModeType, initializeDataGrid and setStepCountControl all see
                // Type1 instead of the unknown value.
                default:
                    {
                        // 不明なモードは単独灯タイプとして扱う
                        settingData.Mode2Data.Mode2Type = Mode2Info.Type1;
                        setSingleLightTypeEditDataFormat(settingData);
                        break;
                    }
            }
        }
        //------------------------------------
        // 単独灯タイプの編集データフォーマット設定
        //------------------------------------
        private void setSingleLightTypeEditDataFormat(SettingDataFile settingData)
        {
            // These guards return without changing anything. When called through
            // setEditDataFormat, Mode2Data and DataList have already been created, so only a
            // direct caller can reach them.
            if (settingData == null) return;
            if (settingData.Mode2Data == null) return;
            ObservableCollection<Mode2ItemBase> mode2Datalist = settingData.Mode2Data.DataList;
            if (mode2Datalist == null) return;

            // Pads the list up to MODE2_TYPE1_MAXDATA_COUNT slots and marks every slot as used.
            // Entries beyond that count are left as they are.
            for (int i = 0; i < Constants.MODE2_TYPE1_MAXDATA_COUNT; i++)
            {
                Mode2ItemType1 emptyData = null;
                if (i < mode2Datalist.Count)
                {
                    // Every existing entry must already be a Mode2ItemType1; casting any other
                    // Mode2ItemBase subclass throws InvalidCastException.
                    emptyData = (Mode2ItemType1)mode2Datalist[i];
                    emptyData.DataUse = true;
                    emptyData.DataItem.DataUse = true;
                    // A buzzer value above the last key in BuzzerList is reset to the first key.
                    // For example, if the last key is 7 and the file holds 9, the value becomes
                    // BuzzerList[0].Key. Values in range keep their stored label.
                    if (emptyData.DataItem.Buzzer_val > ConstantList.BuzzerList[ConstantList.BuzzerList.Count - 1].Key)
                    {
                        emptyData.DataItem.Buzzer_val = ConstantList.BuzzerList[0].Key;
                        // The label is found by using the key as a list index, so this lookup
                        // lands on the right entry only when each key equals its position in
                        // BuzzerList.
                        emptyData.DataItem.Buzzer_label = ConstantList.BuzzerList[emptyData.DataItem.Buzzer_val].Label;
                    }
                }
                else
                {
                    // A new slot takes the default BlinkCycle_val and Buzzer_val of
                    // Mode2ItemType1, and its labels are looked up from those defaults. This way a
                    // padded slot shows text in the grid like a loaded one.
                    emptyData = new Mode2ItemType1();
                    emptyData.DataUse = true;
                    emptyData.DataItem.DataUse = true;
                    emptyData.DataItem.BlinkCycle_label = ConstantList.BlinkingCycle2[emptyData.DataItem.BlinkCycle_val].Label;
                    emptyData.DataItem.Buzzer_label = ConstantList.BuzzerList[emptyData.DataItem.Buzzer_val].Label;
                    mode2Datalist.Add(emptyData);
                }
            }
        }
        //------------------------------------
        // 時間トリガータイプの編集データフォーマット設定
        //------------------------------------
        private void setTimeTriggerTypeEditDataFormat(SettingDataFile settingData)
        {
            if (settingData == null) return;
            if (settingData.Mode2Data == null) return;
            ObservableCollection<Mode2ItemBase> mode2Datalist = settingData.Mode2Data.DataList;
            if (mode2Datalist == null) return;
            // Same padding as the single-light case, using MODE2_TYPE2_MAXDATA_COUNT, except that
            // each group's child rows are also rebuilt.
            for (int i = 0; i < Constants.MODE2_TYPE2_MAXDATA_COUNT; i++)
            {
                Mode2ItemType2 emptyData = null;
                if (i < mode2Datalist.Count)
                {
                    // Existing entries must be Mode2ItemType2, or the cast throws.
                    emptyData = (Mode2ItemType2)mode2Datalist[i];
                    emptyData.DataUse = true;
                }
                else
                {
                    emptyData = new Mode2ItemType2();
                    emptyData.DataUse = true;
                    mode2Datalist.Add(emptyData);
                }
                // Runs for every group, loaded or newly added, so every group leaves here with its
                // child rows and one stop-condition row in place.
                setTimeTriggerGroupEditDataFormat(emptyData);
            }
        }
        /// <summary>
        /// 複数行に対応するため、子データを再生成する
        /// </summary>
        /// <param name="type2"></param>
        private void setTimeTriggerGroupEditDataFormat(Mode2ItemType2 type2)
        {
            if (type2 == null) return;

            // Fills 63 child rows per group, which matches the 63 columns initializeDataGrid
            // creates for modes Type2 and Type3.
            for (int i = 0; i < 63; i++)
            {
                Mode2Type2Item emptyData = null;
                if (i < type2.DataList.Count)
                {
                    emptyData = type2.DataList[i];
                    // Loaded child rows are all marked as used, whatever the file held, so a
                    // loaded group can never have an unused row in the middle.
                    emptyData.DataUse = true;
                    if (emptyData.Buzzer_val > ConstantList.BuzzerList[ConstantList.BuzzerList.Count - 1].Key)
                    {
                        emptyData.Buzzer_val = ConstantList.BuzzerList[0].Key;
                    }
                    // All three labels are rebuilt from the values on every call, so a loaded row
                    // always shows text that matches its values after the buzzer reset above.
                    emptyData.BlinkCycle_label = ConstantList.BlinkingCycle2[emptyData.BlinkCycle_val].Label;
                    emptyData.Buzzer_label = ConstantList.BuzzerList[emptyData.Buzzer_val].Label;
                    emptyData.AddonPow_label = ConstantList.LightingAddonPowerList[emptyData.AddonPow_val].Label;
                }
                else
                {
                    // Padded child rows start unused, so only rows the file held plus, at most,
                    // one new first row count as active.
                    emptyData = new Mode2Type2Item();
                    emptyData.DataUse = false;
                    // i is 0 here only when the group had no child rows at all. An empty group
                    // therefore gets exactly one active row, numbered 1.
                    if (i == 0)
                    {
                        emptyData.DataUse = true;
                    }
                    // No is 1-based: the row at list position 4 gets No 5.
                    emptyData.No = i + 1;
                    emptyData.BlinkCycle_label = ConstantList.BlinkingCycle2[emptyData.BlinkCycle_val].Label;
                    emptyData.Buzzer_label = ConstantList.BuzzerList[emptyData.Buzzer_val].Label;
                    emptyData.AddonPow_label = ConstantList.LightingAddonPowerList[emptyData.AddonPow_val].Label;
                    type2.DataList.Add(emptyData);
                }
                // Applied after both branches, so when add-on editing is off every row, loaded or
                // new, is forced to add-on power 0 and its label, overriding the file.
                if (isAddOnEditOff)
                {
                    emptyData.AddonPow_val = 0;
                    emptyData.AddonPow_label = ConstantList.LightingAddonPowerList[emptyData.AddonPow_val].Label;
                }
            }
            // ChildDataCount is the list's full count, so any rows beyond 63 that the file held
            // are kept and counted. RecalcDataSize runs after the count is set.
            type2.ChildDataCount = type2.DataList.Count;
            type2.RecalcDataSize();

            // Makes sure exactly one stop-condition row exists. Any extra rows in
            // StopConditionData are left untouched.
            for (int i = 0; i < 1; i++)
            {
                Mode2Type2Item emptyData = null;
                if (i < type2.StopConditionData.Count)
                {
                    emptyData = type2.StopConditionData[i];
                    emptyData.DataUse = true;
                    // Unlike child rows, a loaded stop-condition row only has its buzzer label
                    // refreshed when the value is reset. Its blink and add-on labels stay as
                    // loaded.
                    if (emptyData.Buzzer_val > ConstantList.BuzzerList[ConstantList.BuzzerList.Count - 1].Key)
                    {
                        emptyData.Buzzer_val = ConstantList.BuzzerList[0].Key;
                        emptyData.Buzzer_label = ConstantList.BuzzerList[emptyData.Buzzer_val].Label;
                    }
                }
                else
                {
                    emptyData = new Mode2Type2Item();
                    emptyData.No = i + 1;
                    emptyData.DataUse = true;
                    emptyData.BlinkCycle_label = ConstantList.BlinkingCycle2[emptyData.BlinkCycle_val].Label;
                    emptyData.Buzzer_label = ConstantList.BuzzerList[emptyData.Buzzer_val].Label;
                    emptyData.AddonPow_label = ConstantList.LightingAddonPowerList[emptyData.AddonPow_val].Label;
                    type2.StopConditionData.Add(emptyData);
                }
                if (isAddOnEditOff)
                {
                    emptyData.AddonPow_val = 0;
                    emptyData.AddonPow_label = ConstantList.LightingAddonPowerList[emptyData.AddonPow_val].Label;
                }
            }
        }

        //------------------------------------
        // パルストリガータイプの編集データフォーマット設定
        //------------------------------------
        private void setPulseTriggerTypeEditDataFormat(SettingDataFile settingData)
        {
            if (settingData == null) return;
            if (settingData.Mode2Data == null) return;
            ObservableCollection<Mode2ItemBase> mode2Datalist = settingData.Mode2Data.DataList;
            if (mode2Datalist == null) return;

            // Same padding as the other modes, using MODE2_TYPE3_MAXDATA_COUNT. Existing entries
            // must be Mode2ItemType3.
            for (int i = 0; i < Constants.MODE2_TYPE3_MAXDATA_COUNT; i++)
            {
                Mode2ItemType3 emptyData = null;
                if (i < mode2Datalist.Count)
                {
                    emptyData = (Mode2ItemType3)mode2Datalist[i];
                    emptyData.DataUse = true;
                }
                else
                {
                    emptyData = new Mode2ItemType3();
                    emptyData.DataUse = true;
                    mode2Datalist.Add(emptyData);
                }
                setPulseTriggerGroupEditDataFormat(emptyData);
            }
        }
        /// <summary>
        /// 複数行に対応するため、子データを再生成する
        /// </summary>
        /// <param name="type3"></param>
        private void setPulseTriggerGroupEditDataFormat(Mode2ItemType3 type3)
        {
            if (type3 == null) return;

            // Follows the same 63-row rule as the time-trigger child rows, with two differences:
            // loaded rows only get their buzzer label refreshed on reset, and there is no
            // stop-condition row.
            for (int i = 0; i < 63; i++)
            {
                Mode2Type3Item emptyData = null;
                if (i < type3.DataList.Count)
                {
                    emptyData = type3.DataList[i];
                    emptyData.DataUse = true;
                    if (emptyData.Buzzer_val > ConstantList.BuzzerList[ConstantList.BuzzerList.Count - 1].Key)
                    {
                        emptyData.Buzzer_val = ConstantList.BuzzerList[0].Key;
                        emptyData.Buzzer_label = ConstantList.BuzzerList[emptyData.Buzzer_val].Label;
                    }
                }
                else
                {
                    emptyData = new Mode2Type3Item();
                    emptyData.DataUse = false;
                    // As in the time-trigger case, only an empty group gets an active first row.
                    if (i == 0)
                    {
                        emptyData.DataUse = true;
                    }
                    emptyData.No = i + 1;
                    emptyData.BlinkCycle_label = ConstantList.BlinkingCycle2[emptyData.BlinkCycle_val].Label;
                    emptyData.Buzzer_label = ConstantList.BuzzerList[emptyData.Buzzer_val].Label;
                    emptyData.AddonPow_label = ConstantList.LightingAddonPowerList[emptyData.AddonPow_val].Label;
                    type3.DataList.Add(emptyData);
                }
                // With add-on editing off, every row's add-on power is forced to 0 here as well.
                if (isAddOnEditOff)
                {
                    emptyData.AddonPow_val = 0;
                    emptyData.AddonPow_label = ConstantList.LightingAddonPowerList[emptyData.AddonPow_val].Label;
                }
            }
            // The count includes any rows beyond 63, and RecalcDataSize sees the final list.
            type3.ChildDataCount = type3.DataList.Count;
            type3.RecalcDataSize();
        }

        //--------------------------------------------------------------------------
        // 編集データのフォーマット設定
        //--------------------------------------------------------------------------
        private void setEditDataFormat()
        {
            // Creates missing containers so that setLAEditDataFormat always gets a non-null
            // Mode2Data and DataList. A fresh Mode2Data takes whatever Mode2Type its constructor
            // sets, and the default branch turns any unknown value into Type1.
            if (settingData.Mode2Data == null)
            {
                settingData.Mode2Data = new Mode2Data();
            }
            if (settingData.Mode2Data.DataList == null)
            {
                settingData.Mode2Data.DataList = new ObservableCollection<Mode2ItemBase>();
            }
            setLAEditDataFormat(settingData);
        }

        //--------------------------------------------------------------------------
        // 単独灯パターン設定画面のパラメータ初期化
        //--------------------------------------------------------------------------
        private void initializeSettingSignalMode()
        {
            // -- 初回のみすること --
            // ブザーを初期化する
            comboSignalModeBuzzerNo.Items.Clear();
            // Buzzer labels are listed in BuzzerList order, so the selected index of this combo
            // matches a BuzzerList position.
            for (int i = 0; i < ConstantList.BuzzerList.Count; i++)
            {
                comboSignalModeBuzzerNo.Items.Add(ConstantList.BuzzerList[i].Label);
            }
            // Setting SelectedIndex to 0 requires BuzzerList to have at least one entry; an empty
            // list throws ArgumentOutOfRangeException.
            comboSignalModeBuzzerNo.SelectedIndex = 0;

            // 点滅周期を初期化する
            comboSignalModeFlashRate.Items.Clear();
            // The flash-rate combo here uses BlinkingCycle1, while the grid cells and the data
            // labels above use BlinkingCycle2.
            for (int i = 0; i < ConstantList.BlinkingCycle1.Count; i++)
            {
                comboSignalModeFlashRate.Items.Add(ConstantList.BlinkingCycle1[i].Label);
            }
            comboSignalModeFlashRate.SelectedIndex = 0;

            // 色定義の初期化
            // 底面知らせ灯の色を取得する
            int[] defaultColorIDs = null;
            // The default colour IDs depend on the stored step count, not on the current combo
            // selection.
            getSignalModeDefaultColor(settingData.CommonData.StepCount, out defaultColorIDs);
            ColorInfoTable table = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.Index);
            for (int i = 0; i < productStepCounts.Count; i++)
            {
                // j runs from 5 down to 1 and reads defaultColorIDs[1] through [5], never [0]. The
                // array must therefore have at least six entries, and each ID must be a key of the
                // Index palette, or table[index] fails.
                for (int j = 5; j >= 1; j--)
                {
                    int index = defaultColorIDs[j];
                    setLabelStepColor(getSignalModeStepLabel(j), index, table[index].DisplayColor);
                }
            }
        }

        //--------------------------------------------------------------------------
        // スマートモードパターン編集画面のパラメータ初期化
        //--------------------------------------------------------------------------
        private void initializeSettingSmartMode()
        {
            // グループ切り替えボタンを有効にする
            btnSmartModeGNew.Enabled = true;
            // Group creation and copy are re-enabled each time the screen opens. Paste is disabled
            // until a new row is copied.
            btnSmartModeGCopy.Enabled = true;

            // Visibleに切り替わるときに押下してしまうのを防ぐため
            groupSetting.Enabled = true;
            groupPreview.Enabled = true;
            groupPatternEditor.Enabled = true;
            groupPreviewSetting.Enabled = true;

            // 開く度に行コピーの内容を消して貼り付けボタンを無効にする。
            btnSmartModeGPaste.Enabled = false;
            // Clearing the copy buffer together with disabling paste keeps the two in step, so no
            // row from an earlier session can be pasted.
            copyGrpData = null;

            // 各モードにより表示するGroupBoxを分ける
            visibleChangeSmatModeType();

            // 前に起動したタイマーを解除する
            if (autoTriggerTimer.Enabled == true)
            {
                // The timer is stopped and its Tick handler detached only when the timer is
                // running. If it is already stopped, its subscription is left as it is.
                autoTriggerTimer.Stop();
                autoTriggerTimer.Tick -= new EventHandler(autoTriggerTimer_Tick);
            }

            // -- 初回のみすること --
            // コンボボックス
            comboSmartModeGroupNo.Items.Clear();
            // All four combos are cleared before refilling, so opening the screen again does not
            // duplicate items. Combos a mode does not fill stay empty.
            comboStopPattern.Items.Clear();
            comboLightRepeatSetting.Items.Clear();
            comboInterval.Items.Clear();

            // Each branch calls initializeDataGrid, which reads Mode2Type itself to decide the
            // column count and which rows are visible.
            if (settingData.Mode2Data.Mode2Type == Mode2Info.Type1)
            {
                // コンボボックスの表示項目
                initializeDataGrid();

                for (int i = 0; i < Constants.MODE2_TYPE1_MAXDATA_COUNT; i++)
                {
                    // Group numbers shown to the user are 1-based, so with a maximum of 4 groups
                    // the items are 1 to 4.
                    comboSmartModeGroupNo.Items.Add(i + 1);
                }
            }
            else if (settingData.Mode2Data.Mode2Type == Mode2Info.Type2)
            {
                // コンボボックスの表示項目
                initializeDataGrid();

                for (int i = 0; i < Constants.MODE2_TYPE2_MAXDATA_COUNT; i++)
                {
                    comboSmartModeGroupNo.Items.Add(i + 1);
                }
                // Only the time-trigger mode fills the stop-pattern and repeat combos. The
                // selection at index 0 needs each list to be non-empty.
                for (int i = 0; i < ConstantList.StopInputDisplaySettingList.Count; i++)
                {
                    comboStopPattern.Items.Add(ConstantList.StopInputDisplaySettingList[i].Label);
                }
                comboStopPattern.SelectedIndex = 0;
                for (int i = 0; i < ConstantList.LightingRepeatSettingList.Count; i++)
                {
                    comboLightRepeatSetting.Items.Add(ConstantList.LightingRepeatSettingList[i].Label);
                }
                comboLightRepeatSetting.SelectedIndex = 0;
                for (int i = 0; i < ConstantList.IntervalSettingListType2.Count; i++)
                {
                    comboInterval.Items.Add(ConstantList.IntervalSettingListType2[i].Label);
                }
                comboInterval.SelectedIndex = 0;

                // splitOnormalTimeで変更したときに呼ばれるイベント関数にラベルを変更しないようにするため。
                radio100msSecond.CheckedChanged -= new EventHandler(radioTimeSpan_CheckedChanged);
                // The handler is detached while Checked is set and attached again afterwards, so
                // radioTimeSpan_CheckedChanged does not run for this programmatic change. Because
                // -= on a handler that is not attached does nothing, the handler ends up attached
                // once more.
                radio100msSecond.Checked = true;
                radio100msSecond.CheckedChanged += new EventHandler(radioTimeSpan_CheckedChanged);
            }
            else if (settingData.Mode2Data.Mode2Type == Mode2Info.Type3)
            {
                // コンボボックスの表示項目
                initializeDataGrid();

                for (int i = 0; i < Constants.MODE2_TYPE3_MAXDATA_COUNT; i++)
                {
                    comboSmartModeGroupNo.Items.Add(i + 1);
                }

                // Pulse-trigger mode fills the interval combo from IntervalSettingListType3, while
                // time-trigger mode uses IntervalSettingListType2.
                for (int i = 0; i < ConstantList.IntervalSettingListType3.Count; i++)
                {
                    comboInterval.Items.Add(ConstantList.IntervalSettingListType3[i].Label);
                }
                comboInterval.SelectedIndex = 0;
            }

            ColorInfoTable palette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.Base);
            // The plain colour picker starts on the blank colour, with the blank colour ID kept in
            // Tag.
            picColorPalette.Tag = ColorInfo.BlankColorID;
            picColorPalette.BackColor = ColorInfo.BlankColor;

            // デフォルトを判定して、Key=>数値に変換
            if (radioCycleSpeedSlow.Checked == true)
            {
                // The slow or fast sine palette is chosen from the current radio button state,
                // which is kept from the last time the screen was used.
                palette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.SineCurveSlow);
            }
            else
            {
                palette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.SineCurveFast);

            }
            // The first key of the chosen palette becomes the initial sine selection: its ID goes
            // into Tag and its display colour into BackColor. First throws
            // InvalidOperationException if the palette has no keys.
            var sineModeValue = palette.Keys.First();
            picSineColorPalette.Tag = sineModeValue;
            picSineColorPalette.BackColor = palette[sineModeValue].DisplayColor;

            // Editing always restarts at the first group.
            smartModeDataIndex = 0;

        }

        /// <summary>
        /// データの中身によって表示するEDITパターンエディタの変更
        /// </summary>
        private void visibleChangeSmatModeType()
        {
            // An unknown mode returns before the Enabled block at the end, so the preview buttons
            // keep whatever state they had.
            switch (settingData.Mode2Data.Mode2Type)
            {
                default: return;
                case Mode2Info.Type1:
                    // 単独灯モードではスマートモードの機能を表示しない
                    groupTimeSpanSettiing.Visible = false;
                    groupStopPattern.Visible = false;
                    groupLightRepeatSetting.Visible = false;
                    dataGridStopPattern.Visible = false;
                    // プレビューのスマートモードの機能を表示しない
                    groupPreviewSetting.Visible = false;
                    btnPPOtherInput.Visible = false;
                    // 列を表示しない場合の処理
                    dataGridPattern.Width = GRID_WIDTH_TYPE;
                    lbPatternNoText.Visible = false;
                    btnBackPattern.Visible = false;
                    btnNextPattern.Visible = false;
                    lbPatternNo.Visible = false;
                    // プレビューの色のパターンを作成
                    btnPreviwSkip.Visible = false;
                    btnPreviwStop.Visible = true;
                    btnPreviwPause.Visible = false;
                    btnPreviwClearInput.Visible = false;
                    btnPreviwOtherInput.Visible = false;
                    // プレビューのサイン波のパターンを作成
                    groupSinePattern.Visible = false;
                    // 停止条件
                    dataGridStopPattern.Visible = false;
                    // パターン欄のパターンのコピー等
                    patternToolStripMenuItem.Visible = false;
                    toolStripButton_PtnCopy.Visible = false;
                    toolStripButton_PtnCut.Visible = false;
                    toolStripButton_PtnPaste.Visible = false;
                    toolStripButton_PtnInsrt.Visible = false;
                    toolStripButton_PtnDel.Visible = false;
                    toolStripButton_PtnCpyInsrt.Visible = false;
                    break;
                case Mode2Info.Type2:
                    // 時間トリガータイプではスマートモードの機能を表示する
                    groupTimeSpanSettiing.Visible = true;
                    groupStopPattern.Visible = true;
                    groupLightRepeatSetting.Visible = true;
                    dataGridStopPattern.Visible = true;
                    // プレビューのスマートモードの機能を表示する
                    groupPreviewSetting.Visible = true;
                    // In time-trigger mode the button gets the stop-input caption but stays
                    // hidden. The stop input is offered through btnPreviwOtherInput instead.
                    btnPPOtherInput.Text = Properties.Resources.PreviewButton_StopInput;
                    btnPPOtherInput.Visible = false;
                    // この列を表示する場合の処理
                    dataGridPattern.Width = GRID_WIDTH_TYPE;
                    lbPatternNoText.Visible = true;
                    btnBackPattern.Visible = true;
                    btnNextPattern.Visible = true;
                    lbPatternNo.Visible = true;
                    // プレビューの色のパターンを作成
                    btnPreviwSkip.Visible = true;
                    btnPreviwStop.Visible = true;
                    btnPreviwPause.Visible = true;
                    btnPreviwClearInput.Visible = true;
                    btnPreviwOtherInput.Visible = true;
                    btnPreviwOtherInput.Text = Properties.Resources.PreviewButton_StopInput;
                    // プレビューのサイン波のパターンを作成
                    groupSinePattern.Visible = true;
                    // 停止条件
                    dataGridStopPattern.Visible = true;
                    // パターン欄のパターンのコピー等
                    patternToolStripMenuItem.Visible = true;
                    toolStripButton_PtnCopy.Visible = true;
                    toolStripButton_PtnCut.Visible = true;
                    toolStripButton_PtnPaste.Visible = true;
                    toolStripButton_PtnInsrt.Visible = true;
                    toolStripButton_PtnDel.Visible = true;
                    toolStripButton_PtnCpyInsrt.Visible = true;
                    break;
                case Mode2Info.Type3:
                    // パルストリガータイプではスマートモードの機能を表示しない
                    groupTimeSpanSettiing.Visible = false;
                    groupStopPattern.Visible = false;
                    groupLightRepeatSetting.Visible = false;
                    dataGridStopPattern.Visible = false;
                    // プレビューのスマートモードの機能を表示しない
                    groupPreviewSetting.Visible = false;
                    // In pulse-trigger mode the same button becomes a visible trigger-input
                    // button.
                    btnPPOtherInput.Text = Properties.Resources.PreviewButton_TriggerInput;
                    btnPPOtherInput.Visible = true;
                    // 列を表示しない場合の処理
                    dataGridPattern.Width = GRID_WIDTH_TYPE_3;
                    lbPatternNoText.Visible = true;
                    btnBackPattern.Visible = true;
                    btnNextPattern.Visible = true;
                    lbPatternNo.Visible = true;
                    // プレビューの色のパターンを作成
                    btnPreviwSkip.Visible = false;
                    btnPreviwStop.Visible = true;
                    btnPreviwPause.Visible = false;
                    btnPreviwClearInput.Visible = true;
                    btnPreviwOtherInput.Visible = true;
                    btnPreviwOtherInput.Text = Properties.Resources.PreviewButton_TriggerInput;
                    // プレビューのサイン波のパターンを作成
                    groupSinePattern.Visible = false;
                    // 停止条件
                    dataGridStopPattern.Visible = false;
                    // パターン欄のパターンのコピー等
                    patternToolStripMenuItem.Visible = true;
                    toolStripButton_PtnCopy.Visible = true;
                    toolStripButton_PtnCut.Visible = true;
                    toolStripButton_PtnPaste.Visible = true;
                    toolStripButton_PtnInsrt.Visible = true;
                    toolStripButton_PtnDel.Visible = true;
                    toolStripButton_PtnCpyInsrt.Visible = true;
                    break;
            }
            // Puts the preview into its idle state whatever the mode: only playback and pattern
            // paging are enabled, and skip, stop, pause, clear and other-input stay disabled until
            // playback starts.
            btnBackPattern.Enabled = true;
            btnNextPattern.Enabled = true;
            btnPreviwPlayback.Enabled = true;
            btnPreviwSkip.Enabled = false;
            btnPreviwStop.Enabled = false;
            btnPreviwPause.Enabled = false;
            btnPreviwClearInput.Enabled = false;
            btnPreviwOtherInput.Enabled = false;
        }


        /// <summary>
        /// スマートモードグループ編集で表示している項目を設定する
        /// </summary>
        private void initializeDataGrid()
        {
            // ちらつき防止のためダブルバッファを有効にする
            Type dgvType = typeof(DataGridView);
            // DoubleBuffered is a non-public DataGridView property, so it is set through
            // reflection.
            PropertyInfo propertyInfo = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            propertyInfo.SetValue(dataGridPattern, true, null);

            // Mono's Columns.Clear trips over a column still selected by a header click: clear the selection first
            dataGridPattern.ClearSelection();
            // データ列の項目をクリアする
            dataGridPattern.Columns.Clear();

            // データ行の項目をクリアする
            dataGridPattern.Rows.Clear();

            // 使用する行数列数を設定する
            // 列数は項目番号の関係でよしなに列数を設定している
            int cycleValue = 1;
            // Single-light mode uses one column. Time-trigger and pulse-trigger modes use 63
            // columns, one for each child row built by the data-format methods.
            if (settingData.Mode2Data.Mode2Type == Mode2Info.Type2 ||
                settingData.Mode2Data.Mode2Type == Mode2Info.Type3)
            {
                cycleValue = 63;
            }
            for (int i = 0; i < cycleValue; i++)
            {
                // パターン設定欄の列を設定する
                DataGridViewColumn dgvc = new DataGridViewColumn();

                // 項目の幅を設定
                dgvc.Width = GRID_COLUMN_WIDTH;

                // 項目名を設定
                dgvc.HeaderText = Properties.Resources.GridDataNamePatternNo + (i + 1).ToString();
                // Every column uses a text cell template whose maximum input length is the number
                // of digits in MAX_HOLD_TIME. For example, if MAX_HOLD_TIME were 9999, at most 4
                // characters could be typed.
                dgvc.CellTemplate = new DataGridViewTextBoxCell();
                ((DataGridViewTextBoxCell)dgvc.CellTemplate).MaxInputLength = Constants.MAX_HOLD_TIME.ToString().Length;

                // 項目を追加
                dataGridPattern.Columns.Add(dgvc);

                // 最初の項目を追加する
                if (i == 0)
                {
                    // 最初のみ項目名を追加する
                    dataGridPattern.RowHeadersWidth = GRID_ROW_HEADER_WIDTH;

                    // データ行の初期値を設定する
                    dataGridPattern.Rows.Add();
                    // The ten rows are created only while building the first column. Each later
                    // column adds cells to these same rows.
                    dataGridPattern.Rows.Add();
                    dataGridPattern.Rows.Add();
                    dataGridPattern.Rows.Add();
                    dataGridPattern.Rows.Add();
                    dataGridPattern.Rows.Add();
                    dataGridPattern.Rows.Add();
                    dataGridPattern.Rows.Add();
                    dataGridPattern.Rows.Add();
                    dataGridPattern.Rows.Add();

                    // 読み込み専用項目
                    dataGridPattern.Rows[1].ReadOnly = true;
                    dataGridPattern.Rows[2].ReadOnly = true;
                    dataGridPattern.Rows[3].ReadOnly = true;
                    dataGridPattern.Rows[4].ReadOnly = true;
                    dataGridPattern.Rows[5].ReadOnly = true;

                    // 項目名を設定する
                    dataGridPattern.Rows[0].HeaderCell.Value = Properties.Resources.GridDataNameUse;
                    // Light rows are in reverse order: row 1 is light 5 and row 5 is light 1, so
                    // step n sits in row 6 - n. setStepCountControl relies on this when it uses
                    // Rows[5 - i].
                    dataGridPattern.Rows[1].HeaderCell.Value = Properties.Resources.GridDataNameLight5;
                    dataGridPattern.Rows[2].HeaderCell.Value = Properties.Resources.GridDataNameLight4;
                    dataGridPattern.Rows[3].HeaderCell.Value = Properties.Resources.GridDataNameLight3;
                    dataGridPattern.Rows[4].HeaderCell.Value = Properties.Resources.GridDataNameLight2;
                    dataGridPattern.Rows[5].HeaderCell.Value = Properties.Resources.GridDataNameLight1;
                    dataGridPattern.Rows[6].HeaderCell.Value = Properties.Resources.GridDataNameFlashRate;
                    dataGridPattern.Rows[7].HeaderCell.Value = Properties.Resources.GridDataNameHoldTime;
                    dataGridPattern.Rows[8].HeaderCell.Value = Properties.Resources.GridDataNameBuzzer;
                    dataGridPattern.Rows[9].HeaderCell.Value = Properties.Resources.GridDataNameAddon;
                }

                // セルの形を選択ができるように設定する
                dataGridPattern.Rows[0].Cells[i] = new DataGridViewCheckBoxCell(false);
                // 6行目の各列にコンボボックスを入れる
                dataGridPattern.Rows[6].Cells[i] = new DataGridViewComboBoxCell();
                dataGridPattern.Rows[6].Height = comboStopPattern.Height; // コントロール同じ高さにする。(なんか適当にしている。。)
                dataGridPattern.Rows[8].Cells[i] = new DataGridViewComboBoxCell();
                dataGridPattern.Rows[8].Height = comboStopPattern.Height; // コントロール同じ高さにする。(なんか適当にしている。。)
                dataGridPattern.Rows[9].Cells[i] = new DataGridViewComboBoxCell();
                dataGridPattern.Rows[9].Height = comboStopPattern.Height; // コントロール同じ高さにする。(なんか適当にしている。。)
                // データ行の一行目項目のみ読み込み専用として設定してグレーアウトさせる
                dataGridPattern[0, 0].ReadOnly = true;

                // Each column gets its own combo cells, each filled with the full label lists and
                // defaulted to the first entry. Each list therefore needs at least one entry.
                for (int j = 0; j < ConstantList.BlinkingCycle2.Count; j++)
                {
                    ((DataGridViewComboBoxCell)dataGridPattern.Rows[6].Cells[i]).Items.Add(ConstantList.BlinkingCycle2[j].Label);
                }
                ((DataGridViewComboBoxCell)dataGridPattern.Rows[6].Cells[i]).Value = ConstantList.BlinkingCycle2[0].Label;

                for (int j = 0; j < ConstantList.BuzzerList.Count; j++)
                {
                    ((DataGridViewComboBoxCell)dataGridPattern.Rows[8].Cells[i]).Items.Add(ConstantList.BuzzerList[j].Label);
                }
                ((DataGridViewComboBoxCell)dataGridPattern.Rows[8].Cells[i]).Value = ConstantList.BuzzerList[0].Label;

                for (int j = 0; j < ConstantList.LightingAddonPowerList.Count; j++)
                {
                    ((DataGridViewComboBoxCell)dataGridPattern.Rows[9].Cells[i]).Items.Add(ConstantList.LightingAddonPowerList[j].Label);
                }
                ((DataGridViewComboBoxCell)dataGridPattern.Rows[9].Cells[i]).Value = ConstantList.LightingAddonPowerList[0].Label;


                // 保持時間の行はText入力の数字
                dataGridPattern.Rows[7].Cells[i].Value = 0;

                // Single-light mode hides the use, hold-time and add-on rows. Pulse-trigger mode
                // hides only hold time. Time-trigger mode shows all rows.
                switch (settingData.Mode2Data.Mode2Type)
                {
                    case Mode2Info.Type1:
                        dataGridPattern.Rows[0].Visible = false;
                        dataGridPattern.Rows[7].Visible = false;
                        dataGridPattern.Rows[9].Visible = false;
                        break;
                    case Mode2Info.Type3:
                        dataGridPattern.Rows[7].Visible = false;
                        break;
                }
                // 単色の場合は列を表示しない
                if (settingData.Mode2Data.Mode2Type == Mode2Info.Type1)
                {
                    // Column headers show pattern numbers, which mean nothing with the single
                    // column of single-light mode.
                    dataGridPattern.ColumnHeadersVisible = false;
                }
                else
                {
                    dataGridPattern.ColumnHeadersVisible = true;
                }
            }

            // ちらつき防止のためダブルバッファを有効にする
            dgvType = typeof(DataGridView);
            propertyInfo = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            // The stop grid's columns are not created here, so column 0 must already exist when
            // this method runs.
            propertyInfo.SetValue(dataGridStopPattern, true, null);

            // スマートモード停止条件の表示

            // 文字数制限をかける
            ((DataGridViewTextBoxCell)dataGridStopPattern.Columns[0].CellTemplate).MaxInputLength = Constants.MAX_HOLD_TIME.ToString().Length;
            // The header and input limit are set in every mode, but the rows are only rebuilt for
            // time-trigger mode. In the other modes the grid keeps its old rows and is hidden by
            // visibleChangeSmatModeType.
            dataGridStopPattern.Columns[0].HeaderText = Properties.Resources.GridDataNamePatternStop;

            if (settingData.Mode2Data.Mode2Type == Mode2Info.Type2)
            {
                // データ行の項目をクリアする
                dataGridStopPattern.Rows.Clear();

                // データ行の初期値を設定する
                dataGridStopPattern.Rows.Add();
                dataGridStopPattern.Rows.Add();
                dataGridStopPattern.Rows.Add();
                dataGridStopPattern.Rows.Add();
                dataGridStopPattern.Rows.Add();
                dataGridStopPattern.Rows.Add();
                dataGridStopPattern.Rows.Add();
                dataGridStopPattern.Rows.Add();
                dataGridStopPattern.Rows.Add();
                dataGridStopPattern.Rows.Add();

                // The stop grid uses the same ten-row layout as the pattern grid, with rows 1 to 5
                // read-only.
                dataGridStopPattern.Rows[1].ReadOnly = true;
                dataGridStopPattern.Rows[2].ReadOnly = true;
                dataGridStopPattern.Rows[3].ReadOnly = true;
                dataGridStopPattern.Rows[4].ReadOnly = true;
                dataGridStopPattern.Rows[5].ReadOnly = true;

                // セルの形を選択ができるように設定する
                dataGridStopPattern.Rows[0].Cells[0] = new DataGridViewCheckBoxCell(false);
                // 6行目の各列にコンボボックスを入れる
                dataGridStopPattern.Rows[6].Cells[0] = new DataGridViewComboBoxCell();
                dataGridStopPattern.Rows[6].Height = comboStopPattern.Height; // コントロール同じ高さにする。(なんか適当にしている。。)
                dataGridStopPattern.Rows[8].Cells[0] = new DataGridViewComboBoxCell();
                dataGridStopPattern.Rows[8].Height = comboStopPattern.Height; // コントロール同じ高さにする。(なんか適当にしている。。)
                dataGridStopPattern.Rows[9].Cells[0] = new DataGridViewComboBoxCell();
                dataGridStopPattern.Rows[9].Height = comboStopPattern.Height; // コントロール同じ高さにする。(なんか適当にしている。。)

                ((DataGridViewCheckBoxCell)dataGridStopPattern.Rows[0].Cells[0]).Value = true;
                ((DataGridViewCheckBoxCell)dataGridStopPattern.Rows[0].Cells[0]).ReadOnly = true;

                // The stop row's combos are filled from the same lists and defaults as the pattern
                // columns.
                for (int j = 0; j < ConstantList.BlinkingCycle2.Count; j++)
                {
                    ((DataGridViewComboBoxCell)dataGridStopPattern.Rows[6].Cells[0]).Items.Add(ConstantList.BlinkingCycle2[j].Label);
                }
                ((DataGridViewComboBoxCell)dataGridStopPattern.Rows[6].Cells[0]).Value = ConstantList.BlinkingCycle2[0].Label;

                for (int j = 0; j < ConstantList.BuzzerList.Count; j++)
                {
                    ((DataGridViewComboBoxCell)dataGridStopPattern.Rows[8].Cells[0]).Items.Add(ConstantList.BuzzerList[j].Label);
                }
                ((DataGridViewComboBoxCell)dataGridStopPattern.Rows[8].Cells[0]).Value = ConstantList.BuzzerList[0].Label;

                for (int j = 0; j < ConstantList.LightingAddonPowerList.Count; j++)
                {
                    ((DataGridViewComboBoxCell)dataGridStopPattern.Rows[9].Cells[0]).Items.Add(ConstantList.LightingAddonPowerList[j].Label);
                }
                ((DataGridViewComboBoxCell)dataGridStopPattern.Rows[9].Cells[0]).Value = ConstantList.LightingAddonPowerList[0].Label;

                // 項目を選択状態にする
                dataGridStopPattern[0, 0].Selected = true;

                // 保持時間の行はText入力の数字
                dataGridStopPattern.Rows[7].Cells[0].Value = 0;

                // 列の幅を文字幅に合わせて調整する。
                dataGridStopPattern.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // 最初の1行目はグレー色
                dataGridStopPattern[0, 0].Style.BackColor = Color.Gray;

            }
            // Mono's Cells[i] setter above inserts instead of replacing: drop the cells it pushed past the last column,
            // after letting go of the current cell, which on a shown grid is one of them
            foreach (DataGridView grid in new[] { dataGridPattern, dataGridStopPattern })
            {
                // The current cell is released before trimming, then each row is cut back to the
                // column count. For example, a row of 63 columns holding 65 cells loses its last
                // two.
                grid.CurrentCell = null;
                foreach (DataGridViewRow row in grid.Rows)
                    while (row.Cells.Count > grid.Columns.Count) row.Cells.RemoveAt(grid.Columns.Count);
            }
        }
        /// <summary>
        /// ステップ数コントロールのセットを行う
        /// </summary>
        private void setStepCountControl()
        {
            int stepCount;
            // SelectedItem is converted from the combo's item text: "5" becomes 5. With no
            // selection it becomes 0, and the default branch clears the image.
            stepCount = Convert.ToInt16(comboStepCount.SelectedItem);

            List<Label> lbSignalMode = new List<Label>();
            List<Label> lbSmartMode = new List<Label>();

            lbSignalMode.Add(lbSignalModeStep1);
            lbSignalMode.Add(lbSignalModeStep2);
            lbSignalMode.Add(lbSignalModeStep3);
            lbSignalMode.Add(lbSignalModeStep4);
            lbSignalMode.Add(lbSignalModeStep5);
            lbSmartMode.Add(lbSmartModeStep1);
            lbSmartMode.Add(lbSmartModeStep2);
            lbSmartMode.Add(lbSmartModeStep3);
            lbSmartMode.Add(lbSmartModeStep4);
            lbSmartMode.Add(lbSmartModeStep5);

            // Only step counts 3 and 5 have a picture; 4 and any other value clear it.
            switch (stepCount)
            {
                case 3:
                    picAlrevan.Image = Properties.Resources.pat_la6_3;
                    break;
                case 5:
                    picAlrevan.Image = Properties.Resources.pat_la6_5;
                    break;
                case 4:
                default:
                    picAlrevan.Image = null;
                    break;
            }

            for (int i = 0; i < lbSignalMode.Count; i++)
            {
                // Label visibility follows settingData.CommonData.StepCount, not the combo value
                // read above. With a stored count of 3, labels 1 to 3 are shown and blank, and
                // labels 4 and 5 are hidden and hold the not-lit text.
                if (i >= settingData.CommonData.StepCount)
                {
                    lbSignalMode[i].Text = Properties.Resources.ConstList_SelColor_NotLight;
                    lbSignalMode[i].Visible = false;
                }
                else
                {
                    lbSignalMode[i].Text = string.Empty;
                    lbSignalMode[i].Visible = true;
                }
            }
            for (int i = 0; i < lbSmartMode.Count; i++)
            {
                if (i >= settingData.CommonData.StepCount)
                {
                    lbSmartMode[i].Text = Properties.Resources.ConstList_SelColor_NotLight;
                    lbSmartMode[i].Visible = false;
                }
                else
                {
                    lbSmartMode[i].Text = string.Empty;
                    lbSmartMode[i].Visible = true;
                }
            }

            // Step i maps to row 5 - i. With a step count of 3, rows 5, 4 and 3 are shown and rows
            // 2 and 1 are hidden. The stop grid is changed only in time-trigger mode, where its
            // rows were built.
            for (int i = 0; i <= (ConstantIndex.MaxStepCount - 1); i++)
            {
                // プルダウンで表示するステップを判定する
                if (settingData.CommonData.StepCount > i)
                {
                    dataGridPattern.Rows[5 - i].Visible = true;
                    if (settingData.Mode2Data.Mode2Type == Mode2Info.Type2)
                    {
                        dataGridStopPattern.Rows[5 - i].Visible = true;
                    }
                }
                else
                {
                    dataGridPattern.Rows[5 - i].Visible = false;
                    if (settingData.Mode2Data.Mode2Type == Mode2Info.Type2)
                    {
                        dataGridStopPattern.Rows[5 - i].Visible = false;
                    }
                }
            }

            // 内容が上詰めになるように詰める
            var visibleLightCount = 0;
            // Visible light rows are renumbered from the top, on the pattern grid only. With a
            // step count of 3, rows 3, 4 and 5 get light numbers 1, 2 and 3, which replaces the
            // fixed headers set in initializeDataGrid.
            for (int i = 0; i < dataGridPattern.RowCount; i++)
            {
                if (i >= 1 && i <= 5 && dataGridPattern.Rows[i].Visible == true)
                {
                    dataGridPattern.Rows[i].HeaderCell.Value = string.Format(Properties.Resources.GridDataNameLight, visibleLightCount + 1);
                    visibleLightCount++;
                }
            }
        }

        /// <summary>
        /// コントロールに製品毎のパラメータを表示する
        /// </summary>
        private void displayProductCommonParameter()
        {
            // ステップ数を表示する
            comboStepCount.SelectedItem = Convert.ToString(settingData.CommonData.StepCount);
            // モードを表示する
            if (settingData.Mode2Data.Mode2Type > 0)
            {
                // Modes above 0 map to index Mode2Type - 1, so Type2 selects item 1. A value of 0
                // selects index 0; a negative value would throw.
                comboSmartMode.SelectedIndex = settingData.Mode2Data.Mode2Type - 1;
            }
            else
            {
                comboSmartMode.SelectedIndex = settingData.Mode2Data.Mode2Type;
            }

        }
        
        #endregion
        #endregion
    }
    #endregion
}
