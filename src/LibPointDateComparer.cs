/*
 * Orders LiberationPoints by LibarationDate tick count, newest first, for use as a sort comparer.
 */
using System.Collections.Generic;

namespace Evvolia {
    public class LibPointDateComparer : IComparer<LiberationPoints> {
        public int Compare(LiberationPoints x, LiberationPoints y) {
            if (x.LibarationDate.Ticks > y.LibarationDate.Ticks) {
                // A later date returns -1, placing it before earlier ones.
                return -1;
            } else if (x.LibarationDate.Ticks < y.LibarationDate.Ticks) {
                return 1;
            } else {
                return 0;
            }
        }
    }
}
