using System;
using System.Collections.Generic;
using System.IO;

namespace TDECQ_Assistant
{
    /// <summary>
    /// Console start in place of the lost main form. Arguments: [measured channel] [first unit's
    /// address] [second unit's address]; SCPI lines are then read from standard input.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            Settings settings = new Settings();
            if (args.Length > 0) settings.MeasureCh = (UnitCh)Enum.Parse(typeof(UnitCh), args[0], true);

            ScopeUnitList units = MakeUnitList(args.Length > 1 ? args[1] : DefaultSettings.IPAddress_FirstUnit,
                args.Length > 2 ? args[2] : null);
            units.ClearResults(settings);
            Console.WriteLine(string.Join(",", units.MakeUnitChDictionary_ByConnectedUnit(true).Keys));

            Directory.CreateDirectory(Constants.FolderPathLog);
            List<InstrumentSession> sessions = new List<InstrumentSession>();
            foreach (ScopeUnit unit in units)
            {
                if (!unit.MeasureEnabled) continue;
                InstrumentSession session = new InstrumentSession(unit.IPAddress);
                sessions.Add(session);
                session.CheckError();
                PrintError(session);
            }

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                foreach (InstrumentSession session in sessions)
                {
                    if (line.EndsWith("?")) Console.WriteLine(session.Query(line));
                    else session.Write(line);
                    PrintError(session);
                }
            }
            foreach (InstrumentSession session in sessions) session.Dispose();
        }

        static void PrintError(InstrumentSession session)
        {
            if (session.ErrorMessage == "") return;
            Console.WriteLine(session.ErrorMessage);
            session.ClearErrorMessage();
        }

        /// <summary>
        /// The second unit is added only when its address is given; with two units the unit names
        /// are "1" and "2", with one unit the name is empty, as ScopeUnitList names the channels.
        /// </summary>
        internal static ScopeUnitList MakeUnitList(string address1, string address2)
        {
            ScopeUnitList units = new ScopeUnitList();
            units.Add(new ScopeUnit(address1, DefaultSettings.OptionString_FirstUnit) { UnitName = "" });
            if (address2 != null)
            {
                units[0].UnitName = "1";
                units.Add(new ScopeUnit(address2, DefaultSettings.OptionString_SecondUnit) { UnitName = "2" });
            }
            return units;
        }
    }
}
