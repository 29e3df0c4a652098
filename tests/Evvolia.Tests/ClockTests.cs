/*
 * Tests the clock driver and the synchronisation helpers directly, without the window. ClockFolder
 * gives each test its own clock folder and working directory, points the driver at the clock
 * folder through an environment variable and opens the port in its constructor. Dispose undoes
 * each of those steps, closing the port before the folder is deleted. The tests write the clock's
 * state with State and read it back through the version reply, the admin data round trip and the
 * synchronisation id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Evvolia.Tests
{
    /// <summary>
    /// Gives each test its own clock (the stand-in's state folder, EVVOLIA_CLOCK_DIR) and its own
    /// working directory, where the program writes the files it hands to the driver.
    /// </summary>
    public abstract class ClockFolder : IDisposable
    {
        /// <summary>
        /// A new GUID in the folder name keeps tests from sharing clock state.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "evvolia-clock-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured as the instance is built, before the constructor changes it, so Dispose can
        /// restore it.
        /// </summary>
        private readonly string oldDir = Directory.GetCurrentDirectory();

        protected ClockFolder()
        {
            Directory.CreateDirectory(Path.Combine(dir, "clock"));
            Directory.CreateDirectory(Path.Combine(dir, "work"));
            Environment.SetEnvironmentVariable("EVVOLIA_CLOCK_DIR", Path.Combine(dir, "clock"));
            Directory.SetCurrentDirectory(Path.Combine(dir, "work"));
            // The base station's port, as the program opens it at its start.
            UniCommunication.uniOpenComms(3);
        }

        public void Dispose()
        {
            UniCommunication.uniCloseComms();
            Directory.SetCurrentDirectory(oldDir);
            Environment.SetEnvironmentVariable("EVVOLIA_CLOCK_DIR", null);
            // Reset so that a port found in one test does not carry over into the next.
            Setup.getInstance().FoundComport = false;
            Directory.Delete(dir, true);
        }

        /// <summary>Writes a file of the clock's state, as a person edits it.</summary>
        protected void State(string file, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(dir, "clock", file), lines);
        }
    }

    public class ClockTests : ClockFolder
    {
        [Fact]
        public void VersionReplyGivesSerialAndCountryOfTheClockInTheBase()
        {
            // In the version reply, index 2 holds the serial and index 3 the country.
            State("clock.conf", "serial=987654", "country=A");
            string[] version = UniCommunication.getInstance().getVersionCommand();
            Assert.Equal("987654", version[2]);
            Assert.Equal("A", version[3]);

            State("clock.conf", "serial=987654", "country=A", "clock=0");
            // clock=0 means no clock is in the base, and the serial then reads "0".
            Assert.Equal("0", UniCommunication.getInstance().getVersionCommand()[2]);
        }

        [Fact]
        public void UploadedAdminDataComesBackUnchangedAndMovesTheSyncCounter()
        {
            // The last ring ends in a non-ASCII character, and the round trip must return that
            // unchanged as well.
            List<string> admin = new List<string> {
                "S1LS1 4AB   Leeds               AA",
                "S2High Street 1       0113 4960000  ",
                "S3RPRAAB00123John Smith          5323451234567",
                "Z  GB21  GB012345H0004A3F2C1B",
                "Z  GB20  GB054321C0000000000\u2018" };
            string counter = UniCommunication.getInstance().getVersionCommand()[7];

            // The upload returns 0 on success and moves the counter at index 7 of the version
            // reply.
            Assert.Equal(0, SynchroniseClock.getInstance().UploadAdministrationData(admin));

            Assert.NotEqual(counter, UniCommunication.getInstance().getVersionCommand()[7]);
            Assert.Equal(admin, SynchroniseClock.getInstance().DownloadAdministrationData());
        }

        [Fact]
        public void SyncIdHashesTheSortedDistinctRingsWithoutChips()
        {
            List<string> admin = new List<string> { "S1", "S2", "S3",
                "ZB21001234567H0000000001A", "ZB21001230001 0000000002B", "ZB20009990002W0000000003C", "ZB21001234567H0000000001A" };
            // Each ring loses its ten-character chip, the repeated first ring is dropped and the
            // rest sort ascending. The character after the ring number appears as the expected
            // strings show: blank becomes C and W becomes H. The S lines come first, unchanged.
            byte[] md5 = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("S1S2S3" + "ZB21001230001CB" + "ZB20009990002HC" + "ZB21001234567HA"));

            // Only the first 15 of the 16 digest bytes are used, written as 30 hex digits without
            // dashes.
            Assert.Equal(BitConverter.ToString(md5, 0, 15).Replace("-", ""), SynchroniseClock.getInstance().getSychID(admin));
        }
    }
}
