/*
 * Talks to a USB HID device that runs either its normal firmware or a boot loader. It reads model,
 * version and password from the firmware, sends preview commands, and on a worker thread rewrites
 * or reads back one memory range through BSL430Lib. FlashWriterUSB owns the shared UsbHid and the
 * vendor and device IDs parsed from Firmware constants. LAFirmwareAccessor builds command reports
 * and races each send or receive against a one-second timer. BSLAccessor runs the long boot loader
 * sequences and reports progress and completion, which FlashWriterUSB forwards. Open must succeed
 * first so the password is loaded, and each background call joins the previous worker before
 * starting.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using LADataEditor.Files;
using LADataEditor.Util;

namespace LADataEditor.Device
{
		public class FlashWriterUSB
	{
		/// <summary>
		/// In createVectorData with isInit true, this many leading bytes of the block are filled
		/// with 0xFF.
		/// </summary>
		private const int VECTOR_CLEAR_NUM = 32;
		// polls of about 10 ms for the boot loader to appear after the switch: about 10 s
		private const int BSL_WAIT_NUM = 1000;
		
		/// <summary>
		/// Immutable pair sent with each progress report; CurrentStep runs from 0 up to TotalSteps,
		/// which is 16 for a send and 12 for a save.
		/// </summary>
		public class ProgressNotifyEventArgs : EventArgs
		{
			private int totalSteps;
			private int currentStep;
			
			public ProgressNotifyEventArgs(int totalSteps, int currentStep)
			{
				this.totalSteps  = totalSteps;
				this.currentStep = currentStep;
			}
			
			public int TotalSteps
			{
				get { return this.totalSteps;  }
			}
			
			public int CurrentStep
			{
				get { return this.currentStep; }
			}
		}

		/// <summary>
		/// Carries the final Result of a background sequence, whether it succeeded or failed.
		/// </summary>
		public class CompleteEventArgs : EventArgs
		{
			protected Result result = Result.OK;

			public CompleteEventArgs(Result result)
			{
				this.result = result;
			}
			public Result Result
			{
				get { return this.result; }
			}
		}

		public enum CommandKind
		{
			Version = 1,
			BSLStart,
		}

		/// <summary>
		/// Selects how SendPreviewRequest fills its report; ClearInput and StopInput return OK
		/// without sending anything.
		/// </summary>
		public enum SendKind
		{
			Start = 0,
			Stop,
			ClearInput,
			StopInput,
			TriggerInput,
		}
		
		public event EventHandler<ProgressNotifyEventArgs> ProgressNotifyEvent;
		protected void raiseProgressNotifyEvent(int totalSteps, int currentStep) 
		{
			if(this.ProgressNotifyEvent != null) 
			{
				this.ProgressNotifyEvent(this, new ProgressNotifyEventArgs(totalSteps, currentStep));
			}
		}

		public event EventHandler<CompleteEventArgs> SendCompleteEvent;
		public event EventHandler<CompleteEventArgs> ReceiveCompleteEvent;
		protected void raiseSendCompleteEvent(Result result) 
		{
			if(this.SendCompleteEvent != null) 
			{
				this.SendCompleteEvent(this, new CompleteEventArgs(result));
			}
		}
		protected void raiseReceiveCompleteEvent(Result result) 
		{
			if(this.ReceiveCompleteEvent != null) 
			{
				this.ReceiveCompleteEvent(this, new CompleteEventArgs(result));
			}
		}

		/// <summary>
		/// Called on the worker thread, so handlers of ProgressNotifyEvent run off the thread that
		/// started the operation.
		/// </summary>
		protected void BSLAccessor_ProgressNotifyEvent(object sender, ProgressNotifyEventArgs e) 
		{
			this.raiseProgressNotifyEvent(e.TotalSteps, e.CurrentStep);
		}

		/// <summary>
		/// Both completion events fire with the same result, whichever operation ran. Removing the
		/// handlers afterwards keeps the += in the next SendSettingFile or SaveSettingDataFile from
		/// adding a second subscription.
		/// </summary>
		protected void BSLAccessor_CompleteEvent(object sender, CompleteEventArgs e) 
		{
			raiseSendCompleteEvent(e.Result);
			raiseReceiveCompleteEvent(e.Result);
			this.accessor.ProgressNotifyEvent -= this.BSLAccessor_ProgressNotifyEvent;
			this.accessor.CompleteEvent -= this.BSLAccessor_CompleteEvent;
		}
		
		/// <summary>
		/// Readonly and not set in the constructor, so it keeps the default 0, which is passed to
		/// the boot loader as its device index.
		/// </summary>
		private readonly UInt16 deviceIndex;
		/// <summary>
		/// Shared with every accessor this class creates; all firmware-side reports go through this
		/// one handle.
		/// </summary>
		protected UsbHid usbHid;
		private string sendDataName = string.Empty;
		protected UInt16 firmwareVendorID;
		protected UInt16 firmwareDeviceID;
		protected UInt16 bslDeviceID;
		protected UInt16 bslVendorID;
		protected string version = string.Empty;
		protected string model = string.Empty;
		/// <summary>
		/// Null until Open reads it; copied into the BSLAccessor before each background run.
		/// </summary>
		protected byte[] bslPassword = null;
		protected ConnectionStatus connectionStatus;
		protected Thread accessorThread;
		/// <summary>
		/// One instance reused by both background operations; its properties are overwritten before
		/// each run.
		/// </summary>
		private BSLAccessor accessor;

		/// <summary>
		/// IDs come from Firmware string constants; a constant that does not parse as UInt16 leaves
		/// that ID at 0.
		/// </summary>
		public FlashWriterUSB()
		{
			this.usbHid          = new UsbHid();
			this.accessor        = new BSLAccessor(this.usbHid);
			this.firmwareVendorID = this.getFirmwareVendorID();
			this.firmwareDeviceID = this.getFirmwareDeviceID();
			this.bslVendorID      = this.getBSLVendorID();
			this.bslDeviceID      = this.getBSLDeviceID();
		}
		
		/// <summary>
		/// Joins any live worker first, so finalization can block until a running sequence ends.
		/// </summary>
		~FlashWriterUSB()
		{
			this.closeBackgroundThread();
			this.accessor   = null;
			this.usbHid.Dispose();
			this.usbHid     = null;
		}

		public ConnectionStatus ConnectionStatus 
		{
			get { return this.connectionStatus; }
		}

		public string Version 
		{
			get { return this.version; }
		}

		public string Model 
		{
			get { return this.model; }
		}

		/// <summary>
		/// Opens the HID with the firmware IDs, then reads information and password. If either read
		/// fails, the handle is closed again and that read's Result is returned. Model and version
		/// change only after the information read succeeds, and the password only after its own
		/// read succeeds.
		/// </summary>
		public Result Open()
		{
			bool result = this.usbHid.Open(this.firmwareVendorID, this.firmwareDeviceID);
			if(result == false) 
			{
				return new Result(Result.Code.DeviceOpenError);
			}

			LAFirmwareAccessor accessor = new LAFirmwareAccessor(this.usbHid);
			Result          subResult = Result.OK;
			string          model     = string.Empty;
			string          version   = string.Empty;
			
			subResult = accessor.ReadLAInformation(out model, out version);
			if(subResult.IsFailure) 
			{
				this.Close();
				return subResult;
			}
			this.model   = model;
			this.version = version;

			byte[]          password  = null;
			subResult = accessor.ReadBSLPassword(out password);
			if(subResult.IsFailure) 
			{
				this.Close();
				return subResult;
			}
			this.bslPassword = password;
			
			return Result.OK;
		}
		
		public Result Close()
		{
			this.usbHid.Close();
			return Result.OK;
		}

		/// <summary>
		/// A firmware-mode device takes precedence; the boot loader IDs are checked only when no
		/// firmware device is counted, and the status stays None if neither is found.
		/// </summary>
		public void UpdateConnectionStatus()
		{
			this.connectionStatus = ConnectionStatus.None;
			UInt32 result = BSL430Lib.BSL_NumOfUSBDevices(this.firmwareVendorID, this.firmwareDeviceID);
			if(0 < result) 
			{
				this.connectionStatus = ConnectionStatus.Firmware;
				return;
			}
			
			result = BSL430Lib.BSL_NumOfUSBDevices(this.bslVendorID, this.bslDeviceID);
			if(0 < result) 
			{
				this.connectionStatus = ConnectionStatus.BSL;
			}
		}

		/// <summary>
		/// Returns OK as soon as the worker starts; the real outcome arrives later through
		/// SendCompleteEvent and ReceiveCompleteEvent. closeBackgroundThread blocks until any
		/// earlier run ends, so runs never overlap.
		/// </summary>
		public Result SendSettingFile(string filePath, string appFolderPath)
		{
			if(string.IsNullOrEmpty(filePath)) 
			{
				return new Result(Result.Code.InvalidArgument, filePath);
			}

			this.closeBackgroundThread();
			
			accessor.DeviceIndex        = this.deviceIndex;
			accessor.FirmwareVendorID   = this.firmwareVendorID;
			accessor.FirmwareDeviceID   = this.firmwareDeviceID;
			accessor.BSLVendorID        = this.bslVendorID;
			accessor.BSLDeviceID        = this.bslDeviceID;
			accessor.BSLPassword        = this.bslPassword;
			accessor.AppFolderPath      = appFolderPath;
			// Removed again in BSLAccessor_CompleteEvent when the run completes.
			accessor.ProgressNotifyEvent += this.BSLAccessor_ProgressNotifyEvent;
			accessor.CompleteEvent       += this.BSLAccessor_CompleteEvent;
			this.accessorThread = new Thread(new ParameterizedThreadStart(accessor.SendSettingFile));
			accessorThread.Start(filePath);

			return Result.OK;
		}

		/// <summary>
		/// Only appFolderPath is checked here, because readDataFromBSL builds its ROM_READ folder
		/// under it; filePath is where the read-back data is converted to.
		/// </summary>
		public Result SaveSettingDataFile(string filePath, string appFolderPath)
		{
			if(string.IsNullOrEmpty(appFolderPath)) 
			{
				return new Result(Result.Code.InvalidArgument, appFolderPath);
			}

			this.closeBackgroundThread();
			
			accessor.DeviceIndex        = this.deviceIndex;
			accessor.FirmwareVendorID   = this.firmwareVendorID;
			accessor.FirmwareDeviceID   = this.firmwareDeviceID;
			accessor.BSLVendorID        = this.bslVendorID;
			accessor.BSLDeviceID        = this.bslDeviceID;
			accessor.BSLPassword        = this.bslPassword;
			accessor.AppFolderPath      = appFolderPath;
			accessor.ProgressNotifyEvent += this.BSLAccessor_ProgressNotifyEvent;
			accessor.CompleteEvent       += this.BSLAccessor_CompleteEvent;
			this.accessorThread 				 = new Thread(new ParameterizedThreadStart(accessor.SaveSettingDataFile));
			accessorThread.Start(filePath);

			return Result.OK;
		}
		
		/// <summary>
		/// Any failed send closes the HID, so Open must be called again before the next firmware
		/// command.
		/// </summary>
		public Result SendPreviewRequest(SendKind kind, bool isAutoTriggerInputData, bool isAutoTriggerInput, int smartModeDataIndex, bool isOperationEnd)
		{
			LAFirmwareAccessor accessor  = new LAFirmwareAccessor(this.usbHid);
			Result          result    = Result.OK;
			
			result = accessor.SendPreviewRequest(kind, isAutoTriggerInputData, isAutoTriggerInput, smartModeDataIndex, isOperationEnd);
			if(result.IsFailure) 
			{
				this.Close();
			}

			return result;
		}

		/// <summary>
		/// UInt16.TryParse with the default style accepts decimal text only, so hex text or a value
		/// outside 0 to 65535 yields 0. The three getters below follow the same rule.
		/// </summary>
		protected UInt16 getFirmwareVendorID() 
		{
			UInt16 vendorID = 0;
			UInt16 parseVendorID = 0;
			if(UInt16.TryParse(Firmware.VENDOR_ID, out parseVendorID)) 
			{
				vendorID  = parseVendorID;
			}
			return vendorID;
		}

		protected UInt16 getFirmwareDeviceID() 
		{
			UInt16 deviceID = 0;
			UInt16 parseDeviceID = 0;
			if(UInt16.TryParse(Firmware.DEVICE_ID, out parseDeviceID)) 
			{
				deviceID  = parseDeviceID;
			}
			return deviceID;
		}
		protected UInt16 getBSLVendorID() 
		{
			UInt16 vendorID = 0;
			UInt16 parseVendorID = 0;
			if(UInt16.TryParse(Firmware.VENDOR_ID_BSL, out parseVendorID)) 
			{
				vendorID  = parseVendorID;
			}
			return vendorID;
		}
		
		protected UInt16 getBSLDeviceID() 
		{
			UInt16 deviceID = 0;
			UInt16 parseDeviceID = 0;
			if(UInt16.TryParse(Firmware.DEVICE_ID_BSL, out parseDeviceID)) 
			{
				deviceID  = parseDeviceID;
			}
			return deviceID;
		}
		
		/// <summary>
		/// Example: device ID 0x00AB, vendor ID 0x001F and index 0 give
		/// "PID=00AB,VID=001F,DEVICEINDEX=0".
		/// </summary>
		protected string getBSLKeyString(int deviceIndex) 
		{
			return string.Format("PID={0:X4},VID={1:X4},DEVICEINDEX={2}", this.bslDeviceID, this.bslVendorID, deviceIndex);
		}
		
		/// <summary>
		/// Unlike BSLAccessor.getBSLKeyArray, this version adds no trailing NUL.
		/// </summary>
		protected byte[] getBSLKeyArray(int deviceIndex)
		{
			string keyString = this.getBSLKeyString(deviceIndex);
			if(string.IsNullOrEmpty(keyString)) 
			{
				return null;
			}
			byte[] array =null;
			try 
			{
				array = Encoding.ASCII.GetBytes(keyString);
			}
			catch(Exception) 
			{
				array = null;
			}
			return array;
		}
		
		/// <summary>
		/// Join has no timeout, so the caller waits for the whole sequence, including its
		/// multi-second sleeps.
		/// </summary>
		private void closeBackgroundThread()  
		{
			if(this.accessorThread != null) 
			{
				if(this.accessorThread.IsAlive) 
				{
					this.accessorThread.Join();
				}
				this.accessorThread = null;
			}
		}
		
		/// <summary>
		/// Shared by the watchdog and I/O lambdas. TimerCanceled is volatile because one thread
		/// sets it while another polls it.
		/// </summary>
		internal class TimerStateObject
		{
			public System.Threading.Timer TimerReference;
			public volatile bool TimerCanceled = false;
			public long TimeoutMilliseconds = Int64.MaxValue;
		}
		
		internal class TimerOperation
		{
			
			/// <summary>
			/// Sleeps in 100 ms passes and adds up the measured time until TimerCanceled is set or
			/// TimeoutMilliseconds is reached. With 1000 ms that is about ten passes. It then sets
			/// TimerCanceled so the timer callback disposes the Timer on its next tick.
			/// </summary>
			public void RunTimer(TimerStateObject stateObj)
			{
				
				stateObj.TimerCanceled = false;
				TimerCallback callback = new TimerCallback(this.timerTask);
				// Fires every 100 ms after a first 100 ms delay; its only work is disposing itself
				// once canceled.
				System.Threading.Timer timerReference = new System.Threading.Timer(callback, stateObj, 100, 100);					
					
				stateObj.TimerReference = timerReference;

				long sumTime = 0L;
				System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
				stopWatch.Start();

				while( !stateObj.TimerCanceled && sumTime < stateObj.TimeoutMilliseconds)
				{
					Thread.Sleep(100);

					// Measuring each pass, instead of counting sleeps, makes the total follow real
					// time even when Sleep overruns.
					stopWatch.Stop();

					sumTime += stopWatch.ElapsedMilliseconds;
					stopWatch.Reset();
					stopWatch.Start();
				}

				stopWatch.Stop();
				stopWatch = null;

				stateObj.TimerCanceled = true;
			}
			
			/// <summary>
			/// Locks on the state object so the check and Dispose happen together for each tick.
			/// </summary>
			protected void timerTask(object stateObj) {
				TimerStateObject stateInformation = (TimerStateObject) stateObj;
				lock(stateInformation) {
					if( stateInformation.TimerCanceled ) {
						stateInformation.TimerReference.Dispose();
					}
				}
			}
		}


		/// <summary>
		/// Builds firmware command reports: byte 0 is protocol version 1, byte 1 the command
		/// number, byte 2 a flag byte. Each Send or Receive runs beside a watchdog in
		/// Parallel.Invoke. When the watchdog ends, by timeout or because the I/O lambda set
		/// TimerCanceled, StopCommunication is called, and again in finally.
		/// </summary>
		internal class LAFirmwareAccessor
		{
			protected UsbHid usbHid;

			internal LAFirmwareAccessor(UsbHid usbHid)
			{
				this.usbHid = usbHid;
			}

			/// <summary>
			/// Sends COMMAND_1 with flags 0 and reads the reply. Bytes 0 and 1 form the version,
			/// and the low nibble of byte 2 is matched against KindNo in the XML settings.
			/// </summary>
			internal Result ReadLAInformation(out string model, out string version)
			{
				Result   result     = Result.OK;
				model   = string.Empty;
				version = string.Empty;

				byte[]   receiveData = null;
				result = this.sendRequestCommand(Byte.Parse(Firmware.COMMAND_1), 0);
				if(result.IsFailure) 
				{
					return result;
				}

				result = this.receiveRequestResult(out receiveData);
				if(result.IsFailure) 
				{
					return result;
				}

				// Example: reply bytes 1 and 5 give "1.05", because the minor part is padded to
				// two digits.
				version = string.Format("{0}.{1}", receiveData[0].ToString(), receiveData[1].ToString("D2"));


				int kind = 0;
				bool success = Int32.TryParse(receiveData[2].ToString(), out kind);
				if(success) 
				{
					// Example: byte 0x23 keeps its low nibble, giving kind 3.
					kind = kind & 0x0f;
					XmlControl xml = new XmlControl();
					KindInfoSetting kindInfoSetting = xml.Load().KindInfoSetting;
					for(int i = 0; i < kindInfoSetting.Items.Length; i++) 
					{
						// A KindNo that is not an integer throws out of this method, since nothing
						// here catches it.
						if(kind == Int32.Parse(kindInfoSetting.Items[i].KindNo)) 
						{
							model = kindInfoSetting.Items[i].KindName;
							break;
						}
					}
					// No matching kind gives the model "???".
					if(model == string.Empty) 
					{
						model = "???";
					}
				}

				return result;
			}
			
			/// <summary>
			/// Sends COMMAND_2 with flags 0 and reads the reply. The password is filled with 0xFF
			/// to BSL_PASSWORD_LENGTH, then receives reply bytes 4 to 35, at most 32 bytes.
			/// Example: a 20-byte reply fills password[0..15] and leaves the rest at 0xFF.
			/// </summary>
			internal Result ReadBSLPassword(out byte[] password)
			{
				Result   result    = Result.OK;
				password = null;
				
				byte[]   receiveData = null;
				result = this.sendRequestCommand(Byte.Parse(Firmware.COMMAND_2), 0);
				if(result.IsFailure) 
				{
					return result;
				}

				result = this.receiveRequestResult(out receiveData);
				if(result.IsFailure) 
				{
					return result;
				}
				
				password = new byte[Constants.BSL_PASSWORD_LENGTH];
				for(int i = 0; i < password.Length; i++) 
				{
					password[i] = 0xFF;
				}
				int index = 0;
				for(int i = 4; i < receiveData.Length; i++) 
				{
					if(i >= 36) 
					{
						break;
					}
					password[index] = receiveData[i];
					index++;
				}
				
				return result;
			}

			/// <summary>
			/// Performs the same request and reply as ReadBSLPassword, then resends COMMAND_2 with
			/// flag 0x80 in byte 2. No reply is read for that second report; callers poll for the
			/// boot loader's USB IDs instead.
			/// </summary>
			internal Result SwitchToBSLMode()
			{
				Result   result     = Result.OK;

				byte[]   receiveData = null;
				result = this.sendRequestCommand(Byte.Parse(Firmware.COMMAND_2), 0);
				if(result.IsFailure) 
				{
					return result;
				}

				result = this.receiveRequestResult(out receiveData);
				if(result.IsFailure) 
				{
					return result;
				}
				
				result = this.sendRequestCommand(Byte.Parse(Firmware.COMMAND_2), (byte)Cmd2BitSet1Value.BSLStart);
				return result;
			}
			
			/// <summary>
			/// Report size comes from GetTxSize, which replaces the initial 60, and it must exceed
			/// 15 to reach GroupNo. Start and TriggerInput build the same report: flags ComUse|Mode
			/// = 0x09, BuzzerData 1 only when both auto-trigger arguments are true, and GroupNo
			/// smartModeDataIndex + 1. Stop sends 0x08 when isOperationEnd is true, otherwise 0x09,
			/// with GroupNo 0.
			/// </summary>
			internal Result SendPreviewRequest(SendKind kind, bool isAutoTriggerInputData, bool isAutoTriggerInput, int smartModeDataIndex, bool isOperationEnd)
			{
				Result   result     = Result.OK;

				byte     protcolVersion = 0x01;
				int      txSize      = 60;
				txSize = this.usbHid.GetTxSize();
				byte[]   sendData    = new byte[txSize];
				sendData[(int)FirmSendCmd1ByteIndex.ProtcolVersion]  = protcolVersion;
				sendData[(int)FirmSendCmd1ByteIndex.CommandNo]       = Byte.Parse(Firmware.COMMAND_1);

				if(kind == SendKind.Start) 
				{
					sendData[(int)FirmSendCmd1ByteIndex.BitSet1] |= (byte)Cmd1BitSet1Value.ComUse;
					sendData[(int)FirmSendCmd1ByteIndex.BitSet1] |= (byte)Cmd1BitSet1Value.Mode;
					if(isAutoTriggerInput) 
					{
						sendData[(int)FirmSendCmd1ByteIndex.BuzzerData] |= System.Convert.ToByte(isAutoTriggerInputData);
					}
					// The byte cast wraps, so index 0 gives group 1 and index 255 gives group 0.
					sendData[(int)FirmSendCmd1ByteIndex.GroupNo] = (byte)(smartModeDataIndex + 1);
				}
				else if(kind == SendKind.Stop) 
				{
					if(isOperationEnd == false) 
					{
						sendData[(int)FirmSendCmd1ByteIndex.BitSet1] |= (byte)Cmd1BitSet1Value.ComUse;
					}
					sendData[(int)FirmSendCmd1ByteIndex.BitSet1] |= (byte)Cmd1BitSet1Value.Mode;
					sendData[(int)FirmSendCmd1ByteIndex.GroupNo] = 0;
				}
				else if(kind == SendKind.ClearInput) 
				{
					return Result.OK;
				}
				else if(kind == SendKind.StopInput) 
				{
					return Result.OK;
				}
				else if(kind == SendKind.TriggerInput) 
				{
					sendData[(int)FirmSendCmd1ByteIndex.BitSet1] |= (byte)Cmd1BitSet1Value.ComUse;
					sendData[(int)FirmSendCmd1ByteIndex.BitSet1] |= (byte)Cmd1BitSet1Value.Mode;
					if(isAutoTriggerInput) 
					{
						sendData[(int)FirmSendCmd1ByteIndex.BuzzerData] |= System.Convert.ToByte(isAutoTriggerInputData);
					}
					sendData[(int)FirmSendCmd1ByteIndex.GroupNo] = (byte)(smartModeDataIndex + 1);
				}

				// Same one-second watchdog as sendRequestCommand.
				TimerStateObject timerStateObj = new TimerStateObject();
				timerStateObj.TimeoutMilliseconds = 1000;
				TimerOperation timer = new TimerOperation();
				try 
				{
					// Parallel.Invoke returns only after both lambdas finish, so result is read
					// only after the send lambda has written it; an exception in either lambda
					// arrives as an AggregateException caught below.
					Parallel.Invoke(
						() => {
							timer.RunTimer(timerStateObj);
							this.usbHid.StopCommunication();
						},
						() => {							
							if(!this.usbHid.Send(sendData, txSize)) 
							{
								result = new Result(Result.Code.WriteError);
							}
							timerStateObj.TimerCanceled = true;
						}
					);
				}
				catch(Exception exception) 
				{
					result = new Result(Result.Code.Exception, exception);
				}
				finally 
				{
					this.usbHid.StopCommunication();
				}
				timer = null;

				return result;
			}
			
			/// <summary>
			/// Bits of byte 2 in a command-1 report; Buzzer is not set anywhere in this code.
			/// </summary>
			[Flags]
			private enum Cmd1BitSet1Value 
			{
				ComUse      = 0x01,
				Buzzer      = 0x04,
				Mode        = 0x08,
			}
			
			/// <summary>
			/// startCommand goes into byte 2 and every other byte stays 0; for example,
			/// SwitchToBSLMode passes 0x80 there.
			/// </summary>
			protected Result sendRequestCommand(byte sendCommand, byte startCommand = 0)
			{
				Result   result     = Result.OK;

				byte     protcolVersion = 0x01;
				int      txSize     = 60;
				txSize = this.usbHid.GetTxSize();
				byte[]   sendData   = new byte[txSize];
				sendData[(int)FirmSendCmd1ByteIndex.ProtcolVersion]  = protcolVersion;
				sendData[(int)FirmSendCmd1ByteIndex.CommandNo]       = sendCommand;
				sendData[(int)FirmSendCmd1ByteIndex.BitSet1]         = startCommand;
				
				TimerStateObject timerStateObj = new TimerStateObject();
				timerStateObj.TimeoutMilliseconds = 1000;
				TimerOperation timer = new TimerOperation();
				try 
				{
					Parallel.Invoke(
						() => {
							timer.RunTimer(timerStateObj);
							this.usbHid.StopCommunication();
						},
						() => {							
							if(!this.usbHid.Send(sendData, txSize)) 
							{
								result = new Result(Result.Code.WriteError);
							}
							timerStateObj.TimerCanceled = true;
						}
					);
				}
				catch(Exception exception) 
				{
					result = new Result(Result.Code.Exception, exception);
				}
				finally 
				{
					this.usbHid.StopCommunication();
				}
				timer = null;

				return result;
			}
			
			/// <summary>
			/// receiveData is whatever Receive produced and may be null when the read fails;
			/// callers index it only after a successful Result.
			/// </summary>
			protected Result receiveRequestResult(out byte[] receiveData)
			{
				receiveData = null;
				Result result = Result.OK;

				TimerStateObject timerStateObj = new TimerStateObject();
				timerStateObj.TimeoutMilliseconds = 1000;
				TimerOperation timer = new TimerOperation();
				
				byte[] receiveBuffer = null;
				try 
				{
					Parallel.Invoke(
						() => {
							timer.RunTimer(timerStateObj);
							this.usbHid.StopCommunication();
						},
						() => {
							if(!this.usbHid.Receive(out receiveBuffer)) 
							{
								result = new Result(Result.Code.ReadError);
							}
							timerStateObj.TimerCanceled = true;
						}
					);
				}
				catch(Exception exception)
				{
					result = new Result(Result.Code.Exception, exception);
				}
				finally
				{
					this.usbHid.StopCommunication();
				}
				receiveData = receiveBuffer;
				timer = null;
				
				return result;
			}

			[Flags]
			private enum Cmd2BitSet1Value 
			{
				BSLStart    = 0x80,
			}
			/// <summary>
			/// Byte offsets in a command-1 report: BuzzerData is 13 and GroupNo is 15.
			/// </summary>
			private enum FirmSendCmd1ByteIndex 
			{
				ProtcolVersion  = 0,
				CommandNo,
				BitSet1,
				LEDData1,
				LEDData2,
				LEDData3,
				LEDData4,
				LEDData5,
				LEDData6,
				LEDData7,
				LEDData8,
				LEDData9,
				LEDData10,
				BuzzerData,
				BitSet2,
				GroupNo,
				SpareStart,
				SpareEnd = 60,
			}
			private enum FirmSendCmd2ByteIndex 
			{
				ProtcolVersion  = 0,
				CommandNo,
				BitSet,
				SpareStart,
				SpareEnd        = 60,
			}
		}


	
		
		/// <summary>
		/// Runs on the worker thread. FlashWriterUSB sets its IDs, password and folder through the
		/// properties before each run. Boot loader connection state lives inside BSL430Lib, so each
		/// initializeBSL is followed later by a BSL_close_BSL before reconnecting.
		/// </summary>
		internal class BSLAccessor
		{
			internal event EventHandler<ProgressNotifyEventArgs> ProgressNotifyEvent;
			internal event EventHandler<CompleteEventArgs> CompleteEvent;

			protected UsbHid usbHid;
			private UInt16 deviceIndex;
			protected UInt16 firmwareVendorID;
			protected UInt16 firmwareDeviceID;
			protected UInt16 bslVendorID;
			protected UInt16 bslDeviceID;
			protected byte[] bslPassword;
			protected string appFolderPath = string.Empty;
			
			internal BSLAccessor(UsbHid usbHid)
			{
				this.usbHid = usbHid;
			}
			
			public UInt16 DeviceIndex
			{
				get { return deviceIndex; }
				set { deviceIndex = value; }
            }
			
			public UInt16 FirmwareVendorID
			{
				get { return firmwareVendorID; }
				set { firmwareVendorID = value; }
			}
			
			public UInt16 FirmwareDeviceID
			{
				get { return firmwareDeviceID; }
				set { firmwareDeviceID = value; }
			}
			
			public UInt16 BSLVendorID
			{
				get { return bslVendorID; }
				set { bslVendorID = value; }
			}
			
			public UInt16 BSLDeviceID
			{
				get { return bslDeviceID; }
				set { bslDeviceID = value; }
			}
			
			public byte[] BSLPassword
			{
				get { return bslPassword; }
				// Copies the array, so later changes to the caller's array do not reach a running
				// sequence.
				set 
				{ 
					if(value == null) 
					{
						bslPassword = null;
						return;
					}
					bslPassword = new byte[value.Length];
					Array.Copy(value, bslPassword, value.Length);
				}
			}

			public string AppFolderPath
			{
				get { return appFolderPath; }
				set { appFolderPath = value; }
			}

			/// <summary>
			/// Thread entry point; obj must be a string path, or the cast throws. On failure it
			/// closes the boot loader, waits 3 s, and, if a boot loader can be reinitialised,
			/// restarts the firmware and closes again. Errors from this recovery are swallowed, and
			/// CompleteEvent still carries the original failure.
			/// </summary>
			internal void SendSettingFile(object obj) 
			{
				Result result = Result.OK;

				string filePath = (string)obj;
				
				result = this.sendSettingFile(filePath);
				if(result.IsFailure) 
				{
					try 
					{
						// Close
						BSL430Lib.BSL_close_BSL();
						System.Threading.Thread.Sleep(3000);
					}
					catch(Exception) 
					{}
					
					try 
					{
						if(this.initializeBSL().IsSuccess) 
						{
							System.Threading.Thread.Sleep(3000);
							this.restartFirmware();
							// Close
							BSL430Lib.BSL_close_BSL();
							System.Threading.Thread.Sleep(3000);
						}
					}
					catch
					{}
				}
				
				this.raiseCompleteEvent(result);
			}

			/// <summary>
			/// Same recovery and completion pattern as SendSettingFile, around the read-back
			/// sequence.
			/// </summary>
			internal void SaveSettingDataFile(object obj) 
        {
				Result result = Result.OK;
				string filePath = (string)obj;
				
				result = this.saveSettingDataFile(filePath);
				if(result.IsFailure) 
				{
					try 
					{
						// Close
						BSL430Lib.BSL_close_BSL();
						System.Threading.Thread.Sleep(3000);
					}
					catch
					{}
					
					try 
					{
						if(this.initializeBSL().IsSuccess) 
						{
							System.Threading.Thread.Sleep(3000);
							this.restartFirmware();
							// Close
							BSL430Lib.BSL_close_BSL();
							System.Threading.Thread.Sleep(3000);
                    }
                    }
					catch
                    {}
                }

				this.raiseCompleteEvent(result);
        }

			protected string getBSLKeyString(int deviceIndex) 
			{
				return string.Format("PID={0:X4},VID={1:X4},DEVICEINDEX={2}", this.bslDeviceID, this.bslVendorID, deviceIndex);
			}
			
			/// <summary>
			/// The trailing NUL ends the text for BSL_initialize_BSL, which receives only a
			/// reference to the first byte.
			/// </summary>
			protected byte[] getBSLKeyArray(int deviceIndex)
			{
				string keyString = this.getBSLKeyString(deviceIndex);
				if(string.IsNullOrEmpty(keyString)) 
				{
					return null;
				}
				byte[] array =null;
				try 
				{
					array = Encoding.ASCII.GetBytes(keyString + "\0");
				}
				catch(Exception) 
				{
					array = null;
				}
				return array;
			}

			/// <summary>
			/// Fails with BSL_ConnectionError when no boot loader device is counted. After setting
			/// flash family and USB, only BSL_DEVICE_NOT_FOUND counts as failure; every other
			/// return code is taken as success.
			/// </summary>
			protected Result initializeBSL()
			{
				UInt32 deviceCount = BSL430Lib.BSL_NumOfUSBDevices(this.bslVendorID, this.bslDeviceID);
				if(deviceCount == 0) 
				{
					return new Result(Result.Code.BSL_ConnectionError);
				}

				BSL430Lib.BSL_setFamily(BSL430Lib.FAMILY_FLASH);
				BSL430Lib.BSL_setCom(BSL430Lib.COM_USB);

				byte[] keyArray = this.getBSLKeyArray(this.deviceIndex);
				byte   result = BSL430Lib.BSL_initialize_BSL(ref keyArray[0]);
				if(BSL430Lib.BSL_DEVICE_NOT_FOUND == result)  {
					return new Result(Result.Code.BSL_InitializeError);
				}
				
				return Result.OK;
			}

			/// <summary>
			/// Sends the password as a data block at the BSL password area; any reply other than
			/// BSL_ACK becomes BSL_PasswordError, and exceptions become an Exception result.
			/// </summary>
			protected Result unlockBSLPassword(byte[] password)
			{
				Result result = Result.OK;
				
				try 
				{
					BSL430Lib.DataBlock dataBlock = new BSL430Lib.DataBlock();
					this.createVectorData(ref dataBlock, password, false);
					
					byte ack = BSL430Lib.BSL_RX_Password(dataBlock);
					if(BSL430Lib.BSL_ACK != ack) 
					{
						result = new Result(Result.Code.BSL_PasswordError);
					}
				}
				catch(Exception exception) 
				{
					result = new Result(Result.Code.Exception, exception);
				}
				
				return result;
			}

			/// <summary>
			/// The ASCII text of Firmware.RAM_BSL is copied into a zeroed 20000-byte buffer, so
			/// shorter text stays NUL-terminated. Text of more than 20000 bytes makes Array.Copy
			/// throw, which becomes an Exception result. The text is then sent in mode 1, and
			/// BSL_LoadPC is given the fixed address; any non-ACK code is kept in the error.
			/// </summary>
			protected Result bootRAMBSL()
			{
				Result  result = Result.OK;
				byte[]  bslCode = new byte[20000];

				byte[]  bslCodeText;
				try 
				{
					bslCodeText = Encoding.ASCII.GetBytes(Firmware.RAM_BSL);
					if(bslCodeText != null) 
					{
						Array.Copy(bslCodeText, bslCode, bslCodeText.Length);
					}
				}
				catch(Exception exception) 
				{
					result = new Result(Result.Code.Exception, exception);
				}
				if(result.IsFailure) 
				{
					return result;
				}
								
				// RAM_BSL
				UInt32 ack = BSL430Lib.BSL_RX_TXT(ref bslCode[0], 1);
				if(BSL430Lib.BSL_ACK != ack) 
				{
					return new Result(Result.Code.BSL_RAMTransmitError, (int)ack);
				}

				byte bslCommand = BSL430Lib.BSL_LoadPC(0x2504);
				if(BSL430Lib.BSL_ACK != bslCommand) 
				{
					return new Result(Result.Code.BSL_RAMLoadPCError, (int)bslCommand);
				}
				
				return Result.OK;
			}

			/// <summary>
			/// Erases the same range that readDataFromBSL later reads, from 0x010000 for 0x4400
			/// bytes, before the file path is sent. The path is Shift_JIS with a trailing NUL, and
			/// BSL_RX_TXT_File is called with mode 0. If that encoding cannot be created, the
			/// exception becomes the returned Result.
			/// </summary>
			protected Result rewriteBSLDataSegment(string filePath)
			{
				Result result = Result.OK;
				
				result = this.eraseBSLDataSegment(0x010000, 0x4400);
				if(result.IsFailure) 
				{
					return result;
				}
				
				byte[] filePathBytes = null;
				try 
				{
					filePathBytes = Encoding.GetEncoding("Shift_JIS").GetBytes(filePath + "\0");
				}
				catch(Exception exception) 
				{
					result = new Result(Result.Code.Exception, exception);
				}
				if(result.IsFailure) 
				{
					return result;
				}
			
				UInt32 bslCommand = BSL430Lib.BSL_RX_TXT_File(ref filePathBytes[0], 0);
				if(BSL430Lib.BSL_ACK != bslCommand) 
				{
					return new Result(Result.Code.BSL_RAMTransmitError, (int)bslCommand);
				}

				return Result.OK;
			}
			
			/// <summary>
			/// Rounds length up to whole segments: with a segment size of 512, a length of 1000
			/// gives 1 and then 2 segments, erased at start and start + 512. A length of 0 erases
			/// nothing. The first non-ACK stops the loop, and its address goes into the error in
			/// hex.
			/// </summary>
			protected Result eraseBSLDataSegment(uint startAddress, uint length)
			{
				Result result = Result.OK;
				
				int setteingSegmentLength = (int)(length / BSL430Lib.BSL_MAINMEMORY_SEGMENT_SIZE);
				if(length > (setteingSegmentLength * BSL430Lib.BSL_MAINMEMORY_SEGMENT_SIZE))  {
					setteingSegmentLength++;
				}
				
				uint address = startAddress;
				for(int i = 0; i < setteingSegmentLength; i++) 
				{
					byte bslCommand = BSL430Lib.BSL_eraseSegment(address);
					if(bslCommand != BSL430Lib.BSL_ACK) 
					{
						result = new Result(Result.Code.BSL_DataSegmentEraseError, address.ToString("X4"));
						break;
					}
					address += BSL430Lib.BSL_MAINMEMORY_SEGMENT_SIZE;
				}
				
				return result;
			}

			/// <summary>
			/// Prepares ROM_READ under appFolderPath and removes any earlier dump, ignoring delete
			/// errors. It then has BSL_TX_TXT_File write the erased-and-written range to the text
			/// file.
			/// </summary>
			protected Result readDataFromBSL(out string readDataFilePath)
			{
				readDataFilePath = string.Empty;
				Result result = Result.OK;

				result = FileUtil.CreateDataFolder(this.appFolderPath, "ROM_READ");
				if(result.IsFailure) 
				{
					return result;
				}
				result = FileUtil.GetDataFilePath(this.appFolderPath, "ROM_READ", "ADDRESS_10000_DATA.txt", out readDataFilePath);
				if(result.IsFailure) 
				{
					return result;
				}
				if(System.IO.File.Exists(readDataFilePath)) 
				{
					try 
					{
						System.IO.File.Delete(readDataFilePath);
					}
					catch
					{}
				}

				uint startAddress = 0x010000;
				uint length       = 0x4400;
				uint bslCommand   = 0;
				bslCommand = BSL430Lib.BSL_TX_TXT_File(readDataFilePath, startAddress, length);
				if(bslCommand != BSL430Lib.BSL_ACK) 
				{
					return new Result(Result.Code.BSL_ReadDeviceToFileError);
				}
			
				return Result.OK;
			}

			/// <summary>
			/// Sends RESTART_CMD as text, and sends it a second time only if the first is
			/// acknowledged. The second reply is not checked, so only a non-ACK on the first send
			/// fails.
			/// </summary>
			protected Result restartFirmware()
			{
				uint bslCommand = 0;
				
				byte[] bslCode = System.Text.Encoding.ASCII.GetBytes(Firmware.RESTART_CMD + "\0");
				bslCommand = BSL430Lib.BSL_RX_TXT(ref bslCode[0], 1);
				if(bslCommand == BSL430Lib.BSL_ACK) 
				{
					bslCode = System.Text.Encoding.ASCII.GetBytes(Firmware.RESTART_CMD + "\0");
					bslCommand = BSL430Lib.BSL_RX_TXT(ref bslCode[0], 1);
				}
				else 
				{
					return new Result(Result.Code.BSL_FirmwareRestartError);
				}
				
				return Result.OK;
			}


			/// <summary>
			/// Waits 500 ms, then makes up to 30 polls, each 10 ms plus 400 ms while no boot loader
			/// is found. Once one appears it settles for 200 ms when FrmMain.PC_Standard is set,
			/// otherwise 5000 ms. If none appears it returns after about 12.8 s with no error, and
			/// the next initializeBSL reports BSL_ConnectionError.
			/// </summary>
			protected void usb_wait_loop()
			{
				System.Threading.Thread.Sleep(500);
				for(int i = 0; i < 30; i++) 
				{
					System.Threading.Thread.Sleep(10);
					// connect UBS if device found
					if(0 < BSL430Lib.BSL_NumOfUSBDevices(this.bslVendorID, this.bslDeviceID)) 
					{
						if(FrmMain.PC_Standard) 
						{
							System.Threading.Thread.Sleep(200);
							break;
						}
						else 
						{
							System.Threading.Thread.Sleep(5000);
							break;
						}
					}
					System.Threading.Thread.Sleep(400);
				}
			}
			
			/// <summary>
			/// Order of the 16 steps: switch to boot loader, wait for its USB IDs, connect, unlock,
			/// load the RAM loader, reconnect, unlock, erase and write the file, reconnect, read
			/// the range back, disconnect, compare with the source, reconnect and restart the
			/// firmware. Each failed step returns at once, leaving recovery to SendSettingFile.
			/// </summary>
			protected Result sendSettingFile(string filePath)
			{
				Result    result = Result.OK;

				//データモードへの切り替え
				this.raiseProgressNotifyEvent(16, 0);
				LAFirmwareAccessor accessor = new LAFirmwareAccessor(this.usbHid);
				result = accessor.SwitchToBSLMode();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 1);
				
				int waitCount = 0;
				do 
				{
					System.Threading.Thread.Sleep(10);
					// The count is checked before the device is polled again, so the 1001st pass
					// returns Timeout even if the device has just appeared.
					if(BSL_WAIT_NUM < ++waitCount) 
					{
						return new Result(Result.Code.Timeout);
					}
				} while(0u >= BSL430Lib.BSL_NumOfUSBDevices(this.bslVendorID, this.bslDeviceID));
				this.raiseProgressNotifyEvent(16, 2);
				
				result = this.initializeBSL();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 3);
				
				result = this.unlockBSLPassword(this.bslPassword);
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 4);
				
				result = this.bootRAMBSL();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 5);
				
				//RAM_BSLへ切り替え
				BSL430Lib.BSL_close_BSL();
				this.usb_wait_loop();
				this.raiseProgressNotifyEvent(16, 6);
				
				result = this.initializeBSL();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 7);

				result = this.unlockBSLPassword(this.bslPassword);
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 8);
				
								
				result = this.rewriteBSLDataSegment(filePath);
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 9);
				
				//RAM_BSLへ切り替え(データ更新につき再起動)
				BSL430Lib.BSL_close_BSL();
				this.usb_wait_loop();
				this.raiseProgressNotifyEvent(16, 10);
				
				// No unlock follows this connection; the read-back runs without sending the
				// password again.
				result = this.initializeBSL();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 11);

				string readDataFilePath = string.Empty;
				result = this.readDataFromBSL(out readDataFilePath);
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 12);

				BSL430Lib.BSL_close_BSL();
				this.usb_wait_loop();
				this.raiseProgressNotifyEvent(16, 13);
				
				bool isSameData = false;
				// A readable but different dump gives BSL_DataFileMismatch, so the firmware is not
				// restarted on that path.
				result = TransferDataFile.CompareLATextFile(filePath, readDataFilePath, out isSameData);
				if(result.IsFailure) 
				{
					return result;
				}
				else
				{
					if(!isSameData) 
					{
						return new Result(Result.Code.BSL_DataFileMismatch);
					}
				}
				this.raiseProgressNotifyEvent(16, 14);

				result = this.initializeBSL();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 15);

				result = this.restartFirmware();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(16, 16);

				BSL430Lib.BSL_close_BSL();
				System.Threading.Thread.Sleep(500);

				return result;
			}
			
			/// <summary>
			/// Runs the first half of sendSettingFile without the write. After the RAM loader
			/// restarts, it reads the range into the ROM_READ text file, converts that file into
			/// filePath, and then restarts the firmware, in 12 reported steps.
			/// </summary>
			protected Result saveSettingDataFile(string filePath)
			{
				Result    result = Result.OK;
				
				//データモードへの切り替え
				this.raiseProgressNotifyEvent(12, 0);
				LAFirmwareAccessor accessor = new LAFirmwareAccessor(this.usbHid);
				result = accessor.SwitchToBSLMode();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(12, 1);

				int waitCount = 0;
				do 
				{
					System.Threading.Thread.Sleep(10);
					if(BSL_WAIT_NUM < ++waitCount) 
					{
						return new Result(Result.Code.Timeout);
					}
				} while(0u >= BSL430Lib.BSL_NumOfUSBDevices(this.bslVendorID, this.bslDeviceID));
				this.raiseProgressNotifyEvent(12, 2);

				result = this.initializeBSL();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(12, 3);

				result = this.unlockBSLPassword(this.bslPassword);
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(12, 4);

				result = this.bootRAMBSL();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(12, 5);

				//RAM_BSLへ切り替え
				BSL430Lib.BSL_close_BSL();
				this.usb_wait_loop();
				this.raiseProgressNotifyEvent(12, 6);

				result = this.initializeBSL();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(12, 7);

				string readDataFilePath = string.Empty;
				result = this.readDataFromBSL(out readDataFilePath);
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(12, 8);
				
				BSL430Lib.BSL_close_BSL();
				this.usb_wait_loop();
				this.raiseProgressNotifyEvent(12, 9);
				
				// Runs after the boot loader is closed, so the conversion works only on the local
				// dump file.
				result = TransferDataFile.ConvertTextFileToDataFile(readDataFilePath, filePath);
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(12, 10);
				
				result = this.initializeBSL();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(12, 11);
				
				result = this.restartFirmware();
				if(result.IsFailure) 
				{
					return result;
				}
				this.raiseProgressNotifyEvent(12, 12);

				BSL430Lib.BSL_close_BSL();
				System.Threading.Thread.Sleep(500);

				return result;
			}
			
			protected void raiseProgressNotifyEvent(int totalSteps, int currentStep) 
			{
				if(this.ProgressNotifyEvent != null) 
				{
					this.ProgressNotifyEvent(this, new ProgressNotifyEventArgs(totalSteps, currentStep));
				}
			}

			protected void raiseCompleteEvent(Result result) 
			{
				if(this.CompleteEvent != null) 
				{
					this.CompleteEvent(this, new CompleteEventArgs(result));
				}
			}
			
			/// <summary>
			/// The start address is everything after the first character of
			/// Firmware.BSL_PASSWORD_AREA, parsed as hex. The block declares 32 bytes over a zeroed
			/// 0x2800-byte buffer. With isInit false the password is copied to the front; a
			/// password longer than the buffer throws. With isInit true, bytes 0 to 31 become 0xFF,
			/// bytes 32 to 34 stay 0 and the rest become 0xCC.
			/// </summary>
			private bool createVectorData(ref BSL430Lib.DataBlock dataBlock, byte[] password, bool isInit)
			{
				string startAddress = Firmware.BSL_PASSWORD_AREA.Substring(1);
				dataBlock.startAddr = uint.Parse(startAddress, System.Globalization.NumberStyles.HexNumber);
				dataBlock.numberOfBytes = 32;
				UInt32 stringMaxSize = 0x2800;
				dataBlock.data = new byte[stringMaxSize];
				if(isInit == true) 
				{
					for(int i=0; i < dataBlock.data.Length; i++)
					{
						if(i < VECTOR_CLEAR_NUM)
						{
							dataBlock.data[i] = 0xFF;
						}
						else if(i >= 35)
						{
							dataBlock.data[i] = 0xCC;
						}
					}
					
				}
				else 
				{
					for(int i=0; i < password.Length; i++)
					{
						dataBlock.data[i] = password[i];
					}
				}
				return true;
			}
		}
	}
}
