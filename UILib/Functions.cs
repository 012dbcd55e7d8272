/*
 * Turns a dot count and a flat byte array of red, green and blue triples into a WPF
 * GradientStopCollection, and also provides lenient numeric conversions. Four builders (PULSE,
 * Rea, CF and Sna) give each dot its own equal-width slot, with the dot's colour at the slot
 * centre fading to black at both slot edges. Two others (SPEC and WAVE) place one stop per dot at
 * evenly spaced offsets from 0.0 to 1.0, so neighbouring colours blend straight into each other.
 * Every builder reads dot k from Data[3k], Data[3k+1] and Data[3k+2] as red, green and blue, and
 * sets alpha to 255. The conversion helpers wrap System.Convert and turn a FormatException into
 * zero, while other exceptions still reach the caller. All members are static and share no state,
 * so calls need no particular order.
 */
using System;

using System.Windows.Media;

namespace UILib
{
    /// <summary>
    /// Has no fields or instance members, so an instance carries no data and every member is
    /// reached through the type name. Each builder returns a new collection on every call. Changing
    /// or freezing one result therefore has no effect on another caller's result.
    /// </summary>
    public class Functions
    {
        /// <summary>
        /// パルスパターン（項目）
        /// </summary>
        /// <param name="Count">ドット数</param>
        /// <param name="Data">場所</param>
        /// <returns>色</returns>
        public static GradientStopCollection PULSE_PATTERN_ITEMSET(int Count, byte[] Data)
        {
            // Builds 3*Count stops, three per dot. For dot k, counted from 0, it adds black at
            // about k/Count, the dot's colour at the slot centre (2k+1)/(2*Count), and black at
            // about (k+1)/Count. Each inner boundary offset therefore appears twice, once closing
            // one slot and once opening the next. Data must hold at least 3*Count bytes, or
            // indexing throws IndexOutOfRangeException partway through a case and no collection is
            // returned. A null Data throws NullReferenceException at the first read inside a
            // matching case.
            var gsc = new GradientStopCollection();
            // Only Count values 1 to 10 have a case. Zero, negative values and values of 11 or
            // more match nothing, so no stop is added and the empty collection is returned. In
            // that path Data is never read, so even a null array does not throw.
            switch (Count)
            {

                // One dot covers the whole range. Black at 0.0, the colour at 0.5 and black at 1.0
                // give one peak that fades to black toward both ends. Example: Data {255, 128, 0}
                // yields black, (255, 128, 0), black.
                case 1:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.0));
                    // The first three bytes always colour the first dot in every case. Bytes past
                    // 3*Count are never read, so a longer array is accepted and its tail is
                    // ignored.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.5));
                    // The closing stop of the last slot always sits at 1.0, just as the first stop
                    // always sits at 0.0. The gradient therefore starts and ends black for every
                    // Count from 1 to 10 in this method.
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Two slots, each 0.5 wide. Data[0..2] peaks at 0.25 and Data[3..5] peaks at 0.75,
                // and the slots meet at 0.50. At least six bytes are needed.
                case 2:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.25));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.50));
                    // This second black stop at 0.50 opens the second slot. Both stops at this
                    // offset are black, so the pair renders the same as a single black stop would.
                    // Keeping both makes the case produce 6 stops, matching the three-per-dot
                    // layout rather than 5.
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.50));
                    // The second dot always takes bytes 3 to 5. In general dot k starts at index
                    // 3k, so dot 2 starts at 6 and dot 9 at 27.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.75));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Three slots with boundaries written as 0.330 and 0.670, near thirds, and peaks
                // at 0.167, 0.500 and 0.830, near sixths. Example: Data {255,0,0, 0,255,0,
                // 0,0,255} gives red at 0.167, green at 0.5 and blue at 0.83, with black between
                // them.
                case 3:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.167));
                    // Offsets are fixed decimals rather than computed fractions. Here 0.330 stands
                    // in for one third, so the first slot is 0.33 wide and the middle slot 0.34
                    // wide.
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.670));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.670));
                    // The last dot of this case reads Data[6..8], so nine bytes are the minimum
                    // input for Count 3.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.830));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Four slots of exactly 0.25. The peaks at 0.125, 0.375, 0.625 and 0.875 are the
                // exact centres (2k+1)/8, so this case is evenly spaced with no rounding.
                case 4:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.125));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.375));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.625));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.750));
                    // The highest index read for Count 4 is 11, so a 12-byte array is the smallest
                    // that works.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.875));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Five slots of 0.2 each. Peaks sit at 0.1, 0.3, 0.5, 0.7 and 0.9, and 15 bytes
                // are read.
                case 5:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.0));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    // With an odd count the middle dot lands exactly at 0.5. Here it is dot 2,
                    // coloured from Data[6..8].
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
                // Six slots whose boundaries are written as 0.16, 0.32, 0.48, 0.65 and 0.82. The
                // first three slots are therefore 0.16 wide and the last three 0.17, 0.17 and 0.18
                // wide. Each peak sits at its slot's midpoint to two decimals, for example 0.57
                // between 0.48 and 0.65. Eighteen bytes are read.
                case 6:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.08));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.16));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.16));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.32));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.32));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.40));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.48));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.48));
                    // The fourth dot, Data[9..11], peaks at 0.57, the midpoint 0.565 of the slot
                    // from 0.48 to 0.65 rounded up.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.82));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.82));
                    // The sixth dot reads Data[15..17] and peaks at 0.91, midway in the slot from
                    // 0.82 to 1.0.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.91));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Seven slots with boundaries at 0.14, 0.29, 0.43, 0.57, 0.71 and 0.85, the
                // sevenths rounded to two decimals. Peaks sit at 0.07, 0.21, 0.36, 0.50, 0.64,
                // 0.78 and 0.92, close to (2k+1)/14. Twenty-one bytes are read.
                case 7:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.07));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.14));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.14));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.21));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.29));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.29));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.36));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.43));
                    // As the middle dot of seven, Data[9..11] sits exactly at 0.50.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.50));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.64));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.71));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.71));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.78));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.92));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Eight slots whose boundaries 0.12, 0.24, 0.37, 0.49, 0.62, 0.74 and 0.87 are the
                // eighths cut to two decimals, for example 0.375 becoming 0.37. The peaks 0.06 to
                // 0.94 track (2k+1)/16 in the same way. Twenty-four bytes are read.
                case 8:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.06));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.12));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.12));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.18));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.24));
                    // The third dot peaks at 0.31, between the boundaries at 0.24 and 0.37.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.31));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.37));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.37));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.49));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.49));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.56));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.62));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.62));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.68));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.80));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.87));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.87));
                    // The last dot reads Data[21..23], so Count 8 needs at least 24 bytes.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.94));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Nine slots whose boundaries step by 0.11: 0.110, 0.220 and so on up to 0.880.
                // Peaks start at 0.055 and step by 0.11. Twenty-seven bytes are read.
                case 9:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.055));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.110));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.110));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.165));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.220));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.220));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.275));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.385));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.440));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.440));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.495));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.550));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.550));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.605));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.660));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.660));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.715));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.770));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.770));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.825));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.880));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.880));
                    // The ninth slot runs from 0.880 to 1.0, which is 0.12 wide where the others
                    // are 0.11 wide, and its peak is written as 0.945.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.945));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
                // Ten slots of exactly 0.1 with peaks at 0.05 + 0.1k. This is the largest count
                // handled and reads 30 bytes, Data[0] to Data[29].
                case 10:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.05));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.15));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.25));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.35));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4)); ;
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.45));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.55));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.75));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.9));
                    // Data[27..29] is the highest triple any builder in this class reads, so a
                    // 30-byte array satisfies every supported Count.
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[27], Data[28], Data[29]), 0.95));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
            }
            // Returns the collection it built, empty when Count matched no case. The method keeps
            // no reference to it afterwards.
            return gsc;
        }
        /// <summary>
        /// リアパターン（項目）
        /// </summary>
        /// <param name="Count">ドット数</param>
        /// <param name="Data">場所</param>
        /// <returns>色</returns>
        public static GradientStopCollection Rea_PATTERN_ITEMSET(int Count, byte[] Data)
        {
            // For every Count and Data this produces the same offsets and colours as
            // PULSE_PATTERN_ITEMSET: three stops per dot, black at each slot edge and the colour
            // at the centre. The bodies are separate copies, so a change to one layout does not
            // carry over to the others.
            var gsc = new GradientStopCollection();
            // As in the other builders, a Count outside 1 to 10 gives an empty collection and
            // leaves Data unread.
            switch (Count)
            {

                // Example: Count 1 with Data {0, 0, 255} gives black, blue at 0.5, black. A larger
                // array, such as 30 bytes, gives the same result because only the first three
                // bytes are read.
                case 1:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.0));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Two dots need six bytes. With Data {255,255,255, 255,0,0} a white peak sits at
                // 0.25 and a red one at 0.75, and black at 0.0, 0.5 and 1.0 separates them.
                case 2:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.25));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.50));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.50));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.75));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Three dots are laid out on thirds of about 0.33. If Data has only six bytes,
                // reading Data[6] at the third colour stop throws IndexOutOfRangeException and the
                // partly filled collection is lost.
                case 3:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.167));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.670));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.670));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.830));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Slots are 0.25 wide, and each black pair sits on an exact quarter: 0.250, 0.500
                // and 0.750.
                case 4:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.125));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.375));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.625));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.875));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Tracing Count 5: dot 0 reads Data[0..2] at 0.1, dot 1 reads Data[3..5] at 0.3,
                // and so on up to dot 4, which reads Data[12..14] at 0.9. Fifteen colour bytes are
                // read in all.
                case 5:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.0));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
                // Six dots, using the same rounded boundaries as the other six-dot cases: 0.16,
                // 0.32, 0.48, 0.65 and 0.82.
                case 6:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.08));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.16));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.16));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.32));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.32));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.40));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.48));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.48));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.82));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.82));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.91));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Seven dots on boundaries of about sevenths. The stop list has 21 entries, three
                // per dot.
                case 7:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.07));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.14));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.14));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.21));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.29));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.29));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.36));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.50));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.64));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.71));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.71));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.78));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.92));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Eight dots, with boundaries near eighths cut to two decimals. The final colour
                // at 0.94 comes from Data[21..23].
                case 8:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.06));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.12));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.12));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.18));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.31));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.37));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.37));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.49));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.49));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.56));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.62));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.62));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.68));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.80));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.87));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.87));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.94));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Nine dots spaced 0.11 apart, with the last peak at 0.945 inside the wider final
                // slot from 0.88 to 1.0.
                case 9:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.055));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.110));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.110));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.165));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.220));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.220));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.275));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.385));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.440));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.440));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.495));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.550));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.550));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.605));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.660));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.660));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.715));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.770));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.770));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.825));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.880));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.880));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.945));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
                // Ten dots on exact tenths. Stop count is 30 and bytes read is 30.
                case 10:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.05));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.15));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.25));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.35));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4)); ;
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.45));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.55));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.75));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[27], Data[28], Data[29]), 0.95));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
            }
            // The result may be empty, never null, because the collection is created before the
            // switch.
            return gsc;
        }
        /// <summary>
        /// フロントセンターパターン（項目）
        /// </summary>
        /// <param name="Count">ドット数</param>
        /// <param name="Data">場所</param>
        /// <returns>色</returns>
        public static GradientStopCollection CF_PATTERN_ITEMSET(int Count, byte[] Data)
        {
            // Produces the same stops as PULSE_PATTERN_ITEMSET and Rea_PATTERN_ITEMSET for the
            // same Count and Data. Each dot is a colour peak between two black stops at its slot
            // edges.
            var gsc = new GradientStopCollection();
            // Count selects a hard-coded layout. No loop computes offsets, so each case's offsets
            // stand as written.
            switch (Count)
            {

                // A single dot gives the only case with one coloured stop. Any Data of at least
                // three bytes works.
                case 1:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.0));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                case 2:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.25));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.50));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.50));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.75));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // The stops for dot k fall at indexes 3k, 3k+1 and 3k+2 of the collection, for
                // example stops 3 to 5 for the second dot. The colour stop is always the middle
                // one of each group.
                case 3:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.167));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.670));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.670));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.830));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // With Data {10,20,30, 40,50,60, 70,80,90, 100,110,120} the colours (10,20,30),
                // (40,50,60), (70,80,90) and (100,110,120) peak at 0.125, 0.375, 0.625 and 0.875.
                case 4:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.125));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.375));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.625));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.875));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                case 5:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.0));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
                // Six dots need 18 bytes. The boundaries here are rounded decimals, not exact
                // sixths.
                case 6:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.08));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.16));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.16));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.32));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.32));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.40));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.48));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.48));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.82));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.82));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.91));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Seven dots, with the middle dot at 0.50. Boundaries are about sevenths.
                case 7:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.07));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.14));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.14));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.21));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.29));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.29));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.36));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.50));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.64));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.71));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.71));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.78));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.92));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Eight dots. Boundaries and peaks are the exact eighth-based values cut to two
                // decimals.
                case 8:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.06));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.12));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.12));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.18));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.31));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.37));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.37));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.49));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.49));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.56));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.62));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.62));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.68));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.80));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.87));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.87));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.94));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Nine dots, 27 bytes, slots 0.11 wide except the last, which is 0.12.
                case 9:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.055));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.110));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.110));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.165));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.220));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.220));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.275));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.385));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.440));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.440));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.495));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.550));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.550));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.605));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.660));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.660));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.715));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.770));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.770));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.825));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.880));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.880));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.945));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
                // Ten dots on tenths, reading up to Data[29].
                case 10:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.05));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.15));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.25));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.35));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4)); ;
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.45));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.55));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.75));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[27], Data[28], Data[29]), 0.95));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
            }
            // An empty result comes back when no case matched.
            return gsc;
        }
        /// <summary>
        /// スネークパターン（項目）
        /// </summary>
        /// <param name="Count">ドット数</param>
        /// <param name="Data">場所</param>
        /// <returns>色</returns>
        public static GradientStopCollection Sna_PATTERN_ITEMSET(int Count, byte[] Data)
        {
            // Same stop layout as PULSE_PATTERN_ITEMSET, Rea_PATTERN_ITEMSET and
            // CF_PATTERN_ITEMSET: black edges and a centred colour for each of Count slots.
            var gsc = new GradientStopCollection();
            // The number of stops returned is 3*Count for Count 1 to 10, and 0 otherwise.
            switch (Count)
            {

                // One dot: the colour from Data[0..2] sits at 0.5 between black ends.
                case 1:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.0));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                case 2:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.25));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.50));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.50));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.75));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Three dots. Peak offsets 0.167, 0.500 and 0.830 are about 1/6, 3/6 and 5/6.
                case 3:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.167));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.670));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.670));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.830));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Four equal slots of 0.25. This and Counts 2, 5 and 10 are the cases whose
                // written offsets are exact fractions.
                case 4:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.125));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.375));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.625));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.875));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Five dots on slots of 0.2, reading 15 bytes.
                case 5:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.0));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
                // Six dots on the rounded boundaries 0.16 to 0.82, reading Data up to index 17.
                case 6:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.08));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.16));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.16));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.32));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.32));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.40));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.48));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.48));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.82));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.82));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.91));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Seven dots, reading Data up to index 20. The central dot, Data[9..11], is at
                // 0.50.
                case 7:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.07));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.14));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.14));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.21));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.29));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.29));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.36));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.50));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.57));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.64));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.71));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.71));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.78));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.92));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Eight dots. The final colour stop at 0.94 uses Data[21..23].
                case 8:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.00));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.06));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.12));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.12));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.18));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.24));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.31));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.37));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.37));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.43));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.49));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.49));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.56));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.62));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.62));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.68));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.74));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.80));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.87));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.87));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.94));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));

                    break;
                // Nine dots, boundaries every 0.11, final peak at 0.945.
                case 9:

                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.055));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.110));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.110));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.165));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.220));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.220));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.275));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.385));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.440));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.440));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.495));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.550));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.550));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.605));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.660));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.660));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.715));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.770));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.770));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.825));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.880));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.880));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.945));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
                // Ten dots on tenths, the maximum Count, using all 30 bytes.
                case 10:
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.05));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.1));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.15));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.2));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.25));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.3));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.35));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4)); ;
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.4));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.45));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.55));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.6));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.65));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.7));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.75));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.8));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.85));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.9));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[27], Data[28], Data[29]), 0.95));
                    gsc.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1.0));
                    break;
            }
            // Returns the newly built collection, possibly empty.
            return gsc;
        }
        /// <summary>
        /// スペクトラムパターン（項目）
        /// </summary>
        /// <param name="Count">ドット数</param>
        /// <param name="Data">場所</param>
        /// <returns>色</returns>
        public static GradientStopCollection SPEC_PATTERN_ITEMSET(int Count, byte[] Data)
        {
            // Places exactly Count stops with no black between them, so each dot's colour blends
            // directly into the next. Stop k sits at about k/(Count-1), so the first colour is
            // always at 0.0 and, for Count of 2 or more, the last at 1.0. Data still needs 3*Count
            // bytes, and a Count outside 1 to 10 returns an empty collection.
            var gsc = new GradientStopCollection();
            // The stops are added in ascending offset order, matching the order of the triples in
            // Data.
            switch (Count)
            {

                // A single stop at 0.0 gives nothing to blend between, so the one colour from
                // Data[0..2] covers the whole range.
                case 1:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.0));

                    break;
                // Two dots: Data[0..2] at 0.0 and Data[3..5] at 1.0, one smooth blend across the
                // full width.
                case 2:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.0));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 1.0));

                    break;
                // Example: Data {255,0,0, 255,255,0, 0,0,255} puts red at 0.0, yellow at 0.5 and
                // blue at 1.0. At offset 0.25, halfway between red and yellow, a linearly
                // interpolating brush shows about (255, 128, 0).
                case 3:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 1.0));
                    break;
                // Four dots on thirds, written as 0.330 and 0.660, so the last interval is 0.34
                // wide.
                case 4:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.660));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 1.0));

                    break;
                // Five dots at exact quarters: 0.0, 0.25, 0.5, 0.75 and 1.0.
                case 5:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 1.0));
                    break;
                // Six dots at exact fifths, 0.2 apart.
                case 6:

                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.200));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.400));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.600));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.800));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 1.0));

                    break;
                // Seven dots near sixths. The written offsets 0.167, 0.330, 0.490, 0.650 and 0.830
                // give gaps of 0.163 to 0.17 between neighbours.
                case 7:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.167));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.490));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.650));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.830));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 1.0));
                    break;
                // Eight dots near sevenths: 0.14, 0.28, 0.42, 0.57, 0.71 and 0.85, with a final
                // gap of 0.15 to 1.0.
                case 8:

                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.140));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.280));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.420));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.570));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.710));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.850));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 1.0));

                    break;
                // Nine dots at exact eighths, 0.125 apart.
                case 9:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.125));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.375));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.625));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.875));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 1.0));
                    break;
                // Ten dots near ninths. The written offsets 0.111 to 0.888 step by 0.111, and the
                // last gap up to 1.0 is 0.112.
                case 10:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.111));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.222));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.333));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.444));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.555));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.666));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.777));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.888));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[27], Data[28], Data[29]), 1.0));
                    break;
            }
            // Returns Count stops for a supported Count, or none.
            return gsc;
        }

        /// <summary>
        /// ウェーブパターン（項目）
        /// </summary>
        /// <param name="Count">ドット数</param>
        /// <param name="Data">場所</param>
        /// <returns>色</returns>
        public static GradientStopCollection WAVE_PATTERN_ITEMSET(int Count, byte[] Data)
        {
            // Gives the same offsets and colours as SPEC_PATTERN_ITEMSET for every Count and Data:
            // one stop per dot, evenly spread, with no black separators. The two bodies are
            // separate copies, so editing one does not change the other.
            var gsc = new GradientStopCollection();
            // An unsupported Count again yields an empty collection, and Data is not read.
            switch (Count)
            {

                // One colour at offset 0.0 is the whole gradient. Only Data[0..2] is read.
                case 1:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.0));

                    break;
                // Example: Data {0,0,0, 255,255,255} blends from black at 0.0 to white at 1.0.
                case 2:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.0));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 1.0));

                    break;
                // Three dots: the second colour, from Data[3..5], is placed exactly at the
                // midpoint 0.5.
                case 3:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.5));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 1.0));
                    break;
                // Four dots at about thirds. Reading Data[9..11] requires 12 bytes.
                case 4:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.660));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 1.0));

                    break;
                // Five dots, reading Data[12..14] for the final stop at 1.0.
                case 5:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 1.0));
                    break;
                // Six dots at fifths. Eighteen bytes are read.
                case 6:

                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.200));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.400));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.600));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.800));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 1.0));

                    break;
                // Seven dots at the rounded sixth positions, also used by SPEC_PATTERN_ITEMSET.
                case 7:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.167));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.330));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.490));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.650));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.830));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 1.0));
                    break;
                // Eight dots at rounded sevenths, reading up to Data[23].
                case 8:

                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.140));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.280));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.420));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.570));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.710));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.850));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 1.0));

                    break;
                // Nine dots at exact eighths, reading up to Data[26].
                case 9:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.125));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.250));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.375));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.500));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.625));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.750));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.875));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 1.0));
                    break;
                // Ten dots at ninths cut to three decimals, reading all 30 bytes.
                case 10:
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0.000));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.111));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.222));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.333));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.444));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.555));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.666));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.777));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.888));
                    gsc.Add(new GradientStop(Color.FromArgb(255, Data[27], Data[28], Data[29]), 1.0));
                    break;
            }
            // The collection holds Count stops, or is empty when Count is not 1 to 10.
            return gsc;
        }
        //UInt32型に変換できる文字列かどうか調べる
        public static uint ConvertToUInt32(string numberString)
        {
            // Convert.ToUInt32 on a string parses with the current culture. "42" gives 42, while
            // text that is not a whole number, such as "abc", "" or "1.5", throws FormatException
            // and becomes 0. The result 0 is therefore ambiguous between the text "0" and
            // unparsable text.
            try
            {
                return Convert.ToUInt32(numberString);
            }
            catch (FormatException)
            {
                // Only FormatException is caught. "-1" or "4294967296" throws OverflowException,
                // which passes through to the caller unchanged.
                return 0;
            }

        }


        /// <summary>
        /// The object overload hands the value to Convert.ToUInt32(object), which converts through
        /// IConvertible. A string is parsed as in the string overload, and a double is rounded to
        /// the nearest integer, with halves going to the even neighbour: 2.5 gives 2 and 3.5 gives
        /// 4.
        /// </summary>
        public static uint ConvertToUInt32(object number)
        {
            try
            {
                return Convert.ToUInt32(number);
            }
            catch (FormatException)
            {
                // Zero is returned only for FormatException. An object that cannot be converted
                // raises InvalidCastException, and an out-of-range value such as -1 or a huge
                // double raises OverflowException, and both reach the caller.
                return 0;
            }
        }

        //Int32型に変換できる文字列かどうか調べる
        public static int ConvertToInt32(string numberString)
        {
            // Parses a signed 32-bit integer: "-5" gives -5 and "x" gives 0 through the catch.
            // Text beyond the range -2147483648 to 2147483647 throws OverflowException, which is
            // not caught here.
            try
            {
                return Convert.ToInt32(numberString);
            }
            catch (FormatException)
            {
                // A returned 0 cannot be told apart from a real "0" input. Callers that must tell
                // the two apart need to check the text themselves.
                return 0;
            }

        }

        /// <summary>
        /// Converts through IConvertible: 7.5 rounds to 8 and 6.5 to 6 under rounding to even, and
        /// true gives 1. A string object is parsed as text. Only a format failure becomes 0, while
        /// cast and overflow failures propagate.
        /// </summary>
        public static int ConvertToInt32(object number)
        {
            try
            {
                return Convert.ToInt32(number);
            }
            catch (FormatException)
            {
                // Falls back to 0 only when the value's text form is not a valid integer.
                return 0;
            }
        }

        //double型に変換できる文字列かどうか調べる
        public static double ConvertToDouble(string number)
        {
            try
            {
                return Convert.ToDouble(number);
            }
            catch (FormatException)
            {
                // Like the integer helpers, a returned 0.0 does not show whether the input was "0"
                // or unparsable. Exceptions other than FormatException are not caught.
                return 0.0;
            }
        }

        /// <summary>
        /// The object overload converts numbers and booleans through IConvertible, for example an
        /// int 3 gives 3.0, and parses a string object as text.
        /// </summary>
        public static double ConvertToDouble(object number)
        {
            try
            {
                return Convert.ToDouble(number);
            }
            catch (FormatException)
            {
                // Returns 0.0 only for FormatException. InvalidCastException from an object that
                // cannot be converted to double is left to the caller.
                return 0.0;
            }
        }
    }
}
