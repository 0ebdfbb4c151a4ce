using System;
using System.Collections.Generic;
using System.Linq;
using TDECQ_Assistant;
using Xunit;

public class ScopeUnitTests
{
    static ScopeUnitList Prepared(UnitCh measureCh, bool twoUnits)
    {
        // A null second address gives a single unit.
        ScopeUnitList units = Program.MakeUnitList("127.0.0.1", twoUnits ? "127.0.0.2" : null);
        units.ClearResults(new Settings { MeasureCh = measureCh });
        return units;
    }

    [Fact]
    public void OptionStringIsDecoded()
    {
        UnitOptions standard = new UnitOptions(DefaultSettings.OptionString_FirstUnit);
        // The default first-unit string gives four optical channels.
        Assert.Equal(4, standard.NumOfOptCh);
        Assert.True(standard.OptCh && standard.SmfInput && standard.Opt054 && standard.Opt055 && standard.Opt061 && standard.PAM4);
        Assert.False(standard.MmfInput || standard.Opt08x || standard.Opt024);

        UnitOptions mmf = new UnitOptions("OPT026,OPT024");
        // OPT026 with OPT024 gives one MMF channel. OPT084 with OPT022 gives two channels, both
        // SMF and MMF, and OPT021 alone gives two differential electrical channels.
        Assert.Equal(1, mmf.NumOfOptCh);
        Assert.True(mmf.MmfInput && mmf.Opt024);
        Assert.False(mmf.SmfInput);

        UnitOptions both = new UnitOptions("OPT084,OPT022");
        Assert.Equal(2, both.NumOfOptCh);
        Assert.True(both.SmfInput && both.MmfInput && both.Opt08x);

        UnitOptions electrical = new UnitOptions("OPT021");
        Assert.Equal(2, electrical.NumOfOptCh);
        Assert.True(electrical.DiffElecCh);
        Assert.False(electrical.OptCh || electrical.SmfInput || electrical.MmfInput);
    }

    [Fact]
    public void ChannelsAreNamedForOneAndTwoUnits()
    {
        ScopeUnitList one = Prepared(UnitCh.ALL, false);
        // One unit uses plain letters, and ALL is a choice but never a measured channel name.
        Assert.Equal(new[] { "A", "B", "C", "D", "ALL" }, one.MakeUnitChDictionary_ByConnectedUnit(true).Keys);
        Assert.Equal(new[] { "A", "B", "C", "D" }, one.AllMeasUnitChNames());
        Assert.Equal("C", one.UnitChTOUnitChannel(UnitCh.C).Name);

        ScopeUnitList two = Prepared(UnitCh.ALL, true);
        Dictionary<string, object> dictionary = two.MakeUnitChDictionary_ByConnectedUnit(true);
        // With two units each name is prefixed by its unit number, ALL comes last, and the first
        // eight keys are the measured names in the same order.
        Assert.Equal(new[] { "1A", "1B", "1C", "1D", "2A", "2B", "2C", "2D", "ALL" }, dictionary.Keys);
        Assert.Equal(UnitCh.C2, dictionary["2C"]);
        Assert.Equal(dictionary.Keys.Take(8), two.AllMeasUnitChNames());
        Assert.Equal(dictionary.Keys.Take(8), two.AllMeasUnitChannels().Select(c => c.Name));
        Assert.Equal(UnitCh.B2, two.MakeUnitChDictionary_ByUnitChNames(two.AllMeasUnitChNames())["2B"]);

        UnitChannel channel = two.UnitChTOUnitChannel(UnitCh.D2);
        Assert.Equal("2D", channel.Name);
        // UIndex counts from zero, so unit 2 gives 1.
        Assert.Equal(1, channel.UIndex);
        Assert.Equal("D", channel.ChName);
    }

    [Fact]
    public void SingleChannelUnitOffersOnlyBAndNoAll()
    {
        ScopeUnitList units = new ScopeUnitList { new ScopeUnit("127.0.0.1", "OPT023") };
        // OPT023 has one channel, named B, and with a single channel no ALL is offered.
        Assert.Equal(new[] { "B" }, units.MakeUnitChDictionary_ByConnectedUnit(true).Keys);
    }

