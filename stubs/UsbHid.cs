/*
 * STAND-IN for the LA6 firmware's USB HID connection: it talks to the simulated LA6 in
 * stubs/BSL430/bsl430.c (libBSL430.so, the same library that stands in for BSL430.dll), so the
 * firmware reports and the bootloader calls reach one device. The device takes a report at once,
 * so Send never waits; Receive waits while no reply is pending, until StopCommunication. An open
 * handle outlives a visit to the bootloader: no device-change message reaches the program on Mono,
 * so nothing opens it again.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace LADataEditor.Util
{
	public class UsbHid : IDisposable
	{
		private const string DeviceLib = "BSL430.dll";
		private const int REPORT_SIZE = 60;

		[DllImport(DeviceLib, CallingConvention = CallingConvention.Cdecl)]
		private static extern int LA6_hid_open(UInt16 vendorId, UInt16 productId);

		[DllImport(DeviceLib, CallingConvention = CallingConvention.Cdecl)]
		private static extern int LA6_hid_write(byte[] report, int size);

		[DllImport(DeviceLib, CallingConvention = CallingConvention.Cdecl)]
		private static extern int LA6_hid_read([Out] byte[] report, int size);

		private readonly object sync = new object();
		private bool stopRequested;
		private volatile bool opened;

		public bool Open(UInt16 vendorId, UInt16 productId)
		{
			this.opened = LA6_hid_open(vendorId, productId) != 0;
			return this.opened;
		}

		public void Close()
		{
			this.opened = false;
		}

		public void Dispose()
		{
			this.Close();
		}

		public int GetTxSize()
		{
			return REPORT_SIZE;
		}

		public bool Send(byte[] data, int size)
		{
			return this.opened && LA6_hid_write(data, Math.Min(size, data.Length)) != 0;
		}

		public bool Receive(out byte[] data)
		{
			byte[] report = new byte[REPORT_SIZE];
			data = null;
			lock(this.sync)
			{
				this.stopRequested = false;
				while(!this.opened || LA6_hid_read(report, report.Length) == 0)
				{
					if(this.stopRequested || !this.opened)
					{
						return false;
					}
					Monitor.Wait(this.sync, 100);
				}
			}
			data = report;
			return true;
		}

		public void StopCommunication()
		{
			lock(this.sync)
			{
				this.stopRequested = true;
				Monitor.PulseAll(this.sync);
			}
		}
	}
}
