/*
 * Builds and serves the fixed choice lists for editor settings, each a list of key/label pairs
 * held in a public static field. CreateList empties and refills every list, taking some labels
 * from the resources and writing others as literal text. It has to run before any lookup: until
 * then the lists are empty and every getter returns "(?)". Each public getter passes one list to
 * GetLabelAsKey, which scans it for the first item whose key equals the given value. The range of
 * valid keys differs from list to list, and several lists do not start at zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LADataEditor
{
    /// <summary>
    /// 定数リストを扱うためのクラス
    /// </summary>
    public class ConstantList
    {
        /// <summary>
        /// 点滅周期(モード1)リスト
        /// </summary>
        public static List<KeyLabelItem> BlinkingCycle1 = new List<KeyLabelItem>();

        /// <summary>
        /// 点滅周期(モード2)リスト
        /// </summary>
        public static List<KeyLabelItem> BlinkingCycle2 = new List<KeyLabelItem>();
 
        /// <summary>
        /// ステップ数リスト
        /// </summary>
        public static List<KeyLabelItem> StepCountList = new List<KeyLabelItem>();

        /// <summary>
        /// データ読込時間リスト
        /// </summary>
        public static List<KeyLabelItem> DataReadTimeList = new List<KeyLabelItem>();

        /// <summary>
        /// 点灯パターン
        /// 点灯明度 光量減衰リスト
        /// </summary>
        public static List<KeyLabelItem> BrightnessList = new List<KeyLabelItem>();

        /// <summary>
        /// 点灯パターン
        /// 光量減衰 アドオンBユニット対応
        /// </summary>
        public static List<KeyLabelItem> LightReductList = new List<KeyLabelItem>();

        /// <summary>
        /// 点灯パターン
        /// 点消灯ブザーリスト
        /// </summary>
        public static List<KeyLabelItem> BuzzerList = new List<KeyLabelItem>();

        /// <summary>
        /// 点灯パターン
        /// 消灯時間リスト
        /// </summary>
        public static List<KeyLabelItem> LightingTimeList = new List<KeyLabelItem>();

        /// <summary>
        /// 点灯パターン
        /// 点滅停止時点滅周期リスト
        /// </summary>
        public static List<KeyLabelItem> LightingStopBlinkCycleList = new List<KeyLabelItem>();

        /// <summary>
        /// 点灯パターン
        /// 繰り返し設定リスト
        /// </summary>
        public static List<KeyLabelItem> LightingRepeatSettingList = new List<KeyLabelItem>();

        /// <summary>
        /// 点灯パターン
        /// 入力パターン表示設定リスト
        /// </summary>
        public static List<KeyLabelItem> StopInputDisplaySettingList = new List<KeyLabelItem>();


        /// <summary>
        /// Add-on power choices, filled by CreateList with only the keys 0 and 1.
        /// </summary>
        public static List<KeyLabelItem> LightingAddonPowerList = new List<KeyLabelItem>();

        /// <summary>
        /// 点灯パターン
        /// 点灯持続時間
        /// </summary>
        public static List<KeyLabelItem> LightingTimeUnitList = new List<KeyLabelItem>();

        /// <summary>
        /// インターバル設定リスト(TYPE2 WORK1)
        /// 点灯・消灯持続時間
        /// </summary>
        public static List<KeyLabelItem> IntervalSettingListType2 = new List<KeyLabelItem>();

        /// <summary>
        /// インターバル設定リスト(TYPE3,4共通 WORK1)
        /// 点灯・消灯持続時間
        /// </summary>
        public static List<KeyLabelItem> IntervalSettingListType3 = new List<KeyLabelItem>();
        
        /// <summary>
        /// モード２パターンTYPE
        /// </summary>
        public static List<KeyLabelItem> Mode2TypeList = new List<KeyLabelItem>();
        
        /// <summary>
        /// 定数リストを生成する.
        /// </summary>
        public static void CreateList()
        {
            // Each list is cleared before it is filled, so a second call to CreateList rebuilds
            // the lists instead of appending a second copy of every entry.
            BlinkingCycle1.Clear();
            // Mode 1 cycle keys run from 1 to 3 with no 0 entry, so GetBlinkingCycle1LabelAsKey(0)
            // finds nothing and returns "(?)".
            BlinkingCycle1.Add(new KeyLabelItem(1, Properties.Resources.ConstList_BlinkingCycle1_1));
            BlinkingCycle1.Add(new KeyLabelItem(2, Properties.Resources.ConstList_BlinkingCycle1_2));
            BlinkingCycle1.Add(new KeyLabelItem(3, Properties.Resources.ConstList_BlinkingCycle1_3));

            BlinkingCycle2.Clear();
            // Mode 2 differs from mode 1: it has four entries, keys 0 to 3, so key 0 resolves to a
            // label here.
            BlinkingCycle2.Add(new KeyLabelItem(0, Properties.Resources.ConstList_BlinkingCycle23_0));
            BlinkingCycle2.Add(new KeyLabelItem(1, Properties.Resources.ConstList_BlinkingCycle23_1));
            BlinkingCycle2.Add(new KeyLabelItem(2, Properties.Resources.ConstList_BlinkingCycle23_2));
            BlinkingCycle2.Add(new KeyLabelItem(3, Properties.Resources.ConstList_BlinkingCycle23_3));
            
            StepCountList.Clear();
            // Keys 1 to 5, each labelled with its own digit. The last key, 5, equals
            // Constants.STEPCNT_MAX, but the entries are written out rather than built from that
            // constant, so changing one leaves the other as it is.
            StepCountList.Add(new KeyLabelItem(1, "1"));
            StepCountList.Add(new KeyLabelItem(2, "2"));
            StepCountList.Add(new KeyLabelItem(3, "3"));
            StepCountList.Add(new KeyLabelItem(4, "4"));
            StepCountList.Add(new KeyLabelItem(5, "5"));

            DataReadTimeList.Clear();
            // Key n is labelled n * 10 ms, for example key 3 gives "30ms". Keys run from 1 to 10;
            // 0 is absent and resolves to "(?)".
            DataReadTimeList.Add(new KeyLabelItem(1, "10ms"));
            DataReadTimeList.Add(new KeyLabelItem(2, "20ms"));
            DataReadTimeList.Add(new KeyLabelItem(3, "30ms"));
            DataReadTimeList.Add(new KeyLabelItem(4, "40ms"));
            DataReadTimeList.Add(new KeyLabelItem(5, "50ms"));
            DataReadTimeList.Add(new KeyLabelItem(6, "60ms"));
            DataReadTimeList.Add(new KeyLabelItem(7, "70ms"));
            DataReadTimeList.Add(new KeyLabelItem(8, "80ms"));
            DataReadTimeList.Add(new KeyLabelItem(9, "90ms"));
            DataReadTimeList.Add(new KeyLabelItem(10, "100ms"));

            BrightnessList.Clear();
            // Sixteen entries, keys 0 to 15. Only key 0 takes its label from the resources; keys 1
            // to 15 show their own number.
            BrightnessList.Add(new KeyLabelItem(0, Properties.Resources.ConstList_Brightness_0));
            BrightnessList.Add(new KeyLabelItem(1, "1"));
            BrightnessList.Add(new KeyLabelItem(2, "2"));
            BrightnessList.Add(new KeyLabelItem(3, "3"));
            BrightnessList.Add(new KeyLabelItem(4, "4"));
            BrightnessList.Add(new KeyLabelItem(5, "5"));
            BrightnessList.Add(new KeyLabelItem(6, "6"));
            BrightnessList.Add(new KeyLabelItem(7, "7"));
            BrightnessList.Add(new KeyLabelItem(8, "8"));
            BrightnessList.Add(new KeyLabelItem(9, "9"));
            BrightnessList.Add(new KeyLabelItem(10, "10"));
            BrightnessList.Add(new KeyLabelItem(11, "11"));
            BrightnessList.Add(new KeyLabelItem(12, "12"));
            BrightnessList.Add(new KeyLabelItem(13, "13"));
            BrightnessList.Add(new KeyLabelItem(14, "14"));
            BrightnessList.Add(new KeyLabelItem(15, "15"));

            LightReductList.Clear();
            // Same 0 to 15 range as the brightness list, but here key 0 is shown as the plain text
            // "0".
            LightReductList.Add(new KeyLabelItem(0, "0"));
            LightReductList.Add(new KeyLabelItem(1, "1"));
            LightReductList.Add(new KeyLabelItem(2, "2"));
            LightReductList.Add(new KeyLabelItem(3, "3"));
            LightReductList.Add(new KeyLabelItem(4, "4"));
            LightReductList.Add(new KeyLabelItem(5, "5"));
            LightReductList.Add(new KeyLabelItem(6, "6"));
            LightReductList.Add(new KeyLabelItem(7, "7"));
            LightReductList.Add(new KeyLabelItem(8, "8"));
            LightReductList.Add(new KeyLabelItem(9, "9"));
            LightReductList.Add(new KeyLabelItem(10, "10"));
            LightReductList.Add(new KeyLabelItem(11, "11"));
            LightReductList.Add(new KeyLabelItem(12, "12"));
            LightReductList.Add(new KeyLabelItem(13, "13"));
            LightReductList.Add(new KeyLabelItem(14, "14"));
            LightReductList.Add(new KeyLabelItem(15, "15"));

            BuzzerList.Clear();
            // Keys 0 to 11. Key 0 takes a resource label and the rest show their number, so key 12
            // or above returns "(?)".
            BuzzerList.Add(new KeyLabelItem(0, Properties.Resources.ConstList_Buzzer_0));
            BuzzerList.Add(new KeyLabelItem(1, "1"));
            BuzzerList.Add(new KeyLabelItem(2, "2"));
            BuzzerList.Add(new KeyLabelItem(3, "3"));
            BuzzerList.Add(new KeyLabelItem(4, "4"));
            BuzzerList.Add(new KeyLabelItem(5, "5"));
            BuzzerList.Add(new KeyLabelItem(6, "6"));
            BuzzerList.Add(new KeyLabelItem(7, "7"));
            BuzzerList.Add(new KeyLabelItem(8, "8"));
            BuzzerList.Add(new KeyLabelItem(9, "9"));
            BuzzerList.Add(new KeyLabelItem(10, "10"));
            BuzzerList.Add(new KeyLabelItem(11, "11"));

            LightingTimeList.Clear();
            // Key n is labelled n * 100 ms up to 1000 ms, for example key 7 gives "700ms". Key 0
            // takes its label from the resources.
            LightingTimeList.Add(new KeyLabelItem(0, Properties.Resources.ConstList_LightingTime_0));
            LightingTimeList.Add(new KeyLabelItem(1, "100ms"));
            LightingTimeList.Add(new KeyLabelItem(2, "200ms"));
            LightingTimeList.Add(new KeyLabelItem(3, "300ms"));
            LightingTimeList.Add(new KeyLabelItem(4, "400ms"));
            LightingTimeList.Add(new KeyLabelItem(5, "500ms"));
            LightingTimeList.Add(new KeyLabelItem(6, "600ms"));
            LightingTimeList.Add(new KeyLabelItem(7, "700ms"));
            LightingTimeList.Add(new KeyLabelItem(8, "800ms"));
            LightingTimeList.Add(new KeyLabelItem(9, "900ms"));
            LightingTimeList.Add(new KeyLabelItem(10, "1000ms"));

            LightingStopBlinkCycleList.Clear();
            // Only keys 1 to 3 exist here; key 0 has no label.
            LightingStopBlinkCycleList.Add(new KeyLabelItem(1, Properties.Resources.ConstList_StopBlinkCycle_1));
            LightingStopBlinkCycleList.Add(new KeyLabelItem(2, Properties.Resources.ConstList_StopBlinkCycle_2));
            LightingStopBlinkCycleList.Add(new KeyLabelItem(3, Properties.Resources.ConstList_StopBlinkCycle_3));

            LightingRepeatSettingList.Clear();
            // A two-way choice with keys 0 and 1, both labelled from the resources.
            LightingRepeatSettingList.Add(new KeyLabelItem(0, Properties.Resources.ConstList_RepeatSetting_0));
            LightingRepeatSettingList.Add(new KeyLabelItem(1, Properties.Resources.ConstList_RepeatSetting_1));

            StopInputDisplaySettingList.Clear();
            // Read through GetStopLightPatternLabelAsKey, whose name does not match this list's
            // name.
            StopInputDisplaySettingList.Add(new KeyLabelItem(0, Properties.Resources.ConstList_StopInputPatternSetting_0));
            StopInputDisplaySettingList.Add(new KeyLabelItem(1, Properties.Resources.ConstList_StopInputPatternSetting_1));
            
            LightingAddonPowerList.Clear();
            // The label for key 0 is three spaces, so that choice appears blank, while key 1 shows
            // "1:OFF".
            LightingAddonPowerList.Add(new KeyLabelItem(0, "   "));
            LightingAddonPowerList.Add(new KeyLabelItem(1, "1:OFF"));

            LightingTimeUnitList.Clear();
            // The labels carry their key as a prefix. Keys 0 and 1 equal the implicit values of
            // Constants.SineCurveLightTimeUnit.T100ms and T1s.
            LightingTimeUnitList.Add(new KeyLabelItem(0, "0:100ms"));
            LightingTimeUnitList.Add(new KeyLabelItem(1, "1:1s"));

            IntervalSettingListType2.Clear();
            // Key 0, labelled from the resources, exists only in this list; the Type3 list below
            // repeats keys 1 to 3 with the same labels and has no 0 entry.
            IntervalSettingListType2.Add(new KeyLabelItem(0, Properties.Resources.IntervaTimeFollowSetting));
            IntervalSettingListType2.Add(new KeyLabelItem(1, Properties.Resources.IntervalTime1s));
            IntervalSettingListType2.Add(new KeyLabelItem(2, Properties.Resources.IntervalTime2s));
            IntervalSettingListType2.Add(new KeyLabelItem(3, Properties.Resources.IntervalTime5s));

            IntervalSettingListType3.Clear();
            IntervalSettingListType3.Add(new KeyLabelItem(1, Properties.Resources.IntervalTime1s));
            IntervalSettingListType3.Add(new KeyLabelItem(2, Properties.Resources.IntervalTime2s));
            IntervalSettingListType3.Add(new KeyLabelItem(3, Properties.Resources.IntervalTime5s));

            Mode2TypeList.Clear();

            // Keys 1 to 3 equal the values of Constants.ModeType.SelectPreviewType1 to
            // SelectPreviewType3, so a key chosen here can be compared with those constants.
            Mode2TypeList.Add(new KeyLabelItem(1, Properties.Resources.Mode2Name_Type1));
            Mode2TypeList.Add(new KeyLabelItem(2, Properties.Resources.Mode2Name_Type2));
            Mode2TypeList.Add(new KeyLabelItem(3, Properties.Resources.Mode2Name_Type3));
        }

        /// <summary>
        /// 指定キーから対応ラベルを取得する
        /// </summary>
        /// <param name="list">リスト</param>
        /// <param name="key">キー</param>
        /// <returns>対応ラベル</returns>
        private static string GetLabelAsKey(List<KeyLabelItem> list, int key)
        {
            // Returned when no item has the key, for example key 0 in BlinkingCycle1.
            string label = "(?)";
            try
            {
                // A linear scan in which the first matching item wins, so if a list held the same
                // key twice, the later label would never be returned.
                foreach (KeyLabelItem item in list)
                {
                    if (item.Key == key)
                    {
                        label = item.Label;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // If enumeration throws, for example because the list field was set to null, the
                // caller still gets the "(?)" placeholder rather than an exception.
                label = "(?)";
            }

            return label;
        }

        /// <summary>
        /// Each public getter that follows fixes which list is searched; all of them share
        /// GetLabelAsKey's "(?)" result for a missing key.
        /// </summary>
        public static string GetBlinkingCycle1LabelAsKey(int key)
        {
            return GetLabelAsKey(BlinkingCycle1, key);
        }

        public static string GetBlinkingCycle2LabelAsKey(int key)
        {
            return GetLabelAsKey(BlinkingCycle2, key);
        }

        public static string GetDataReadTimeLabelAsKey(int key)
        {
            return GetLabelAsKey(DataReadTimeList, key);
        }

        public static string GetBrightnessLabelAsKey(int key)
        {
            return GetLabelAsKey(BrightnessList, key);
        }

        public static string GetLightReductLabelAsKey(int key)
        {
            return GetLabelAsKey(LightReductList, key);
        }

        public static string GetBuzzerLabelAsKey(int key)
        {
            return GetLabelAsKey(BuzzerList, key);
        }

        /// <summary>
        /// Valid keys are 1 to 3, so a stored 0 returns "(?)".
        /// </summary>
        public static string GetLightingStopBlinkCycleLabelAsKey(int key)
        {
            return GetLabelAsKey(LightingStopBlinkCycleList, key);
        }

        public static string GetLightingRepeatSettingLabelAsKey(int key)
        {
            return GetLabelAsKey(LightingRepeatSettingList, key);
        }
        /// <summary>
        /// Searches StopInputDisplaySettingList, so only 0 and 1 give a label.
        /// </summary>
        public static string GetStopLightPatternLabelAsKey(int key)
        {
            return GetLabelAsKey(StopInputDisplaySettingList, key);
        }
        /// <summary>
        /// Key 0 yields the three-space blank label, not "(?)".
        /// </summary>
        public static string GetAddonPowLabelAsKey(int key)
        {
            return GetLabelAsKey(LightingAddonPowerList, key);
        }
        /// <summary>
        /// Returns labels that already include the key, such as "1:1s" for key 1.
        /// </summary>
        public static string GetLightTimeUnitLabelAsKey(int key)
        {
            return GetLabelAsKey(LightingTimeUnitList, key);
        }

        /// <summary>
        /// Searches LightingTimeList, so 0 gives the resource label and 1 to 10 give "100ms" to
        /// "1000ms".
        /// </summary>
        public static string GetLightingTimeAsKey(int key)
        {
            return GetLabelAsKey(LightingTimeList, key);
        }

    }
}