    [Fact]
    public void ClearResultsEnablesTheUnitOfTheMeasuredChannel()
    {
        ScopeUnitList units = Prepared(UnitCh.B2, true);
        // Measuring B2 enables only the second unit, as its own channel B. TapCalcFailed holds one
        // entry per measured channel: 1 here, 4 with ALL.
        Assert.False(units[0].MeasureEnabled);
        Assert.True(units[1].MeasureEnabled);
        Assert.Equal(UnitCh.B, units[1].MeasureCh);
        Assert.Equal(new[] { "2B" }, units[1].MeasUnitChannels().Select(c => c.Name));
        Assert.Single(units[1].TapCalcFailed);

        units.ClearResults(new Settings { MeasureCh = UnitCh.ALL });
        Assert.True(units[0].MeasureEnabled && units[1].MeasureEnabled);
        Assert.Equal(4, units[0].TapCalcFailed.Length);
        Assert.False(units[1].ExistResults);
    }

    [Fact]
    public void ResultsAndTapsAreKeptPerChannel()
    {
        ScopeUnit unit = Prepared(UnitCh.ALL, true)[1];
        // Taps are asked for but kept in Taps and never in Results, with TapsCount entries.
        unit.InitializeResults(new List<MeasParam> { MeasParam.TDECQ, MeasParam.Taps }, 2);
        Assert.True(unit.IsResultsInitialized);
        Assert.False(unit.Results.ContainsKey(MeasParam.Taps));
        Assert.Equal(2, unit.TapsCount);

        unit.Results[MeasParam.TDECQ].Add(new[] { 1.0, 2.0, 3.0, 4.0 });
        unit.Results[MeasParam.TDECQ].Add(new[] { 5.0, 6.0, 7.0, 8.0 });
        unit.Taps[1].Add(new[] { 0.1, 0.2, 0.3, 0.4 });
        // Each Add is one repetition with one value per channel: 2C is index 2, giving 3.0 and
        // 7.0. The current result is the last added, so 2D gives 8.0.
        Assert.Equal(new[] { 3.0, 7.0 }, unit.ResultsOf(MeasParam.TDECQ, "2C"));
        Assert.Equal(8.0, unit.CurrentResultOf(MeasParam.TDECQ, "2D"));
        Assert.Equal(0.2, unit.CurrentTapOf(1, "2B"));
        Assert.Equal(new[] { 0.1 }, unit.TapsOf(1, "2A"));
        // The channel index ignores the unit, so C is 2.
        Assert.Equal(2, unit.MeasChIndexFor(new UnitChannel("C")));
    }

    [Fact]
    public void InvalidChannelsAndEmptyListsThrow()
    {
        // ALL names no single channel, with one unit or two.
        Assert.Throws<Exception>(() => Prepared(UnitCh.ALL, true).UnitChTOUnitChannel(UnitCh.ALL));
        Assert.Throws<Exception>(() => Prepared(UnitCh.ALL, false).UnitChTOUnitChannel(UnitCh.ALL));

        ScopeUnitList empty = new ScopeUnitList();
        Assert.Throws<Exception>(() => empty.AllMeasUnitChNames());
        Assert.Throws<Exception>(() => empty.MakeUnitChDictionary_ByConnectedUnit(true));
        Assert.Throws<Exception>(() => empty.UnitChTOUnitChannel(UnitCh.A));
        // On an empty list, ClearResults throws ArgumentOutOfRangeException rather than Exception.
        Assert.Throws<ArgumentOutOfRangeException>(() => empty.ClearResults(new Settings()));

        ScopeUnitList noChannels = new ScopeUnitList { new ScopeUnit("127.0.0.1", "OPT061") };
        // A unit whose options give no channel throws with message "0".
        Assert.Equal("0", Assert.Throws<Exception>(() => noChannels.ClearResults(new Settings { MeasureCh = UnitCh.ALL })).Message);
    }
}
