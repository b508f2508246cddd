/*
 * Holds the colour strings and threshold bands that drive the tree map's colouring. TreeMapControl
 * turns colour pairs into two-stop gradient brushes. By default it fills its five thresholds from
 * the ALL_*_VALUE constants. Each scope has five bands. From band 2 on, MIN equals the previous
 * band's VALUE, and for bands 1 to 4, MAX equals the next band's VALUE.
 */
using System;

namespace TreeMap
{
    /// <summary>
    /// Constants for threshold values and colors will be set in here
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Each BRUSHn is the stop at offset .25 and BRUSHn_1 the stop at offset 1 of one gradient.
        /// getFillStroke uses pair 0 for densities at or below Threshold1 and pair n for the band
        /// just above Threshold n, up to Threshold5.
        /// </summary>
        public const String BRUSH0 = "#FF2ECC71";
        public const String BRUSH0_1 = "#FF82E0AA";

        public const String BRUSH1 = "#FFF5B041";
        public const String BRUSH1_1 = "#FFFAD7A0";

        /// <summary>
        /// BRUSH2 and BRUSH3_1 hold the same string, as do BRUSH3 and BRUSH4_1, so neighbouring
        /// bands share one colour.
        /// </summary>
        public const String BRUSH2 = "#FFF5B7B1";
        public const String BRUSH2_1 = "#FFFADBD8";

        public const String BRUSH3 = "#FFEC7063";
        public const String BRUSH3_1 = "#FFF5B7B1";

        public const String BRUSH4 = "#FFB03A2E";
        public const String BRUSH4_1 = "#FFEC7063";

        /// <summary>
        /// Strokes every container rectangle, and starts the gradient for densities above
        /// Threshold5, where BRUSH4 is the second stop.
        /// </summary>
        public const String BRUSH5 = "#FF943126";

        /// <summary>
        /// ARCH bands are fractional floats while the other scopes use ints; Thresholds stores
        /// floats, so either kind fits.
        /// </summary>
        public const float THRESHOLD_ARCH_1_MIN = 0;
        public const float THRESHOLD_ARCH_1_MAX = .1f;
        public const float THRESHOLD_ARCH_1_VALUE = .05f;

        public const float THRESHOLD_ARCH_2_MIN = .05f;
        public const float THRESHOLD_ARCH_2_MAX = .2f;
        public const float THRESHOLD_ARCH_2_VALUE = .1f;

        public const float THRESHOLD_ARCH_3_MIN = .1f;
        public const float THRESHOLD_ARCH_3_MAX = .5f;
        public const float THRESHOLD_ARCH_3_VALUE = .2f;

        public const float THRESHOLD_ARCH_4_MIN = .2f;
        public const float THRESHOLD_ARCH_4_MAX = 1f;
        public const float THRESHOLD_ARCH_4_VALUE = .5f;

        public const float THRESHOLD_ARCH_5_MIN = .5f;
        public const float THRESHOLD_ARCH_5_MAX = 5f;
        public const float THRESHOLD_ARCH_5_VALUE = 1f;

        public const int THRESHOLD_DESIGN_1_MIN = 0;
        public const int THRESHOLD_DESIGN_1_MAX = 10;
        public const int THRESHOLD_DESIGN_1_VALUE = 5;

        public const int THRESHOLD_DESIGN_2_MIN = 5;
        public const int THRESHOLD_DESIGN_2_MAX = 15;
        public const int THRESHOLD_DESIGN_2_VALUE = 10;

        public const int THRESHOLD_DESIGN_3_MIN = 10;
        public const int THRESHOLD_DESIGN_3_MAX = 20;
        public const int THRESHOLD_DESIGN_3_VALUE = 15;

        public const int THRESHOLD_DESIGN_4_MIN = 15;
        public const int THRESHOLD_DESIGN_4_MAX = 25;
        public const int THRESHOLD_DESIGN_4_VALUE = 20;

        public const int THRESHOLD_DESIGN_5_MIN = 20;
        public const int THRESHOLD_DESIGN_5_MAX = 40;
        public const int THRESHOLD_DESIGN_5_VALUE = 25;

        public const int THRESHOLD_IMPL_1_MIN = 0;
        public const int THRESHOLD_IMPL_1_MAX = 30;
        public const int THRESHOLD_IMPL_1_VALUE = 15;

        public const int THRESHOLD_IMPL_2_MIN = 15;
        public const int THRESHOLD_IMPL_2_MAX = 45;
        public const int THRESHOLD_IMPL_2_VALUE = 30;

        public const int THRESHOLD_IMPL_3_MIN = 30;
        public const int THRESHOLD_IMPL_3_MAX = 60;
        public const int THRESHOLD_IMPL_3_VALUE = 45;

        public const int THRESHOLD_IMPL_4_MIN = 45;
        public const int THRESHOLD_IMPL_4_MAX = 75;
        public const int THRESHOLD_IMPL_4_VALUE = 60;

        public const int THRESHOLD_IMPL_5_MIN = 60;
        public const int THRESHOLD_IMPL_5_MAX = 120;
        public const int THRESHOLD_IMPL_5_VALUE = 75;

        /// <summary>
        /// The ALL values 20, 40, 60, 80 and 100 are the defaults CompositeListProperty applies.
        /// With them a density of 45 falls in (40, 60] and gets the BRUSH2 pair.
        /// </summary>
        public const int THRESHOLD_ALL_1_MIN = 0;
        public const int THRESHOLD_ALL_1_MAX = 40;
        public const int THRESHOLD_ALL_1_VALUE = 20;

        public const int THRESHOLD_ALL_2_MIN = 20;
        public const int THRESHOLD_ALL_2_MAX = 60;
        public const int THRESHOLD_ALL_2_VALUE = 40;

        public const int THRESHOLD_ALL_3_MIN = 40;
        public const int THRESHOLD_ALL_3_MAX = 80;
        public const int THRESHOLD_ALL_3_VALUE = 60;

        public const int THRESHOLD_ALL_4_MIN = 60;
        public const int THRESHOLD_ALL_4_MAX = 100;
        public const int THRESHOLD_ALL_4_VALUE = 80;

        public const int THRESHOLD_ALL_5_MIN = 80;
        public const int THRESHOLD_ALL_5_MAX = 160;
        public const int THRESHOLD_ALL_5_VALUE = 100;
    }
}
