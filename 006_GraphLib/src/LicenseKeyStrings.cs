/*
 * Exposes a key string as a static read-only field; instances hold no state.
 */
namespace GraphLib
{
    public class LicenseKeyStrings
    {
        public static readonly string LightningChartUltimate = "LIGHTNINGCHART_LICENSE_KEY_PLACEHOLDER";

        public LicenseKeyStrings()
        {
        }
    }
}
