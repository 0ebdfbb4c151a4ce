using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace ScopeImitateModule.Tests
{
    public class ConverterTests
    {
        /// <summary>Output code of a sample that lies on the Y scale centre.</summary>
        internal const long Centre = 2097152;

        /// <summary>
        /// A pixel file (665 x 497 per channel) whose every column has one hit, in the row rowOf gives.
        /// </summary>
        internal static string PixelText(params Tuple<string, Func<int, int>>[] channels)
        {
            var text = new StringBuilder();
            foreach (var channel in channels)
            {
                text.Append(channel.Item1).Append('\n');
                for (int y = 0; y < 497; y++)
                {
                    for (int x = 0; x < 665; x++)
                    {
                        text.Append(x == 0 ? "" : " ").Append(channel.Item2(x) == y ? '1' : '0');
                    }
                    text.Append('\n');
                }
            }
            return text.ToString();
        }

        [Fact]
        public void PixelConversionCopiesChannelAToAMissingCAndWrapsTheSkew()
        {
            var converter = new PixelSamplingConverter(new AppParameters(null) { OptionNo_PrecisionTimeBase = 24 });
            // Channel A: column 654 hits row 400 (below the centre), the others row 100.
            Func<int, int> rowOf = x => x == 654 ? 400 : 100;
            string text = PixelText(Tuple.Create("CH A", rowOf), Tuple.Create("CH B", rowOf));
            using (var reader = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(text))))
            {
                converter.ImportScopeResultFile(reader);
            }

            var samples = new long[665];
            converter.ConvertPixelToSampling(PixelSamplingConverter.PixelCh.C, 665, 0, 0, 500, 250, 10,
                ref samples, false, PixelSamplingConverter.Port.Port1);

            // With a skew of 10, sample i reads column i - 10, wrapped by 664: samples 0 and 664 read 654.
            Assert.True(samples[0] < Centre);
            Assert.True(samples[1] > Centre);
            Assert.True(samples[663] > Centre);
            Assert.True(samples[664] < Centre);
        }

        [Fact]
        public void ColumnWithTwoEqualRowsGivesEachRowAboutHalfTheSamples()
        {
            var converter = new PixelSamplingConverter(new AppParameters(null) { OptionNo_PrecisionTimeBase = 24 });
            // Every column of channel A hits row 100 (above the centre) and row 400 (below it) once.
            string[] lines = PixelText(Tuple.Create("CH A", (Func<int, int>)(x => 100))).Split('\n');
            lines[1 + 400] = lines[1 + 100];
            using (var reader = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(string.Join("\n", lines)))))
            {
                converter.ImportScopeResultFile(reader);
            }

            var samples = new long[665];
            converter.ConvertPixelToSampling(PixelSamplingConverter.PixelCh.A, 665, 0, 0, 500, 250, 0,
                ref samples, false, PixelSamplingConverter.Port.Port1);

            Assert.InRange(samples.Count(sample => sample > Centre), 665 * 2 / 5, 665 * 3 / 5);
        }

        [Fact]
        public void OptionNumbersRoundTripThroughTheirSavedText()
        {
            Assert.Equal("None", AppMain.ConvertOptionNoToString(0));
            Assert.Equal("Option-22", AppMain.ConvertOptionNoToString(22));
            Assert.Equal(5, AppMain.ConvertStringToOptionNo(AppMain.ConvertOptionNoToString(5)));
            Assert.Equal(0, AppMain.ConvertStringToOptionNo("None"));
            Assert.Equal(0, AppMain.ConvertStringToOptionNo(null));
            Assert.Equal(0, AppMain.ConvertStringToOptionNo("Option-300"));
        }
    }
}
