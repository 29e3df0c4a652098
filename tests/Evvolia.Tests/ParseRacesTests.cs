/*
 * Checks that race data read from a clock is split into liberation codes and clocked pigeons. The
 * first test uploads liberation sets, fills the clock's clockings file through State and reads the
 * version, and only then downloads the race to races.txt and parses it with the version's third
 * and fourth fields. The second test parses lines directly with fixed version values.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Evvolia.Tests
{
    public class ParseRacesTests : ClockFolder
    {
        [Fact]
        public void RaceDownloadAfterClockingsParsesIntoRingsAndTimes()
        {
            SynchroniseClock.getInstance().UploadLiberationPointSets(new List<string> { "I0010705Ulm         42", "I0021405Lyon        43" });
            State("clockings.txt",
                "R 02 140526063000 140526183005 140526183007",
                "P 02 1532141405 Z  GB20  GB054321C0000000000\u2018",
                "P 02 1545141405 Z  GB21  GB012345H0004A3F2C1B");
            string[] version = UniCommunication.getInstance().getVersionCommand();

            // 0 is the result expected from a download that wrote races.txt.
            Assert.Equal(0, UniCommunication.uniDownloadRaceData("races.txt"));
            RaceClock race = ParseRaces.getInstance().parseRace(File.ReadAllLines("races.txt"), version[2], version[3]);

            // Two sets were uploaded, yet a single liberation code is expected, carrying the date,
            // abbreviation and code of the second set.
            RaceLibCode lib = Assert.Single(race.Racelibcode);
            Assert.Equal(new[] { "14.05", "Lyon", "43", "140526063000", "140526183005", "140526183007" },
                new[] { lib.LiberationDate, lib.Abbrivation, lib.LiberationCode, lib.RaceSynchTime, lib.TimeMasterClock, lib.TimeModuleClock });
            // Each pigeon's fields are joined with spaces in the order association, birth year,
            // letter, number, sex, clocking time and colour.
            Assert.Equal(new[] { "GB 20 GB 054321 1 1532141405 \u2018", "GB 21 GB 012345 0 1545141405 B" },
                lib.RacePigeon.ConvertAll(p => string.Join(" ", p.Association, p.GebJahr, p.Regletter, p.Regnumber, p.Sex, p.ClockingTime, p.Color)));
        }

        [Fact]
        public void BlankLineInTheRaceDataIsNoPigeon()
        {
            string[] lines = {
                "  GBAB00123        070526063000070526183005070526183007   07.05 Ulm          42R",
                "  GB21  GB012345H0004A3F2C1B1532070705",
                "" };
            RaceClock race = ParseRaces.getInstance().parseRace(lines, "123456", "E");
            Assert.Equal("1532070705", Assert.Single(Assert.Single(race.Racelibcode).RacePigeon).ClockingTime);
        }
    }
}
