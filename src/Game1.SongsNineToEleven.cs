using System;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;
using Hirigana_Beat.Engine.Localization;
#if MAC_OS_X_VERSION_MAX_ALLOWED
using MonoMac.GameKit;
using MonoMac.Foundation;
using MonoMac.UIKit;
#endif

#if iOS
using AldeZo;
using System.Linq;
#elif ANDROID
using Microsoft.Advertising.Mobile.Xna;
using Android.Graphics;
#elif NETFX_CORE
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.ApplicationSettings;
using Windows.Storage.Streams;

using Windows.System.UserProfile;

using Windows.Graphics.Display;
#else
#endif

#if iOS
using Microsoft.Advertising.Mobile.Xna;
#endif

namespace Hirigana_Beat
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		private void SetUpSongNineAlt(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
		{
			DefaultTapWindow = 0.22f;
			TargetbeatLengthinSeconds = 0.9700f;
			BeatLength = 0.9700f;
			RomanjiDrawTimeDefault = 0.25f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 1);
			
			SongCharactersArray[SongCharacters++] = 2.8230f;
			SongButtonsArray[SongButtons++] = 5.6470f;
			
			
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 4);
			SongCharactersArray[SongCharacters++] = 8.4700f;
			SongCharactersArray[SongCharacters++] = 9.8800f;
			SongButtonsArray[SongButtons++] = 11.2940f;
			SongButtonsArray[SongButtons++] = 12.7050f;
			
			
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 3, 5);
			SongCharactersArray[SongCharacters++] = 14.1170f;
			SongCharactersArray[SongCharacters++] = 14.8230f;
			SongButtonsArray[SongButtons++] = 16.9410f;
			SongButtonsArray[SongButtons++] = 17.6470f;
			
			
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
			SongCharactersArray[SongCharacters++] = 19.7640f;
			SongCharactersArray[SongCharacters++] = 20.4700f;
			SongCharactersArray[SongCharacters++] = 21.1760f;
			SongButtonsArray[SongButtons++] = 22.5880f;
			SongButtonsArray[SongButtons++] = 23.2940f;
			SongButtonsArray[SongButtons++] = 24.0000f;
			
			
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 3, 8);
			SongCharactersArray[SongCharacters++] = 25.7600f;
			SongCharactersArray[SongCharacters++] = 26.4700f;
			SongButtonsArray[SongButtons++] = 28.5880f;
			SongButtonsArray[SongButtons++] = 29.2940f;
			




			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 8);
			SongCharactersArray[SongCharacters++] = 31.4110f;
			SongCharactersArray[SongCharacters++] = 32.1170f;
			SongCharactersArray[SongCharacters++] = 32.8230f;
			SongButtonsArray[SongButtons++] = 34.2350f;
			SongButtonsArray[SongButtons++] = 34.9410f;
			SongButtonsArray[SongButtons++] = 35.6470f;
			
			

			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 4);
			
			SongCharactersArray[SongCharacters++] = 37.0580f;
			SongCharactersArray[SongCharacters++] = 37.4110f;
			SongCharactersArray[SongCharacters++] = 38.4700f;
			SongCharactersArray[SongCharacters++] = 38.8230f;
			
			SongButtonsArray[SongButtons++] = 39.8820f;
			SongButtonsArray[SongButtons++] = 40.2350f;
			SongButtonsArray[SongButtons++] = 41.2940f;
			SongButtonsArray[SongButtons++] = 41.6470f;
			
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(5, 5, 5, 6);
			
			SongCharactersArray[SongCharacters++] = 42.3520f;
			SongCharactersArray[SongCharacters++] = 43.7640f;
			SongCharactersArray[SongCharacters++] = 45.5290f;
			SongCharactersArray[SongCharacters++] = 46.2350f;
			SongCharactersArray[SongCharacters++] = 46.9410f;
			
			SongButtonsArray[SongButtons++] = 48.0000f;
			SongButtonsArray[SongButtons++] = 49.4110f;
			SongButtonsArray[SongButtons++] = 51.1760f;
			SongButtonsArray[SongButtons++] = 51.8820f;
			SongButtonsArray[SongButtons++] = 52.5880f;
		
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(5, 5, 5, 8);
			
			SongCharactersArray[SongCharacters++] = 54.3520f;
			SongCharactersArray[SongCharacters++] = 55.7640f;
			SongCharactersArray[SongCharacters++] = 56.4700f;
			SongCharactersArray[SongCharacters++] = 57.1760f;
			SongCharactersArray[SongCharacters++] = 57.8820f;
			SongButtonsArray[SongButtons++] = 60.0000f;
			SongButtonsArray[SongButtons++] = 61.4110f;
			SongButtonsArray[SongButtons++] = 62.1170f;
			SongButtonsArray[SongButtons++] = 62.8230f;
			SongButtonsArray[SongButtons++] = 63.5290f;
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 3, 4);
			SongCharactersArray[SongCharacters++] = 64.9110f;
			SongCharactersArray[SongCharacters++] = 66.3520f;
			SongButtonsArray[SongButtons++] = 67.7640f;
			SongButtonsArray[SongButtons++] = 69.1760f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 3, 4);
			SongCharactersArray[SongCharacters++] = 70.5880f;
			SongCharactersArray[SongCharacters++] = 72.0000f;
			SongButtonsArray[SongButtons++] = 73.4110f;
			SongButtonsArray[SongButtons++] = 74.8230f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
			SongCharactersArray[SongCharacters++] = 76.2350f;
			SongCharactersArray[SongCharacters++] = 76.9410f;
			SongCharactersArray[SongCharacters++] = 77.6470f;
			SongButtonsArray[SongButtons++] = 79.0580f;
			SongButtonsArray[SongButtons++] = 79.7640f;
			SongButtonsArray[SongButtons++] = 80.4700f;

			SongEventsArray[SongEvents++] = new SongEvent(83.3f, 1);
			
			NumberOfCharacterEvents = SongCharacters;
			NumberOfButtonEvents = SongButtons;
			NumberOfEvents = SongEvents;

			SongCharactersArray[SongCharacters++] = 10000.000f;
			SongButtonsArray[SongButtons++] = 10000.000f;

		}
		
		
		
		
		private void SetUpSong_SpaceLiftI(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
		{
			DefaultTapWindow = 0.22f;
			TargetbeatLengthinSeconds = 0.970f;
			BeatLength = 0.970f;
			RomanjiDrawTimeDefault = 0.25f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 1);
			
			SongCharactersArray[SongCharacters++] = 1.333f;
			SongButtonsArray[SongButtons++] = 4.0f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 4);
			SongCharactersArray[SongCharacters++] = 5.833f;
			SongCharactersArray[SongCharacters++] = 6.5f;
			SongButtonsArray[SongButtons++] = 8.5f;
			SongButtonsArray[SongButtons++] = 9.166f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 3, 6);
			SongCharactersArray[SongCharacters++] = 11.166f;
			SongCharactersArray[SongCharacters++] = 11.833f;
			SongButtonsArray[SongButtons++] = 13.833f;
			SongButtonsArray[SongButtons++] = 14.5f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 5);
			SongCharactersArray[SongCharacters++] = 16.5f;
			SongCharactersArray[SongCharacters++] = 17.166f;
			SongCharactersArray[SongCharacters++] = 17.5f;
			SongButtonsArray[SongButtons++] = 19.166f;
			SongButtonsArray[SongButtons++] = 19.833f;
			SongButtonsArray[SongButtons++] = 20.166f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 6);
			SongCharactersArray[SongCharacters++] = 21.833f;
			SongCharactersArray[SongCharacters++] = 22.833f;
			SongButtonsArray[SongButtons++] = 24.5f;
			SongButtonsArray[SongButtons++] = 25.5f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
			SongCharactersArray[SongCharacters++] = 26.666f;
			SongCharactersArray[SongCharacters++] = 27.166f;
			SongCharactersArray[SongCharacters++] = 27.833f;
			SongButtonsArray[SongButtons++] = 29.333f;
			SongButtonsArray[SongButtons++] = 29.833f;
			SongButtonsArray[SongButtons++] = 30.5f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
			SongCharactersArray[SongCharacters++] = 32.0f;
			SongCharactersArray[SongCharacters++] = 32.833f;
			SongCharactersArray[SongCharacters++] = 33.166f;
			SongButtonsArray[SongButtons++] = 34.666f;
			SongButtonsArray[SongButtons++] = 35.5f;
			SongButtonsArray[SongButtons++] = 35.833f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 5);
			SongCharactersArray[SongCharacters++] = 37.333f;
			SongCharactersArray[SongCharacters++] = 38.333f;
			SongCharactersArray[SongCharacters++] = 38.666f;
			SongButtonsArray[SongButtons++] = 40.0f;
			SongButtonsArray[SongButtons++] = 41.0f;
			SongButtonsArray[SongButtons++] = 41.333f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 5);
			SongCharactersArray[SongCharacters++] = 42.666f;
			SongCharactersArray[SongCharacters++] = 43.666f;
			SongCharactersArray[SongCharacters++] = 44.0f;
			SongButtonsArray[SongButtons++] = 45.333f;
			SongButtonsArray[SongButtons++] = 46.333f;
			SongButtonsArray[SongButtons++] = 46.666f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
			

			SongCharactersArray[SongCharacters++] = 48.0f;
			SongCharactersArray[SongCharacters++] = 48.5f;
			SongCharactersArray[SongCharacters++] = 49.166f;
			SongButtonsArray[SongButtons++] = 50.666f;
			SongButtonsArray[SongButtons++] = 51.166f;
			SongButtonsArray[SongButtons++] = 51.833f;
		
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
			
			SongCharactersArray[SongCharacters++] = 53.333f;
			SongCharactersArray[SongCharacters++] = 53.833f;
			SongCharactersArray[SongCharacters++] = 54.500f;
			
			SongButtonsArray[SongButtons++] = 56.000f;
			SongButtonsArray[SongButtons++] = 56.500f;
			SongButtonsArray[SongButtons++] = 57.166f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 8, 8);

			SongCharactersArray[SongCharacters++] = 58.666f;
			SongButtonsArray[SongButtons++] = 61.333f;

			SongEventsArray[SongEvents++] = new SongEvent(65.1f, 1);
			
			NumberOfCharacterEvents = SongCharacters;
			NumberOfButtonEvents = SongButtons;
			NumberOfEvents = SongEvents;

			SongCharactersArray[SongCharacters++] = 10000.000f;
			SongButtonsArray[SongButtons++] = 10000.000f;
		}
		
		
		
		
		
		private void SetUpSong_SpaceLiftII(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
		{
			DefaultTapWindow = 0.22f;
			TargetbeatLengthinSeconds = 0.9700f;
			BeatLength = 0.9700f;
			RomanjiDrawTimeDefault = 0.25f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);
			
			SongCharactersArray[SongCharacters++] = 1.777f;
			SongButtonsArray[SongButtons++] = 5.333f;
			
			
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 6);
			SongCharactersArray[SongCharacters++] = 7.1110f;
			SongCharactersArray[SongCharacters++] = 8.8880f;
			SongButtonsArray[SongButtons++] = 10.6660f;
			SongButtonsArray[SongButtons++] = 12.4440f;
			
			
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 4);
			SongCharactersArray[SongCharacters++] = 14.2220f;
			SongCharactersArray[SongCharacters++] = 15.1110f;
			SongCharactersArray[SongCharacters++] = 16.0000f;
			SongButtonsArray[SongButtons++] = 17.7770f;
			SongButtonsArray[SongButtons++] = 18.6660f;
			SongButtonsArray[SongButtons++] = 19.5550f;
			
			
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 5);
			SongCharactersArray[SongCharacters++] = 21.7770f;
			SongCharactersArray[SongCharacters++] = 22.6660f;
			SongCharactersArray[SongCharacters++] = 23.5550f;
			SongButtonsArray[SongButtons++] = 25.3330f;
			SongButtonsArray[SongButtons++] = 26.2220f;
			SongButtonsArray[SongButtons++] = 27.1110f;
			
			
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
			SongCharactersArray[SongCharacters++] = 28.8880f;
			SongCharactersArray[SongCharacters++] = 29.7770f;
			SongCharactersArray[SongCharacters++] = 30.6660f;
			SongButtonsArray[SongButtons++] = 32.4440f;
			SongButtonsArray[SongButtons++] = 33.3330f;
			SongButtonsArray[SongButtons++] = 34.2220f;
			
			
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 3, 8);
			SongCharactersArray[SongCharacters++] = 36.4440f;
			SongCharactersArray[SongCharacters++] = 37.1110f;
			SongButtonsArray[SongButtons++] = 40.0000f;
			SongButtonsArray[SongButtons++] = 40.6660f;
			




			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 8);
			SongCharactersArray[SongCharacters++] = 43.5550f;
			SongCharactersArray[SongCharacters++] = 44.2220f;
			SongCharactersArray[SongCharacters++] = 44.8880f;
			SongButtonsArray[SongButtons++] = 47.1110f;
			SongButtonsArray[SongButtons++] = 47.7770f;
			SongButtonsArray[SongButtons++] = 48.4440f;
			
			

			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
			
			SongCharactersArray[SongCharacters++] = 50.0000f;
			SongCharactersArray[SongCharacters++] = 50.8880f;
			SongCharactersArray[SongCharacters++] = 51.7770f;
			
			SongButtonsArray[SongButtons++] = 53.5550f;
			SongButtonsArray[SongButtons++] = 54.4440f;
			SongButtonsArray[SongButtons++] = 55.3330f;
		
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 3, 6);
			
			SongCharactersArray[SongCharacters++] = 57.3330f;
			SongCharactersArray[SongCharacters++] = 58.2220f;
			SongCharactersArray[SongCharacters++] = 59.1110f;
			
			
			
			SongButtonsArray[SongButtons++] = 60.8880f;
			SongButtonsArray[SongButtons++] = 61.7770f;
			SongButtonsArray[SongButtons++] = 62.6660f;
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 3, 6);
			SongCharactersArray[SongCharacters++] = 65.7770f;
			SongCharactersArray[SongCharacters++] = 66.6660f;
			SongButtonsArray[SongButtons++] = 69.3330f;
			SongButtonsArray[SongButtons++] = 70.2220f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 5, 8);
			SongCharactersArray[SongCharacters++] = 72.8880f;
			SongCharactersArray[SongCharacters++] = 73.7770f;
			SongButtonsArray[SongButtons++] = 76.4440f;
			SongButtonsArray[SongButtons++] = 77.3330f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 6);
			SongCharactersArray[SongCharacters++] = 78.2220f;
			SongCharactersArray[SongCharacters++] = 80.0000f;
			SongButtonsArray[SongButtons++] = 81.7770f;
			SongButtonsArray[SongButtons++] = 83.5550f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(3, 3, 4, 6);
			SongCharactersArray[SongCharacters++] = 85.3330f;
			SongCharactersArray[SongCharacters++] = 86.2220f;
			SongCharactersArray[SongCharacters++] = 87.1110f;
			SongButtonsArray[SongButtons++] = 88.8880f;
			SongButtonsArray[SongButtons++] = 89.7770f;
			SongButtonsArray[SongButtons++] = 90.6660f;

			SongEventsArray[SongEvents++] = new SongEvent(93.6f, 1);
			
			NumberOfCharacterEvents = SongCharacters;
			NumberOfButtonEvents = SongButtons;
			NumberOfEvents = SongEvents;
			SongCharactersArray[SongCharacters++] = 10000.000f;
			SongButtonsArray[SongButtons++] = 10000.000f;
		}
		
		
		
		
		private void SetUpSong_HeartBeaten(int NumberOfButtons, int SongCharacters, int SongButtons, int SongEvents)
		{
			TargetbeatLengthinSeconds = 1.09090f;
			BeatLength = 1.09090f;
			DefaultTapWindow = 0.25f;
			RomanjiDrawTimeDefault = 0.25f;
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 1, 2);
			SongCharactersArray[SongCharacters++] = 2.181f;
			SongButtonsArray[SongButtons++] = 6.545f;
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 2, 2);
			SongCharactersArray[SongCharacters++] = 8.727f;
			SongCharactersArray[SongCharacters++] = 9.272f;
			SongButtonsArray[SongButtons++] = 10.909f;
			SongButtonsArray[SongButtons++] = 11.454f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 4);
			SongCharactersArray[SongCharacters++] = 13.09f;
			SongCharactersArray[SongCharacters++] = 13.636f;
			SongButtonsArray[SongButtons++] = 15.272f;
			SongButtonsArray[SongButtons++] = 15.818f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 4, 4);
			SongCharactersArray[SongCharacters++] = 18f;
			SongCharactersArray[SongCharacters++] = 18.545f;
			SongButtonsArray[SongButtons++] = 20.181f;
			SongButtonsArray[SongButtons++] = 20.727f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 6, 8);
			SongCharactersArray[SongCharacters++] = 22.363f;
			SongCharactersArray[SongCharacters++] = 22.909f;
			SongButtonsArray[SongButtons++] = 24.545f;
			SongButtonsArray[SongButtons++] = 25.09f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(4, 4, 4, 6);
			SongCharactersArray[SongCharacters++] = 26.181f;
			SongCharactersArray[SongCharacters++] = 27.272f;
			SongCharactersArray[SongCharacters++] = 27.818f;
			SongCharactersArray[SongCharacters++] = 28.363f;
			
			SongButtonsArray[SongButtons++] = 30.545f;
			SongButtonsArray[SongButtons++] = 31.636f;
			SongButtonsArray[SongButtons++] = 32.181f;
			SongButtonsArray[SongButtons++] = 32.727f;
			
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(5, 5, 5, 7);
			
			SongCharactersArray[SongCharacters++] = 34.909f;
			SongCharactersArray[SongCharacters++] = 35.454f;
			SongCharactersArray[SongCharacters++] = 36f;
			SongCharactersArray[SongCharacters++] = 36.818f;
			SongCharactersArray[SongCharacters++] = 37.636f;

			SongButtonsArray[SongButtons++] = 39.272f;
			SongButtonsArray[SongButtons++] = 39.818f;
			SongButtonsArray[SongButtons++] = 40.363f;
			SongButtonsArray[SongButtons++] = 41.181f;
			SongButtonsArray[SongButtons++] = 42f;

			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(1, 1, 6, 3);
			SongCharactersArray[SongCharacters++] = 43.636f;
			SongButtonsArray[SongButtons++] = 45.818f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 6, 8);
			SongCharactersArray[SongCharacters++] = 48.545f;
			SongCharactersArray[SongCharacters++] = 49.09f;
			SongButtonsArray[SongButtons++] = 50.727f;
			SongButtonsArray[SongButtons++] = 51.272f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 6, 8);
			SongCharactersArray[SongCharacters++] = 52.363f;
			SongCharactersArray[SongCharacters++] = 53.181f;
			SongButtonsArray[SongButtons++] = 54.545f;
			SongButtonsArray[SongButtons++] = 55.363f;
			
			NextNumberOfButtons[NumberOfButtons++] = new NextButtonCounter(2, 2, 6, 8);
			SongCharactersArray[SongCharacters++] = 56.7270f;
			SongCharactersArray[SongCharacters++] = 57.545f;
			SongButtonsArray[SongButtons++] = 58.909f;
			SongButtonsArray[SongButtons++] = 59.727f;
			

			SongEventsArray[SongEvents++] = new SongEvent(63.5f, 1);
			
			NumberOfCharacterEvents = SongCharacters;
			NumberOfButtonEvents = SongButtons;
			NumberOfEvents = SongEvents;
			SongCharactersArray[SongCharacters++] = 10000.000f;
			SongButtonsArray[SongButtons++] = 10000.000f;
		}
		
		private void DrawMainGameLoop() {
			DrawExplodingHiraganaCharacters();
			DrawControllerButtonPositions();
			if (!GamePaused) DrawJapaneseCharacters_AndKillerKatakana();
			drawStarEffects();
			if (!GamePaused) {
				DrawGiantMihiro();
				DrawRomanjiToScreen();
				DrawTimingText();
				DrawTutorial();
			}
			if (PlayerDead) {
				if (SplitScreenController.CurrentViewport != 1 || !FlagSettings.Platform_DualScreen) {
					DrawJustifiedText(Localization.GetText("YOU HAVE FAILED", 129), ScreenResolution.X / 4600.0f, new Vector2(ScreenResolution.X / 2f, ScreenResolution.Y * 0.2f), Color.White, 0.3f, false, ScreenResolution);
				}
				if (SplitScreenController.CurrentViewport != 0 || !FlagSettings.Platform_DualScreen) {
					Draw_Next_TextButton(4.000f);
				}
			}
			DrawPauseScreen();
		}
		
		private void DrawGiantMihiro()
		{
			if(SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen) return;
			pointSpriteBatchTopLayer.Draw(tMissionModeButton, MihiroDrawPosition, new Rectangle(0, 392, 511, 608), Color.White, 0.0f, new Vector2(-10.0f, 0.0f), ScreenResolution.X / 800.0f, SpriteEffects.None, 0f);
		}
		
		
		private void DrawJapaneseCharacters_AndKillerKatakana()
		{
			Vector2 IndividualZoomLevelOffset = Vector2.Zero;
			bool DrawOnCurrentScreen = true;
			if (FlagSettings.Platform_DualScreen) {
				if (SplitScreenController.CurrentViewport == 0 && !FlagSettings.IsGameplayControllerMode) {
					if (PlayerDead) {
						if (FlagSettings.PlatformIs3DS) {
							IndividualZoomLevelOffset.X = SplitScreenController.TopScreenOffsetFor3DS * 0.5f * SplitScreenController.WindowsScreenResZoom;
						} else {
							IndividualZoomLevelOffset.X = 0f;
						}
					} else {
						DrawOnCurrentScreen = false;
					}
				}
				if (SplitScreenController.CurrentViewport == 1) {
					if (FlagSettings.IsGameplayControllerMode) {
						DrawOnCurrentScreen = false;
					} else if (PlayerDead) {
						DrawOnCurrentScreen = false;
					}
				}
			}
			if (DrawOnCurrentScreen && CurrentCharacters != null && CurrentCharacters[0].CharacterSet > 0) {
				foreach (Button button in ButtonArray) {
					if (button.bActive) {
						Color charactercolour = new Color((int) (button.fRed * 255), (int) (button.fGreen * 255), (int) (button.fBlue * 255));
						if (CharacterEntryMode != 3 || PlayerDiedThisRound) {
							if (CharacterSetToBeUsed != 3 && CharacterSetToBeUsed != 6 || PlayerDiedThisRound) {
								hiraganaSpriteBatch.DrawString(this.distancefonts[this.CurrentCharacters[0].CharacterSet - 1], Button.characterstrings[button.Index].ReturnLanguage(this.CurrentCharacters[0].CharacterSet + 2), button.vLocation.X + IndividualZoomLevelOffset.X, button.vLocation.Y, button.scale * ScreenRatioReductionMultiplier, DistanceFontAlign.Center, charactercolour * button.fAlpha);
							} else {
								hiraganaSpriteBatch.DrawString(this.distancefonts[this.CurrentCharacters[0].CharacterSet - 1], Button.characterstrings[button.Index].ReturnLanguage(this.CurrentCharacters[0].CharacterSet + 2), button.vLocation.X + IndividualZoomLevelOffset.X, button.vLocation.Y, button.scale * 0.5f * ScreenRatioReductionMultiplier, DistanceFontAlign.Center, charactercolour * button.fAlpha);
							}
						} else {
							int CharacterSetToIndexToReturn;
							if (CharacterSetToBeUsed > 3) {
								CharacterSetToIndexToReturn = CharacterSetToBeUsed - 4;
							} else {
								CharacterSetToIndexToReturn = CharacterSetToBeUsed - 1;
							}

							string english = Button.characterstrings[button.Index].ReturnLanguage(CharacterSetToIndexToReturn);

							Vector2 dimensions = this.BigFont.MeasureString(english) * 1.0f;
							float FitScale = 0;
							
							if (dimensions.X != 0) {
								FitScale = 7f / dimensions.X;
							}
							DrawJustifiedText(Button.characterstrings[button.Index].ReturnLanguage(CharacterSetToIndexToReturn), button.scale * FitScale * ScreenRatioReductionMultiplier, button.vLocation + IndividualZoomLevelOffset, charactercolour, button.fAlpha, false, ScreenResolution);
						}
					}
				}
			}
		}

		
		public void CheckForAdvert()
		{
			AdvertCheckComplete = true;
			AdvertTimer = 0f;
			LoadNumberOfTimesBooted();

			AdNuclienRate_SpaceLift_Hiragana = 100;
			SaveTimesBooted();
			
			if (NumberOfTimesPlayed >= 4 && !AdvertScreenExiting && !NuclienNagShown) {
						AdNuclienRate_SpaceLift_Hiragana = 0;
						AdvertLine1 = Localization.GetText("Also available from aldezo:", 178);
						AdvertLine2 = Localization.GetText("'Nuclien' a new numeric inumerative DNA sequencing", 179);
						AdvertLine3 = Localization.GetText("reaction based puzzle game that you can't put down", 180);
						AdvertLine4 = Localization.GetText("Please take a look!", 181);
						AdvertLine5 = Localization.GetText("This message will only display once", 182);
						AdvertLine6 = Localization.GetText("Go to App Store", 183);
						AdvertLine7 = Localization.GetText("and view Nuclien", 184);
						NuclienNagShown = true;

			} else if (NumberOfTimesPlayed >= 1 && !SpaceLiftNagShown) {

				AdNuclienRate_SpaceLift_Hiragana = 1;
				AdvertLine1 = Localization.GetText("Welcome to V1.4 ", 185);
				AdvertLine2 = Localization.GetText("now with 2 new songs from out latest game:", 186);
				AdvertLine3 = Localization.GetText("'Space Lift Danger Panic!' - Multitouch Tap frenzy!", 187);
				AdvertLine4 = Localization.GetText("A return to when games were pure and simple", 188);
				AdvertLine5 = Localization.GetText("This advert will only display once", 189);
				AdvertLine6 = Localization.GetText("Go to App Store", 190);
				AdvertLine7 = Localization.GetText("and take a look", 191);
				SpaceLiftNagShown = true;
				
			} else if (NumberOfTimesPlayed == -7 && !SpaceLiftNagShown) {
				
				AdNuclienRate_SpaceLift_Hiragana = 2;
				AdvertLine1 = Localization.GetText("Also available from aldezo:", 178);
				AdvertLine2 = Localization.GetText("'Hiragana Pixel Party' - A music / memory game", 192);
				AdvertLine3 = Localization.GetText("Average 5 star review rating on the App store", 193);
				AdvertLine4 = Localization.GetText("featured ON Kotaku / Eurogamer / IGN", 194);
				AdvertLine5 = Localization.GetText("This advert will only display once", 195);
				AdvertLine6 = Localization.GetText("Download it for free", 196);
				AdvertLine7 = Localization.GetText("to get 500 $K to spend in Nuclien", 197);

			}

			if (AdNuclienRate_SpaceLift_Hiragana != 100) {

				if (AdNuclienRate_SpaceLift_Hiragana == 0) {
					AdvertTexture = SplashMngr.Load<Texture2D>("NuclienAdvert");
				} else if (AdNuclienRate_SpaceLift_Hiragana == 1) {
					AdvertTexture = SplashMngr.Load<Texture2D>("Ad_SpaceLift");
				}

				if (AdNuclienRate_SpaceLift_Hiragana == 2) {
					AdvertTexture = SplashMngr.Load<Texture2D>("PixelPartyAdvert");
				}
				BtnClr.SetColours(
					false,
					0f,
					1f, 1f, 1f, 1f, 1f, 1f);

				iGameState = GameState.CrossPromotionAdvertMode;
			}
					
		}
		
	}
}
