using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using LADataEditor.Device;
using LADataEditor.Files;
using LADataEditor.Util;
using Xunit;

namespace LADataEditor.Tests
{
    // Drives FlashWriterUSB against the device stand-in (stubs/), with its flash in a temp file.
    public class DeviceTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Writer writer = new Writer();
        private readonly List<int> steps = new List<int>();
        private readonly ManualResetEventSlim done = new ManualResetEventSlim();
        private Result result;

        // The stand-in reads LA6_FLASH_FILE once, at its first use in the process: a blank device.
        static DeviceTests()
        {
            string flash = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Environment.SetEnvironmentVariable("LA6_FLASH_FILE", flash);
            AppDomain.CurrentDomain.DomainUnload += (s, e) => File.Delete(flash);
        }

        public DeviceTests()
        {
            Directory.CreateDirectory(dir);
            writer.UpdateConnectionStatus();
            Assert.Equal(ConnectionStatus.Firmware, writer.ConnectionStatus);
            Assert.True(writer.OpenForTest().IsSuccess);
            writer.ProgressNotifyEvent += (s, e) => steps.Add(e.CurrentStep);
            writer.SendCompleteEvent += (s, e) => { result = e.Result; done.Set(); };
        }

        public void Dispose() { writer.Close(); Directory.Delete(dir, true); }

        private string P(string name) => Path.Combine(dir, name);

        // Open without its model query, whose settings file needs an entry assembly, which Mono
        // gives no test domain: it reads the device's bootloader password as Open does.
        private class Writer : FlashWriterUSB
        {
            public Result OpenForTest()
            {
                Assert.True(usbHid.Open(firmwareVendorID, firmwareDeviceID));
                return new LAFirmwareAccessor(usbHid).ReadBSLPassword(out bslPassword);
            }

            // restarts the device's firmware from its boot loader, as a job's last steps do
            public void RestartFirmware() => new Restarter(usbHid) { BSLVendorID = bslVendorID, BSLDeviceID = bslDeviceID, BSLPassword = bslPassword }.Restart();
        }

        private class Restarter : FlashWriterUSB.BSLAccessor
        {
            public Restarter(UsbHid usbHid) : base(usbHid) { }

            public void Restart()
            {
                Assert.True(initializeBSL().IsSuccess && unlockBSLPassword(bslPassword).IsSuccess && restartFirmware().IsSuccess);
                BSL430Lib.BSL_close_BSL();
            }
        }

        [DllImport("BSL430.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int LA6_playing_group();

        // Runs a send or receive job to its completion event and returns its result; steps holds its steps.
        private Result RunJob(Func<Result> start)
        {
            steps.Clear();
            done.Reset();
            Assert.True(start().IsSuccess);
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)));
            return result;
        }

        [Fact]
        public void SettingDataSentToTheDeviceIsReceivedBack()
        {
            var data = new SettingDataFile();
            data.SetDefault();
            byte[] dat = data.Save(P("tmp.dat"));
            Assert.True(TransferDataFile.CreateLATextFile(P("tmp.dat"), P("tmp_ti.txt")).IsSuccess);

            Result sent = RunJob(() => writer.SendSettingFile(P("tmp_ti.txt"), dir));
            Assert.True(sent.IsSuccess, sent.ErrorCode + " " + sent.Exception);
            Assert.Equal(Enumerable.Range(0, 17), steps);

            // The device is back in its firmware, and the same handle reads it.
            writer.UpdateConnectionStatus();
            Assert.Equal(ConnectionStatus.Firmware, writer.ConnectionStatus);
            Result received = RunJob(() => writer.SaveSettingDataFile(P("tmp.txt"), dir));
            Assert.True(received.IsSuccess, received.ErrorCode + " " + received.Exception);
            Assert.Equal(Enumerable.Range(0, 13), steps);
            Assert.Equal(dat, File.ReadAllBytes(P("tmp.txt")));
        }

        // The data read from the device cannot be written to the file asked for: the job fails, and
        // the device is back in its firmware.
        [Fact]
        public void ReceiveFailsWhenTheDataReadCannotBeWrittenToTheFile()
        {
            Result received = RunJob(() => writer.SaveSettingDataFile(P("missing/tmp.txt"), dir));
            Assert.Equal(Result.Code.Exception, received.ErrorCode);
            Assert.DoesNotContain(10, steps);
            writer.UpdateConnectionStatus();
            Assert.Equal(ConnectionStatus.Firmware, writer.ConnectionStatus);
        }

        // The cable is pulled just after the switch to the boot loader: each job ends with Timeout.
        [Fact]
        public void JobsEndWithTimeoutWhenTheBootLoaderNeverAppears()
        {
            writer.ProgressNotifyEvent += (s, e) => { if (e.CurrentStep == 1) Environment.SetEnvironmentVariable("LA6_UNPLUGGED", "1"); };
            var jobs = new Func<Result>[] { () => writer.SendSettingFile(P("tmp_ti.txt"), dir), () => writer.SaveSettingDataFile(P("tmp.txt"), dir) };
            foreach (var job in jobs)
            {
                try
                {
                    Assert.Equal(Result.Code.Timeout, RunJob(job).ErrorCode);
                    Assert.Equal(new[] { 0, 1 }, steps);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("LA6_UNPLUGGED", null);
                    writer.RestartFirmware();
                }
            }
        }

        [Fact]
        public void PreviewRequestMakesTheDevicePlayAndStopTheGroup()
        {
            Assert.True(writer.SendPreviewRequest(FlashWriterUSB.SendKind.Start, false, false, 1, false).IsSuccess);
            Assert.Equal(2, LA6_playing_group());
            Assert.True(writer.SendPreviewRequest(FlashWriterUSB.SendKind.Stop, false, false, 1, false).IsSuccess);
            Assert.Equal(0, LA6_playing_group());
        }
    }
}
