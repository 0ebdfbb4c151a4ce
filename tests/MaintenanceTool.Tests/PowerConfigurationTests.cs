using System.Windows.Forms;
using Xunit;

namespace MaintenanceTool.Tests
{
    public class PowerConfigurationTests
    {
        [Fact]
        public void OkWritesTheFlagAndReadsItBack()
        {
            Communication com = Communication.getInstance(false);
            // The flag starts false, so the box starts unchecked and the read-back shows the
            // change OK wrote.
            Assert.True(com.SetMainframeACPower(false));
            try
            {
                using (var form = new PowerConfiguration())
                {
                    var power = (CheckBox)form.Controls.Find("checkBoxPower", true)[0];
                    Assert.False(power.Checked);
                    form.Show();
                    power.Checked = true;
                    ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick();

                    // OK hides the form, and the box keeps its value.
                    Assert.False(form.Visible);
                    Assert.True(power.Checked);
                }
                Assert.True(com.GetMainframeACPower(out bool read));
                Assert.True(read);
            }
            finally
            {
                // The shared instance is released even when an assertion fails.
                Communication.disInstance();
            }
        }
    }
}
