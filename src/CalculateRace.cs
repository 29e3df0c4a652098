/*
 * Turns the stored clock readings for one liberation point into a race result. SearchPigeon runs
 * one joined query for that point, builds a CalculatePigeon per row, tallies birds and distinct
 * members, and returns only birds clocked after liberation that have both readout times. Calculate
 * corrects each clocking for clock drift, derives flight time and velocity, and sorts the same
 * list fastest first. The counters are only ever increased, so repeated SearchPigeon calls on one
 * instance add up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;


namespace Evvolia
{
    /// <summary>
    /// Orders by Velocity descending so the fastest comes first; equal velocities compare as 0, and
    /// List.Sort does not keep their earlier order.
    /// </summary>
    class CalculateRaceComparer : IComparer<CalculatePigeon>
    {
        public int Compare(CalculatePigeon x, CalculatePigeon y)
        {
            if (x.Velocity > y.Velocity)
                return -1;
            else if (x.Velocity < y.Velocity)
                return 1;
            else
                return 0;
        }
    }

    class CalculateRace
    {
        private LiberationPoints lp;
        private int countMember;
        private int countBirds;
        private int countClockedBirds;

        public int getCountMember()
        {
            return this.countMember;
        }

        public int getCountBirds()
        {
            return this.countBirds;
        }

        public int getCountClockedBirds()
        {
            return this.countClockedBirds;
        }


        public CalculateRace(LiberationPoints lp)
        {
            this.lp = lp;
            this.countMember = 0;
            this.countBirds = 0;
            this.countClockedBirds = 0;
        }

        public List<CalculatePigeon> SearchPigeon()
        {
            // Single quotes are doubled because the value is pasted inside a quoted SQL literal
            // below; a null code becomes an empty string.
            string liberationCode = (this.lp.LiberationCode ?? "").Replace("'", "''");
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB(
                "Select r.Clock_ID, r.SyncTime, r.TimeMaster, r.TimeModul, rp.ID, rp.ClockingTime, ru.Abkuerzung, p.Geburtsjahr, p.RegistrationLetter, p.RegistrationNumber, p.sex, m.ID, m.Name, l.Miles, l.Yards, p.Notes " +
                "FROM LiberationPoints lp, Race r, RacePigeon rp, Pidgeon p, Clock cl, Member m, Rules ru, LiberationPoints_has_Member l " +
                "WHERE lp.ID = " + this.lp.id + " AND lp.ID = r.LiberationPoints_ID "
                    + "AND r.ID = rp.Race_ID AND r.Clock_ID = cl.ID " +
                    "AND cl.Member_ID = m.ID AND l.Member_ID = m.ID AND l.LiberationPoints_Code = '" + liberationCode + "' " +
                    "AND rp.Pidgeon_ID = p.ID AND p.Member_ID = m.ID AND ru.ID = p.Regeln;");

            // Member IDs already seen, so countMember counts distinct owners; a row whose member
            // ID was NULL counts as ID 0.
            List<int> members = new List<int>();
            List<CalculatePigeon> list = new List<CalculatePigeon>();
            while (reader.Read())
            {
                CalculatePigeon newPigeon = new CalculatePigeon();
                newPigeon.LibPoint_ID = this.lp.id;
                if (!reader.IsDBNull(0))
                    newPigeon.Clock_ID = reader.GetInt32(0);
                if (!reader.IsDBNull(1))
                    newPigeon.SyncTime = reader.GetDateTime(1);
                if (!reader.IsDBNull(2))
                    newPigeon.MasterTime = reader.GetDateTime(2);
                if (!reader.IsDBNull(3))
                    newPigeon.ModulTime = reader.GetDateTime(3);
                if (!reader.IsDBNull(4))
                    newPigeon.RacePigeon_ID = reader.GetInt32(4);
                if (!reader.IsDBNull(5))
                    newPigeon.ClockingTime = reader.GetDateTime(5);
                if (!reader.IsDBNull(6))
                    newPigeon.Abkuerzung = reader.GetString(6);
                if (!reader.IsDBNull(7))
                    newPigeon.Geburtsjahr = reader.GetInt32(7);
                if (!reader.IsDBNull(8))
                    newPigeon.RegistrationLetter = reader.GetString(8);
                if (!reader.IsDBNull(9))
                    newPigeon.RegistrationNumber = reader.GetInt32(9);
                if (!reader.IsDBNull(10))
                    newPigeon.Sex = reader.GetString(10);
                if (!reader.IsDBNull(11))
                    newPigeon.Member_ID = reader.GetInt32(11);
                if (!reader.IsDBNull(12))
                    newPigeon.Name = reader.GetString(12);
                if (!reader.IsDBNull(13))
                    newPigeon.Miles = reader.GetInt32(13);
                if (!reader.IsDBNull(14))
                    newPigeon.Yards = reader.GetInt32(14);
                if (!reader.IsDBNull(15))
                    newPigeon.Notes = reader.GetString(15);

                // Counted before the clocking filter, so countBirds includes birds that were never
                // clocked.
                this.countBirds++;
                if (!members.Contains(newPigeon.Member_ID))
                {
                    members.Add(newPigeon.Member_ID);
                    this.countMember++;
                }

                // Kept only if clocked after liberation and both MasterTime and ModulTime were
                // read; Calculate's drift correction needs both.
                if (newPigeon.ClockingTime.Ticks > this.lp.LibarationDate.Ticks && newPigeon.MasterTime.Ticks != 0 && newPigeon.ModulTime.Ticks != 0)
                {
                    list.Add(newPigeon);
                    this.countClockedBirds++;
                }
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// Berechnung des Abrechnungsergebnisses von den uebergebenen CalculatePigeon's
        /// </summary>
        /// <param name="CalculateRaceList">CalculatePigeon's die berucksichtigt werden</param>
        /// <returns>Sortierte Liste von CalculatePigeon</returns>
        public List<CalculatePigeon> Calculate(List<CalculatePigeon> CalculateRaceList)
        {
            CalculateRaceList.ForEach(delegate(CalculatePigeon pigeon)
            {
                // deltaClock is the module's offset from the master at readout, and timeScale is
                // the share of the sync-to-readout span elapsed at clocking, so drift is
                // interpolated linearly. Example: sync 08:00, master 18:00 (36000 s), module
                // 18:00:20 gives 20 s drift; clocking at 13:00 is 18000 s in, scale 0.5,
                // correction 10 s.
                TimeSpan deltaClock = pigeon.ModulTime.Subtract(pigeon.MasterTime);
                TimeSpan deltaFlyingMaster = pigeon.ClockingTime.Subtract(pigeon.SyncTime);
                TimeSpan deltaReceiveMaster = pigeon.MasterTime.Subtract(pigeon.SyncTime);

                double timeScale = 0.0;
                // If either span is zero the scale stays 0, so no correction is applied and no
                // division by zero occurs.
                if ((deltaFlyingMaster.TotalSeconds != 0.0) && (deltaReceiveMaster.TotalSeconds != 0.0))
                    timeScale = deltaFlyingMaster.TotalSeconds / deltaReceiveMaster.TotalSeconds;

                double correct = deltaClock.TotalSeconds * timeScale;

                TimeSpan tsfly = pigeon.ClockingTime.Subtract(this.lp.LibarationDate);

                // Continuing the example with liberation at 10:00: 10800 s minus 10 s gives 10790
                // s, about 179.83 minutes.
                double nTotal = tsfly.TotalSeconds - correct;
                double timeInMinutes = (nTotal / 60);

                // Convert.ToInt32 rounds to the nearest whole second and throws OverflowException
                // if nTotal is outside the int range.
                pigeon.FlyingTime = new TimeSpan(0, 0, Convert.ToInt32(nTotal));


                double distance = 0.0;
                if (Setup.getInstance().CheckMarkers)
                {
                    // With CheckMarkers each mile unit counts 1000, otherwise 1760; 100 miles 0
                    // yards gives 176000, and 176000 / 179.83 is about 978.7 per minute.
                    distance = ((pigeon.Miles * 1000.0) + pigeon.Yards);
                }
                else
                {
                    distance = ((pigeon.Miles * 1760.0) + (pigeon.Yards));
                }
                // Because this is double arithmetic, a zero corrected time yields Infinity or NaN
                // rather than throwing.
                pigeon.Velocity = distance / timeInMinutes;
            }
            );
            // Sorts the caller's list in place and returns that same instance.
            CalculateRaceList.Sort(0, CalculateRaceList.Count, new CalculateRaceComparer());
            return CalculateRaceList;
        }
    }
}
