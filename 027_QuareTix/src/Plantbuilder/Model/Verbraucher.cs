/*
 * Builds a fixed 8760-hour load curve for one non-leap year and hands it to each new Verbraucher
 * as its default Lastprofil. The curve is made by placing 24-hour day rows one after another. Each
 * row comes from one of three month-indexed tables: one for weekdays, one for Saturdays and one
 * for Sundays. A weekday counter picks the table; it starts at ErsterWochentag on 1 January and
 * advances once per day. The static tables are only read, and the AllgemeinGewerblich field
 * initializer builds a new year array for every instance before the constructor body runs.
 */
using System;


namespace Plantbuilder.Model
{
    /// <summary>
    /// Die Lastprofilarten in unserem Taschen-Rechner:
    /// </summary>
    public class Verbraucher
    {
        /// <summary>
        /// Name, Description des Profils 
        /// </summary>
        public string Profilname;

        /// <summary>
        /// Jahresverbrauch in kWh [kWh]
        /// </summary>
        public double JahresverbrauchInKwh;

        /// <summary>
        /// Die stündliche Auflösung des Verbraucherprofils in [Wh]
        /// </summary>
        public double[] Lastprofil;

        /// <summary>
        /// Tage je Monat eines Jahres ohne Schalttag
        /// </summary>
        private static readonly int[] TageProMonat = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        /// <summary>
        /// Wochentag des 1. Januar (0 = Montag ... 6 = Sonntag): Freitag
        /// </summary>
        private const int ErsterWochentag = 4;

        /// <summary>
        /// Stundenwerte eines Werktags je Monat [Wh]
        /// </summary>
        private static readonly double[][] Werktag = new double[][]
        {
            new double[] { 265, 236, 222, 229, 236, 295, 458, 600, 612, 617, 596, 651, 736, 624, 503, 488, 528, 783, 949, 979, 846, 720, 579, 409 },  // Jan
            new double[] { 249, 222, 209, 215, 222, 277, 431, 565, 576, 581, 561, 613, 692, 587, 473, 459, 497, 737, 893, 921, 796, 677, 545, 385 },  // Feb
            new double[] { 256, 227, 218, 221, 223, 271, 401, 508, 565, 561, 543, 607, 677, 568, 486, 460, 483, 626, 734, 755, 681, 619, 541, 388 },  // Mar
            new double[] { 236, 209, 202, 204, 206, 250, 370, 469, 521, 518, 501, 560, 625, 524, 448, 425, 446, 578, 678, 697, 628, 572, 500, 358 },  // Apr
            new double[] { 226, 195, 192, 190, 190, 226, 332, 410, 518, 503, 487, 565, 627, 512, 462, 425, 435, 468, 524, 540, 518, 521, 503, 353 },  // May
            new double[] { 217, 187, 184, 181, 181, 217, 318, 392, 496, 482, 467, 541, 600, 490, 443, 407, 416, 448, 502, 517, 496, 499, 482, 338 },  // Jun
            new double[] { 197, 170, 167, 165, 165, 197, 289, 356, 450, 437, 423, 490, 545, 445, 402, 369, 378, 407, 455, 469, 450, 453, 437, 307 },  // Jul
            new double[] { 214, 185, 182, 179, 179, 214, 314, 387, 489, 475, 460, 533, 592, 483, 437, 401, 410, 442, 495, 510, 489, 492, 475, 334 },  // Aug
            new double[] { 217, 192, 186, 188, 189, 230, 341, 431, 480, 477, 461, 515, 575, 483, 413, 391, 411, 532, 624, 642, 578, 526, 460, 330 },  // Sep
            new double[] { 242, 215, 207, 209, 211, 257, 380, 481, 535, 532, 514, 575, 642, 539, 460, 436, 458, 594, 696, 716, 645, 587, 513, 368 },  // Oct
            new double[] { 245, 219, 206, 212, 219, 274, 425, 557, 568, 573, 553, 604, 683, 579, 467, 453, 490, 727, 880, 909, 785, 668, 537, 380 },  // Nov
            new double[] { 265, 236, 223, 230, 236, 296, 459, 602, 614, 619, 598, 653, 738, 626, 504, 490, 529, 785, 952, 982, 849, 722, 581, 410 },  // Dec
        };

