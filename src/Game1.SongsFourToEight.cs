/*
 * Fills the shared chart arrays for songs four through eight, one method per song. Each method
 * takes starting write positions for NextNumberOfButtons, SongCharactersArray, SongButtonsArray
 * and SongEventsArray, and appends that song's data from those positions. A song is a run of
 * groups. Each group is one NextButtonCounter entry, then that many character time values, then
 * the same number of button time values, each a steady gap after its matching character time. In
 * every song here, a group's character times come after the previous group's button times and
 * before its own button times, so both arrays stay ascending. Each method ends by adding one song
 * event, publishing counts to NumberOfCharacterEvents, NumberOfButtonEvents and NumberOfEvents,
 * and writing 10000 after the last real entry in both time arrays.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Hirigana_Beat
{
        /// <summary>
        /// This is the main type for your game
        /// </summary>
        public partial class Game1 : Microsoft.Xna.Framework.Game 
        {

    /// <summary>
    /// SONG 4 VENI VIDI VICI
    /// </summary>
    private void SetUpSongFour(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
    {
        // Every setup method overwrites these shared timing fields, so whichever song was set up
        // last decides their values. None of the four assignments reads another, so their order
        // has no effect.
        RomanjiDrawTimeDefault = 0.4f;
        TargetbeatLengthinSeconds = 1;
        BeatLength = 1;
        DefaultTapWindow = 0.22f;

        // In every group in this file, the first two NextButtonCounter arguments equal the number
        // of character times the group adds; here that is 2. The int parameters are copies, so
        // each ++ moves only this method's write positions. The caller's variables are unchanged,
        // and the results reach it only through the count fields set at the end.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 4);
        SongCharactersArray[SongCharacters++] = 4; SongCharactersArray[SongCharacters++] = 5;
        // In this song each button time is its character time plus 4: 4 and 5 become 8 and 9, and
        // 12, 13, 14 below become 16, 17, 18.
        SongButtonsArray[SongButtons++] = 8; SongButtonsArray[SongButtons++] = 9;


        // (3, 3, 3, 3) adds three character times and three button times. This group starts at 12,
        // after the previous group's last button at 9, which keeps both arrays ascending.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 3);
        SongCharactersArray[SongCharacters++] = 12; SongCharactersArray[SongCharacters++] = 13;
        SongCharactersArray[SongCharacters++] = 14;
        SongButtonsArray[SongButtons++] = 16; SongButtonsArray[SongButtons++] = 17;
        SongButtonsArray[SongButtons++] = 18;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 3);
        // Offsets inside a group can be fractional. 20, 20.5 and 21 map to 24, 24.5 and 25, so the
        // half-unit spacing is the same in both arrays.
        SongCharactersArray[SongCharacters++] = 20; SongCharactersArray[SongCharacters++] = 20 + 0.5f;
        SongCharactersArray[SongCharacters++] = 21;
        SongButtonsArray[SongButtons++] = 24; SongButtonsArray[SongButtons++] = 24 + 0.5f;
        SongButtonsArray[SongButtons++] = 25;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
        // Each time is written as a base plus an in-group offset. 28 + 1.25f stores 29.25, and its
        // button 32 + 1.25f stores 33.25, still 4 later.
        SongCharactersArray[SongCharacters++] = 28; SongCharactersArray[SongCharacters++] = 28 + 1.25f;
        SongCharactersArray[SongCharacters++] = 30;
        SongButtonsArray[SongButtons++] = 32; SongButtonsArray[SongButtons++] = 32 + 1.25f;
        SongButtonsArray[SongButtons++] = 34;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
        SongCharactersArray[SongCharacters++] = 36; SongCharactersArray[SongCharacters++] = 36 + 1;
        SongCharactersArray[SongCharacters++] = 36 + 1.5f;
        SongButtonsArray[SongButtons++] = 40; SongButtonsArray[SongButtons++] = 40 + 1;
        SongButtonsArray[SongButtons++] = 40 + 1.5f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 7);
        // Groups may start off a whole number. 44.25 maps to 48.25, and the group's last button,
        // 49.5, still precedes the next group's first character at 52.5.
        SongCharactersArray[SongCharacters++] = 44.25f; SongCharactersArray[SongCharacters++] = 45;
        SongCharactersArray[SongCharacters++] = 45.5f;
        SongButtonsArray[SongButtons++] = 48.25f; SongButtonsArray[SongButtons++] = 49;
        SongButtonsArray[SongButtons++] = 49.5f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = 52.5f; SongCharactersArray[SongCharacters++] = 53;
        SongCharactersArray[SongCharacters++] = 53.5f;
        SongButtonsArray[SongButtons++] = 56.5f; SongButtonsArray[SongButtons++] = 57;
        SongButtonsArray[SongButtons++] = 57.5f;

        // Four-character groups start here. Characters 60.25 to 61.75 are spaced 0.5 apart, and
        // the buttons 64.25 to 65.75 keep that spacing.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 8);
        SongCharactersArray[SongCharacters++] = 60.25f; SongCharactersArray[SongCharacters++] = 60.75f;
        SongCharactersArray[SongCharacters++] = 61.25f;
        SongCharactersArray[SongCharacters++] = 61.75f;
        SongButtonsArray[SongButtons++] = 64.25f; SongButtonsArray[SongButtons++] = 64.75f;
        SongButtonsArray[SongButtons++] = 65.25f;
        SongButtonsArray[SongButtons++] = 65.75f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 8);
        SongCharactersArray[SongCharacters++] = 68; SongCharactersArray[SongCharacters++] = 69;
        SongCharactersArray[SongCharacters++] = 69.5f;
        SongCharactersArray[SongCharacters++] = 70;
        SongButtonsArray[SongButtons++] = 72; SongButtonsArray[SongButtons++] = 73;
        SongButtonsArray[SongButtons++] = 73.5f;
        SongButtonsArray[SongButtons++] = 74;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 4);
        // 76.5f - 0.25f stores 76.25, which matches its button time of 80.25, four units later.
        SongCharactersArray[SongCharacters++] = 76.5f - 0.25f; SongCharactersArray[SongCharacters++] = 77;
        SongCharactersArray[SongCharacters++] = 77.5f;
        SongCharactersArray[SongCharacters++] = 78;
        SongButtonsArray[SongButtons++] = 80.25f; SongButtonsArray[SongButtons++] = 81;
        SongButtonsArray[SongButtons++] = 81.5f;
        SongButtonsArray[SongButtons++] = 82;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 5);
        SongCharactersArray[SongCharacters++] = 84; SongCharactersArray[SongCharacters++] = 85;
        SongCharactersArray[SongCharacters++] = 85.5f;
        SongCharactersArray[SongCharacters++] = 86;
        SongButtonsArray[SongButtons++] = 88; SongButtonsArray[SongButtons++] = 89;
        SongButtonsArray[SongButtons++] = 89.5f;
        SongButtonsArray[SongButtons++] = 90;

        // This last group ends with a button at 98. By then the song has added 12
        // NextButtonCounter entries and 39 entries to each time array, counted from the starting
        // positions.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
        SongCharactersArray[SongCharacters++] = 92; SongCharactersArray[SongCharacters++] = 93;
        SongCharactersArray[SongCharacters++] = 94;
        SongButtonsArray[SongButtons++] = 96; SongButtonsArray[SongButtons++] = 97;
        SongButtonsArray[SongButtons++] = 98;





        // The single song event sits at 101.5, after the final button at 98. Every song in this
        // file passes 1 as its second argument.
        SongEventsArray[SongEvents++] = new SongEvent(101.5f, 1);
        // Counts are taken before the end markers are written, so they cover only real entries.
        // With SongCharacters starting at 0, NumberOfCharacterEvents becomes 39. Each group adds
        // as many buttons as characters, so the two counts match whenever the starting positions
        // match.
        NumberOfCharacterEvents = SongCharacters;
        NumberOfButtonEvents = SongButtons;
        NumberOfEvents = SongEvents;
        // 10000 is far past every real time in these songs, the largest being about 102. A read
        // one slot past the count therefore still gives a value later than any real time. Each
        // time array needs room for its count plus one slot.
        SongCharactersArray[SongCharacters++] = 10000;
        SongButtonsArray[SongButtons] = 10000;
    }

    /// <summary>
    /// NOW START DEFINING SONG FIVE
    /// </summary>

    private void SetUpSongFive(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
    {
        // These match song four's settings; only the order of the assignments differs.
        RomanjiDrawTimeDefault = 0.4f;
        DefaultTapWindow = 0.22f;
        TargetbeatLengthinSeconds = 1;
        BeatLength = 1;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        // The first two groups use a gap of 6. Characters 2.25, 3.75 and 5.25, spaced 1.5 apart,
        // map to buttons 8.25, 9.75 and 11.25.
        SongCharactersArray[SongCharacters++] = 2.25f; SongCharactersArray[SongCharacters++] = 3.75f;
        SongCharactersArray[SongCharacters++] = 5.25f;
        SongButtonsArray[SongButtons++] = 8.25f; SongButtonsArray[SongButtons++] = 9.75f;
        SongButtonsArray[SongButtons++] = 11.25f;

        // This is a five-character group with uneven spacing. 14.25, 15, 16.5, 17.25 and 18 map to
        // 20.25 through 24, keeping the gap of 6.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(5, 5, 5, 6);
        SongCharactersArray[SongCharacters++] = 14.25f; SongCharactersArray[SongCharacters++] = 15;
        SongCharactersArray[SongCharacters++] = 16.5f;
        SongCharactersArray[SongCharacters++] = 17.25f;
        SongCharactersArray[SongCharacters++] = 18;
        SongButtonsArray[SongButtons++] = 20.25f; SongButtonsArray[SongButtons++] = 21;
        SongButtonsArray[SongButtons++] = 22.5f;
        SongButtonsArray[SongButtons++] = 23.25f;
        SongButtonsArray[SongButtons++] = 24;

        // From this one-character group on, the gap drops to 3: 26.25 maps to 29.25. Here the
        // third and fourth NextButtonCounter arguments, 3 and 6, differ from the first two.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 3, 6);
        SongCharactersArray[SongCharacters++] = 26.25f;
        SongButtonsArray[SongButtons++] = 29.25f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 2);
        SongCharactersArray[SongCharacters++] = 32.25f; SongCharactersArray[SongCharacters++] = 33;
        SongButtonsArray[SongButtons++] = 35.25f; SongButtonsArray[SongButtons++] = 36;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 2);
        SongCharactersArray[SongCharacters++] = 38.25f; SongCharactersArray[SongCharacters++] = 39.75f;
        SongButtonsArray[SongButtons++] = 41.25f; SongButtonsArray[SongButtons++] = 42.75f;



        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 2);
        SongCharactersArray[SongCharacters++] = 44.25f; SongCharactersArray[SongCharacters++] = 45;
        SongButtonsArray[SongButtons++] = 47.25f; SongButtonsArray[SongButtons++] = 48;

        // This group's third argument rises above the group size, (2, 2, 3, 4), while its times
        // keep the gap of 3: 50.25 maps to 53.25.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 3, 4);
        SongCharactersArray[SongCharacters++] = 50.25f; SongCharactersArray[SongCharacters++] = 51;
        SongButtonsArray[SongButtons++] = 53.25f; SongButtonsArray[SongButtons++] = 54;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = 56.25f; SongCharactersArray[SongCharacters++] = 57;
        SongCharactersArray[SongCharacters++] = 57.75f;
        SongButtonsArray[SongButtons++] = 59.25f; SongButtonsArray[SongButtons++] = 60;
        SongButtonsArray[SongButtons++] = 60.75f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 5);
        SongCharactersArray[SongCharacters++] = 62.25f; SongCharactersArray[SongCharacters++] = 63;
        SongButtonsArray[SongButtons++] = 65.25f; SongButtonsArray[SongButtons++] = 66;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 5);
        SongCharactersArray[SongCharacters++] = 68.25f; SongCharactersArray[SongCharacters++] = 69;
        SongCharactersArray[SongCharacters++] = 69.75f;
        SongButtonsArray[SongButtons++] = 71.25f; SongButtonsArray[SongButtons++] = 72;
        SongButtonsArray[SongButtons++] = 72.75f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 6, 7);
        // Eighths of a unit appear here. 76.125 maps to 79.125, keeping the gap of 3.
        SongCharactersArray[SongCharacters++] = 75; SongCharactersArray[SongCharacters++] = 76.125f;
        SongButtonsArray[SongButtons++] = 78; SongButtonsArray[SongButtons++] = 79.125f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 8, 8);
        SongCharactersArray[SongCharacters++] = 81; SongCharactersArray[SongCharacters++] = 82.125f;
        SongButtonsArray[SongButtons++] = 84; SongButtonsArray[SongButtons++] = 85.125f;





        // The event at 86.5 follows the last button at 85.125. This song adds 12 NextButtonCounter
        // entries and 29 entries to each time array.
        SongEventsArray[SongEvents++] = new SongEvent(86.5f, 1);
        // With all starting positions at 0, the three counts come out as 29, 29 and 1.
        NumberOfCharacterEvents = SongCharacters;
        NumberOfButtonEvents = SongButtons;
        NumberOfEvents = SongEvents;
        // This is the same 10000 end marker used in every song here, written after the counts so
        // that it is not counted.
        SongCharactersArray[SongCharacters++] = 10000;
        SongButtonsArray[SongButtons] = 10000;
    }




    /// <summary>
    /// NOW START DEFINING SONG SIX
    /// </summary>
    private void SetUpSongSix(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
    {
        DefaultTapWindow = 0.22f;
        // The second assignment is the one left in place, so this song's tap window is 0.14. That
        // is narrower than the 0.22 of songs four and five, and songs seven and eight repeat the
        // same pair of assignments.
        DefaultTapWindow = 0.14f;
        TargetbeatLengthinSeconds = 1;
        BeatLength = 1;
        // A shorter RomanjiDrawTimeDefault of 0.25 replaces the 0.4 used by songs four and five.
        RomanjiDrawTimeDefault = 0.25f;


        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);
        // Times here fall on thirds written to three decimals, with a gap of about 2.667 to the
        // button: 3.33 maps to 6, and 8.666 maps to 11.333. Because the thirds are rounded, gaps
        // vary by about 0.001 between groups.
        SongCharactersArray[SongCharacters++] = 3.33f;
        SongButtonsArray[SongButtons++] = 6;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 3);
        SongCharactersArray[SongCharacters++] = 8.666f; SongCharactersArray[SongCharacters++] = 10;
        SongButtonsArray[SongButtons++] = 11.333f; SongButtonsArray[SongButtons++] = 12.666f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 5);
        SongCharactersArray[SongCharacters++] = 14; SongCharactersArray[SongCharacters++] = 14.666f;
        SongCharactersArray[SongCharacters++] = 15.333f;
        SongButtonsArray[SongButtons++] = 16.666f; SongButtonsArray[SongButtons++] = 17.333f;
        SongButtonsArray[SongButtons++] = 18;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);
        SongCharactersArray[SongCharacters++] = 22;
        SongButtonsArray[SongButtons++] = 24.666f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 3);
        // 27.66666f carries more decimals than its neighbours. Its button, 30.333, is still about
        // 2.667 later.
        SongCharactersArray[SongCharacters++] = 27.333f; SongCharactersArray[SongCharacters++] = 27.66666f;
        SongButtonsArray[SongButtons++] = 30; SongButtonsArray[SongButtons++] = 30.333f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        // Spacing within a group need not be even. 32.666, 33.5 and 33.833 map to 35.333, 36.166
        // and 36.5.
        SongCharactersArray[SongCharacters++] = 32.666f; SongCharactersArray[SongCharacters++] = 33.5f;
        SongCharactersArray[SongCharacters++] = 33.833f;
        SongButtonsArray[SongButtons++] = 35.333f; SongButtonsArray[SongButtons++] = 36.166f;
        SongButtonsArray[SongButtons++] = 36.5f;

        // This single-character group passes (1, 1, 3, 6). Its one character, 38, is followed by
        // its one button at 40.666.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 3, 6);
        SongCharactersArray[SongCharacters++] = 38;
        SongButtonsArray[SongButtons++] = 40.666f;






        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 3);
        SongCharactersArray[SongCharacters++] = 43.333f; SongCharactersArray[SongCharacters++] = 44.666f;
        SongButtonsArray[SongButtons++] = 46; SongButtonsArray[SongButtons++] = 47.333f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 3);
        SongCharactersArray[SongCharacters++] = 48.666f; SongCharactersArray[SongCharacters++] = 50;
        SongButtonsArray[SongButtons++] = 51.333f; SongButtonsArray[SongButtons++] = 52.666f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = 54; SongCharactersArray[SongCharacters++] = 55;
        SongCharactersArray[SongCharacters++] = 55.333f;
        SongButtonsArray[SongButtons++] = 56.666f; SongButtonsArray[SongButtons++] = 57.666f;
        SongButtonsArray[SongButtons++] = 58;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = 59.333f; SongCharactersArray[SongCharacters++] = 60.333f;
        SongCharactersArray[SongCharacters++] = 60.666f;
        SongButtonsArray[SongButtons++] = 62; SongButtonsArray[SongButtons++] = 63;
        SongButtonsArray[SongButtons++] = 63.333f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 4);
        SongCharactersArray[SongCharacters++] = 65; SongCharactersArray[SongCharacters++] = 66;
        SongButtonsArray[SongButtons++] = 67.666f; SongButtonsArray[SongButtons++] = 68.666f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 6);
        SongCharactersArray[SongCharacters++] = 70.333f; SongCharactersArray[SongCharacters++] = 71.333f;
        SongButtonsArray[SongButtons++] = 73; SongButtonsArray[SongButtons++] = 74;

        // The closing four-character groups use mixed spacing. 75.333 to 76.5 is mirrored at 78 to
        // 79.166, and the next group starts at 80.666, after that last button.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 4);
        SongCharactersArray[SongCharacters++] = 75.333f; SongCharactersArray[SongCharacters++] = 75.666f;
        SongCharactersArray[SongCharacters++] = 76.166f;
        SongCharactersArray[SongCharacters++] = 76.5f;
        SongButtonsArray[SongButtons++] = 78; SongButtonsArray[SongButtons++] = 78.333f;
        SongButtonsArray[SongButtons++] = 78.833f;
        SongButtonsArray[SongButtons++] = 79.166f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 6);
        SongCharactersArray[SongCharacters++] = 80.666f; SongCharactersArray[SongCharacters++] = 81;
        SongCharactersArray[SongCharacters++] = 81.5f;
        SongCharactersArray[SongCharacters++] = 81.833f;
        SongButtonsArray[SongButtons++] = 83.333f; SongButtonsArray[SongButtons++] = 83.666f;
        SongButtonsArray[SongButtons++] = 84.166f;
        SongButtonsArray[SongButtons++] = 84.5f;







        // The event at 90 comes after the last button at 84.5. This song adds 15 NextButtonCounter
        // entries and 35 entries to each time array.
        SongEventsArray[SongEvents++] = new SongEvent(90, 1);
        NumberOfCharacterEvents = SongCharacters;
        NumberOfButtonEvents = SongButtons;
        NumberOfEvents = SongEvents;
        // The 10000 end marker goes after the counted entries, as in the other songs.
        SongCharactersArray[SongCharacters++] = 10000;
        SongButtonsArray[SongButtons] = 10000;
    }

    /// <summary>
    /// //okay define song 7
    /// </summary>
    private void SetUpSongSeven(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
    {

        // This value is subtracted from every character, button and event time in this song,
        // moving the whole chart 1.92 earlier. Gaps within and between the arrays are unchanged,
        // because both sides shift by the same amount.
        float recordlag = 1.92f;

        DefaultTapWindow = 0.22f;
        // As in song six, the later 0.14 assignment is the tap window left in place.
        DefaultTapWindow = 0.14f;
        TargetbeatLengthinSeconds = 1;
        BeatLength = 1;
        RomanjiDrawTimeDefault = 0.25f;


        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 6);
        // For example, 5.759 - 1.92 stores 3.839, and its button 9.599 - 1.92 stores 7.679. That
        // gap of 3.84 is the one most pairs in this song share.
        SongCharactersArray[SongCharacters++] = 5.759f - recordlag; SongCharactersArray[SongCharacters++] = 7.679f - recordlag;
        SongButtonsArray[SongButtons++] = 9.599f - recordlag; SongButtonsArray[SongButtons++] = 11.519f - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
        SongCharactersArray[SongCharacters++] = 13.439f - recordlag; SongCharactersArray[SongCharacters++] = 14.879f - recordlag;
        SongCharactersArray[SongCharacters++] = 15.359f - recordlag;
        SongButtonsArray[SongButtons++] = 17.279f - recordlag; SongButtonsArray[SongButtons++] = 18.719f - recordlag;
        SongButtonsArray[SongButtons++] = 19.199f - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 8);
        SongCharactersArray[SongCharacters++] = 21.119f - recordlag; SongCharactersArray[SongCharacters++] = 22.319f - recordlag;
        SongCharactersArray[SongCharacters++] = 23.039f - recordlag;
        SongCharactersArray[SongCharacters++] = 23.519f - recordlag;
        SongButtonsArray[SongButtons++] = 24.959f - recordlag; SongButtonsArray[SongButtons++] = 26.159f - recordlag;
        SongButtonsArray[SongButtons++] = 26.879f - recordlag;
        SongButtonsArray[SongButtons++] = 27.359f - recordlag;

        // (2, 2, 8, 8) groups hold two characters set 1.92 apart, 28.799 and 30.719 before the
        // shift. Their buttons follow at the same spacing.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 8, 8);
        SongCharactersArray[SongCharacters++] = 28.799f - recordlag; SongCharactersArray[SongCharacters++] = 30.719f - recordlag;
        SongButtonsArray[SongButtons++] = 32.639f - recordlag; SongButtonsArray[SongButtons++] = 34.559f - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
        SongCharactersArray[SongCharacters++] = 36.479f - recordlag; SongCharactersArray[SongCharacters++] = 37.439f - recordlag;
        SongCharactersArray[SongCharacters++] = 38.399f - recordlag;
        SongButtonsArray[SongButtons++] = 40.319f - recordlag; SongButtonsArray[SongButtons++] = 41.279f - recordlag;
        SongButtonsArray[SongButtons++] = 42.239f - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 5);
        SongCharactersArray[SongCharacters++] = 44.639f - recordlag; SongCharactersArray[SongCharacters++] = 45.599f - recordlag;
        SongCharactersArray[SongCharacters++] = 46.559f - recordlag;
        SongButtonsArray[SongButtons++] = 48.479f - recordlag; SongButtonsArray[SongButtons++] = 49.439f - recordlag;
        SongButtonsArray[SongButtons++] = 50.399f - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
        SongCharactersArray[SongCharacters++] = 52.799f - recordlag; SongCharactersArray[SongCharacters++] = 53.759f - recordlag;
        SongCharactersArray[SongCharacters++] = 54.719f - recordlag;
        SongButtonsArray[SongButtons++] = 56.639f - recordlag; SongButtonsArray[SongButtons++] = 57.599f - recordlag;
        SongButtonsArray[SongButtons++] = 58.559f - recordlag;

        // This four-character group is unevenly spaced. 60.239, 60.719, 61.439 and 62.399 map to
        // 64.079 through 66.239, before recordlag is removed from all of them.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 4);
        SongCharactersArray[SongCharacters++] = 60.239f - recordlag; SongCharactersArray[SongCharacters++] = 60.719f - recordlag;
        SongCharactersArray[SongCharacters++] = 61.439f - recordlag;
        SongCharactersArray[SongCharacters++] = 62.399f - recordlag;
        SongButtonsArray[SongButtons++] = 64.079f - recordlag; SongButtonsArray[SongButtons++] = 64.559f - recordlag;
        SongButtonsArray[SongButtons++] = 65.279f - recordlag;
        SongButtonsArray[SongButtons++] = 66.239f - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 6);
        SongCharactersArray[SongCharacters++] = 67.199f - recordlag; SongCharactersArray[SongCharacters++] = 68.399f - recordlag;
        SongCharactersArray[SongCharacters++] = 68.879f - recordlag;
        SongCharactersArray[SongCharacters++] = 69.599f - recordlag;
        SongButtonsArray[SongButtons++] = 71.039f - recordlag; SongButtonsArray[SongButtons++] = 72.239f - recordlag;
        SongButtonsArray[SongButtons++] = 72.719f - recordlag;
        SongButtonsArray[SongButtons++] = 73.43f - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 8, 8);
        SongCharactersArray[SongCharacters++] = 74.879f - recordlag; SongCharactersArray[SongCharacters++] = 76.799f - recordlag;
        SongButtonsArray[SongButtons++] = 78.719f - recordlag; SongButtonsArray[SongButtons++] = 80.639f - recordlag;


        // The event is shifted too: 82.6 - 1.92 = 80.68, which is after the last button at 80.639
        // - 1.92 = 78.719. This song adds 10 NextButtonCounter entries and 30 entries to each time
        // array.
        SongEventsArray[SongEvents++] = new SongEvent(82.6f - recordlag, 1);
        NumberOfCharacterEvents = SongCharacters;
        NumberOfButtonEvents = SongButtons;
        NumberOfEvents = SongEvents;
        // The 10000 marker is not reduced by recordlag. It only has to be larger than every
        // shifted time.
        SongCharactersArray[SongCharacters++] = 10000;
        SongButtonsArray[SongButtons] = 10000;
    }

    /// <summary>
    /// //okay define song 8
    /// </summary>
    private void SetUpSongEight(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
    {

   
        DefaultTapWindow = 0.22f;
        // The tap window left in place is again 0.14, with RomanjiDrawTimeDefault at 0.25 as in
        // songs six and seven.
        DefaultTapWindow = 0.14f;
        TargetbeatLengthinSeconds = 1;
        BeatLength = 1;
        RomanjiDrawTimeDefault = 0.25f;


        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 8);
        // Times here are given directly, with no shift subtracted. The character-to-button gap is
        // mostly about 3.84, for instance 1.92 to 5.759 and 7.679 to 11.519.
        SongCharactersArray[SongCharacters++] = 1.92f;
        SongButtonsArray[SongButtons++] = 5.759f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 8);
        SongCharactersArray[SongCharacters++] = 7.679f; SongCharactersArray[SongCharacters++] = 9.599f;
        SongButtonsArray[SongButtons++] = 11.519f; SongButtonsArray[SongButtons++] = 13.439f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = 15.359f; SongCharactersArray[SongCharacters++] = 17.279f;
        SongCharactersArray[SongCharacters++] = 17.759f;
        SongButtonsArray[SongButtons++] = 19.199f; SongButtonsArray[SongButtons++] = 21.119f;
        SongButtonsArray[SongButtons++] = 21.599f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 5);
        SongCharactersArray[SongCharacters++] = 23.039f; SongCharactersArray[SongCharacters++] = 23.519f;
        SongCharactersArray[SongCharacters++] = 24.479f;
        SongCharactersArray[SongCharacters++] = 24.959f;
        SongButtonsArray[SongButtons++] = 26.879f; SongButtonsArray[SongButtons++] = 27.359f;
        SongButtonsArray[SongButtons++] = 28.319f;
        SongButtonsArray[SongButtons++] = 28.799f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 6);
        SongCharactersArray[SongCharacters++] = 30.719f; SongCharactersArray[SongCharacters++] = 32.639f;
        SongButtonsArray[SongButtons++] = 34.559f; SongButtonsArray[SongButtons++] = 36.479f;



        // Characters spaced 0.96 apart, 38.399 to 41.279, map to buttons 42.239 to 45.119.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 8);
        SongCharactersArray[SongCharacters++] = 38.399f; SongCharactersArray[SongCharacters++] = 39.359f;
        SongCharactersArray[SongCharacters++] = 40.319f;
        SongCharactersArray[SongCharacters++] = 41.279f;
        SongButtonsArray[SongButtons++] = 42.239f; SongButtonsArray[SongButtons++] = 43.199f;
        SongButtonsArray[SongButtons++] = 44.159f;
        SongButtonsArray[SongButtons++] = 45.119f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 8);
        SongCharactersArray[SongCharacters++] = 46.079f; SongCharactersArray[SongCharacters++] = 47.279f;
        SongCharactersArray[SongCharacters++] = 48.239f;
        SongButtonsArray[SongButtons++] = 49.919f; SongButtonsArray[SongButtons++] = 51.119f;
        SongButtonsArray[SongButtons++] = 52.079f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
        SongCharactersArray[SongCharacters++] = 54.239f; SongCharactersArray[SongCharacters++] = 55.199f;
        SongCharactersArray[SongCharacters++] = 56.159f;
        SongButtonsArray[SongButtons++] = 58.079f; SongButtonsArray[SongButtons++] = 59.039f;
        SongButtonsArray[SongButtons++] = 59.999f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 6);
        SongCharactersArray[SongCharacters++] = 61.439f; SongCharactersArray[SongCharacters++] = 63.359f;
        SongButtonsArray[SongButtons++] = 65.279f; SongButtonsArray[SongButtons++] = 67.199f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 4);
        SongCharactersArray[SongCharacters++] = 69.199f; SongCharactersArray[SongCharacters++] = 70.079f;
        SongCharactersArray[SongCharacters++] = 70.559f;
        SongCharactersArray[SongCharacters++] = 71.039f;
        SongButtonsArray[SongButtons++] = 72.959f; SongButtonsArray[SongButtons++] = 73.919f;
        SongButtonsArray[SongButtons++] = 74.399f;
        SongButtonsArray[SongButtons++] = 74.879f;

        // This is the only five-character group in this song. Characters 77.039 to 78.959 are
        // spaced 0.48 apart, with buttons 80.879 to 82.799.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(5, 5, 5, 5);
        SongCharactersArray[SongCharacters++] = 77.039f; SongCharactersArray[SongCharacters++] = 77.519f;
        SongCharactersArray[SongCharacters++] = 77.999f;
        SongCharactersArray[SongCharacters++] = 78.479f;
        SongCharactersArray[SongCharacters++] = 78.959f;
        SongButtonsArray[SongButtons++] = 80.879f; SongButtonsArray[SongButtons++] = 81.359f;
        SongButtonsArray[SongButtons++] = 81.839f;
        SongButtonsArray[SongButtons++] = 82.319f;
        SongButtonsArray[SongButtons++] = 82.799f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 8, 8);
        SongCharactersArray[SongCharacters++] = 84.479f; SongCharactersArray[SongCharacters++] = 86.399f;
        SongButtonsArray[SongButtons++] = 88.319f; SongButtonsArray[SongButtons++] = 90.239f;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
        SongCharactersArray[SongCharacters++] = 92.159f; SongCharactersArray[SongCharacters++] = 93.599f;
        SongCharactersArray[SongCharacters++] = 94.079f;
        SongButtonsArray[SongButtons++] = 95.999f; SongButtonsArray[SongButtons++] = 97.439f;
        SongButtonsArray[SongButtons++] = 97.919f;


        // The event at 101.759 follows the last button at 97.919. This song adds 13
        // NextButtonCounter entries and 38 entries to each time array, so with starting positions
        // of 0 the counts come out as 38, 38 and 1.
        SongEventsArray[SongEvents++] = new SongEvent(101.759f, 1);
        NumberOfCharacterEvents = SongCharacters;
        NumberOfButtonEvents = SongButtons;
        NumberOfEvents = SongEvents;
        // The 10000 end marker is written at the first unused slot of each time array, just past
        // the counted entries.
        SongCharactersArray[SongCharacters++] = 10000;
        SongButtonsArray[SongButtons] = 10000;
    }
      }
}
