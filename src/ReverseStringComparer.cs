using System;
using System.Collections.Generic;

namespace Evvolia {
    public class ReverseStringComparer : IComparer<String> {
        public int Compare(String x, String y) {
            //Gets the evvolia rules code from the 4 chars after the first char of the ring code
            int code = CountryCode.getInstance().getRulesCode(x.Substring(1, 4).Trim());
            // The year part sits at a different offset for each rules code. Code 0 takes chars 13
            // to 16, so x needs at least 17 chars; others need 15 or 13.
            if (code == 0) {
                x = x.Substring(13, 4);
            } else if (code == 3) {
                x = x.Substring(11, 4);
            } else {
                x = x.Substring(9, 4);
            }

            //Gets the evvolia rules code from the 4 chars after the first char of the ring code
            code = CountryCode.getInstance().getRulesCode(y.Substring(1, 4).Trim());
            if (code == 0) {
                y = y.Substring(13, 4);
            } else if (code == 3) {
                y = y.Substring(11, 4);
            } else {
                y = y.Substring(9, 4);
            }
            //Performs a string comparison on the cutdown strings
            return String.Compare(x, y);
        }
    }
}