        /// <summary>
        /// Stundenwerte eines Samstags je Monat [Wh]
        /// </summary>
        private static readonly double[][] Samstag = new double[][]
        {
            new double[] { 340, 228, 211, 205, 203, 211, 280, 383, 530, 586, 658, 761, 829, 683, 645, 658, 644, 800, 920, 855, 765, 667, 608, 492 },  // Jan
            new double[] { 319, 214, 198, 193, 191, 198, 264, 360, 499, 551, 619, 716, 780, 643, 607, 619, 606, 753, 866, 805, 719, 628, 572, 463 },  // Feb
            new double[] { 320, 218, 207, 198, 194, 196, 251, 329, 489, 530, 594, 703, 756, 617, 614, 611, 582, 636, 708, 659, 612, 572, 566, 459 },  // Mar
            new double[] { 295, 202, 191, 182, 179, 181, 232, 304, 452, 489, 548, 649, 698, 569, 566, 564, 537, 587, 653, 608, 565, 528, 522, 424 },  // Apr
            new double[] { 286, 187, 180, 168, 161, 160, 200, 258, 443, 470, 530, 651, 696, 553, 583, 565, 521, 471, 501, 465, 460, 475, 521, 419 },  // May
            new double[] { 274, 179, 172, 161, 154, 153, 192, 247, 424, 450, 507, 623, 666, 529, 559, 541, 499, 451, 480, 446, 441, 455, 499, 401 },  // Jun
            new double[] { 248, 162, 156, 146, 140, 139, 174, 224, 384, 409, 460, 565, 604, 480, 507, 490, 453, 409, 435, 404, 400, 413, 453, 364 },  // Jul
            new double[] { 270, 176, 170, 158, 152, 151, 189, 244, 418, 444, 500, 615, 657, 522, 551, 533, 492, 445, 473, 439, 435, 449, 492, 395 },  // Aug
            new double[] { 271, 186, 176, 168, 165, 167, 213, 279, 416, 450, 504, 597, 643, 524, 521, 519, 494, 540, 601, 560, 520, 486, 481, 390 },  // Sep
            new double[] { 303, 207, 196, 187, 184, 186, 238, 312, 464, 502, 563, 666, 717, 585, 582, 579, 552, 602, 671, 625, 580, 542, 536, 435 },  // Oct
            new double[] { 315, 211, 195, 191, 188, 195, 260, 355, 492, 543, 611, 706, 769, 634, 598, 611, 597, 742, 854, 794, 710, 619, 564, 457 },  // Nov
            new double[] { 341, 228, 211, 206, 203, 211, 281, 384, 532, 587, 660, 763, 832, 685, 647, 660, 645, 803, 923, 858, 767, 669, 610, 494 },  // Dec
        };

        /// <summary>
        /// Stundenwerte eines Sonntags je Monat [Wh]
        /// </summary>
        private static readonly double[][] Sonntag = new double[][]
        {
            new double[] { 367, 272, 234, 220, 216, 213, 222, 263, 430, 613, 741, 1008, 940, 694, 645, 542, 537, 694, 886, 928, 809, 715, 568, 403 },  // Jan
            new double[] { 345, 256, 220, 207, 203, 201, 209, 248, 405, 577, 697, 949, 884, 653, 607, 510, 505, 653, 833, 873, 762, 672, 535, 379 },  // Feb
            new double[] { 346, 259, 225, 214, 209, 203, 209, 239, 367, 553, 666, 923, 855, 626, 615, 505, 488, 553, 682, 712, 647, 611, 530, 380 },  // Mar
            new double[] { 320, 239, 208, 197, 193, 188, 193, 221, 339, 511, 615, 852, 789, 578, 567, 467, 450, 511, 630, 657, 597, 564, 489, 351 },  // Apr
            new double[] { 310, 223, 192, 184, 177, 170, 173, 192, 290, 492, 596, 862, 790, 562, 585, 465, 436, 409, 483, 504, 488, 510, 487, 343 },  // May
            new double[] { 296, 214, 184, 176, 169, 162, 165, 183, 277, 471, 571, 826, 756, 538, 561, 446, 417, 391, 463, 483, 467, 488, 467, 329 },  // Jun
            new double[] { 269, 194, 167, 159, 153, 147, 150, 166, 252, 428, 518, 749, 686, 488, 509, 404, 378, 355, 420, 438, 424, 443, 423, 298 },  // Jul
            new double[] { 292, 211, 182, 173, 167, 160, 163, 181, 274, 465, 563, 814, 746, 530, 553, 439, 411, 386, 456, 476, 461, 482, 460, 324 },  // Aug
            new double[] { 294, 220, 191, 182, 178, 173, 178, 203, 312, 470, 566, 784, 726, 532, 522, 429, 415, 470, 579, 605, 550, 519, 450, 323 },  // Sep
            new double[] { 328, 246, 214, 203, 198, 193, 198, 227, 348, 524, 631, 875, 811, 594, 583, 479, 463, 524, 647, 675, 614, 579, 502, 360 },  // Oct
            new double[] { 341, 253, 217, 204, 200, 198, 206, 244, 399, 569, 688, 935, 872, 644, 598, 503, 498, 644, 822, 861, 751, 663, 528, 374 },  // Nov
            new double[] { 368, 273, 235, 220, 216, 214, 223, 264, 432, 615, 743, 1011, 942, 696, 647, 544, 539, 696, 888, 931, 812, 717, 570, 404 },  // Dec
        };

