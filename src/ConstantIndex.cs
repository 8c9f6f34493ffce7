/*
 * Constants used by the group editor: the Mode2 type numbers (the values of Mode2Data.Mode2Type),
 * the step count range, and the row numbers of the pattern grid (the rows of FrmMain.GridRowIndex).
 */
namespace LADataEditor
{
    /// <summary>
    /// Mode2のタイプ
    /// </summary>
    public static class Mode2Info
    {
        public const byte Type1 = 1;
        public const byte Type2 = 2;
        public const byte Type3 = 3;
    }

    /// <summary>
    /// 固定インデックス
    /// </summary>
    public static class ConstantIndex
    {
        /// <summary>最大ステップ数</summary>
        public const int MaxStepCount = 5;
        /// <summary>最小ステップ数</summary>
        public const int MinStepCount = 1;

        /// <summary>Type1のグリッド行</summary>
        public static class ModeData1Item
        {
            public const int DataUse = 0;
            public const int BlinkCycle = 6;
            public const int ContinuousLightIllum = 7;
            public const int BuzzerNo = 8;
            public const int AddOnPow = 9;
        }

        /// <summary>Type2のグリッド行</summary>
        public static class ModeData2Item
        {
            public const int DataUse = 0;
            public const int BlinkCycle = 6;
            public const int ContinuousLightIllum = 7;
            public const int BuzzerNo = 8;
            public const int AddOnPow = 9;
        }

        /// <summary>Type3のグリッド行</summary>
        public static class ModeData3Item
        {
            public const int DataUse = 0;
            public const int BlinkCycle = 6;
            public const int BuzzerNo = 8;
            public const int AddOnPow = 9;
        }
    }
}
