using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Xunit;

namespace MaintenanceTool.Tests
{
    public class LicenseTests
    {
        private static LicenseFile Read(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            LicenseFile license = new LicenseFile();
            // A failed read fails the test here, so callers always get a parsed license.
            Assert.True(license.ReadLicenseFile(path));
            File.Delete(path);
            return license;
        }

        [Fact]
        public void LicenseFileKeyIsRefused()
        {
            LicenseFile license = Read("[OptionLicense]\r\nOption=024\r\nSerialNumber=6200001234\r\nKey=0123456789ABCDEF\r\n");

            Assert.Equal("6200001234", license.serial);
            // The serial is parsed, yet the key is still refused.
            Assert.False(license.ValidateParameter());
        }

        [Fact]
        public void LicenseFileWithoutKeyOrWithBadOptionIsRefused()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "[OptionLicense]\r\nOption=024\r\nSerialNumber=6200001234\r\n");
            // With no Key line the read fails, and so does a read of a file that is not there.
            Assert.False(new LicenseFile().ReadLicenseFile(path));
            Assert.False(new LicenseFile().ReadLicenseFile(path + ".missing"));
            File.Delete(path);

            // The option is written as 24 and not 024, and the file is refused.
            Assert.False(Read("[OptionLicense]\r\nOption=24\r\nSerialNumber=1\r\nKey=K\r\n").ValidateParameter());
        }

        [Theory]
        [InlineData(OptionDefinition.boardName.Scope, new byte[] { 22 }, "024", "", true)]
        [InlineData(OptionDefinition.boardName.Scope, new byte[] { 20 }, "021", "", false)]      // exclusive
        [InlineData(OptionDefinition.boardName.Scope, new byte[] { 20 }, "021", "020", true)]    // removed first
        [InlineData(OptionDefinition.boardName.Scope, new byte[] { 20, 54 }, "058", "", false)]  // 054 and 058
        [InlineData(OptionDefinition.boardName.Scope, new byte[] { 20, 24 }, "024", "", false)]  // duplicate
        [InlineData(OptionDefinition.boardName.Scope, new byte[] { }, "024", "", false)]         // one type needed
        [InlineData(OptionDefinition.boardName.BERT, new byte[] { 11 }, "093", "", true)]
        [InlineData(OptionDefinition.boardName.BERT, new byte[] { }, "093", "", false)]          // prerequisite
        public void OptionRulesDecideTheWrittenOptions(OptionDefinition.boardName board, byte[] boardOptions, string add, string remove, bool ok)
        {
            LicenseFile licenseFile = Read("[OptionLicense]\r\nOption=" + add + "\r\nOptionOff=" + remove + "\r\nSerialNumber=1\r\nKey=K\r\n");
            // The key is refused here, but the options are sorted to their boards before that check.
            licenseFile.ValidateParameter();
            // GetUninitializedObject skips the form's constructor, so no window is built, and only
            // licenseFile is set before CreateWriteVal runs.
            object form = FormatterServices.GetUninitializedObject(typeof(License));
            typeof(License).GetField("licenseFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, licenseFile);
            // Every board other than BERT is sent over the Scope connection.
            Communication.connection con = board == OptionDefinition.boardName.BERT ? Communication.connection.BERT : Communication.connection.Scope;
            object[] args = { con, boardOptions, null, board };

            bool result = (bool)typeof(License).GetMethod("CreateWriteVal", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

            Assert.Equal(ok, result);
        }
    }
}
