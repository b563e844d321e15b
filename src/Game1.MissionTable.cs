/*
 * Builds the game's mission table in memory. CreateHiraganaMissions replaces MissionData with a
 * new array sized by TotalMissions and puts one placeholder entry in every slot. It then
 * overwrites the slots from index 0 upward with 192 fixed entries, in source order. A single local
 * counter serves as both the write index and the first constructor argument, so every entry's
 * first argument equals its index plus one. Code reading MissionData sees these values only once
 * this method has run, and calling it again drops the old array and rebuilds identical contents.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Hirigana_Beat
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// TotalMissions must be at least 192, the number of explicit writes below. A smaller value
        /// throws IndexOutOfRangeException at the write to index TotalMissions, leaving MissionData
        /// as a partly filled new array. A negative value throws OverflowException at the
        /// allocation. The field gets a new array rather than being edited in place, so code that
        /// kept a reference to the previous array still sees the old entries.
        /// </summary>
        public void CreateHiraganaMissions()
        {
            // A freshly allocated array holds only default elements. The loop below swaps each one
            // for an explicitly constructed value, so any slot the fixed list does not reach still
            // holds a defined entry.
            this.MissionData = new Game1.StructMissionData[this.TotalMissions];
            for (int i = 0; i < this.TotalMissions; i++)
            {
                // The placeholder is not a copy of the real first entry: its eighth argument is 1
                // and its last is 1f, while index 0 below uses 0 and 0f. For example, with
                // TotalMissions of 200, indices 192 through 199 keep this placeholder after the
                // method returns.
                this.MissionData[i] = new Game1.StructMissionData(0, 0, 0, 0, 0, 0, 0, 1, 1f);
            }
            // C# evaluates the array index before the right-hand side of an assignment. In each
            // statement, num++ therefore supplies the old value as the index, and the constructor
            // receives the already incremented value. Traced on the first write: num is 0, the
            // entry lands at index 0, and its first argument is 1.
            int num = 0;
            // This is the only entry whose second argument is 0 and whose other arguments are all
            // zero. Every later entry uses 1, 2 or 3 as its second argument.
            this.MissionData[num++] = new Game1.StructMissionData(num, 0, 0, 0, 0, 0, 0, 0, 0f);
            // Index 1, first argument 2. In every entry from here on, the third argument is never
            // larger than the fourth. Where the second argument is 1, the fourth climbs from 2
            // toward 40 over the following entries, though not strictly in array order.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 2, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 2, 0, 0, 1, 1, 1f);
            // Where the sixth argument is 3, as here, the fifth is 1 in every entry of the table.
            // Entries whose fifth argument is 0, 2 or 3 all have a sixth argument of 0.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 1, 3, 1, 3, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 1, 3, 0, 0, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 4, 1, 0, 1, 2, 0f);
            // The last argument stays between 0f and 1f across the table. Its only values in
            // between are 0.3f, 0.4f and 0.5f.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 2, 4, 1, 3, 1, 1, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 4, 0, 0, 1, 2, 0f);
            // The seventh argument here is 2. Across the table it is 1 or 2, except at index 0 and
            // at one entry further on, where it is 0.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 4, 5, 0, 0, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 2, 5, 1, 3, 1, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 4, 1, 0, 1, 1, 0.3f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 5, 0, 0, 1, 1, 0f);
            // The eighth argument here is 3. Every entry after index 0 uses 1, 2 or 3 for the
            // eighth argument.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 3, 7, 1, 0, 1, 3, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 5, 7, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 6, 8, 1, 3, 1, 1, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 5, 9, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 5, 9, 0, 0, 1, 3, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 5, 10, 1, 0, 2, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 6, 9, 0, 0, 1, 2, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 7, 10, 1, 3, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 10, 1, 0, 1, 2, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 5, 10, 0, 0, 1, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 10, 1, 3, 1, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 5, 10, 0, 0, 1, 1, 0f);
            // Index 24, first argument 25. The pair jumps to 10 to 15, and the next entries fall
            // back to narrower pairs inside that span, such as 10 to 12 and 6 to 8.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 10, 15, 1, 0, 2, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 10, 12, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 6, 8, 1, 3, 1, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 12, 13, 1, 0, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 10, 12, 2, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 10, 13, 0, 0, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 13, 15, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 15, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 13, 15, 0, 0, 1, 2, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 10, 15, 0, 0, 1, 2, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 10, 15, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 15, 0, 0, 1, 2, 0f);
            // Consecutive spans often meet end to start, as with 13 to 15 earlier and 15 to 17
            // here. Neighbouring entries therefore share a boundary value between the fourth of
            // one and the third of the next.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 15, 17, 0, 0, 1, 3, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 15, 22, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 17, 19, 1, 3, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 15, 17, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 15, 20, 1, 3, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 22, 1, 0, 1, 1, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 20, 22, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 19, 21, 1, 3, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 15, 22, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 15, 22, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 18, 22, 1, 3, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 22, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 22, 24, 0, 0, 1, 3, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 24, 26, 0, 0, 2, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 24, 26, 1, 3, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 22, 29, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 24, 27, 1, 3, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 27, 28, 0, 0, 2, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 22, 26, 2, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 29, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 27, 29, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 22, 29, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 20, 29, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 29, 0, 0, 1, 2, 0.5f);
            // Index 60, first argument 61. From here the pairs for second argument 1 reach 37 and
            // then 40, the largest fourth used with that second argument.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 29, 37, 1, 0, 1, 3, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 29, 31, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 32, 34, 0, 0, 1, 1, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 31, 34, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 29, 37, 1, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 34, 36, 0, 0, 2, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 36, 37, 0, 0, 2, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 32, 37, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 29, 33, 0, 0, 2, 2, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 29, 37, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 37, 1, 3, 1, 2, 0.4f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 29, 37, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 37, 38, 1, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 37, 39, 0, 0, 1, 2, 1f);
            // The pair drops back to 5 to 15 between entries near 37 to 40. The fourth argument is
            // therefore not monotonic in array order, and anything reading MissionData by index
            // gets exactly this sequence.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 5, 15, 0, 0, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 38, 40, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 37, 40, 0, 0, 2, 3, 1f);
            // This is the only entry besides index 0 whose seventh argument is 0.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 15, 30, 1, 3, 0, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 40, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 35, 40, 0, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 35, 40, 1, 3, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 20, 40, 0, 0, 1, 2, 0.4f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 20, 0, 0, 1, 2, 0.4f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 40, 0, 0, 1, 2, 0f);
            // First entry with second argument 2: index 84, first argument 85. Its fourth argument
            // never exceeds 31. Entries with second argument 1 are still interleaved at indices
            // 92, 95, 127 and 128, so code grouping MissionData by this value must check each
            // entry rather than rely on position.
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 6, 1, 0, 2, 3, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 2, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 2, 4, 1, 3, 2, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 4, 0, 0, 1, 2, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 4, 5, 1, 0, 2, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 3, 6, 0, 0, 1, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 6, 2, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 6, 0, 0, 1, 2, 0.5f);
            // Index 92, first argument 93. This entry has second argument 1 but sits among the run
            // of entries with second argument 2.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 30, 40, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 4, 6, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 6, 1, 3, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 40, 1, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 6, 11, 1, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 6, 8, 0, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 8, 11, 0, 0, 1, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 6, 11, 0, 0, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 6, 11, 1, 3, 2, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 8, 13, 0, 0, 2, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 11, 16, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 11, 13, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 13, 16, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 10, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 11, 16, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 6, 16, 0, 0, 1, 2, 0f);
            // For second argument 2, the pairs widen in this stretch to 16 to 26, then 21 to 26
            // and 26 to 31.
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 16, 26, 1, 0, 1, 3, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 16, 18, 0, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 18, 20, 1, 3, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 20, 21, 1, 0, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 16, 21, 1, 3, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 16, 21, 0, 0, 2, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 21, 26, 1, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 21, 23, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 23, 26, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 6, 12, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 21, 26, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 12, 26, 0, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 26, 27, 1, 0, 2, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 26, 29, 0, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 28, 30, 1, 3, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 30, 31, 1, 0, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 26, 31, 1, 3, 1, 3, 0f);
            // The pairs for second argument 2 reach 31 here, the largest fourth that group uses.
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 21, 31, 0, 0, 1, 1, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 11, 31, 1, 0, 1, 2, 0f);
            // Index 127, first argument 128. This pair and the next split the 0 to 40 span of
            // second argument 1 at 20, matching the split used again further down.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 20, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 20, 40, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 15, 1, 3, 1, 2, 0f);
            // These two entries both pair 0 with 31 under second argument 2. They differ only in
            // the fifth argument, 1 versus 0.
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 31, 1, 0, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 31, 0, 0, 2, 2, 0f);
            // First entry with second argument 3: index 132, first argument 133. Its pairs mostly
            // step in threes, from 0 to 3 up to 30 to 33, with wider spans such as 0 to 9 and 12
            // to 21 mixed in. 33 is the largest fourth for this group.
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 9, 1, 0, 1, 3, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 3, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 3, 6, 1, 3, 1, 1, 0.5f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 6, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 6, 2, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 6, 9, 1, 0, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 6, 9, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 6, 9, 1, 3, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 9, 0, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 9, 12, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 9, 12, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 12, 0, 0, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 12, 15, 1, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 12, 15, 0, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 12, 15, 1, 3, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 12, 21, 1, 0, 1, 2, 0f);
            // Index 148. This is one of the few entries whose fifth argument is 2; the others all
            // have the fifth at 0 or 1, except the final twelve.
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 15, 18, 2, 0, 1, 3, 0.3f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 15, 18, 0, 0, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 12, 18, 0, 0, 1, 2, 0.3f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 18, 21, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 18, 21, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 12, 21, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 21, 1, 3, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 12, 21, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 21, 24, 1, 0, 1, 3, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 21, 24, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 21, 24, 2, 0, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 24, 27, 1, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 24, 27, 0, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 24, 27, 1, 3, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 27, 0, 0, 1, 2, 0f);
            // The three-step pattern continues up to 33, which entry 21 to 33 then covers as one
            // wider pair.
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 27, 30, 1, 0, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 27, 30, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 30, 33, 1, 0, 1, 2, 1f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 30, 33, 1, 3, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 21, 33, 0, 0, 2, 2, 0f);
            // From index 168, the table cycles through the three groups with wide spans, giving
            // each group a first part, a second part and the whole span. The sets are 0 to 20, 20
            // to 40 and 0 to 40 for second argument 1; 0 to 6, 6 to 31 and 0 to 31 for 2; and 0 to
            // 16, 16 to 33 and 0 to 33 for 3.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 20, 0, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 20, 40, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 40, 1, 3, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 6, 0, 0, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 6, 31, 0, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 31, 1, 3, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 16, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 16, 33, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 33, 1, 3, 1, 2, 0f);
            // Indices 177 to 179 repeat each group's whole span once more. All three have fifth
            // argument 0, seventh 1, eighth 2 and last argument 0f.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 40, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 31, 0, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 33, 0, 0, 1, 2, 0f);
            // The last twelve entries are the only ones in the table with fifth argument 3. They
            // repeat the first-part, second-part and whole-span layout per group. For second
            // argument 3, though, the split is 0 to 6 and 6 to 26, not 0 to 16 and 16 to 33 as
            // above.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 20, 3, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 20, 40, 3, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 40, 3, 0, 1, 1, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 6, 3, 0, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 6, 31, 3, 0, 1, 3, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 31, 3, 0, 1, 1, 0f);
            // Index 186. Unlike the other groups in this final block, the second part for second
            // argument 3 ends at 26, so its two parts do not join up to the whole span of 0 to 33.
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 6, 3, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 6, 26, 3, 0, 1, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 33, 3, 0, 1, 2, 0f);
            // The final three entries give each group's whole span again with fifth argument 3.
            // Their seventh argument is 2 instead of 1, and their eighth is 2.
            this.MissionData[num++] = new Game1.StructMissionData(num, 1, 0, 40, 3, 0, 2, 2, 0f);
            this.MissionData[num++] = new Game1.StructMissionData(num, 2, 0, 31, 3, 0, 2, 2, 0f);
            // Index 191, first argument 192. This is the last write, so num finishes at 192, and
            // slots 192 up to TotalMissions minus one keep the placeholder from the loop.
            this.MissionData[num++] = new Game1.StructMissionData(num, 3, 0, 33, 3, 0, 2, 2, 0f);
        }
    }
}
