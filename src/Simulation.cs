/*
 * Plays a Mode2 item as a timed preview on a WinForms UI, pushing each display state through a
 * callback. Commands assigned to SimCommand run the matching handler, which arms two timers. The
 * blinking timer alternates the current pattern with a dark display; for Type 2 the lighting timer
 * steps cycleDataIndex through the used entries, while Type 3 steps only on trigger input. Every
 * update fills the one shared simData object and passes that same instance to the callback, so a
 * receiver sees later changes unless it copies the values. Pause and stop input record stopwatch
 * times, so resuming finishes the interrupted blink phase and display time instead of starting
 * them over.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace LADataEditor
{
	/// <summary>
	/// シミュレーションクラス
	/// </summary>
	public class Simulation
	{
		/// <summary>
		/// An interval of 1 ms marks the lighting timer as not in use. Each path that starts it
		/// tests Interval &gt; NoSetLightingInterval first.
		/// </summary>
		private const int NoSetLightingInterval = 1;
		public enum SimulationCommand
		{
			START = 0,		//シミュレーションスタート
			STOP,			//シミュレーションストップ
			SKIP,			//スキップ
			PAUSE,			//一時停止
			CLEAR_INPUT,	//クリア入力
			STOP_INPUT,		//停止入力
			TRIGGER_INPUT,	//トリガ入力
		}
		public enum SimulationInterval
		{
			Follow_Setting = 0,
			Time_1s = 1,
			Time_2s = 2,
			Time_5s = 3,
		}
		/// <summary>
		/// Values are full blink periods in milliseconds. setBlinkingCycleTimer divides them by
		/// BLINK_CYCLE_DUTY, so each on or off phase lasts half; for example, 60cpm gives 1000 / 2
		/// = 500 ms.
		/// </summary>
		private enum BlinkingCycle : int
		{
			Light = 0,      // 点灯
			MIN_30 = 2000,	// 30cpm
			MIN_60 = 1000, // 60cpm
			MIN_120 = 500,	// 120cpm
		}
		// シュミレーションにセットするデータ
		public class SimulationData
		{
			/// <summary>
			/// State handed to the callback: the index of the entry shown, one color per step 1 to
			/// 5 and the buzzer number. All-black colors mean either the dark half of a blink or a
			/// blanked display.
			/// </summary>
			private int cycleDataIndex;
			private Color step5color;
			private Color step4color;
			private Color step3color;
			private Color step2color;
			private Color step1color;
			private int buzzerNo;

			public int CycleDataIndex { get => cycleDataIndex; set => cycleDataIndex = value; }
			public Color Step5color { get => step5color; set => step5color = value; }
			public Color Step4color { get => step4color; set => step4color = value; }
			public Color Step3color { get => step3color; set => step3color = value; }
			public Color Step2color { get => step2color; set => step2color = value; }
			public Color Step1color { get => step1color; set => step1color = value; }
			public int BuzzerNo { get => buzzerNo; set => buzzerNo = value; }
		}

		/// <summary>
		/// Units for LightTimeUnit_val 0 and 1, so a count of 3 becomes 300 ms or 3000 ms.
		/// </summary>
		private int LIGHT_TIME_VALUE_100MSEC = 100;
		private int LIGHT_TIME_VALUE_SEC = 1000;

		private int BLINK_CYCLE_DUTY = 2;   // 点滅時間:消灯時間 8:2
		/// <summary>
		/// Fixed per-entry display times, used instead of the item's own setting when
		/// SetSimulationInterval selects Time_1s, Time_2s or Time_5s.
		/// </summary>
		private int SIMULATION_INTERVAL_1S = 1000;
		private int SIMULATION_INTERVAL_2S = 2000;
		private int SIMULATION_INTERVAL_5S = 5000;

		private Mode2ItemBase    mode2Data;
		private SimulationData   simData = new SimulationData();
		private SimulationCommand simCommand;
		private Timer            blinkingCycleTimer = new Timer();
		private Timer            lightingCycleTimer = new Timer();
		/// <summary>
		/// Index into the item's DataList of the entry on show; -1 means a Type 3 run is waiting
		/// for its first trigger. It only advances while cycleDataIndex + 1 &lt; useListCount.
		/// </summary>
		private int              cycleDataIndex = 0;
		private int              useListCount = 0;
		/// <summary>
		/// True while the pattern is shown and false while dark. setSimulationData and
		/// setSimulationStopInputData set it, setSimulationStopData clears it, and the blink tick
		/// decides which display to show next by testing it.
		/// </summary>
		private bool             blinkingCycleON;

		private bool isRunSiulation;	//シミュレーション実行中フラグ
		private bool isPause;			//シミュレーション一時停止フラグ
		private bool isStopInput;		//停止表示入力中フラグ
		private bool isClearInput;		//クリア表示入力中フラグ

		private Action<SimulationData> callBackFunc;

		/// <summary>
		/// Elapsed times captured at pause or stop input, which the resume handlers use to find
		/// where in the blink phase and display time the run stopped.
		/// </summary>
		private Stopwatch blinkingCycleStopWath = new Stopwatch();
		private Stopwatch lightingCycleStopWath = new Stopwatch();
		private long blinkingCycleStopTime;
		private long lightingCycleStopTime;

		/// <summary>
		/// The intervals last set from the data, kept because resuming overwrites Interval with a
		/// shortened remainder. The stop input blink setting does not update
		/// backupBlinkingCycleInterval, so resuming uses the normal entry's blink rate.
		/// </summary>
		private int backupBlinkingCycleInterval;
		private int backupLightingCycleInterval;

		/// <summary>
		/// Set by setStopReStartBlinkingCycleTimer: true when resuming should show the pattern,
		/// false when it should stay dark.
		/// </summary>
		private bool isReStratBlinkingStatus = false;

		/// <summary>
		/// Holds a SimulationInterval value as an int; 0 uses the item's own display times.
		/// </summary>
		private int simulationInterval = 0;


		// コンストラクタ
		public Simulation(Mode2ItemBase data, Action<SimulationData> callBackFunc)
		{
			mode2Data        = data;
			this.callBackFunc = callBackFunc;

			//使用しているデータ数をカウントする
			if(mode2Data.Type == 2 || mode2Data.Type == 3)
			{
				// Only entries flagged DataUse are counted, and stepping stops at index
				// useListCount - 1, reading DataList by that index directly. Type 1 leaves the
				// count at 0.
				int cnt = 0;
				if(mode2Data.Type == 2) cnt = ((Mode2ItemType2)mode2Data).DataList.Count;
				else if(mode2Data.Type == 3) cnt = ((Mode2ItemType3)mode2Data).DataList.Count;
				for(int i = 0; i < cnt; i++)
				{
					bool useData = false;
					if(mode2Data.Type == 2) useData = ((Mode2ItemType2)mode2Data).DataList[i].DataUse;
					else if(mode2Data.Type == 3) useData = ((Mode2ItemType3)mode2Data).DataList[i].DataUse;
					if(useData) useListCount++;
				}
			}
			blinkingCycleTimer.Tick += new EventHandler(blinkingCycleTimer_Tick);
			lightingCycleTimer.Tick += new EventHandler(lightingCycleTimer_Tick);
		}

		// デストラクタ
		~Simulation()
		{
			blinkingCycleTimer.Tick -= new EventHandler(blinkingCycleTimer_Tick);
			lightingCycleTimer.Tick -= new EventHandler(lightingCycleTimer_Tick);
			callBackFunc = null;
		}

		//　プロパティ
		public SimulationCommand SimCommand
		{
			set
			{
				// The command is stored before dispatch so handlers can see which command called
				// them; commandStart, for instance, treats a Type 3 SKIP differently from START.
				// Assigning the same command again runs its handler again, which is how PAUSE,
				// CLEAR_INPUT and STOP_INPUT toggle.
				simCommand = value;

				//シミュレーションスタート
				if(simCommand == SimulationCommand.START)           commandStart();

				//シミュレーションストップ
				if(simCommand == SimulationCommand.STOP)            commandStop();

				//クリア表示入力,停止表示入力時にコマンドが送られてきた場合は、設定データから実行する
				if(simCommand == SimulationCommand.CLEAR_INPUT)     commandClearInput();

				//スキップ
				if(simCommand == SimulationCommand.SKIP)            commandSkip();

				//一時停止
				if(simCommand == SimulationCommand.PAUSE)           commandPause();

				//トリガ入力
				if(simCommand == SimulationCommand.TRIGGER_INPUT)   commandTriggerInput();

				//停止入力
				if(simCommand == SimulationCommand.STOP_INPUT)      commandStopInput();
			}
			get
			{
				return simCommand;
			}
		}
		// シミュレーション実行中フラグ
		public bool IsRunSiulation
		{
			get { return this.isRunSiulation; }
		}
		// シミュレーション一時停止フラグ
		public bool IsPause
		{
			get { return this.isPause; }
		}
		// 停止表示入力中フラグ
		public bool IsStopInput
		{
			get { return this.isStopInput; }
		}
		// クリア表示入力中フラグ
		public bool IsClearInput
		{
			get { return this.isClearInput; }
		}
		// 点灯タイマーカウント値（経過時間カウントダウン値）
		public long LightingCycleCountTime
		{
			// Milliseconds since the lighting stopwatch was last restarted; the value stops
			// growing while pause, skip or an input has it stopped.
			get { return this.lightingCycleStopWath.ElapsedMilliseconds; }
		}

		// シミュレーション処理間隔
		public int SetSimulationInterval
		{
			set
			{
				// Takes effect the next time setLightingCycleTimer runs, that is, on the next
				// start, skip, trigger or lighting tick.
				this.simulationInterval = value;
			}
		}


		//　パブリックメソッド
		public void SimulationStart()
		{
			switch(simCommand)
			{
				case SimulationCommand.START:
					break;
				case SimulationCommand.STOP:
					break;
				case SimulationCommand.SKIP:
					break;
				case SimulationCommand.PAUSE:
					break;
				case SimulationCommand.CLEAR_INPUT:
					break;
				case SimulationCommand.STOP_INPUT:
					break;
				case SimulationCommand.TRIGGER_INPUT:
					break;
				default:
					break;
			}
		}


		//　プライベートメソッド
		private void commandStart()
		{
			// mode2Type1はStart石だから来ないコードかも。念のため。
			// A skip goes on to show the next pattern, as for the other types.
			if(mode2Data.Type == 3 && simCommand != SimulationCommand.SKIP)
			{
				// トリガ動作の場合、cycleDataIndexを-1にして初めてのトリガ入力では0　になるようにする
				cycleDataIndex = -1;
				// On START, or when re-entered from CLEAR_INPUT, a Type 3 item shows nothing and
				// only marks the run active; the first TRIGGER_INPUT then moves the index from -1
				// to 0.
				this.isRunSiulation = true;
				return;
			}

			// Order matters: the timers are sized from the entry at cycleDataIndex, then simData
			// is filled from the same entry before the callback runs.
			setBlinkingCycleTimer();  // 点滅タイマーセット
			setLightingCycleTimer();  // 点灯タイマーセット
			setSimulationData();      // シミュレーションデータセット
									  // ベース画面に、シミュレーションデータセット
			if(callBackFunc != null) callBackFunc(simData);

			// 点灯タイマースタート
			if (mode2Data.Type == 2)
			{
				// For Type 2, both stopwatches restart here so a later pause measures from the
				// start of this entry. With the 1 ms marker the lighting timer stays stopped and
				// the entry remains on screen.
				if (lightingCycleTimer.Interval > NoSetLightingInterval)
				{
					lightingCycleTimer.Start();
					blinkingCycleStopWath.Restart();
					lightingCycleStopWath.Restart();
				}
				else
				{
					lightingCycleTimer.Stop();
				}
			}

			// 点滅タイマースタート
			if (blinkingCycleTimer.Enabled)
			{
				// setBlinkingCycleTimer already set Enabled, which starts a WinForms timer, so a
				// steady pattern (Enabled false) leaves the blink timer off.
				blinkingCycleTimer.Start();
			}

			this.isRunSiulation = true;
		}
		private void commandStop()
		{
			// Type 2 is the only type that runs the lighting timer, so only it is stopped here.
			blinkingCycleTimer.Stop();
			if(mode2Data.Type == 2) lightingCycleTimer.Stop();

			// Resets the index to 0, blanks the display with buzzer 0, then clears all four state
			// flags.
			cycleDataIndex = 0;
			setSimulationStopData(true);
			if(callBackFunc != null) callBackFunc(simData);

			this.isRunSiulation = false;
			this.isStopInput = false;
			this.isClearInput = false;
			this.isPause = false;
		}
		private void commandSkip()
		{

			// When a next used entry exists, the timers stop and commandStart runs for it; for
			// example, with 3 used entries, index 1 moves to 2.
			if(cycleDataIndex + 1 < useListCount)
			{
				blinkingCycleTimer.Stop();
				if (mode2Data.Type == 2)
				{
					lightingCycleTimer.Stop();
					lightingCycleStopWath.Stop();
				}

				cycleDataIndex++;
				commandStart();
			}
			else
			{

				//存在群のすべてのデータを表示した状態
				if(mode2Data.Type == 2 && ((Mode2ItemType2)mode2Data).LightRepSetting_val == 0)
				{
					// At the last entry, only a Type 2 item with LightRepSetting_val 0 wraps to
					// the first entry; for other settings, or Type 3, the skip does nothing.
					cycleDataIndex = 0;
					commandStart();
				}
			}
		}
		private void commandPause()
			{
				// On pause, timers and stopwatches stop and their elapsed times are saved for the
				// resume branch.
				if(!this.isPause)
				{
					//一時停止中でない
					this.blinkingCycleTimer.Stop();
					//点灯表示時間
					if(mode2Data.Type == 2) this.lightingCycleTimer.Stop();

					//表示実行時間
					this.blinkingCycleStopWath.Stop();
					if(mode2Data.Type == 2) this.lightingCycleStopWath.Stop();

					this.blinkingCycleStopTime = this.blinkingCycleStopWath.ElapsedMilliseconds;
					if (mode2Data.Type == 2) this.lightingCycleStopTime = this.lightingCycleStopWath.ElapsedMilliseconds;
				}
				else if(this.isPause && cycleDataIndex >= 0)	// -1: trigger mode before its first trigger, nothing shown to restore
				{
					//一時停止中
					//点滅表示
					setStopReStartBlinkingCycleTimer();
					//点灯表示時間
					if (mode2Data.Type == 2) setStopReStartLightingCycleTimer();

					// Resuming shows either the pattern or the dark phase, as
					// setStopReStartBlinkingCycleTimer decided. It then restarts the timers only
					// if the lighting interval is above the 1 ms marker.
					if(this.isReStratBlinkingStatus)
						setSimulationData();
					else
						setSimulationStopData(false);

					if(callBackFunc != null) callBackFunc(simData);

					// 点灯タイマースタート
					if(this.lightingCycleTimer.Interval > NoSetLightingInterval)
					{
						if(this.blinkingCycleTimer.Enabled)
							this.blinkingCycleTimer.Start();
						if (mode2Data.Type == 2) this.lightingCycleTimer.Start();

						// Start continues the stopwatches without resetting them, so a second
						// pause still measures from the start of the entry.
						this.blinkingCycleStopWath.Start();
						if (mode2Data.Type == 2) this.lightingCycleStopWath.Start();
					}
				}
				// The flag flips even when the resume branch is skipped, for example for a Type 3
				// run still at index -1.
				this.isPause = !this.isPause;
		}
		private void commandClearInput()
		{
			// While clear input is active the display is blank and the timers are stopped.
			// Releasing it goes through commandStart, which restarts Type 2 from the first entry
			// and makes Type 3 wait for the next trigger.
			if(this.isClearInput)
			{
				//クリア表示入力中
				this.isClearInput = false;

				// mode2Type3の場合、cycleDataIndexを-1にして初めてのトリガ入力では0　になるようにする
				// mode2Type2の場合、0　から始めうようにするから0
				if(mode2Data.Type == 3)
					cycleDataIndex = -1;
				else
					cycleDataIndex = 0;

				commandStart();	//HWは実行中だった
			}
			else
			{
				//クリア表示入力中でない
				this.isClearInput = true;

				// 点灯タイマーストップ
				this.blinkingCycleTimer.Stop();
				//点灯表示時間
				if(mode2Data.Type == 2)
				{
					this.lightingCycleTimer.Stop();
					this.lightingCycleStopWath.Stop();
				}

				setSimulationStopData(true);		//表示は消えるから
				if(callBackFunc != null) callBackFunc(simData);
			}
		}

		//　HWは一時停止中も、シミュレーション実行中も実行中と判定してる
		private void commandStopInput()
		{
			// Releasing stop input resumes the interrupted entry the same way as ending a pause,
			// except that the lighting timer and stopwatch restart without a type check.
			if(this.isStopInput)
			{
				//停止表示入力中
				//HWの処理仕様に準拠する

					//点滅表示
					setStopReStartBlinkingCycleTimer();
					//点灯表示時間
					setStopReStartLightingCycleTimer();

					if(this.isReStratBlinkingStatus)
						setSimulationData();
					else
						setSimulationStopData(false);

					if(callBackFunc != null) callBackFunc(simData);

					// 点灯タイマースタート
					if(this.lightingCycleTimer.Interval > NoSetLightingInterval)
					{
						if(this.blinkingCycleTimer.Enabled)
							this.blinkingCycleTimer.Start();

						this.lightingCycleTimer.Start();

						this.blinkingCycleStopWath.Start();
						this.lightingCycleStopWath.Start();
					}
				this.isStopInput = false;
			}
			else
			{
				//停止表示入力中でない
					// 点灯タイマーストップ
					this.blinkingCycleTimer.Stop();
					this.lightingCycleTimer.Stop();

					//点灯表示時間
					this.blinkingCycleStopWath.Stop();
					this.lightingCycleStopWath.Stop();

					// Entering stop input saves the elapsed times, then switches the blink timer
					// to StopConditionData[0]'s rate and shows the stop input pattern. Both steps
					// cast the item to Mode2ItemType2, so other types throw here.
					this.blinkingCycleStopTime = this.blinkingCycleStopWath.ElapsedMilliseconds;
					this.lightingCycleStopTime = this.lightingCycleStopWath.ElapsedMilliseconds;

					setStopBlinkingCycleTimer();
					setSimulationStopInputData();
					if(callBackFunc != null) callBackFunc(simData);

					// Only the blink timer restarts, so the stop input pattern blinks while the
					// display time stays frozen.
					if(this.blinkingCycleTimer.Enabled) this.blinkingCycleTimer.Start();

					this.isStopInput = true;
			}
		}
		private void commandTriggerInput() 
		{
			// 点滅ストップ
			this.blinkingCycleTimer.Stop();
			// 点灯ストップ
			if(mode2Data.Type == 2) this.lightingCycleTimer.Stop();

			// Advances to the next used entry but never wraps; at the last entry the same entry is
			// shown again with fresh timers. For example, with 2 used entries, triggers move the
			// index from -1 to 0, then 0 to 1, then it stays at 1.
			if (cycleDataIndex + 1 < useListCount)
			{
				cycleDataIndex++;
			}
			setBlinkingCycleTimer();  // 点滅タイマーセット
			setLightingCycleTimer();  // 点灯タイマーセット
			setSimulationData();      // シミュレーションデータセット
			// ベース画面に、シミュレーションデータセット
			if (callBackFunc != null) callBackFunc(simData);

			// 点滅タイマースタート
			if (blinkingCycleTimer.Enabled)
			{
				// The lighting timer is not restarted here, so after a trigger entries change only
				// on further commands.
				blinkingCycleTimer.Start();
			}

			this.isRunSiulation = true;
		}

		// 点滅タイマーセット処理
		private void setBlinkingCycleTimer()
		{
			// BlinkCycle_val selects the rate: 0 is steady light, and 1 to 3 set half-period
			// intervals of 1000, 500 and 250 ms. Any other value keeps the previous Interval and
			// Enabled state.
			int blinkingCycle = 0;
			// 明るさ情報の取得
			switch(mode2Data.Type)
			{
				case 1:
					// 明るさ情報の取得
					blinkingCycle = ((Mode2ItemType1)mode2Data).DataItem.BlinkCycle_val;
					break;
				case 2:
					// 明るさ情報の取得
					blinkingCycle = ((Mode2ItemType2)mode2Data).DataList[cycleDataIndex].BlinkCycle_val;
					break;
				case 3:
					// 明るさ情報の取得
					blinkingCycle = ((Mode2ItemType3)mode2Data).DataList[cycleDataIndex].BlinkCycle_val;
					break;
			}

			//明るさに合わせて、タイマーのインターバルセット
			if(blinkingCycle == 0)
			{
				// 常時点灯の場合はタイマーストップ
				blinkingCycleTimer.Interval = 1;
				blinkingCycleTimer.Enabled = false;
			}
			else if(blinkingCycle == 1)
			{
				blinkingCycleTimer.Interval = (int)BlinkingCycle.MIN_30 / BLINK_CYCLE_DUTY;
				blinkingCycleTimer.Enabled = true;
			}
			else if(blinkingCycle == 2)
			{
				blinkingCycleTimer.Interval = (int)BlinkingCycle.MIN_60 / BLINK_CYCLE_DUTY;
				blinkingCycleTimer.Enabled = true;
			}
			else if(blinkingCycle == 3)
			{
				blinkingCycleTimer.Interval = (int)BlinkingCycle.MIN_120 / BLINK_CYCLE_DUTY;
				blinkingCycleTimer.Enabled = true;
			}
			// Saved before any pause shortens Interval, for the resume calculation.
			this.backupBlinkingCycleInterval = blinkingCycleTimer.Interval;
		}
		// 停止表示時の点滅タイマーセット処理
		private void setStopBlinkingCycleTimer()
		{
			// 明るさ情報の取得
			int blinkingCycle = ((Mode2ItemType2)mode2Data).StopConditionData[0].BlinkCycle_val;

			//明るさに合わせて、タイマーのインターバルセット
			if(blinkingCycle == 0)
			{
				// 常時点灯の場合はタイマーストップ
				blinkingCycleTimer.Interval = 1;
				blinkingCycleTimer.Enabled = false;
			}
			else if(blinkingCycle == 1)
			{
				blinkingCycleTimer.Interval = (int)BlinkingCycle.MIN_30 / BLINK_CYCLE_DUTY;
				blinkingCycleTimer.Enabled = true;
			}
			else if(blinkingCycle == 2)
			{
				blinkingCycleTimer.Interval = (int)BlinkingCycle.MIN_60 / BLINK_CYCLE_DUTY;
				blinkingCycleTimer.Enabled = true;
			}
			else if(blinkingCycle == 3)
			{
				blinkingCycleTimer.Interval = (int)BlinkingCycle.MIN_120 / BLINK_CYCLE_DUTY;
				blinkingCycleTimer.Enabled = true;
			}
		}
		private void setStopReStartBlinkingCycleTimer()
		{
			// Counts the whole half-periods elapsed before the stop: an even count resumes lit, an
			// odd count dark, and a steady pattern (interval 1) always resumes lit. For example,
			// interval 500 with 1200 ms elapsed gives count 2, so the pattern shows, and the next
			// tick comes after 500 - 1200 % 500 = 300 ms.
			int cycleCount = (int)this.blinkingCycleStopTime / this.backupBlinkingCycleInterval;
			if(this.backupBlinkingCycleInterval == 1)
			{
				this.isReStratBlinkingStatus = true;
			}
			else
			{
				//サイクル数が偶数（点：２　消：０のため　偶数には点灯状態があるから再表示）
				if(cycleCount % 2 == 0)
				{
					this.isReStratBlinkingStatus = true;
				}
				else if((cycleCount & 1) != 0) {
					this.isReStratBlinkingStatus = false;
				}
			}

			// Only blinking patterns get the shortened first interval. Setting Enabled starts the
			// timer, and the tick handler then returns to the full interval.
			if (this.backupBlinkingCycleInterval > 1)
			{
				this.blinkingCycleTimer.Interval = this.backupBlinkingCycleInterval - ((int)this.blinkingCycleStopTime % this.backupBlinkingCycleInterval);
				this.blinkingCycleTimer.Enabled = true;
			}

		}

		// 点灯タイマーセット処理
		private void setLightingCycleTimer()
		{
			if (mode2Data.Type == 2)
			{
				// With Follow_Setting, the display time is LightTimeNum_val times the unit; for
				// example, 3 with unit 1 gives 3000 ms. A count of 0 or less gives the 1 ms
				// marker, so the entry stays until something moves on.
				if (this.simulationInterval == (int)SimulationInterval.Follow_Setting)
				{
					// 点灯表示時間単位の取得
					int lightDispUnitVal = ((Mode2ItemType2)mode2Data).LightTimeUnit_val;
					// 点灯表示時間数値の取得
					int lightDispNumVal = ((Mode2ItemType2)mode2Data).DataList[cycleDataIndex].LightTimeNum_val;
					// 単位情報
					int lightTimeUnit = 0;
					if (lightDispUnitVal == 0) lightTimeUnit = this.LIGHT_TIME_VALUE_100MSEC;
					if (lightDispUnitVal == 1) lightTimeUnit = this.LIGHT_TIME_VALUE_SEC;
					// ライトタイマーセットします
					if (lightDispNumVal > 0)
					{
						lightingCycleTimer.Interval = lightDispNumVal * lightTimeUnit;
					}
					else if (lightDispNumVal <= 0)
					{
						lightingCycleTimer.Interval = NoSetLightingInterval;
					}
				}
				else
				{
					// Otherwise every entry gets the same fixed time, and an unknown setting
					// leaves the 1 ms marker.
					int lightTimePerStep = 1;
					if (this.simulationInterval == (int)SimulationInterval.Time_1s)
					{
						lightTimePerStep = this.SIMULATION_INTERVAL_1S;
					}
					else if (this.simulationInterval == (int)SimulationInterval.Time_2s)
					{
						lightTimePerStep = this.SIMULATION_INTERVAL_2S;
					}
					else if (this.simulationInterval == (int)SimulationInterval.Time_5s)
					{
						lightTimePerStep = this.SIMULATION_INTERVAL_5S;
					}
					lightingCycleTimer.Interval = lightTimePerStep;

				}
				// Kept as the full display time for setStopReStartLightingCycleTimer.
				this.backupLightingCycleInterval = lightingCycleTimer.Interval;
			}
		}
		private void setStopReStartLightingCycleTimer()
		{
			// The remaining display time is the full interval minus the time already shown; for
			// example, 3000 - 1200 = 1800 ms. A result of 0 or less becomes 1, which equals the
			// marker, so the resume code then leaves the timers stopped.
			int reststep = this.backupLightingCycleInterval - (int)this.lightingCycleStopTime;

			if(reststep <= 0) 
				reststep = 1;

			this.lightingCycleTimer.Interval = reststep;
		}



		//これがシュミレーション開始時のセーブ
		private void setSimulationData()
		{
			// Fills simData from the current entry, or from the single Type 1 item. Each
			// GetDisplayColor result is read by Color.FromArgb as a packed ARGB value, and the
			// display is then marked as lit.
			simData.CycleDataIndex = cycleDataIndex;
			//パターン
			switch(mode2Data.Type)
			{
				case 1:
					Mode2Type1Item type1Data = ((Mode2ItemType1)mode2Data).DataItem;
					// ストップ５
					simData.Step5color = Color.FromArgb(type1Data.GetDisplayColor(5));
					// ストップ４
					simData.Step4color = Color.FromArgb(type1Data.GetDisplayColor(4));
					// ストップ３
					simData.Step3color = Color.FromArgb(type1Data.GetDisplayColor(3));
					// ストップ２
					simData.Step2color = Color.FromArgb(type1Data.GetDisplayColor(2));
					// ストップ１
					simData.Step1color = Color.FromArgb(type1Data.GetDisplayColor(1));
					// ブザーNo
					simData.BuzzerNo = type1Data.Buzzer_val;
					break;
				case 2:
					Mode2Type2Item type2Data = ((Mode2ItemType2)mode2Data).DataList[cycleDataIndex];
					// ストップ５
					simData.Step5color = Color.FromArgb(type2Data.GetDisplayColor(5));
					// ストップ４
					simData.Step4color = Color.FromArgb(type2Data.GetDisplayColor(4));
					// ストップ３
					simData.Step3color = Color.FromArgb(type2Data.GetDisplayColor(3));
					// ストップ２
					simData.Step2color = Color.FromArgb(type2Data.GetDisplayColor(2));
					// ストップ１
					simData.Step1color = Color.FromArgb(type2Data.GetDisplayColor(1));
					// ブザーNo
					simData.BuzzerNo = type2Data.Buzzer_val;
					break;
				case 3:
					Mode2Type3Item type3Data = ((Mode2ItemType3)mode2Data).DataList[cycleDataIndex];
					// ストップ５
					simData.Step5color = Color.FromArgb(type3Data.GetDisplayColor(5));
					// ストップ４
					simData.Step4color = Color.FromArgb(type3Data.GetDisplayColor(4));
					// ストップ３
					simData.Step3color = Color.FromArgb(type3Data.GetDisplayColor(3));
					// ストップ２
					simData.Step2color = Color.FromArgb(type3Data.GetDisplayColor(2));
					// ストップ１
					simData.Step1color = Color.FromArgb(type3Data.GetDisplayColor(1));
					// ブザーNo
					simData.BuzzerNo = type3Data.Buzzer_val;
					break;
			}

			// 点滅ON
			blinkingCycleON = true;
		}

		//　シミュレーションの停止表示入力  みたいなボタンを押して
		//　表示が止まった時のシミュレーションデータセット
		private void setSimulationStopInputData()
		{
			// StopInputDisplayPattern_val 0 shows the current entry and 1 shows
			// StopConditionData[0]; any other value shows the freshly constructed Mode2Type2Item.
			simData.CycleDataIndex = cycleDataIndex;
			Mode2Type2Item data = new Mode2Type2Item();
			if(((Mode2ItemType2)mode2Data).StopInputDisplayPattern_val == 0)
				data = ((Mode2ItemType2)mode2Data).DataList[cycleDataIndex];
			else if(((Mode2ItemType2)mode2Data).StopInputDisplayPattern_val == 1)
				data = ((Mode2ItemType2)mode2Data).StopConditionData[0];
			//パターン
			// ストップ５
			simData.Step5color = Color.FromArgb(data.GetDisplayColor(5));
			// ストップ４
			simData.Step4color = Color.FromArgb(data.GetDisplayColor(4));
			// ストップ３
			simData.Step3color = Color.FromArgb(data.GetDisplayColor(3));
			// ストップ２
			simData.Step2color = Color.FromArgb(data.GetDisplayColor(2));
			// ストップ１
			simData.Step1color = Color.FromArgb(data.GetDisplayColor(1));
			// ブザーNo
			simData.BuzzerNo = data.Buzzer_val;
			// 点滅ON
			blinkingCycleON = true;
		}
		private void setSimulationStopData(bool isInitialize)
		{
			// With isInitialize, the index and buzzer are reset as well, as on stop or clear.
			// Without it only the colors go black, as for the dark half of a blink, and the buzzer
			// number is kept.
			if(isInitialize)
			{
				simData.CycleDataIndex = 0;
				//ブザーも消える
				simData.BuzzerNo = 0;
			}
			// 初期化
			//パターン
			// ストップ５
			simData.Step5color = Color.Black;
			// ストップ４
			simData.Step4color = Color.Black;
			// ストップ３
			simData.Step3color = Color.Black;
			// ストップ２
			simData.Step2color = Color.Black;
			// ストップ１
			simData.Step1color = Color.Black;

			blinkingCycleON = false;	// 点滅OFF
		}

		//　1～5の値で色を決めてるから。
		//　100の位は機種ごとに最小、最大が決まってる。
		//　10の位は赤と緑の出力出来る組み合わせか否かと言う判断基準で1以下が出力不可。２以上が出力可
		//　1の位は劣化補正係数
		//　前に00にしてたのは10の位が重ならないように（７の数字 赤固定に見えるから。）
		//　でも正しくは10の位で弾くようにするから、実際の値が表示される。よって00じゃなく11に変更した。
		private void setColorTest(ref int coloR, ref int coloG, ref int coloB)
		{
			// Scales each of the three values in place through ref; for example, 2 becomes 34.
			const int Magnification = 17;

			coloR = coloR * Magnification;
			coloG = coloG * Magnification;
			coloB = coloB * Magnification;
		}

		// 点滅インターバルタイマー
		private void blinkingCycleTimer_Tick(object sender, EventArgs e)
		{
			//※シミュレーションの一時停止フラグでは点灯がストップしない

			// 点灯ONなら
			if(blinkingCycleON == false)
			{
				// ステップセットストップ中でなければ
				if(this.isStopInput == false)
					setSimulationData();
				else if(this.isStopInput == true)
					setSimulationStopInputData();
			}
			// 点灯OFFなら
			else if(blinkingCycleON == true)
				setSimulationStopData(false);

			// ベース画面にシミュレーションデータセット
			if(callBackFunc != null) callBackFunc(simData);

			// 点滅タイマーリセット
			blinkingCycleTimer.Stop();

			// 通常時のシュミレーション動作
			if(this.isStopInput == false)
				setBlinkingCycleTimer();
			else if(this.isStopInput == true)
				setStopBlinkingCycleTimer();

			// 点滅タイマースタート
			if(blinkingCycleTimer.Enabled) blinkingCycleTimer.Start();
		}

		// 点灯インターバルタイマー
		private void lightingCycleTimer_Tick(object sender, EventArgs e)
		{
			//※シミュレーションの一時停止フラグでは点灯がストップしない
			// 実行する存在に飛ばす
			// 次の実行存在があれば
			if (cycleDataIndex + 1 < useListCount)
			{
				// Type 2 only: moves to the next used entry when one exists; for example, index 1
				// of 3 becomes 2.
				cycleDataIndex = cycleDataIndex + 1;
				setSimulationData();
				if (callBackFunc != null) callBackFunc(simData);
			}
			else
			{
				//存在群のすべてのデータを表示した状態
				cycleDataIndex = 0;
				// At the last entry, LightRepSetting_val 1 ends the run: both timers stop and
				// every flag clears. The last pattern stays on screen because no callback is made.
				if (((Mode2ItemType2)mode2Data).LightRepSetting_val == 1)
				{
					//繰りかえさない設定
					lightingCycleTimer.Stop();
					blinkingCycleTimer.Stop();

					// シミュレーション中のフラグ
					isRunSiulation = false;
					isStopInput = false;
					isClearInput = false;
					isPause = false;
					return;
				}
				else
				{
					//繰り返す設定
					cycleDataIndex = 0;
					// Any other setting wraps back to the first entry.
					setSimulationData();
					if (callBackFunc != null) callBackFunc(simData);
				}

			}

			// 通常時のシュミレーション動作
			setBlinkingCycleTimer();
			// The blink and lighting timers are re-read for the new entry. A 1 ms display time
			// stops the lighting timer, so that entry stays until a command moves on.
			setLightingCycleTimer();

			if (this.lightingCycleTimer.Interval > NoSetLightingInterval)
				this.lightingCycleStopWath.Restart();
			else
				this.lightingCycleTimer.Stop();
		}
	}
}
