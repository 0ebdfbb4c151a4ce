using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace FTDIVCPUpdater.Tests
{
    // Writes device keys into Mono's file-backed registry and removes them afterwards.
    public class FTDIVCPWriterTests : IDisposable
    {
        const string UsbKey = @"SYSTEM\CurrentControlSet\Enum\USB";
        const string VendorKey = UsbKey + @"\VID_0403&PID_6001";

        static void AddDevice(string name, string location, int? configData)
        {
            using (var device = Registry.LocalMachine.CreateSubKey(VendorKey + @"\" + name))
            {
                if (location != null)
                    device.SetValue("LocationInformation", location);
                device.CreateSubKey("Control").Close();
                using (var parameters = device.CreateSubKey("Device Parameters"))
                    if (configData.HasValue)
                        parameters.SetValue("ConfigData", configData.Value);
            }
        }

        /// <summary>
        /// Throws if the device or its Device Parameters key is missing, which fails the test.
        /// </summary>
        static int ConfigData(string name)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(VendorKey + @"\" + name + @"\Device Parameters"))
                return (int)key.GetValue("ConfigData");
        }

        static string Run()
        {
            var output = new StringWriter();
            var original = Console.Out;
            Console.SetOut(output);
            try { FTDIVCPWriter.Write(); }
            finally { Console.SetOut(original); }
            // Lower-cased so the assertions match whatever casing the writer logs in.
            return output.ToString().ToLowerInvariant();
        }

        /// <summary>
        /// Runs after every test. xUnit makes a new instance per test, so each test starts with no
        /// vendor key. The false argument keeps a missing key from throwing.
        /// </summary>
        public void Dispose()
        {
            using (var usb = Registry.LocalMachine.OpenSubKey(UsbKey, true))
                usb?.DeleteSubKeyTree("VID_0403&PID_6001", false);
        }

        [Fact]
        public void ClearsBit4OfConfigDataForAPortOnHub3()
        {
            // Only the bit of value 4 is cleared: 7 (0b111) & ~4 = 3.
            AddDevice("dev1", "Port_#0001.Hub_#0003", 7);
            Assert.Contains("dev1: 7 => 3", Run());
            Assert.Equal(3, ConfigData("dev1"));
        }

        [Fact]
        public void LeavesExcludedAndAlreadyClearDevicesAlone()
        {
            AddDevice("nolocation", null, 7);
            AddDevice("threeparts", "Port_#0001.Hub_#0003.x", 7);
            // Devices on any hub but 3 are skipped without a log line.
            AddDevice("otherhub", "Port_#0001.Hub_#0002", 7);
            // 3 already has the bit of value 4 clear, so nothing is written.
            AddDevice("clear", "Port_#0002.Hub_#0003", 3);
            var log = Run();
            Assert.Contains("nolocation: excluded device (locationinformation)", log);
            Assert.Contains("threeparts: excluded device (locationinformation, iligal value)", log);
            Assert.DoesNotContain("otherhub", log);
            Assert.Contains("clear: 3 (no change)", log);
            Assert.Equal(7, ConfigData("nolocation"));
            Assert.Equal(7, ConfigData("threeparts"));
            Assert.Equal(7, ConfigData("otherhub"));
        }

        [Fact]
        public void SaysWhenTheVendorKeyIsMissing()
        {
            Assert.Contains("not exists vid_0403&pid_6001", Run());
        }
    }
}
