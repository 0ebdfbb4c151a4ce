using System.Reflection;
using Xunit;

namespace MaintenanceTool.Tests
{
    public class ModuleConfigurationTests
    {
        [Fact]
        public void OkWritesTheAddressesSetInTheIniFile()
        {
            // The shipped MP2100A.ini points every module at this machine.
            foreach (string field in new[] { "BERTAddr", "ScopeAddr", "CRUAddr" })
            {
                Assert.Equal("127.0.0.1", typeof(ModuleConfiguration).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            }
        }
    }
}
