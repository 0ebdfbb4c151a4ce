/*
 * Scans each device instance under one USB vendor/product key in HKLM's enumeration tree and
 * clears bit 0x4 of its "ConfigData" value under "Device Parameters". A device is changed only if
 * its LocationInformation splits into exactly two dot-separated parts and the second contains
 * "#0003". A missing key or value skips that device, and most skips print a console line. Opening
 * the parameters key writable needs write rights on HKLM.
 */
using Microsoft.Win32;
using System.IO;

namespace FTDIVCPUpdater
{
    static class FTDIVCPWriter
    {
        public static void Write()
        {
            var vidpidKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB\VID_0403&PID_6001", false);
            if (vidpidKey == null)
            {
                System.Console.WriteLine(@"Not exists VID_0403&PID_6001");
                return;
            }
            foreach (var subkeyName in vidpidKey.GetSubKeyNames())
            {
                // Path.Combine joins with a backslash on Windows, which gives a valid registry
                // subkey path.
                var deviceKeyName = Path.Combine(@"SYSTEM\CurrentControlSet\Enum\USB\VID_0403&PID_6001", subkeyName);
                var deviceKey = Registry.LocalMachine.OpenSubKey(deviceKeyName, false);
                if (deviceKey == null)
                {
                    System.Console.WriteLine(@"{0}: Excluded device (Device Parameters)", subkeyName);
                    continue;
                }
                var locationInformation = deviceKey.GetValue("LocationInformation") as string;
                if (string.IsNullOrEmpty(locationInformation))
                {
                    System.Console.WriteLine(@"{0}: Excluded device (LocationInformation)", subkeyName);
                    continue;
                }
                // Tracing "A.B#0003" gives ["A", "B#0003"], which passes both checks; "A" alone or
                // "A.B.C" fails the length check.
                var split = locationInformation.Split(new string[] { "." }, System.StringSplitOptions.RemoveEmptyEntries);
                if (split.Length != 2)
                {
                    System.Console.WriteLine(@"{0}: Excluded device (LocationInformation, Iligal Value)", subkeyName);
                    continue;
                }
                // Devices at other locations are skipped without a message.
                if (!split[1].Contains("#0003"))
                {
                    continue;
                }
                var parametersKeyName = Path.Combine(deviceKeyName, "Device Parameters");
                // Opened writable because ConfigData is rewritten below.
                var deviceParametersKey = Registry.LocalMachine.OpenSubKey(parametersKeyName, true);
                if (deviceParametersKey == null)
                {
                    System.Console.WriteLine(@"{0}: Excluded device (Device Parameters)", subkeyName);
                    continue;
                }
                var controlKeyName = Path.Combine(deviceKeyName, "Control");
                // Only the presence of Control is checked; nothing in it is read.
                var deviceControlKey = Registry.LocalMachine.OpenSubKey(controlKeyName);
                if (deviceControlKey == null)
                {
                    System.Console.WriteLine(@"{0}: Excluded device (Control)", subkeyName);
                    continue;
                }
                var memValue = deviceParametersKey.GetValue("ConfigData");
                if (memValue == null)
                {
                    System.Console.WriteLine(@"{0}: Excluded device (ConfigData)", subkeyName);
                    continue;
                }
                // A REG_DWORD comes back as int; any other value type makes this cast throw.
                var fv_cmdvalue = (int)memValue;
                if ((fv_cmdvalue & 0x00000004) == 0)
                {
                    System.Console.WriteLine(@"{0}: {1} (No Change)", subkeyName, fv_cmdvalue);
                    continue;
                }
                // Example: 15 (0xF) becomes 11 (0xB); other bits are kept.
                var fv_cmdvalue_new = fv_cmdvalue & (~0x00000004);
                System.Console.WriteLine(@"{0}: {1} => {2}", subkeyName, fv_cmdvalue, fv_cmdvalue_new);
                // Passing an int stores the value as REG_DWORD.
                deviceParametersKey.SetValue("ConfigData", fv_cmdvalue_new);
            }
        }
    }
}
