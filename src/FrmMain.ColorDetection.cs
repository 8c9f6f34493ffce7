/*
 * Compares a group's step colours with the palettes in colorPaletteManager and decides what colour
 * each step shows. For Mode2 type 2 and 3 groups, detectColorInformation sets
 * UseReduceColorPalette from whether the non-blank step colours of the used items are all in the
 * Reduce palette. For type 2 it first tries the blocks against the fast, then the slow sine-curve
 * tables. setDisplayColor gives each step a blank colour, a palette entry's DisplayColor or one
 * built from its product colour. Both read per-step RGB through getStepColor and stop at the first
 * null or unused item.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using LADataEditor.Data;
using System.Linq;

namespace LADataEditor
{
	/// <summary>
	/// フォーム：メイン画面
	/// </summary>
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Static, so one value is shared by every FrmMain; radioButton1_CheckedChanged keeps it
		/// equal to radioButton1's checked state.
		/// </summary>
		public static bool PC_Standard = true;

		#region ２バイト固定長送信コマンド関連

		/// <summary>
		/// LED・ブザー制御 第一引数：コマンド番号
		/// </summary>
		[FlagsAttribute]
		private enum Cmd1BitSet1Value : int
		{
			/// <summary>
			/// Flag values, so several can be OR-ed into one bit-set byte; 0x02 has no name here.
			/// </summary>
			ComUse = 0x01,
			Buzzer = 0x04,
			Mode = 0x08,
		}

		/// <summary> 
		/// 試験動作 第一引数：コマンド番号
		/// </summary>
		[FlagsAttribute]
		private enum Cmd2BitSet1Value : int
		{
			BSLStart = 0x80,
		}

		/// <summary>
		/// Standard Windows device-notification codes carried in the wParam of WM_DEVICECHANGE.
		/// </summary>
		private enum DBT : int
		{
			DBT_DEVICEARRIVAL = 0x8000,
			DBT_DEVICEQUERYREMOVE = 0x8001,
			DBT_DEVICEQUERYREMOVEFAILED = 0x8002,
			DBT_DEVICEREMOVEPENDING = 0x8003,
			DBT_DEVICEREMOVECOMPLETE = 0x8004,
		}

		protected enum WM : int
		{
			/// <summary>
			/// 537 is 0x0219, the Windows WM_DEVICECHANGE message number.
			/// </summary>
			WM_DEVICECHANGE = 537,
		}
		#endregion

		/// <summary>
		/// ファームウェアFIFO転送コマンド番号１
		/// </summary>
		private enum FirmSendCmd1ByteIndex : int
		{
			/// <summary> プロトコルバージョン </summary>
			ProtcolVersion = 0,
			/// <summary> カレントのコマンド番号 </summary>
			CommandNo = 1,
			/// <summary> ビットセット１ </summary>
			BitSet1 = 2,
			/// <summary> LEDデータ１ </summary>
			LEDData1,
			/// <summary> LEDデータ２ </summary>
			LEDData2,
			/// <summary> LEDデータ３ </summary>
			LEDData3,
			/// <summary> LEDデータ４ </summary>
			LEDData4,
			/// <summary> LEDデータ５ </summary>
			LEDData5,
			/// <summary> LEDデータ６ </summary>
			LEDData6,
			/// <summary> LEDデータ７ </summary>
			LEDData7,
			/// <summary> LEDデータ８ </summary>
			LEDData8,
			/// <summary> LEDデータ９ </summary>
			LEDData9,
			/// <summary> LEDデータ１０ </summary>
			LEDData10,
			/// <summary> ブザーデータ</summary>
			BuzzerData,
			/// <summary> ビットセット２ </summary>
			BitSet2,
			/// <summary> グループ番号</summary>
			GroupNo,
			/// <summary> 予約</summary>
			SpareStart,
			/// <summary> 予約</summary>
			SpareEnd = 60,
		}

		/// <summary>
		/// ファームウェアFIFO予備転送コマンド番号２
		/// </summary>
		private enum FirmSendCmd2ByteIndex : int
		{
			/// <summary> プロトコルバージョン </summary>
			ProtcolVersion = 0,
			/// <summary> カレントのコマンド番号 </summary>
			CommandNo = 1,
			/// <summary> ビットセット </summary>
			BitSet = 2,
			/// <summary> 予約</summary>
			SpareStart,
			/// <summary> 予約</summary>
			SpareEnd = 60,
		}

		/// <summary>
		/// グリッドの行位置
		/// </summary>
		private enum GridRowIndex : int
		{
			/// <summary>使用有無 </summary>
			Use = 0,
			/// <summary>ステップ５</summary>
			Light5,
			/// <summary>ステップ４</summary>
			Light4,
			/// <summary>ステップ３</summary>
			Light3,
			/// <summary>ステップ２</summary>
			Light2,
			/// <summary>ステップ１</summary>
			Light1,
			/// <summary>点滅速度</summary>
			FlashRate,
			/// <summary>停止時間</summary>
			HoldTime,
			/// <summary>ブザ</summary>
			Buzzer,
			/// <summary>アドオン</summary>
			Addon,
			/// <summary>行数</summary>
			MaxIndex,
		}

		/// <summary>
		/// 選択タブ
		/// </summary>
		private enum SelectTabIndex : int
		{
			/// <summary>製品共通設定タブ</summary>
			ProductCommonSetting = 0,
			/// <summary>ステップ数（シグナルタワーモード）</summary>
			SignalTowerModeSetting,
			/// <summary>ステップ数（スマートモード）</summary>
			SmartModeSetting,
		}

		/// <summary>
		/// 種別
		/// </summary>
		private enum SelectedGridType : int
		{
			None = 0,
			Pattern,
			Stop,
		}

		/// <summary>
		/// 操作状態
		/// </summary>
		private enum SelectState : int
		{
			None = 0,
			CellCut,
			CellCopy,
			ColCut,
			ColCopy,
		}

		/// <summary>
		/// ステップ入力チェック用Bit
		/// </summary>
		[FlagsAttribute]
		private enum StepInputSelectBit : uint
		{
			/// <summary>
			/// Each step's bit lies six bits above the previous one (bits 7, 13, 19, 25, 31); uint
			/// is needed because 0x80000000 does not fit in int.
			/// </summary>
			Step5 = 0x80000000,
			Step4 = 0x02000000,
			Step3 = 0x00080000,
			Step2 = 0x00002000,
			Step1 = 0x00000080,
		}

		/// <summary>
		/// ステップ色チェック用Bit
		/// </summary>
		[FlagsAttribute]
		private enum StepColorSelectBit : uint
		{
			/// <summary>
			/// Same bit layout as StepInputSelectBit, kept as a separate type so input and colour
			/// masks cannot be mixed without a cast.
			/// </summary>
			Step5 = 0x80000000,
			Step4 = 0x02000000,
			Step3 = 0x00080000,
			Step2 = 0x00002000,
			Step1 = 0x00000080,
		}

		/// <summary>
		/// ステップ数
		/// </summary>
		public enum StepCount
		{
			Step1 = 1,
			Step2 = 2,
			Step3 = 3,
			Step4 = 4,
			Step5 = 5,
			/// <summary>
			/// MaxCount is a second name for the value 5, not a sixth step.
			/// </summary>
			MaxCount = StepCount.Step5,
		}

		/// <summary>
		/// ステップ変更
		/// </summary>
		private enum StepChange : int
		{
			None = 0,
			Step3FromStep5 = 1,		//!< ステップ５→ステップ３変換
			Step5FromStep3 = 2,		//!< ステップ３→ステップ５変換
		}

		/// <summary>
		/// Mode2の情報を検索し、カラーパレットに存在する色を使用しているかを把握する
		/// </summary>
		/// <param name="groupData"></param>
		/// <param name="maxStepNo"></param>
        protected void detectColorInformation(Mode2ItemType2 groupData, int maxStepNo)
        {
            // A null group returns with no flag changed.
            if (null == groupData)
            {
                return;
            }

            // 停止時間
            bool isReductColor = false;

            // Only the leading run of used stop rows is examined: the loop ends at the first null
            // or unused row. Blank rows leave the flag as it is, so the result is true only when
            // at least one row has a colour and every coloured row so far is in the Reduce
            // palette. Example: blank, then a Reduce colour, then unused gives true; all blank
            // gives false.
            for (int stepNo = 0; stepNo < groupData.StopConditionData.Count; stepNo++)
            {
                if (null == groupData.StopConditionData[stepNo])
                {
                    break;
                }
                if (false == groupData.StopConditionData[stepNo].DataUse)
                {
                    break;
                }
                if (false == isBlankColorPattern(groupData.StopConditionData[stepNo], maxStepNo))
                {
                    // 存在する
                    if (false == isReductPaletteColor(groupData.StopConditionData[stepNo], maxStepNo))
                    {
                        // カラーパレット以外の存在する色がある
                        isReductColor = false;
                        break;
                    }
                    else
                    {
                        // カラーパレットに存在する色である
                        isReductColor = true;
                    }
                }
            }
            // Written now because a sine match below returns early; otherwise the block check at
            // the end overwrites this value.
            groupData.UseReduceColorPalette = isReductColor;

            // ブロック数
            int countBlock = 0;
            // countBlock is the length of the leading run of non-null, used blocks; use flags T,
            // T, F, T give 2.
            for (int block = 0; block < groupData.DataList.Count; block++)
            {
                if (null == groupData.DataList[block])
                {
                    break;
                }
                if (false == groupData.DataList[block].DataUse)
                {
                    break;
                }
                countBlock++;
            }

            // 全ての塊の時間が同じか？
            int countLightTime = 0;
            // Keeps the first block's time and drops to 0 once any block differs, so times 2, 2, 2
            // give 2 and 1, 1, 2 give 0; no blocks also gives 0.
            for (int loop = 0; loop < countBlock; loop++)
            {
                if (0 == loop)
                {
                    // 先頭
                    countLightTime = groupData.DataList[loop].LightTimeNum_val;
                }
                else
                {
                    if (countLightTime != groupData.DataList[loop].LightTimeNum_val)
                    {
                        // 異なった
                        countLightTime = 0;
                    }
                }
            }

            // 一致した塊の時間を使用してサイン検出
            int palID = -1;
            // Sine detection runs only when all used blocks share one non-zero time. Fast needs
            // time 1 and slow time 2, so at most one of the two can match.
            if (0 != countLightTime)
            {
                if (isSineCurveData(Constants.SineCurveCycle.Fast, maxStepNo, groupData, countBlock, countLightTime, out palID))
                {
                    // On a match the cycle and colour ID are stored and the method returns, so
                    // UseReduceColorPalette keeps the stop-row result. Without a match these two
                    // fields are left untouched here.
                    groupData.SineCurveCycle = Constants.SineCurveCycle.Fast;
                    groupData.SineCurveColorID = palID;
                    return;
                }
                else if (isSineCurveData(Constants.SineCurveCycle.Slow, maxStepNo, groupData, countBlock, countLightTime, out palID))
                {
                    groupData.SineCurveCycle = Constants.SineCurveCycle.Slow;
                    groupData.SineCurveColorID = palID;
                    return;
                }
            }

            // 塊
            isReductColor = false;
            // Same rule as for the stop rows: the first coloured block outside the Reduce palette
            // makes the result false, and an all-blank set of blocks also gives false.
            for (int loopDataList = 0; loopDataList < countBlock; loopDataList++)
            {
                Mode2Type2Item item = groupData.DataList[loopDataList];
                if (null == item)
                {
                    return;
                }
                if (false == isBlankColorPattern(item, maxStepNo))
                {
                    // 存在する
                    if (false == isReductPaletteColor(item, maxStepNo))
                    {
                        // カラーパレット以外の存在する色がある
                        isReductColor = false;
                        break;
                    }
                    // カラーパレットに存在する色である
                    isReductColor = true;
                }
            }

            groupData.UseReduceColorPalette = isReductColor;
        }

		/// <summary>
		/// Mode3の情報を検索し、カラーパレットに存在する色を使用しているかを把握する
		/// </summary>
		/// <param name="groupData"></param>
		/// <param name="maxStepNo"></param>
		protected void detectColorInformation(Mode2ItemType3 groupData, int maxStepNo)
		{
			// Type 3 groups have no stop rows and no sine detection; only the used blocks decide
			// UseReduceColorPalette.
			if (null == groupData)
			{
				return;
			}

			bool isReductColor = false;

			// ブロック数
			int countBlock = 0;
			for (int block = 0; block < groupData.DataList.Count; block++)
			{
				if (null == groupData.DataList[block])
				{
					break;
				}
				if (false == groupData.DataList[block].DataUse)
				{
					break;
				}
				countBlock++;
			}

			// 塊
			isReductColor = false;
			// A coloured block outside the Reduce palette ends the loop with false; blank blocks
			// do not change the result.
			for (int loopDataList = 0; loopDataList < countBlock; loopDataList++)
			{
				Mode2Type3Item item = groupData.DataList[loopDataList];
				if (null == item)
				{
					return;
				}
				if (false == isBlankColorPattern(item, maxStepNo))
				{
					// 存在する
					if (false == isReductPaletteColor(item, maxStepNo))
					{
						// カラーパレット以外の存在する色がある
						isReductColor = false;
						break;
					}
					// カラーパレットに存在する色である
					isReductColor = true;
				}
			}

			groupData.UseReduceColorPalette = isReductColor;
		}

		/// <summary>
		/// サインパターンのチェック
		/// </summary>
		/// <param name="sineCurveCycle"></param>
		/// <param name="maxStepNo"></param>
		/// <param name="groupData"></param>
		/// <param name="patternCount"></param>
		/// <param name="groupHoldTime"></param>
		/// <param name="colorID"></param>
		/// <returns></returns>
		protected bool isSineCurveData(Constants.SineCurveCycle sineCurveCycle, int maxStepNo, Mode2ItemType2 groupData, int patternCount, int groupHoldTime, out int colorID)
		{
			// Stays -1 unless a table matches.
			colorID = -1;

			// The loops below read indices maxStepNo down to 1; getStepColor replaces these arrays
			// with its own.
			int[] productRed = new int[6];
			int[] productGreen = new int[6];
			int[] productBlue = new int[6];

			int lightTimeUnit = -1;
			int lightTimeNum = -1;

			// A sine pattern needs LightTimeUnit_val 0 and a shared block time of 1 for fast or 2
			// for slow; any other cycle value returns false.
			lightTimeUnit = 0;
			ColorInfoTable palette = null;


			// サインカーブと同じ
			// [点灯部] 時間の単位が、秒
			// [点滅部] 時間の単位が、秒
			//
			if (Constants.SineCurveCycle.Fast == sineCurveCycle)
			{
				// 速い
				lightTimeNum = 1;
				palette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.SineCurveFast);
			}
			else if (Constants.SineCurveCycle.Slow == sineCurveCycle)
			{
				// 遅い
				lightTimeNum = 2;
				palette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.SineCurveSlow);
			}
			else
			{
				return false;
			}
			if (lightTimeUnit != groupData.LightTimeUnit_val)
			{
				return false;
			}
			if (lightTimeNum != groupHoldTime)
			{
				return false;
			}

			bool isSine = false;

			// Each palette key is a sine colour ID that also keys the matching table. The first ID
			// whose table matches every block ends the search.
			foreach (int id in palette.Keys)
			{
				SineCurveColorTable sineColorTable = null;
				if (Constants.SineCurveCycle.Fast == sineCurveCycle)
				{
					sineColorTable = colorPaletteManager.GetFastSineCurvePalette(id);
				}
				else if (Constants.SineCurveCycle.Slow == sineCurveCycle)
				{
					sineColorTable = colorPaletteManager.GetSlowSineCurvePalette(id);
				}

				if (null != sineColorTable)
				{
					// A table fits only as many blocks as it has entries; a 20-entry table is
					// tried only when exactly 20 blocks are used.
					if (sineColorTable.Count == patternCount)
					{
						bool is100PSine = true;
						for (int blockLoop = 0; blockLoop < patternCount; blockLoop++)
						{
							// 塊
							Mode2Type2Item block = groupData.DataList[blockLoop];
							if (block == null)
							{
								is100PSine = false;
								break;
							}

							// ステップ色
							getStepColor(block, maxStepNo, out productRed, out productGreen, out productBlue);

							// Every step of a block must share the colour of step maxStepNo; once
							// a step differs, is100PSine stays false for the rest of this table.
							int rBase = productRed[maxStepNo];
							int gBase = productGreen[maxStepNo];
							int bBase = productBlue[maxStepNo];

							for (int stepLoop = maxStepNo; 1 <= stepLoop; stepLoop--)
							{
								if (rBase != productRed[stepLoop])
								{
									// １ステップでも一致しない
									is100PSine = false;
									break;
								}
								if (gBase != productGreen[stepLoop])
								{
									// １ステップでも一致しない
									is100PSine = false;
									break;
								}
								if (bBase != productBlue[stepLoop])
								{
									// １ステップでも一致しない
									is100PSine = false;
									break;
								}
							}

							// ステップ色が1bitも違わないか?
							if (is100PSine)
							{
								// Table entries are 1-based, so block 0 is compared with entry 1,
								// block 1 with entry 2, and so on.
								if (false == sineColorTable[blockLoop + 1].IsSameProductColor(rBase, gBase, bBase))
								{
									is100PSine = false;
									break;
								}
							}
						}

						if (is100PSine)
						{
							colorID = id;
							isSine = true;
							break;
						}
					}
				}
			}

			return isSine;
		}
		
		/// <summary>
		/// ステップ色が削減カラーパレットに含まれているか？
		/// </summary>
		/// <param name="item"></param>
		/// <param name="maxStepNo"></param>
		/// <returns></returns>
		protected bool isReductPaletteColor(Mode2Type2Item item, int maxStepNo)
		{
			// 削減パレットを取得
			ColorInfoTable palette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.Reduce);

			// ステップ色を取得
			int[] productRed = null;
			int[] productGreen = null;
			int[] productBlue = null;
			// Steps are walked from maxStepNo down to 1 with blank steps skipped. The first
			// coloured step that GetColorID does not find (a negative ID) gives false; true needs
			// at least one coloured step, all found. Example: blank, red, green with green absent
			// gives false; all blank gives false.
			getStepColor(item, maxStepNo, out productRed, out productGreen, out productBlue);

			bool isReductColor = false;
			for (int loop = maxStepNo; 1 <= loop; loop--)
			{
				bool isBlank = ColorInfo.IsBlankColor(productRed[loop], productGreen[loop], productBlue[loop]);
				if (false == isBlank)
				{
					int colorID = palette.GetColorID(productRed[loop], productGreen[loop], productBlue[loop]);
					if (0 > colorID)
					{
						// 見つからない
						isReductColor = false;
						break;
					}
					// 見つかった
					isReductColor = true;
				}
			}

			return isReductColor;
		}

		/// <summary>
		/// ステップ色が削減カラーパレットに含まれているか？
		/// </summary>
		/// <param name="item"></param>
		/// <param name="maxStepNo"></param>
		/// <returns>true:指定したステップに存在する色が、削減パレットの色である</returns>
		protected bool isReductPaletteColor(Mode2Type3Item item, int maxStepNo)
		{
			// 削減パレットを取得
			ColorInfoTable palette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.Reduce);

			// ステップ色を取得
			int[] productRed = null;
			int[] productGreen = null;
			int[] productBlue = null;
			// Same rule as the Mode2Type2Item overload: coloured steps must all be in the Reduce
			// palette, and at least one must exist.
			getStepColor(item, maxStepNo, out productRed, out productGreen, out productBlue);

			bool isReductColor = false;
			for (int loop = maxStepNo; 1 <= loop; loop--)
			{
				bool isBlank = ColorInfo.IsBlankColor(productRed[loop], productGreen[loop], productBlue[loop]);
				if (false == isBlank)
				{
					int colorID = palette.GetColorID(productRed[loop], productGreen[loop], productBlue[loop]);
					if (0 > colorID)
					{
						// 見つからない
						isReductColor = false;
						break;
					}
					// 見つかった
					isReductColor = true;
				}
			}

			return isReductColor;
		}

		/// <summary>
		/// 空パターンか？
		/// </summary>
		/// <param name="item"></param>
		/// <param name="maxStepNo"></param>
		/// <returns></returns>
		protected bool isBlankColorPattern(Mode2Type2Item item, int maxStepNo)
		{
			bool isPatternEmpty = true;

			// LED 5～ステップ１色
			int[] productRed = null;
			int[] productGreen = null;
			int[] productBlue = null;
			// True only if every step from maxStepNo down to 1 is blank; the first coloured step
			// ends the loop with false. With maxStepNo below 1 no step is read and the result is
			// true.
			getStepColor(item, maxStepNo, out productRed, out productGreen, out productBlue);

			// 本製品の色に変換し、空か
			for (int loop = maxStepNo; 1 <= loop; loop--)
			{
				isPatternEmpty = ColorInfo.IsBlankColor(productRed[loop], productGreen[loop], productBlue[loop]);
				if (false == isPatternEmpty)
				{
					// 黒以外である
					break;
				}
			}

			return isPatternEmpty;
		}
		/// <summary>
		/// 空パターンか？
		/// </summary>
		/// <param name="item"></param>
		/// <param name="maxStepNo"></param>
		/// <returns></returns>
		protected bool isBlankColorPattern(Mode2Type3Item item, int maxStepNo)
		{
			bool isPatternEmpty = true;

			// LED 5～ステップ１色
			int[] productRed = null;
			int[] productGreen = null;
			int[] productBlue = null;
			// Same rule as the Mode2Type2Item overload.
			getStepColor(item, maxStepNo, out productRed, out productGreen, out productBlue);

			// 本製品の色に変換し、空か
			for (int loop = maxStepNo; 1 <= loop; loop--)
			{
				isPatternEmpty = ColorInfo.IsBlankColor(productRed[loop], productGreen[loop], productBlue[loop]);
				if (false == isPatternEmpty)
				{
					// 黒以外である
					break;
				}
			}

			return isPatternEmpty;
		}

		/// <summary>
		/// 表示色を設定する(Mode2-1)
		/// </summary>
		/// <param name="groupData"></param>
		/// <param name="maxStepNo"></param>
		protected void setDisplayColor(Mode2ItemType1 groupData, int maxStepNo)
		{
			if (null == groupData)
			{
				return;
			}

			// Type 1 groups hold one item, so only its steps get display colours.
			Mode2Type1Item item = groupData.DataItem;

			if (null == item)
			{
				return;
			}

			// ステップ色
			int[] productRed = null;
			int[] productGreen = null;
			int[] productBlue = null;
			getStepColor(item, maxStepNo, out productRed, out productGreen, out productBlue);

			// 操作対象のカラーパレット
			ColorInfoTable palette = getMode2ItemPalette(groupData);

			// ステップ色の表示色を決める
			for (int loop = maxStepNo; 1 <= loop; loop--)
			{
				// Blank steps keep this colour. A coloured step takes its palette entry's
				// DisplayColor, or a colour built from its product RGB when the palette lacks it;
				// the result is stored as an ARGB int.
				Color cDisplay = ColorInfo.BlankColor;

				// 黒か
				if (false == ColorInfo.IsBlankColor(productRed[loop], productGreen[loop], productBlue[loop]))
				{
					// 黒ではない

					// 探す
					int id = palette.GetColorID(productRed[loop], productGreen[loop], productBlue[loop]);
					if (0 > id)
					{
						// 見つからない
						cDisplay = ColorInfo.CreateDisplayColor(productRed[loop], productGreen[loop], productBlue[loop]);
					}
					else
					{
						// カラーパレットにある
						cDisplay = palette[id].DisplayColor;
					}
				}

				// 表示色を設定
				item.SetDisplayColor(loop, cDisplay.ToArgb());
			}
		}
		/// <summary>
		/// 表示色を設定する(Mode2-2)
		/// </summary>
		/// <param name="groupData"></param>
		/// <param name="maxStepNo"></param>
		protected void setDisplayColor(Mode2ItemType2 groupData, int maxStepNo)
		{
			if (null == groupData)
			{
				return;
			}

			ColorInfoTable palette = null;
			
			// 停止時間
			palette = getMode2ItemType2StopDataPalette(groupData);
			for (int stepNo = 0; stepNo < groupData.StopConditionData.Count; stepNo++)
			{
				Mode2Type2Item item = groupData.StopConditionData[stepNo];

				if (null == item)
				{
					break;
				}
				if (false == item.DataUse)
				{
					break;
				}

				// ステップ色
				int[] productRed = null;
				int[] productGreen = null;
				int[] productBlue = null;
				getStepColor(item, maxStepNo, out productRed, out productGreen, out productBlue);

				// ステップ色の表示色を決める
                for (int loop = maxStepNo; 1 <= loop; loop--)
                {
                    Color cDisplay = ColorInfo.BlankColor;

                    // 黒か
                    if (false == ColorInfo.IsBlankColor(productRed[loop], productGreen[loop], productBlue[loop]))
                    {
                        // 黒ではない

                        // 探す
                        int id = palette.GetColorID(productRed[loop], productGreen[loop], productBlue[loop]);
                        if (0 > id)
                        {
                            // 見つからない
                            cDisplay = ColorInfo.CreateDisplayColor(productRed[loop], productGreen[loop], productBlue[loop]);
                        }
                        else
                        {
                            // カラーパレットにある
                            cDisplay = palette[id].DisplayColor;
                        }
                    }

                    // 表示色を設定
                    item.SetDisplayColor(loop, cDisplay.ToArgb());
                }
			}

			// 塊
			palette = getMode2ItemType2Palette(groupData);
			for (int loopBlock = 0; loopBlock < groupData.DataList.Count; loopBlock++)
			{
				Mode2Type2Item item = groupData.DataList[loopBlock];
				if (null == item)
				{
					break;
				}
				if (false == item.DataUse)
				{
					break;
				}

				// ステップ色
				int[] productRed = null;
				int[] productGreen = null;
				int[] productBlue = null;
				getStepColor(item, maxStepNo, out productRed, out productGreen, out productBlue);

				// ステップ色の表示色を決める
                for (int loop = maxStepNo; 1 <= loop; loop--)
                {
                    Color cDisplay = ColorInfo.BlankColor;

                    // 黒か
                    if (false == ColorInfo.IsBlankColor(productRed[loop], productGreen[loop], productBlue[loop]))
                    {
                        // 黒ではない

                        // 探す
                        int id = palette.GetColorID(productRed[loop], productGreen[loop], productBlue[loop]);
                        if (0 > id)
                        {
                            // 見つからない
                            cDisplay = ColorInfo.CreateDisplayColor(productRed[loop], productGreen[loop], productBlue[loop]);
                        }
                        else
                        {
                            // カラーパレットにある
                            cDisplay = palette[id].DisplayColor;
                        }
                    }

                    // 表示色を設定
                    item.SetDisplayColor(loop, cDisplay.ToArgb());
                }
			}
		}
		/// <summary>
		/// 表示色を設定する(Mode2-3)
		/// </summary>
		/// <param name="groupData"></param>
		/// <param name="maxStepNo"></param>
		protected void setDisplayColor(Mode2ItemType3 groupData, int maxStepNo)
		{
			if (null == groupData)
			{
				return;
			}

            ColorInfoTable palette = null;

			// 塊
			palette = getMode2ItemPalette(groupData);
			for (int loopBlock = 0; loopBlock < groupData.DataList.Count; loopBlock++)
			{
				Mode2Type3Item item = groupData.DataList[loopBlock];
				if (null == item)
				{
					break;
				}
				if (false == item.DataUse)
				{
					break;
				}

				// ステップ色
				int[] productRed = null;
				int[] productGreen = null;
				int[] productBlue = null;
				getStepColor(item, maxStepNo, out productRed, out productGreen, out productBlue);

				// ステップ色の表示色を決める
                for (int loop = maxStepNo; 1 <= loop; loop--)
                {
                    Color cDisplay = ColorInfo.BlankColor;

                    // 黒か
                    if (false == ColorInfo.IsBlankColor(productRed[loop], productGreen[loop], productBlue[loop]))
                    {
                        // 黒ではない

                        // 探す
                        int id = palette.GetColorID(productRed[loop], productGreen[loop], productBlue[loop]);
                        if (0 > id)
                        {
                            // 見つからない
                            cDisplay = ColorInfo.CreateDisplayColor(productRed[loop], productGreen[loop], productBlue[loop]);
                        }
                        else
                        {
                            // カラーパレットにある
                            cDisplay = palette[id].DisplayColor;
                        }
                    }

                    // 表示色を設定
                    item.SetDisplayColor(loop, cDisplay.ToArgb());
                }
			}
		}

		#region Event - 点滅部カラー - 低速選択
		/// <summary>
		/// ラジオボタン：IsCheckedプロパティ値変更 - 周期
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioCycleSpeed_CheckedChanged(object sender, EventArgs e)
		{
			ColorInfoTable palette = null;

			// The swatch keeps its colour ID in Tag as text; switching cycle shows that same ID's
			// index colour from the other cycle's palette.
			if (radioCycleSpeedSlow.Checked)
			{
				palette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.SineCurveSlow);
			}
			else
			{
				palette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.SineCurveFast);
			}
			// int.Parse throws FormatException if Tag does not hold an integer.
			int id = int.Parse(picSineColorPalette.Tag.ToString());
			picSineColorPalette.BackColor = palette[id].DisplayColor;
		}
		#endregion

		/// <summary>
		/// 表示言語を変更する
		/// </summary>
		/// <param name="cultureInfo"></param>
		/// <returns></returns>
		private Result changeLanguage(System.Globalization.CultureInfo cultureInfo)
		{
			Result result = Result.OK;

			// If the language cannot be updated, nothing is saved and an Exception result is
			// returned.
			bool isOK = appSettings.UpdateLanguage(cultureInfo);
			if (false == isOK)
			{
				result = new Result(Result.Code.Exception, "[changeLanguage] Exception.");
				return result;
			}

			// 設定ファイル保存
			XmlControl settingFile = new XmlControl();
			// The new language is saved before closing, so the restarted program starts with it.
			settingFile.Save(appSettings);

			// 画面を閉じて、新しい言語で起動し直す
			this.Close();
			// Close disposes a form shown without ShowDialog; if closing is cancelled the form is
			// not disposed, no restart happens and OK is still returned.
			if (true == this.IsDisposed)
			{
				// 終了完了待ちのバックグラウンドプロセスを考慮してリスタート
				System.Windows.Forms.Application.Restart();
			}

			return result;
		}

		/// <summary>
		/// データのチェックエラーメッセージ詳細文字列取得
		/// </summary>
		/// <param name="checkResult"></param>
		/// <returns></returns>
		protected string getDataCheckErrorMessageDetails(Result checkResult)
		{
			string detailMessage = string.Empty;

			// An empty string comes back when the code has no format or both detail codes are 0.
			if (errorMessageDictionary.ContainsKey(checkResult.ErrorCode))
			{
				// エラー詳細2がある
				if (0 != checkResult.DetailCode2)
				{
					// A non-zero DetailCode2 takes precedence: "Group {0}, pattern {1}" with codes
					// 3 and 2 gives "Group 3, pattern 2". A format lacking "{1}" is returned
					// unformatted, even if it contains "{0}".
					string format = errorMessageDictionary[checkResult.ErrorCode];
					if (format.Contains("{1}"))
					{
						detailMessage = string.Format(format, checkResult.DetailCode, checkResult.DetailCode2);
					}
					else
					{
						detailMessage = format;
					}
				}
				// エラー詳細がある
				else if (0 != checkResult.DetailCode)
				{
					string format = errorMessageDictionary[checkResult.ErrorCode];
					if (format.Contains("{0}"))
					{
						detailMessage = string.Format(format, checkResult.DetailCode);
					}
					else
					{
						detailMessage = format;
					}
				}
			}

			return detailMessage;
		}



		/// <summary>
		/// 初期値じゃないパラメータがあり、初期値に戻らないとＬＥＤ光らないよモードのチェック
		/// </summary>
		/// <param name="changeGrpIndex"></param>
		/// <param name="changePtnIndex"></param>
		/// <returns>成立しているか</returns>
		private bool checkDefaultStatus(out int changeGrpIndex, out int changePtnIndex)
		{
			// An empty group list, or a Mode2Type other than 1 to 3, returns true with both
			// indices 0.
			bool result = true;

			changeGrpIndex = 0;
			changePtnIndex = 0;

			if (1 == settingData.Mode2Data.Mode2Type)
			{
				for (int loop = 0; loop < settingData.Mode2Data.DataList.Count; loop++)
				{
					// Each group is cast to the class matching Mode2Type. The first group that
					// fails its check stops the loop and gives its index; for type 1
					// changePtnIndex stays 0.
					result = ((Mode2ItemType1)settingData.Mode2Data.DataList[loop]).CheckDefaultStatus();
					if (false == result)
					{
						// 変更対象を見つけた
						changeGrpIndex = loop;
						break;
					}
				}
			}
			else if (2 == settingData.Mode2Data.Mode2Type)
			{
				for (int loop = 0; loop < settingData.Mode2Data.DataList.Count; loop++)
				{
					// changePtnIndex is overwritten by each call, so after a failure it holds the
					// pattern index reported by the failing group.
					result = ((Mode2ItemType2)settingData.Mode2Data.DataList[loop]).CheckDefaultStatus(out changePtnIndex);
					if (false == result)
					{
						// 変更対象を見つけた
						changeGrpIndex = loop;
						break;
					}
				}
			}
			else if (3 == settingData.Mode2Data.Mode2Type)
			{
				for (int loop = 0; loop < settingData.Mode2Data.DataList.Count; loop++)
				{
					result = ((Mode2ItemType3)settingData.Mode2Data.DataList[loop]).CheckDefaultStatus(out changePtnIndex);
					if (false == result)
					{
						// 変更対象を見つけた
						changeGrpIndex = loop;
						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// 初期値じゃないパラメータがあり、初期値に戻らないとＬＥＤ光らないよモードのチェック
		/// </summary>
		/// <param name="groupNo"></param>
		/// <param name="changePtnIndex"></param>
		/// <returns>成立しているか</returns>
		private bool checkDefaultStatusGroup(int groupNo, out int changePtnIndex)
		{
			// groupNo must be a valid index into DataList; the checks are the same as in
			// checkDefaultStatus, applied to one group.
			bool result = true;

			changePtnIndex = 0;

			if (1 == settingData.Mode2Data.Mode2Type)
			{
				result = ((Mode2ItemType1)(settingData.Mode2Data.DataList[groupNo])).CheckDefaultStatus();
			}
			else if (2 == settingData.Mode2Data.Mode2Type)
			{
				result = ((Mode2ItemType2)(settingData.Mode2Data.DataList[groupNo])).CheckDefaultStatus(out changePtnIndex);
			}
			else if (3 == settingData.Mode2Data.Mode2Type)
			{
				result = ((Mode2ItemType3)(settingData.Mode2Data.DataList[groupNo])).CheckDefaultStatus(out changePtnIndex);
			}

			return result;
		}

		/// <summary>
		/// データグリッドビューの行0の使用チェック有無にコレクトクリアする。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridPattern_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// 行0（Use行：Stop行）でした場合実行
			if (0 == dataGridPattern.CurrentCell.RowIndex)
			{
				// Use行の前の状態を保持
				bool oldChecked = (bool)dataGridPattern.CurrentCell.Value;
				bool nowChecked = false;
				// If the cell is not dirty nowChecked stays false, so a checked cell counts as
				// changed and still clears the copy state.
				if (dataGridPattern.IsCurrentCellDirty)
				{
					// 現在のチェックの状態を取得する前に、ハンドラを外してコミット。
					dataGridPattern.CurrentCellDirtyStateChanged -= new EventHandler(dataGridPattern_CurrentCellDirtyStateChanged);
					// CommitEdit changes the dirty state, which would raise this handler again, so
					// it is detached during the commit and attached again afterwards.
					dataGridPattern.CommitEdit(DataGridViewDataErrorContexts.Commit);
					dataGridPattern.CurrentCellDirtyStateChanged += new EventHandler(dataGridPattern_CurrentCellDirtyStateChanged);

					nowChecked = (bool)dataGridPattern.CurrentCell.Value;		//現在のチェックの状態
				}

				// Use行の前後の状態比較（チェックが入っていたらチェックをはずす、入っていなければチェックをつける）
				// チェックをはずす場合はチェックコレクトクリア
				if (oldChecked != nowChecked)
				{
					// Any change of the Use check (on or off) drops a pending cut or copy.
					releaseCopyStatus();
				}
			}
		}

		#region イベント
		/// <summary>
		/// Each toolbar button runs the matching menu item's handler with a null sender and null
		/// arguments, so those handlers must not read either.
		/// </summary>
		private void toolStripButton_New_Click(object sender, EventArgs e)
		{
			this.toolStripMenuItemCreateNewData_Click(null, null);
		}

		private void toolStripButton_Open_Click(object sender, EventArgs e)
		{
			this.toolStripMenuItemRead_Click(null, null);
		}

		private void toolStripButton_Save_Click(object sender, EventArgs e)
		{
			this.toolStripMenuItemSave_Click(null, null);
		}

		private void toolStripButton_Inport_Click(object sender, EventArgs e)
		{
			this.toolStripMenuItemImport_Click(null, null);
		}

		private void toolStripButton_Export_Click(object sender, EventArgs e)
		{
			this.toolStripMenuItemExport_Click(null, null);
		}

		private void toolStripButton_PtnCopy_Click(object sender, EventArgs e)
		{
			this.copyPtnToolStripMenuItem_Click(null, null);
		}

		private void toolStripButton_PtnCut_Click(object sender, EventArgs e)
		{
			this.cutPtnToolStripMenuItem_Click(null, null);
		}

		private void toolStripButton_PtnPaste_Click(object sender, EventArgs e)
		{
			this.pastePtnToolStripMenuItem_Click(null, null);
		}

		private void toolStripButton_PtnInsrt_Click(object sender, EventArgs e)
		{
			this.insertPtnToolStripMenuItem_Click(null, null);
		}

		private void toolStripButton_PtnDel_Click(object sender, EventArgs e)
		{
			this.deletePtnToolStripMenuItem_Click(null, null);
		}

		private void toolStripButton_PtnCpyInsrt_Click(object sender, EventArgs e)
		{
			this.insertCopyPtnToolStripMenuItem_Click(null, null);
		}


		#endregion

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if(radioButton1.Checked)
			{
				// Writes the static flag, so the change is seen by every FrmMain instance.
				PC_Standard = true;
			}
			else
			{
				PC_Standard = false;
			}
		}

		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			
		}




	}
}
