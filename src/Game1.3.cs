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
        // Each setup method first sets the timing defaults for its song, then fills the verse
        // tables starting at the indices it is given. The index parameters are passed by value, so
        // the increments below stay local to this call.
        RomanjiDrawTimeDefault = (float)0.4;
        TargetbeatLengthinSeconds = (float)1;
        BeatLength = (float)1;
        DefaultTapWindow = (float)0.22;

        // In every verse here the first two values passed to NextButtonCounter equal the number of
        // character times and button times that follow. Keep them matched when a time is added to
        // or removed from a verse.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 4);
        // Times in each array only rise from one entry to the next, across verses as well as
        // within them. A new time must go in order, not at the end of the method.
        SongCharactersArray[SongCharacters++] = 4; SongCharactersArray[SongCharacters++] = 5;
        // In this song each button time is its character time plus 4; for example, a character at
        // 4 has its button due at 8. Keep that gap when moving one of the two.
        SongButtonsArray[SongButtons++] = 8; SongButtonsArray[SongButtons++] = 9;


        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 3);
        SongCharactersArray[SongCharacters++] = 12; SongCharactersArray[SongCharacters++] = 13;
        SongCharactersArray[SongCharacters++] = 14;
        SongButtonsArray[SongButtons++] = 16; SongButtonsArray[SongButtons++] = 17;
        SongButtonsArray[SongButtons++] = 18;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 3);
        SongCharactersArray[SongCharacters++] = 20; SongCharactersArray[SongCharacters++] = 20 + (float)0.5;
        SongCharactersArray[SongCharacters++] = 21;
        SongButtonsArray[SongButtons++] = 24; SongButtonsArray[SongButtons++] = 24 + (float)0.5;
        SongButtonsArray[SongButtons++] = 25;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
        SongCharactersArray[SongCharacters++] = 28; SongCharactersArray[SongCharacters++] = 28 + (float)1.25;
        SongCharactersArray[SongCharacters++] = 30;
        SongButtonsArray[SongButtons++] = 32; SongButtonsArray[SongButtons++] = 32 + (float)1.25;
        SongButtonsArray[SongButtons++] = 34;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
        SongCharactersArray[SongCharacters++] = 36; SongCharactersArray[SongCharacters++] = 36 + 1;
        SongCharactersArray[SongCharacters++] = 36 + (float)1.5;
        SongButtonsArray[SongButtons++] = 40; SongButtonsArray[SongButtons++] = 40 + 1;
        SongButtonsArray[SongButtons++] = 40 + (float)1.5;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 7);
        SongCharactersArray[SongCharacters++] = (float)44.25; SongCharactersArray[SongCharacters++] = 45;
        SongCharactersArray[SongCharacters++] = (float)45.5;
        SongButtonsArray[SongButtons++] = (float)48.25; SongButtonsArray[SongButtons++] = 49;
        SongButtonsArray[SongButtons++] = (float)49.5;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = (float)52.5; SongCharactersArray[SongCharacters++] = (float)53;
        SongCharactersArray[SongCharacters++] = (float)53.5;
        SongButtonsArray[SongButtons++] = (float)56.5; SongButtonsArray[SongButtons++] = (float)57;
        SongButtonsArray[SongButtons++] = (float)57.5;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 8);
        SongCharactersArray[SongCharacters++] = (float)60.25; SongCharactersArray[SongCharacters++] = (float)60.75;
        SongCharactersArray[SongCharacters++] = (float)61.25;
        SongCharactersArray[SongCharacters++] = (float)61.75;
        SongButtonsArray[SongButtons++] = (float)64.25; SongButtonsArray[SongButtons++] = (float)64.75;
        SongButtonsArray[SongButtons++] = (float)65.25;
        SongButtonsArray[SongButtons++] = (float)65.75;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 8);
        SongCharactersArray[SongCharacters++] = (float)68; SongCharactersArray[SongCharacters++] = (float)69;
        SongCharactersArray[SongCharacters++] = (float)69.5;
        SongCharactersArray[SongCharacters++] = (float)70;
        SongButtonsArray[SongButtons++] = (float)72; SongButtonsArray[SongButtons++] = (float)73;
        SongButtonsArray[SongButtons++] = (float)73.5;
        SongButtonsArray[SongButtons++] = (float)74;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 4);
        // This works out to 76.25, so the first button at 80.25 keeps the 4-unit gap used across
        // this song.
        SongCharactersArray[SongCharacters++] = (float)76.5 - (float)0.25; SongCharactersArray[SongCharacters++] = (float)77;
        SongCharactersArray[SongCharacters++] = (float)77.5;
        SongCharactersArray[SongCharacters++] = (float)78;
        SongButtonsArray[SongButtons++] = (float)80.25; SongButtonsArray[SongButtons++] = (float)81;
        SongButtonsArray[SongButtons++] = (float)81.5;
        SongButtonsArray[SongButtons++] = (float)82;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 5);
        SongCharactersArray[SongCharacters++] = (float)84; SongCharactersArray[SongCharacters++] = (float)85;
        SongCharactersArray[SongCharacters++] = (float)85.5;
        SongCharactersArray[SongCharacters++] = (float)86;
        SongButtonsArray[SongButtons++] = (float)88; SongButtonsArray[SongButtons++] = (float)89;
        SongButtonsArray[SongButtons++] = (float)89.5;
        SongButtonsArray[SongButtons++] = (float)90;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
        SongCharactersArray[SongCharacters++] = (float)92; SongCharactersArray[SongCharacters++] = (float)93;
        SongCharactersArray[SongCharacters++] = (float)94;
        SongButtonsArray[SongButtons++] = (float)96; SongButtonsArray[SongButtons++] = (float)97;
        SongButtonsArray[SongButtons++] = (float)98;





        // The end marker follows the last button time, which is 98.
        SongEventsArray[SongEvents++] = new SongEvent((float)(101.5), 1);
        // These counts are taken before the 10000 end values are written, so they leave them out.
        // Because they are the index reached, not the number added, they equal the entries of this
        // song only when the start indices are 0.
        NumberOfCharacterEvents = SongCharacters;
        NumberOfButtonEvents = SongButtons;
        NumberOfEvents = SongEvents;
        // 10000 is higher than every real time in these songs, so it always sorts after the last
        // real entry. It must stay larger than any time added later.
        SongCharactersArray[SongCharacters++] = 10000;
        // The button index is not advanced after this write, unlike the character index above. It
        // is never read again in this method.
        SongButtonsArray[SongButtons] = 10000;
    }

    /// <summary>
    /// NOW START DEFINING SONG FIVE
    /// </summary>

    private void SetUpSongFive(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
    {
        // Songs four and five share the same defaults: a draw time of 0.4, a tap window of 0.22
        // and a beat length of 1.
        RomanjiDrawTimeDefault = (float)0.4;
        DefaultTapWindow = (float)0.22;
        TargetbeatLengthinSeconds = 1;
        BeatLength = 1;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = (float)2.25; SongCharactersArray[SongCharacters++] = (float)3.75;
        SongCharactersArray[SongCharacters++] = (float)5.25;
        // In this song each button time is its character time plus 6; for example, 2.25 leads to
        // 8.25.
        SongButtonsArray[SongButtons++] = (float)8.25; SongButtonsArray[SongButtons++] = (float)9.75;
        SongButtonsArray[SongButtons++] = (float)11.25;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(5, 5, 5, 6);
        SongCharactersArray[SongCharacters++] = (float)14.25; SongCharactersArray[SongCharacters++] = (float)15;
        SongCharactersArray[SongCharacters++] = (float)16.5;
        SongCharactersArray[SongCharacters++] = (float)17.25;
        SongCharactersArray[SongCharacters++] = (float)18;
        SongButtonsArray[SongButtons++] = (float)20.25; SongButtonsArray[SongButtons++] = (float)21;
        SongButtonsArray[SongButtons++] = (float)22.5;
        SongButtonsArray[SongButtons++] = (float)23.25;
        SongButtonsArray[SongButtons++] = (float)24;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 3, 6);
        // A one-character verse still needs exactly one character time and one button time to stay
        // in step with its counter.
        SongCharactersArray[SongCharacters++] = (float)26.25;
        SongButtonsArray[SongButtons++] = (float)29.25;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 2);
        SongCharactersArray[SongCharacters++] = (float)32.25; SongCharactersArray[SongCharacters++] = (float)33;
        SongButtonsArray[SongButtons++] = (float)35.25; SongButtonsArray[SongButtons++] = (float)36;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 2);
        SongCharactersArray[SongCharacters++] = (float)38.25; SongCharactersArray[SongCharacters++] = (float)39.75;
        SongButtonsArray[SongButtons++] = (float)41.25; SongButtonsArray[SongButtons++] = (float)42.75;



        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 2);
        SongCharactersArray[SongCharacters++] = (float)44.25; SongCharactersArray[SongCharacters++] = (float)45;
        SongButtonsArray[SongButtons++] = (float)47.25; SongButtonsArray[SongButtons++] = (float)48;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 3, 4);
        SongCharactersArray[SongCharacters++] = (float)50.25; SongCharactersArray[SongCharacters++] = (float)51;
        SongButtonsArray[SongButtons++] = (float)53.25; SongButtonsArray[SongButtons++] = (float)54;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = (float)56.25; SongCharactersArray[SongCharacters++] = (float)57;
        SongCharactersArray[SongCharacters++] = (float)57.75;
        SongButtonsArray[SongButtons++] = (float)59.25; SongButtonsArray[SongButtons++] = (float)60;
        SongButtonsArray[SongButtons++] = (float)60.75;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 5);
        SongCharactersArray[SongCharacters++] = (float)62.25; SongCharactersArray[SongCharacters++] = (float)63;
        SongButtonsArray[SongButtons++] = (float)65.25; SongButtonsArray[SongButtons++] = (float)66;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 5);
        SongCharactersArray[SongCharacters++] = (float)68.25; SongCharactersArray[SongCharacters++] = (float)69;
        SongCharactersArray[SongCharacters++] = (float)69.75;
        SongButtonsArray[SongButtons++] = (float)71.25; SongButtonsArray[SongButtons++] = (float)72;
        SongButtonsArray[SongButtons++] = (float)72.75;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 6, 7);
        // 76.125 and 79.125 keep the same 3-unit gap as the rest of the verse; 75 leads to 78.
        SongCharactersArray[SongCharacters++] = (float)75; SongCharactersArray[SongCharacters++] = (float)76.125;
        SongButtonsArray[SongButtons++] = (float)78; SongButtonsArray[SongButtons++] = (float)79.125;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 8, 8);
        SongCharactersArray[SongCharacters++] = (float)81; SongCharactersArray[SongCharacters++] = (float)82.125;
        SongButtonsArray[SongButtons++] = (float)84; SongButtonsArray[SongButtons++] = (float)85.125;





        // The end marker follows the last button time, which is 85.125.
        SongEventsArray[SongEvents++] = new SongEvent((float)(86.5), 1);
        NumberOfCharacterEvents = SongCharacters;
        NumberOfButtonEvents = SongButtons;
        NumberOfEvents = SongEvents;
        SongCharactersArray[SongCharacters++] = 10000;
        SongButtonsArray[SongButtons] = 10000;
    }




    /// <summary>
    /// NOW START DEFINING SONG SIX
    /// </summary>
    private void SetUpSongSix(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
    {
        // Songs six to eight use a shorter draw time of 0.25 instead of the 0.4 used by songs four
        // and five.
        DefaultTapWindow = (float)0.22;
        DefaultTapWindow = (float)0.14;
        TargetbeatLengthinSeconds = 1;
        BeatLength = 1;
        RomanjiDrawTimeDefault = (float)0.25;


        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);
        // This song's times fall on thirds of a unit, written as .333 and .666. For example, a
        // verse starts at 14, 14.666 and 15.333.
        SongCharactersArray[SongCharacters++] = (float)3.33;
        // The gap from character to button is about 2.67 units here; for example, 8.666 leads to
        // 11.333.
        SongButtonsArray[SongButtons++] = 6;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 3);
        SongCharactersArray[SongCharacters++] = (float)8.666; SongCharactersArray[SongCharacters++] = 10;
        SongButtonsArray[SongButtons++] = (float)11.333; SongButtonsArray[SongButtons++] = (float)12.666;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 5);
        SongCharactersArray[SongCharacters++] = 14; SongCharactersArray[SongCharacters++] = (float)14.666;
        SongCharactersArray[SongCharacters++] = (float)15.333;
        SongButtonsArray[SongButtons++] = (float)16.666; SongButtonsArray[SongButtons++] = (float)17.333;
        SongButtonsArray[SongButtons++] = 18;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);
        SongCharactersArray[SongCharacters++] = 22;
        SongButtonsArray[SongButtons++] = (float)24.666;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 3);
        // 27.66666 has more digits than the other thirds. As a float it lands close to 27.667, and
        // it still stays below the following button times.
        SongCharactersArray[SongCharacters++] = (float)27.333; SongCharactersArray[SongCharacters++] = (float)27.66666;
        SongButtonsArray[SongButtons++] = 30; SongButtonsArray[SongButtons++] = (float)30.333;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = (float)32.666; SongCharactersArray[SongCharacters++] = (float)33.5;
        SongCharactersArray[SongCharacters++] = (float)33.833;
        SongButtonsArray[SongButtons++] = (float)35.333; SongButtonsArray[SongButtons++] = (float)36.166;
        SongButtonsArray[SongButtons++] = (float)36.5;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 3, 6);
        SongCharactersArray[SongCharacters++] = 38;
        SongButtonsArray[SongButtons++] = (float)40.666;






        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 3);
        SongCharactersArray[SongCharacters++] = (float)43.333; SongCharactersArray[SongCharacters++] = (float)44.666;
        SongButtonsArray[SongButtons++] = 46; SongButtonsArray[SongButtons++] = (float)47.333;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 3);
        SongCharactersArray[SongCharacters++] = (float)48.666; SongCharactersArray[SongCharacters++] = 50;
        SongButtonsArray[SongButtons++] = (float)51.333; SongButtonsArray[SongButtons++] = (float)52.666;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = 54; SongCharactersArray[SongCharacters++] = 55;
        SongCharactersArray[SongCharacters++] = (float)55.333;
        SongButtonsArray[SongButtons++] = (float)56.666; SongButtonsArray[SongButtons++] = (float)57.666;
        SongButtonsArray[SongButtons++] = (float)58;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = (float)59.333; SongCharactersArray[SongCharacters++] = (float)60.333;
        SongCharactersArray[SongCharacters++] = (float)60.666;
        SongButtonsArray[SongButtons++] = (float)62; SongButtonsArray[SongButtons++] = (float)63;
        SongButtonsArray[SongButtons++] = (float)63.333;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 4);
        SongCharactersArray[SongCharacters++] = (float)65; SongCharactersArray[SongCharacters++] = (float)66;
        SongButtonsArray[SongButtons++] = (float)67.666; SongButtonsArray[SongButtons++] = (float)68.666;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 6);
        SongCharactersArray[SongCharacters++] = (float)70.333; SongCharactersArray[SongCharacters++] = (float)71.333;
        SongButtonsArray[SongButtons++] = 73; SongButtonsArray[SongButtons++] = 74;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 4);
        SongCharactersArray[SongCharacters++] = (float)75.333; SongCharactersArray[SongCharacters++] = (float)75.666;
        SongCharactersArray[SongCharacters++] = (float)76.166;
        SongCharactersArray[SongCharacters++] = (float)76.5;
        SongButtonsArray[SongButtons++] = (float)78; SongButtonsArray[SongButtons++] = (float)78.333;
        SongButtonsArray[SongButtons++] = (float)78.833;
        SongButtonsArray[SongButtons++] = (float)79.166;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 6);
        SongCharactersArray[SongCharacters++] = (float)80.666; SongCharactersArray[SongCharacters++] = (float)81;
        SongCharactersArray[SongCharacters++] = (float)81.5;
        SongCharactersArray[SongCharacters++] = (float)81.833;
        SongButtonsArray[SongButtons++] = (float)83.333; SongButtonsArray[SongButtons++] = (float)83.666;
        SongButtonsArray[SongButtons++] = (float)84.166;
        SongButtonsArray[SongButtons++] = (float)84.5;







        // The end marker follows the last button time, which is 84.5.
        SongEventsArray[SongEvents++] = new SongEvent((float)(90), 1);
        NumberOfCharacterEvents = SongCharacters;
        NumberOfButtonEvents = SongButtons;
        NumberOfEvents = SongEvents;
        SongCharactersArray[SongCharacters++] = 10000;
        SongButtonsArray[SongButtons] = 10000;
    }

    /// <summary>
    /// //okay define song 7
    /// </summary>
    private void SetUpSongSeven(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
    {

        // This amount is taken off every time in this song, including the end marker, so that
        // every entry moves by the same amount. For example, 5.759 - 1.92 = 3.839.
        float recordlag = (float)(1.92);

        DefaultTapWindow = (float)0.22;
        DefaultTapWindow = (float)0.14;
        TargetbeatLengthinSeconds = 1;
        BeatLength = 1;
        RomanjiDrawTimeDefault = (float)0.25;


        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 6);
        // The gap from character to button is 3.84 here; for example, 5.759 leads to 9.599, and
        // both drop by 1.92 before they are stored.
        SongCharactersArray[SongCharacters++] = (float)5.759 - recordlag; SongCharactersArray[SongCharacters++] = (float)7.679 - recordlag;
        SongButtonsArray[SongButtons++] = (float)9.599 - recordlag; SongButtonsArray[SongButtons++] = (float)11.519 - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
        SongCharactersArray[SongCharacters++] = (float)13.439 - recordlag; SongCharactersArray[SongCharacters++] = (float)14.879 - recordlag;
        SongCharactersArray[SongCharacters++] = (float)15.359 - recordlag;
        SongButtonsArray[SongButtons++] = (float)17.279 - recordlag; SongButtonsArray[SongButtons++] = (float)18.719 - recordlag;
        SongButtonsArray[SongButtons++] = (float)19.199 - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 8);
        // The times in this song are steps of 0.48 from one another: 0.48, 0.72, 0.96, 1.2, 1.44
        // and 1.92 all occur.
        SongCharactersArray[SongCharacters++] = (float)21.119 - recordlag; SongCharactersArray[SongCharacters++] = (float)22.319 - recordlag;
        SongCharactersArray[SongCharacters++] = (float)23.039 - recordlag;
        SongCharactersArray[SongCharacters++] = (float)23.519 - recordlag;
        SongButtonsArray[SongButtons++] = (float)24.959 - recordlag; SongButtonsArray[SongButtons++] = (float)26.159 - recordlag;
        SongButtonsArray[SongButtons++] = (float)26.879 - recordlag;
        SongButtonsArray[SongButtons++] = (float)27.359 - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 8, 8);
        SongCharactersArray[SongCharacters++] = (float)28.799 - recordlag; SongCharactersArray[SongCharacters++] = (float)30.719 - recordlag;
        SongButtonsArray[SongButtons++] = (float)32.639 - recordlag; SongButtonsArray[SongButtons++] = (float)34.559 - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
        SongCharactersArray[SongCharacters++] = (float)36.479 - recordlag; SongCharactersArray[SongCharacters++] = (float)37.439 - recordlag;
        SongCharactersArray[SongCharacters++] = (float)38.399 - recordlag;
        SongButtonsArray[SongButtons++] = (float)40.319 - recordlag; SongButtonsArray[SongButtons++] = (float)41.279 - recordlag;
        SongButtonsArray[SongButtons++] = (float)42.239 - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 5);
        SongCharactersArray[SongCharacters++] = (float)44.639 - recordlag; SongCharactersArray[SongCharacters++] = (float)45.599 - recordlag;
        SongCharactersArray[SongCharacters++] = (float)46.559 - recordlag;
        SongButtonsArray[SongButtons++] = (float)48.479 - recordlag; SongButtonsArray[SongButtons++] = (float)49.439 - recordlag;
        SongButtonsArray[SongButtons++] = (float)50.399 - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
        SongCharactersArray[SongCharacters++] = (float)52.799 - recordlag; SongCharactersArray[SongCharacters++] = (float)53.759 - recordlag;
        SongCharactersArray[SongCharacters++] = (float)54.719 - recordlag;
        SongButtonsArray[SongButtons++] = (float)56.639 - recordlag; SongButtonsArray[SongButtons++] = (float)57.599 - recordlag;
        SongButtonsArray[SongButtons++] = (float)58.559 - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 4);
        SongCharactersArray[SongCharacters++] = (float)60.239 - recordlag; SongCharactersArray[SongCharacters++] = (float)60.719 - recordlag;
        SongCharactersArray[SongCharacters++] = (float)61.439 - recordlag;
        SongCharactersArray[SongCharacters++] = (float)62.399 - recordlag;
        SongButtonsArray[SongButtons++] = (float)64.079 - recordlag; SongButtonsArray[SongButtons++] = (float)64.559 - recordlag;
        SongButtonsArray[SongButtons++] = (float)65.279 - recordlag;
        SongButtonsArray[SongButtons++] = (float)66.239 - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 6);
        SongCharactersArray[SongCharacters++] = (float)67.199 - recordlag; SongCharactersArray[SongCharacters++] = (float)68.399 - recordlag;
        SongCharactersArray[SongCharacters++] = (float)68.879 - recordlag;
        SongCharactersArray[SongCharacters++] = (float)69.599 - recordlag;
        SongButtonsArray[SongButtons++] = (float)71.039 - recordlag; SongButtonsArray[SongButtons++] = (float)72.239 - recordlag;
        SongButtonsArray[SongButtons++] = (float)72.719 - recordlag;
        SongButtonsArray[SongButtons++] = (float)73.43 - recordlag;

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 8, 8);
        SongCharactersArray[SongCharacters++] = (float)74.879 - recordlag; SongCharactersArray[SongCharacters++] = (float)76.799 - recordlag;
        SongButtonsArray[SongButtons++] = (float)78.719 - recordlag; SongButtonsArray[SongButtons++] = (float)80.639 - recordlag;


        // 82.6 - 1.92 gives an end marker of 80.68, just after the last button time of 80.639 -
        // 1.92 = 78.719.
        SongEventsArray[SongEvents++] = new SongEvent((float)82.6 - recordlag, 1);
        NumberOfCharacterEvents = SongCharacters;
        NumberOfButtonEvents = SongButtons;
        NumberOfEvents = SongEvents;
        SongCharactersArray[SongCharacters++] = 10000;
        SongButtonsArray[SongButtons] = 10000;
    }

    /// <summary>
    /// //okay define song 8
    /// </summary>
    private void SetUpSongEight(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
    {

   
        DefaultTapWindow = (float)0.22;
        DefaultTapWindow = (float)0.14;
        TargetbeatLengthinSeconds = 1;
        BeatLength = 1;
        RomanjiDrawTimeDefault = (float)0.25;


        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 8);
        // Song eight uses the same 0.48-based spacing as song seven but with no offset subtracted.
        // 1.92 is the value song seven subtracts from every time.
        SongCharactersArray[SongCharacters++] = (float)(1.92);
        // The gap from character to button is 3.839 here; for example, 1.92 leads to 5.759 and
        // 7.679 leads to 11.519.
        SongButtonsArray[SongButtons++] = (float)(5.759);

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 8);
        SongCharactersArray[SongCharacters++] = (float)(7.679); SongCharactersArray[SongCharacters++] = (float)(9.599);
        SongButtonsArray[SongButtons++] = (float)(11.519); SongButtonsArray[SongButtons++] = (float)(13.439);

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
        SongCharactersArray[SongCharacters++] = (float)(15.359); SongCharactersArray[SongCharacters++] = (float)(17.279);
        SongCharactersArray[SongCharacters++] = (float)(17.759);
        SongButtonsArray[SongButtons++] = (float)(19.199); SongButtonsArray[SongButtons++] = (float)(21.119);
        SongButtonsArray[SongButtons++] = (float)(21.599);

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 5);
        SongCharactersArray[SongCharacters++] = (float)(23.039); SongCharactersArray[SongCharacters++] = (float)(23.519);
        SongCharactersArray[SongCharacters++] = (float)(24.479);
        SongCharactersArray[SongCharacters++] = (float)(24.959);
        SongButtonsArray[SongButtons++] = (float)(26.879); SongButtonsArray[SongButtons++] = (float)(27.359);
        SongButtonsArray[SongButtons++] = (float)(28.319);
        SongButtonsArray[SongButtons++] = (float)(28.799);

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 6);
        SongCharactersArray[SongCharacters++] = (float)(30.719); SongCharactersArray[SongCharacters++] = (float)(32.639);
        SongButtonsArray[SongButtons++] = (float)(34.559); SongButtonsArray[SongButtons++] = (float)(36.479);



        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 8);
        SongCharactersArray[SongCharacters++] = (float)(38.399); SongCharactersArray[SongCharacters++] = (float)(39.359);
        SongCharactersArray[SongCharacters++] = (float)(40.319);
        SongCharactersArray[SongCharacters++] = (float)(41.279);
        SongButtonsArray[SongButtons++] = (float)(42.239); SongButtonsArray[SongButtons++] = (float)(43.199);
        SongButtonsArray[SongButtons++] = (float)(44.159);
        SongButtonsArray[SongButtons++] = (float)(45.119);

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 8);
        SongCharactersArray[SongCharacters++] = (float)(46.079); SongCharactersArray[SongCharacters++] = (float)(47.279);
        SongCharactersArray[SongCharacters++] = (float)(48.239);
        SongButtonsArray[SongButtons++] = (float)(49.919); SongButtonsArray[SongButtons++] = (float)(51.119);
        SongButtonsArray[SongButtons++] = (float)(52.079);

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
        SongCharactersArray[SongCharacters++] = (float)(54.239); SongCharactersArray[SongCharacters++] = (float)(55.199);
        SongCharactersArray[SongCharacters++] = (float)(56.159);
        SongButtonsArray[SongButtons++] = (float)(58.079); SongButtonsArray[SongButtons++] = (float)(59.039);
        SongButtonsArray[SongButtons++] = (float)(59.999);

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 6);
        SongCharactersArray[SongCharacters++] = (float)(61.439); SongCharactersArray[SongCharacters++] = (float)(63.359);
        SongButtonsArray[SongButtons++] = (float)(65.279); SongButtonsArray[SongButtons++] = (float)(67.199);

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 4);
        SongCharactersArray[SongCharacters++] = (float)(69.199); SongCharactersArray[SongCharacters++] = (float)(70.079);
        SongCharactersArray[SongCharacters++] = (float)(70.559);
        SongCharactersArray[SongCharacters++] = (float)(71.039);
        SongButtonsArray[SongButtons++] = (float)(72.959); SongButtonsArray[SongButtons++] = (float)(73.919);
        SongButtonsArray[SongButtons++] = (float)(74.399);
        SongButtonsArray[SongButtons++] = (float)(74.879);

        // This is the only five-character verse in song eight; its times are spaced 0.48 apart,
        // starting at 77.039.
        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(5, 5, 5, 5);
        SongCharactersArray[SongCharacters++] = (float)(77.039); SongCharactersArray[SongCharacters++] = (float)(77.519);
        SongCharactersArray[SongCharacters++] = (float)(77.999);
        SongCharactersArray[SongCharacters++] = (float)(78.479);
        SongCharactersArray[SongCharacters++] = (float)(78.959);
        SongButtonsArray[SongButtons++] = (float)(80.879); SongButtonsArray[SongButtons++] = (float)(81.359);
        SongButtonsArray[SongButtons++] = (float)(81.839);
        SongButtonsArray[SongButtons++] = (float)(82.319);
        SongButtonsArray[SongButtons++] = (float)(82.799);

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 8, 8);
        SongCharactersArray[SongCharacters++] = (float)(84.479); SongCharactersArray[SongCharacters++] = (float)(86.399);
        SongButtonsArray[SongButtons++] = (float)(88.319); SongButtonsArray[SongButtons++] = (float)(90.239);

        NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
        SongCharactersArray[SongCharacters++] = (float)(92.159); SongCharactersArray[SongCharacters++] = (float)(93.599);
        SongCharactersArray[SongCharacters++] = (float)(94.079);
        SongButtonsArray[SongButtons++] = (float)(95.999); SongButtonsArray[SongButtons++] = (float)(97.439);
        SongButtonsArray[SongButtons++] = (float)(97.919);


        // The end marker follows the last button time, which is 97.919.
        SongEventsArray[SongEvents++] = new SongEvent((float)(101.759), 1);
        // As in the other songs, these counts are read before the end values are written, so they
        // leave out the 10000 entries.
        NumberOfCharacterEvents = SongCharacters;
        NumberOfButtonEvents = SongButtons;
        NumberOfEvents = SongEvents;
        SongCharactersArray[SongCharacters++] = 10000;
        SongButtonsArray[SongButtons] = 10000;
    }
      }
}