        /// <summary>
        /// 35040/4 = 8760
        /// </summary>
        private readonly double[] AllgemeinGewerblich = ErzeugeJahresprofil();

        /// <summary>
        /// Der Konstruktor
        /// </summary>
        public Verbraucher()
        {
			// Starts empty so the name is never null; callers are expected to assign a real
			// profile name afterwards.
			Profilname = "";
            // The 4000 kWh default is only stored here. The shown code never scales the hourly
            // values to this total, so changing it leaves Lastprofil exactly as built.
            JahresverbrauchInKwh = 4000;
            // Lastprofil points at the same array as AllgemeinGewerblich rather than a copy, so
            // writing into Lastprofil also changes that field's contents. The field initializer
            // has already run by now, so the array is filled and not null.
            Lastprofil = AllgemeinGewerblich;
        }

        /// <summary>
        /// Setzt das Jahresprofil aus den Tagesprofilen der Monate zusammen
        /// </summary>
        private static double[] ErzeugeJahresprofil()
        {
            // The days in TageProMonat add up to 365, and 365 × 24 gives exactly 8760 slots.
            // Giving February 29 days would make the last Array.Copy run past the end and throw.
            var profil = new double[8760];
            // The counter runs from 0 = Monday to 6 = Sunday. Starting at 4 gives 1 January the
            // Werktag row, 2 January the Samstag row and 3 January the Sonntag row.
            int wochentag = ErsterWochentag;
            // This is the write position in profile. It always equals the days placed so far times
            // 24; for example, it is 744 when February begins (31 × 24).
            int stunde = 0;
            // The month index 0..11 selects both the day count and the matching row in each of the
            // three tables, so all four tables must keep January-first order.
            for (int monat = 0; monat < 12; monat++)
            {
                // The weekday counter is not reset between months, so the day-of-week sequence
                // carries across month boundaries.
                for (int tag = 0; tag < TageProMonat[monat]; tag++)
                {
                    // Only 5 and 6 select the weekend tables. Every value from 0 to 4 takes the
                    // Werktag row of the same month, and no other day type is told apart.
                    double[] tagesprofil = wochentag == 5 ? Samstag[monat] : wochentag == 6 ? Sonntag[monat] : Werktag[monat];
                    // Copies exactly 24 hourly values into place. A table row with fewer than 24
                    // entries would make Array.Copy throw instead of padding the day.
                    Array.Copy(tagesprofil, 0, profil, stunde, 24);
                    // Advancing by a whole day keeps each new row aligned to midnight in the year
                    // array.
                    stunde += 24;
                    // The modulo wraps Sunday (6) back to Monday (0). Because 365 is 52 weeks plus
                    // one day, 31 December ends at counter 4, the same as 1 January.
                    wochentag = (wochentag + 1) % 7;
                }
            }
            // A new array is created on every call, so separate Verbraucher instances never share
            // their profile data through this method.
            return profil;
        }
    }
}
