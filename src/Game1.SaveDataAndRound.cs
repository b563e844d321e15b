/*
 * Saves character progress, unlock flags and options to isolated storage as line-per-value text
 * files, and runs the end-of-round and pause-menu flow on shared Game1 fields. The unlock and
 * options files are loaded in the same line order they are saved in, so any new value must be
 * added at the same position in both the save and the load method. Save_UnlockData and
 * Load_UnlockData both end by calling CheckUnlockData, which turns the unlock flags into a world
 * page count. Each frame, NewCharactersUnlocks reveals the round's new characters one at a time
 * and then calls ExitToMenu, which saves all progress before resetting to the menu. The remaining
 * helpers start effects, move the large Mihiro sprite, track the pause menu through per-frame
 * flags, and work out how far the current prompt has travelled for controller play.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using System.IO;
using System.IO.IsolatedStorage;

namespace Hirigana_Beat
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// SaveHighScores runs first. Then one integer is written per line in fixed blocks:
		/// hiragana stages 1, 2 and 3, then katakana stages 1, 2 and 3. The katakana arrays are
		/// indexed with the hiragana stage sizes. Example with stage sizes 10, 5 and 3: the loop
		/// runs 36 times, i=20 passes the 28 bound and gives ProgressKatakana[20-18]=[2], and i=30
		/// passes the 33 bound and gives ProgressKatakana2[30-28]=[2].
		/// </summary>
		public virtual void Save_AllSaveData()
		{
			SaveHighScores();

			string filename = "HiraganaSave.txt";
			// FileMode.Create replaces any existing save, so the file always holds exactly this
			// run's values.
			using (IsolatedStorageFile storage = GetUserStoreAsAppropriateForCurrentPlatform())
			using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(filename, FileMode.Create, storage))
			using (StreamWriter writer = new StreamWriter(stream))
			{
				for (int i = 0; i < (NumberOfStandardHiragana + NumberOfStage2Hiragana + NumberOfStage3Hiragana) * 2; ++i)
				{
					string SaveString;
					if (i < NumberOfStandardHiragana)
					{
						SaveString = ProgressHiragana[i].ToString();
					}
					else if (i < NumberOfStandardHiragana + NumberOfStage2Hiragana)
					{
						SaveString = ProgressHiragana2[i - (NumberOfStandardHiragana)].ToString();
					}
					else if (i < NumberOfStandardHiragana + NumberOfStage2Hiragana + NumberOfStage3Hiragana)
					{
						SaveString = ProgressHiragana3[i - (NumberOfStandardHiragana + NumberOfStage2Hiragana)].ToString();
					}
					else if (i < (NumberOfStandardHiragana * 2) + NumberOfStage2Hiragana + NumberOfStage3Hiragana)
					{
						SaveString = ProgressKatakana[i - (NumberOfStandardHiragana + NumberOfStage2Hiragana + NumberOfStage3Hiragana)].ToString();
					}
					else if (i < (NumberOfStandardHiragana + NumberOfStage2Hiragana) * 2 + NumberOfStage3Hiragana)
					{
						SaveString = ProgressKatakana2[i - ((NumberOfStandardHiragana * 2) + NumberOfStage2Hiragana + NumberOfStage3Hiragana)].ToString();
					}
					else
					{
						SaveString = ProgressKatakana3[i - ((NumberOfStandardHiragana + NumberOfStage2Hiragana) * 2 + NumberOfStage3Hiragana)].ToString();
					}
					writer.WriteLine(SaveString);
				}
			}
			// Runs after the using blocks have disposed the writer, so the file is flushed and
			// closed before the characters are counted.
			CountAvailableCharacters();
		}

		/// <summary>
		/// Reads three lines in the order Save_UnlockData writes them. Only the exact text "true"
		/// sets a flag, so "false", any other text, or null at end of file all give false. If the
		/// file does not exist, the flags keep their current values and CheckUnlockData is not
		/// called.
		/// </summary>
		public virtual void Load_UnlockData()
		{
			string filename = "UpgradeData";
			using (IsolatedStorageFile storage = GetUserStoreAsAppropriateForCurrentPlatform())
			{
				if (storage.FileExists(filename))
				{
					using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(filename, FileMode.Open, storage))
					using (StreamReader reader = new StreamReader(stream))
					{
						string SaveString;
						SaveString = reader.ReadLine();
						if (SaveString == "true")
						{
							HiraganaFullyUnlocked = true;
						}
						else
						{
							HiraganaFullyUnlocked = false;
						}

						SaveString = reader.ReadLine();
						if (SaveString == "true")
						{
							KatakanaUnlocked = true;
						}
						else
						{
							KatakanaUnlocked = false;
						}

						SaveString = reader.ReadLine();
						if (SaveString == "true")
						{
							BonusSongUnlocked = true;
						}
						else
						{
							BonusSongUnlocked = false;
						}

						// The TestFlight override replaces the file values for full hiragana and
						// the bonus song, but leaves KatakanaUnlocked as it was read.
						if (TestFlight)
						{
							BonusSongUnlocked = true;
							HiraganaFullyUnlocked = true;
						}

						CheckUnlockData();
					}
				}
			}
		}

		/// <summary>
		/// Works out NumberOfWorldPages from the unlock flags. With neither flag set, the count is
		/// left unchanged. Either flag alone gives Max-1. Katakana alone with
		/// HiraganaMissionModifier 0 drops it to 2. Both flags give Max. Example with Max=5:
		/// hiragana only gives 4, and both give 5.
		/// </summary>
		public void CheckUnlockData()
		{
			if (HiraganaFullyUnlocked || KatakanaUnlocked)
			{
				NumberOfWorldPages = MaxNumberOfWorldPages - 1;
				if (!HiraganaFullyUnlocked && KatakanaUnlocked)
				{
					if (HiraganaMissionModifier == 0)
					{
						NumberOfWorldPages = 2;
					}
				}
			}
			if (HiraganaFullyUnlocked && KatakanaUnlocked)
			{
				NumberOfWorldPages = MaxNumberOfWorldPages;
			}

			// The demo check comes last, so it caps the count at 2 whatever the flags are.
			if (FlagSettings.IsPCDemo)
			{
				NumberOfWorldPages = 2;
			}
		}

		/// <summary>
		/// Writes three "true"/"false" lines in the order full hiragana, katakana, bonus song.
		/// Load_UnlockData depends on this exact order.
		/// </summary>
		public void Save_UnlockData()
		{
			string filename = "UpgradeData";
			using (IsolatedStorageFile storage = GetUserStoreAsAppropriateForCurrentPlatform())
			using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(filename, FileMode.Create, storage))
			using (StreamWriter writer = new StreamWriter(stream))
			{
				string TrueString = "true";
				string FalseString = "false";
				if (HiraganaFullyUnlocked)
				{
					writer.WriteLine(TrueString);
				}
				else
				{
					writer.WriteLine(FalseString);
				}

				if (KatakanaUnlocked)
				{
					writer.WriteLine(TrueString);
				}
				else
				{
					writer.WriteLine(FalseString);
				}

				if (BonusSongUnlocked)
				{
					writer.WriteLine(TrueString);
				}
				else
				{
					writer.WriteLine(FalseString);
				}
			}

			// Recomputes the world page count straight away, so an unlock earned in play takes
			// effect without reloading.
			CheckUnlockData();
		}

		/// <summary>
		/// Writes seven lines in this order: reading mode, entry mode, music volume, SFX volume,
		/// graphics fidelity, random song playback, controller mode. Load_OptionsData reads them
		/// back in the same order. The volumes are scaled by 10 so they load as integers; for
		/// example, 0.5 is stored as 5 and read back as 5 × 0.1.
		/// </summary>
		public void Save_OptionsData()
		{
			string filename = "Options";
			using (IsolatedStorageFile storage = GetUserStoreAsAppropriateForCurrentPlatform())
			using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(filename, FileMode.Create, storage))
			using (StreamWriter writer = new StreamWriter(stream))
			{
				writer.WriteLine(ReadingMode.ToString());

				writer.WriteLine(CharacterEntryMode.ToString());

				writer.WriteLine((MusicVol * 10).ToString());

				writer.WriteLine((SFXVolume * 10).ToString());

				// Fidelity 3 is lowered to 2 on the live field itself, not only in the file, so
				// the running game also drops to level 2.
				if (GraphicsFidelity == 3)
				{
					GraphicsFidelity = 2;
				}

				writer.WriteLine(GraphicsFidelity.ToString());
				writer.WriteLine(GetBoolTostring(RandomSongPlayback));
				writer.WriteLine(GetBoolTostring(FlagSettings.IsGameplayControllerMode));
			}
		}

		/// <summary>
		/// Mirrors Save_OptionsData line for line. When no options file exists, only the fidelity 3
		/// to 2 clamp runs, and every other option keeps its current value.
		/// </summary>
		public virtual void Load_OptionsData()
		{
			string filename = "Options";
			using (IsolatedStorageFile storage = GetUserStoreAsAppropriateForCurrentPlatform())
			{
				if (storage.FileExists(filename))
				{
					using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(filename, FileMode.Open, storage))
					using (StreamReader reader = new StreamReader(stream))
					{
						// Convert.ToInt32 needs an integer string here. Since the volumes were
						// saved as value × 10, they are multiplied by 0.1 below to restore the 0
						// to 1 range.
						ReadingMode = Convert.ToInt32(reader.ReadLine());

						CharacterEntryMode = Convert.ToInt32(reader.ReadLine());

						MusicVol = (Convert.ToInt32(reader.ReadLine()) * 0.1f);

						SFXVolume = (Convert.ToInt32(reader.ReadLine()) * 0.1f);

						string SaveString = reader.ReadLine();
						// Files without a graphics line load as fidelity 2, whether the line is
						// empty or missing entirely (read as null).
						if (!string.IsNullOrEmpty(SaveString))
						{
							GraphicsFidelity = Convert.ToInt32(SaveString);
						}
						else
						{
							GraphicsFidelity = 2;
						}

						// These last two lines are converted by GetStringtoBool, the counterpart
						// of the GetBoolTostring calls used when saving.
						RandomSongPlayback = GetStringtoBool(reader.ReadLine());
						FlagSettings.IsGameplayControllerMode = GetStringtoBool(reader.ReadLine());
					}
				}
				else
				{
					if (GraphicsFidelity == 3)
					{
						GraphicsFidelity = 2;
					}
				}
			}
		}

		/// <summary>
		/// Runs every frame after a round that unlocked characters. Progress values move from 0 to
		/// -1 while a character is being revealed, and then to 1. While characters remain and no
		/// reveal is moving, the first hiragana still at 0 is set to -1. Its button is placed at
		/// 1.5 × screen width and aimed at the screen centre, and the remaining count drops by one.
		/// Once the count is 0 and no reveal is moving, the game exits to the menu.
		/// </summary>
		public virtual void NewCharactersUnlocks(float DeltaTime)
		{
			if (NumberOfCharactersUnlockedThisRound > 0)
			{
				if (!NewCharacterLerp)
				{
					// Found stops the scan after the first unrevealed character, so each pass
					// starts only one reveal.
					bool Found = false;
					for (int iX = 0; iX < NumberOfStandardHiragana; ++iX)
					{
						if (!Found)
						{
							if (ProgressHiragana[iX] == 0)
							{
								// Marking the character -1 is what later frames and
								// DrawCharactersUnlocks use to find the one on display.
								ProgressHiragana[iX] = -1;
								Found = true;
								characterDisplayTime = defaultNewCharacterDisplayTime;

								ButtonArray[iX].scale = ScreenResolution.Y / 75;
								ButtonArray[iX].vLocation = new Vector2(ScreenResolution.X * 1.5f, ScreenResolution.Y / 2);
								ButtonArray[iX].vTargetLocation = new Vector2(ScreenResolution.X / 2, ScreenResolution.Y / 2);
								ButtonArray[iX].SetColours(false, 0.5f, 0, 0, 0, 1, 1, 1);
								ButtonArray[iX].SetAlpha(false, 1, 1, 1);
								NumberOfCharactersUnlockedThisRound--;
								NewCharacterLerp = true;
							}
						}
					}
				}
			}
			else if (NumberOfCharactersUnlockedThisRound == 0)
			{
				if (!NewCharacterLerp)
				{
					ExitToMenu();
				}
			}

			// Each frame, the revealed button moves toward its target. When it arrives at the
			// centre (target X > 0), the display timer counts down. Once the timer goes below 0,
			// the target moves off the left edge. When the button reaches that target, the reveal
			// ends and its progress becomes 1, which lets the next pass start another reveal.
			if (NewCharacterLerp)
			{
				for (int iX = 0; iX < NumberOfStandardHiragana; ++iX)
				{
					if (ProgressHiragana[iX] == -1)
					{
						ButtonArray[iX].LerpButtonPosition(DeltaTime, PlayerDead, SFX_CollisionA, SFX_Swoosh, Rnd, SFXVolume, this);
						ButtonArray[iX].UpdateColours(DeltaTime);
						// Moves to the next step only when the position equals the target exactly,
						// so LerpButtonPosition must land on the target rather than stop short of
						// it.
						if (ButtonArray[iX].vLocation == ButtonArray[iX].vTargetLocation)
						{
							if (ButtonArray[iX].vTargetLocation.X > 0)
							{
								characterDisplayTime -= 1 * DeltaTime;
								if (characterDisplayTime < 0)
								{
									// The target is one drawn character width (CharacterSize ×
									// scale) left of zero, so the glyph is fully off screen before
									// the reveal counts as done.
									ButtonArray[iX].vTargetLocation.X = -(ButtonArray[iX].CharacterSize * ButtonArray[iX].scale);
								}
							}
							else
							{
								NewCharacterLerp = false;
								ProgressHiragana[iX] = 1;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves all progress before changing state, so unlocks from the round are kept even though
		/// the menu setup that follows resets buttons, blocks and counters.
		/// </summary>
		private void ExitToMenu()
		{
			Save_AllSaveData();
			iGameState = GameState.Menu_SetUp;
			PlayMusic(0);
			SetUpButtons();
			SetWorldHeight(true, false, false, false);

			GamePaused = false;
			TargetScreenRes = RealScreenRes;
			NextMenuMode = PreviousTitleScreen;
			MihiroUp = false;
			DrawRomanji = false;
			MihiroDrawPosition.Y = ScreenResolution.Y;
			TotalMissedButtons = 0;
			totalHitButtons = 0;

			foreach (Button B in ButtonArray)
			{
				B.bActive = false;
			}

			foreach (Block B in Blocks)
			{
				B.resetbox();
			}
			// Difficulty 3, or a round started from level select, goes back to the mission level
			// select instead of the title screen, with the previously selected mission button
			// selected again.
			if (Difficulty_Arcade_Normal_Hard == 3 || MenuMode == MenuModeenum.LevelSelect)
			{
				NextMenuMode = MenuModeenum.LevelSelect;
				setUpMissionModeMenu();
				MissionModeSetUpEntryTransition(true);
				LogoTargetAlpha = 0;
				if (isMissionButtonSelected)
				{
					MissionButton[missionButtonSelectedIndex].selected = true;
				}
			}
		}

		/// <summary>
		/// Resets audio position, hit and miss totals, the Mihiro overlay, buttons and blocks, then
		/// moves to GameLoop_SetUp to play the same song again. Nothing is saved here, unlike
		/// ExitToMenu.
		/// </summary>
		private void RestartSong()
		{
			LastFrameAudioPosition = 0;
			AudioPosition = 0;
			MihiroUp = false;
			DrawRomanji = false;
			MihiroDrawPosition.Y = ScreenResolution.Y;

			foreach (Button b in ButtonArray)
			{
				b.bActive = false;
			}

			TotalMissedButtons = 0;
			totalHitButtons = 0;
			foreach (Button b in ButtonArray)
			{
				b.bActive = false;
			}
			iGameState = GameState.GameLoop_SetUp;
			GamePaused = false;

			foreach (Block B in Blocks)
			{
				B.resetbox();
			}
		}

		/// <summary>
		/// Draws each character whose progress is -1 at its button's position and scale. The banner
		/// is measured at 8 × its font size and drawn at FontScale × 8, so TextSize.X × FontScale
		/// is its drawn width, and taking half of it from the screen centre centres it
		/// horizontally.
		/// </summary>
		public virtual void DrawCharactersUnlocks()
		{
			for (int i = 0; i < NumberOfStandardHiragana; ++i)
			{
				if (ProgressHiragana[i] == -1)
				{
					hiraganaSpriteBatch.DrawString(distancefonts[0], Button.characterstrings[i].ReturnLanguage(3), ButtonArray[i].vLocation.X, ButtonArray[i].vLocation.Y, ButtonArray[i].scale, DistanceFontAlign.Center, Color.White);
				}
			}
			Vector2 TextSize = BigFont.MeasureString("New Hiragana now added") * 8;
			float FontScale = (ScreenResolution.X) / 6000;
			spriteBatch.DrawString(BigFont, "New Hiragana now added", new Vector2((ScreenResolution.X / 2) - ((TextSize.X / 2) * FontScale), ScreenResolution.Y / 20), Color.White, 0, new Vector2(0, 0), FontScale * 8, SpriteEffects.None, 0);
		}

		/// <summary>
		/// A per-frame pause menu state machine. Input is ignored until a frame with TouchCounter
		/// at 0. After that, a pending exit animation (ExitPauseMenu or ExitPauseMenuConfirmExit)
		/// is resolved only when CheckExitConditions passes. Until then the method returns early,
		/// so no new input is read while an animation is still playing.
		/// </summary>
		private void CheckforUnPause()
		{
			if (!UnpauseReady)
			{
				if (TouchCounter == 0)
				{
					UnpauseReady = true;
				}
			}
			else
			{
				if (ExitPauseMenu)
				{
					if (CheckExitConditions())
					{
						ExitPauseMenu = false;
						// If the exit confirmation was requested, the confirm screen is shown with
						// its buttons rebuilt. Otherwise the game is unpaused and the music
						// resumes.
						if (ConfirmPauseModeExit)
						{
							MenuMode = MenuModeenum.PauseMenuConfirmExit;
							foreach (MenuButton mb in menubuttonsArray)
							{
								mb.isButtonSelected = false;
								mb.InitialiseButtons(TotalButtons, ReferenceScreenRes, Rnd, MenuMode, HiraganaFullyUnlocked, KatakanaUnlocked, BonusSongUnlocked, Mode_TutorialMode, ScreenRatioReductionMultiplier, UnpauseAvailable);
							}
						}
						else
						{
							MenuMode = MenuModeenum.LevelSelect;
							GamePaused = false;
							MediaPlayer.Resume();
						}
					}
					else
					{
						return;
					}
				}

				if (ExitPauseMenuConfirmExit)
				{
					if (CheckExitConditions())
					{
						ExitPauseMenuConfirmExit = false;
						// There are three outcomes. Pausing again from the confirm screen resumes
						// play. A confirmed exit either restarts the song with a forced fade-in or
						// returns to the menu. Otherwise the game goes back to the plain pause
						// menu.
						if (ExitFromPauseMenuConfirmExit)
						{
							ExitFromPauseMenuConfirmExit = false;
							MenuMode = MenuModeenum.LevelSelect;
							GamePaused = false;
							MediaPlayer.Resume();
						}
						else if (ConfirmPauseModeExit)
						{
							MenuMode = MenuModeenum.LevelSelect;
							if (ExitPauseMenuAndRestartLevel)
							{
								RestartSong();
								screenfade.ForcedFadeIn();
							}
							else
							{
								ExitToMenu();
							}
						}
						else
						{
							MenuMode = MenuModeenum.PauseMenu;
							foreach (MenuButton mb in menubuttonsArray)
							{
								mb.isButtonSelected = false;
								mb.InitialiseButtons(TotalButtons, ReferenceScreenRes, Rnd, MenuMode, HiraganaFullyUnlocked, KatakanaUnlocked, BonusSongUnlocked, Mode_TutorialMode, ScreenRatioReductionMultiplier, UnpauseAvailable);
							}
							if (!ExitPauseMenuAndRestartLevel)
							{
								// On gamepad platforms, selection moves to the second button of
								// each half. Example with TotalButtons 8: buttons 0 and 4 are
								// deselected and buttons 1 and 5 are selected.
								if (FlagSettings.Platform_GamePadSupported)
								{
									menubuttonsArray[0].isButtonSelected = false;
									menubuttonsArray[TotalButtons / 2].isButtonSelected = false;
									menubuttonsArray[1].isButtonSelected = true;
									menubuttonsArray[(TotalButtons / 2) + 1].isButtonSelected = true;
								}
							}
						}
					}
					else
					{
						return;
					}
				}

				// Pause, or Back while not confirming, starts the exit animation and sets the flag
				// that the early-return block above resolves on a later frame.
				if (players[0].inputstate.PausePressed || (players[0].inputstate.MenuNavigateBackTapped && !ConfirmPauseModeExit))
				{
					DoExitLerp();
					if (!ConfirmPauseModeExit)
					{
						ExitPauseMenu = true;
					}
					else
					{
						ExitFromPauseMenuConfirmExit = true;
						ExitPauseMenuConfirmExit = true;
					}
					PlayButtonSound(1);
				}

				// Back on the confirm screen clears ConfirmPauseModeExit, so when its animation
				// finishes the third branch above reopens the pause menu.
				if (players[0].inputstate.MenuNavigateBackTapped && ConfirmPauseModeExit)
				{
					DoExitLerp();
					ExitPauseMenuConfirmExit = true;
					ConfirmPauseModeExit = false;
					PlayButtonSound(1);
				}

				// Button 2's two links follow whichever of buttons 0 or 1 is selected, each paired
				// with the matching button TotalButtons/2 further on, so moving back from button 2
				// returns to the last choice.
				if (!ConfirmPauseModeExit)
				{
					if (menubuttonsArray[0].isButtonSelected)
					{
						menubuttonsArray[2].buttonLinks[0].id1 = 0;
						menubuttonsArray[2].buttonLinks[0].id2 = TotalButtons / 2;
						menubuttonsArray[2].buttonLinks[1].id1 = 0;
						menubuttonsArray[2].buttonLinks[1].id2 = TotalButtons / 2;
					}
					else if (menubuttonsArray[1].isButtonSelected)
					{
						menubuttonsArray[2].buttonLinks[0].id1 = 1;
						menubuttonsArray[2].buttonLinks[0].id2 = (TotalButtons / 2) + 1;
						menubuttonsArray[2].buttonLinks[1].id1 = 1;
						menubuttonsArray[2].buttonLinks[1].id2 = (TotalButtons / 2) + 1;
					}
				}
			}
		}

		/// <summary>
		/// A pending bad-timing flag counts as one miss and sets the counter to 1. The counter then
		/// falls by 2 × DeltaTime each frame and is clamped to 0 to 1, so it reaches 0 once the
		/// elapsed DeltaTime adds up to 0.5.
		/// </summary>
		private void UpdateTimingMessage(float DeltaTime)
		{
			if (BadTimingMessage)
			{
				BadTimingCounter = 1;
				BadTimingMessage = false;
				TotalMissedButtons += 1;
			}
			BadTimingCounter = BadTimingCounter - (DeltaTime * 2);
			BadTimingCounter = MathHelper.Clamp(BadTimingCounter, 0, 1);
		}

		/// <summary>
		/// Random.Next(0, 10) returns 0 to 9, so a spawn is tried on one call in ten. Only the
		/// first button that accepts a killer character gets one, and the swoosh sound plays once.
		/// </summary>
		private void SpawnKillerHiragana(float SfXVolume)
		{
			if (Rnd.Next(0, 10) == 1)
			{
				bool Spawned = false;
				foreach (Button b in ButtonArray)
				{
					if (!Spawned)
					{
						Spawned = b.SpawnKillerCharacters(ScreenResolution, Rnd);
						if (Spawned)
						{
							PlaySoundEffect(SFX_Swoosh, SfXVolume, -1);
						}
					}
				}
			}
		}

		private void CreateHiraganaExplosion(float DeltaTime, StructCharacterArray CurrentCharacter, bool Correct)
		{
			Vector2 ActiveTouchLocation;

			// A gesture tap with X > 0 wins over the raw touch position. Neither check below is
			// true when X is exactly 0, so the touch location is used then.
			if (GestureTapLocation.X > 0)
			{
				ActiveTouchLocation = GestureTapLocation;
			}
			else
			{
				ActiveTouchLocation = TouchLocation;
			}

			// In controller mode with no gesture tap (X < 0), the burst starts at the diamond face
			// button for the tapped slot. If no slot flag is set, it falls back to RightFire.
			if (FlagSettings.Platform_GamePadSupported && FlagSettings.IsGameplayControllerMode)
			{
				if (GestureTapLocation.X < 0)
				{
					if (players[0].inputstate.CharacterPosition1Tapped)
					{
						ActiveTouchLocation = controllerDiamondButtonPositions[(byte)Position.UpFire];
					}
					else if (players[0].inputstate.CharacterPosition2Tapped)
					{
						ActiveTouchLocation = controllerDiamondButtonPositions[(byte)Position.LeftFire];
					}
					else if (players[0].inputstate.CharacterPosition3Tapped)
					{
						ActiveTouchLocation = controllerDiamondButtonPositions[(byte)Position.DownFire];
					}
					else
					{
						ActiveTouchLocation = controllerDiamondButtonPositions[(byte)Position.RightFire];
					}
				}
			}

			int MaxExplosions = 15;

			bool Done = false;
			int TotalSpawned = 0;
			// Done is cleared after each successful spawn until 15 have spawned, and the rest of
			// the pool is then skipped. If the pool has fewer free characters, fewer spawn.
			foreach (FallingMenuCharacter f in fallingmenucharacters)
			{
				if (!Done)
				{
					Done = f.SpawnExplodingHiragana(Rnd, ScreenResolution, ButtonArray, CurrentCharacter, Correct, ActiveTouchLocation);
					if (Done)
					{
						TotalSpawned += 1;
						if (TotalSpawned < MaxExplosions)
						{
							Done = false;
						}
					}
				}
			}
		}

		private void CreateHiraganaTapExplosion(float DeltaTime)
		{
			Vector2 Temp;
			// A zero vector means no touch. Only index 0 is looped over, so only the first rear
			// pad position can start a burst, and MaxExplosions 1 limits it to one character.
			Vector2[] RearTouchLocations = new Vector2[2];

			RearTouchLocations[0] = players[0].inputstate.RearTouchPadPosition1;
			RearTouchLocations[1] = players[0].inputstate.RearTouchPadPosition2;
			for (int i = 0; i < 1; ++i)
			{
				if (RearTouchLocations[i] != Vector2.Zero)
				{
					Temp = RearTouchLocations[i];

					int MaxExplosions = 1;
					bool Done = false;
					int TotalSpawned = 0;
					foreach (FallingMenuCharacter f in explodingmenutapcharacters)
					{
						if (!Done)
						{
							Done = f.SpawnTapExplodingHiragana(Rnd, ScreenResolution, Temp, NumberOfStandardHiragana);
							if (Done)
							{
								TotalSpawned += 1;
								if (TotalSpawned < MaxExplosions)
								{
									Done = false;
								}
							}
						}
					}
				}
			}
		}

		private void UpdateFallingHiragana(float DeltaTime)
		{
			foreach (FallingMenuCharacter f in fallingmenucharacters)
			{
				f.UpdatefallingHiragana(DeltaTime, ScreenResolution, true);
			}
		}

		/// <summary>
		/// Deactivates the active block whose SpawnOrder is CurrentButtonWindowEvent - 1, which is
		/// the block for the event just before the current one. Mihiro falls over, the sounds play
		/// and the earthquake starts only if a free star accepts the spawn.
		/// </summary>
		private void DestroyBlock()
		{
			foreach (Block b in Blocks)
			{
				if (b.bActive)
				{
					if (b.SpawnOrder == CurrentButtonWindowEvent - 1)
					{
						SetTemporaryEvilBackgroundColours();
						b.bActive = false;
						b.SetUpForSpawn = false;
						// The star is spawned 8 pixels right of and below the block's location.
						Vector2 B4Squash = new Vector2(8, 8);
						bool StarSpawned = false;

						foreach (Star s in stars)
						{
							if (!StarSpawned)
							{
								StarSpawned = s.SpawnStar(b.vLocation + B4Squash, ScreenResolution, VerticalScrollDrawOffset, false, 1);
								if (StarSpawned)
								{
									mihiro.FallOver();
									PlaySoundEffect(SFX_Crate, SFXVolume);
									PlaySoundEffect(SFX_CollisionA, SFXVolume);
									BeginEarthQuake();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Moves the large Mihiro sprite at 2 screen heights per unit of DeltaTime. It goes up to
		/// 0.23 × height while MihiroUp or DrawRomanji is set, and down to 1.3 × height, below the
		/// screen, otherwise. Each direction is clamped so it never overshoots.
		/// </summary>
		private void UpdateLargeMihiroPosition(float DeltaTime)
		{
			if (MihiroUp || DrawRomanji)
			{
				if (MihiroDrawPosition.Y > ScreenResolution.Y * 0.23f)
				{
					MihiroDrawPosition.Y -= ScreenResolution.Y * 2 * DeltaTime;
					if (MihiroDrawPosition.Y < ScreenResolution.Y * 0.23f) { MihiroDrawPosition.Y = ScreenResolution.Y * 0.23f; }
				}
			}
			else
			{
				if (MihiroDrawPosition.Y < ScreenResolution.Y * 1.3f)
				{
					MihiroDrawPosition.Y += ScreenResolution.Y * 2 * DeltaTime;
					if (MihiroDrawPosition.Y > ScreenResolution.Y * 1.3f) { MihiroDrawPosition.Y = ScreenResolution.Y * 1.3f; }
				}
			}
		}

		/// <summary>
		/// For controller mode, works out how far along its path the first in-use button has
		/// travelled, measured on the axis of its direction. Before it passes its target, this is
		/// the fraction from start to target; for example, start Y 0, target Y 400 and current Y
		/// 100 give 0.25. Once it has passed the target, the fraction is measured from the diamond
		/// button position instead.
		/// </summary>
		private void UpdateButtonControllerPositions()
		{
			int i2 = controllerButtonFirstIndexInUse;
			int buttonIndex = controllerButtonIndicesInUse[0];
			if (FlagSettings.IsGameplayControllerMode && ButtonArray[i2].bActive && !GamePaused && !PlayerDead)
			{
				controllerButtonPositionsBottomRightCornerOffset = new Vector2(ScreenResolution.X / 250, ScreenResolution.Y / 11);
				controllerButtonPositionsFaceButtonOffset = ScreenResolution.X / 14 * ScreenRatioReductionMultiplier;
				// Moving the prompts with the character removes the fixed bottom-right corner
				// offset.
				if (controllerButtonPositionsIsOffsetInMovementDirection)
				{
					controllerButtonPositionsBottomRightCornerOffset = new Vector2(0, 0);
				}

				Vector2 startPosition = ButtonArray[i2].vStartLocation;
				Vector2 targetPosition = ButtonArray[i2].vTargetLocation;
				Vector2 characterPosition = ButtonArray[i2].vLocation;

				controllerButtonPositionsIsLerpGoingOffscreen = false;
				controllerButtonPositionsDeltaPositions = 0;

				if (buttonIndex == (byte)Position.UpFire)
				{
					if ((characterPosition - targetPosition).Y > 0)
					{
						controllerButtonPositionsIsLerpGoingOffscreen = true;
					}

					controllerButtonPositionsDeltaPositions = (characterPosition.Y - startPosition.Y) / (targetPosition.Y - startPosition.Y);
					// The zero-span check comes after the division and replaces its infinite or
					// NaN result with 0 when start and target coincide on this axis.
					if ((targetPosition.Y - startPosition.Y) == 0)
					{
						controllerButtonPositionsDeltaPositions = 0;
					}

					if (controllerButtonPositionsIsLerpGoingOffscreen)
					{
						controllerButtonPositionsDeltaPositions = (characterPosition.Y - controllerDiamondButtonPositions[buttonIndex].Y) / (targetPosition.Y - controllerDiamondButtonPositions[buttonIndex].Y);
					}
				}

				if (buttonIndex == (byte)Position.LeftFire)
				{
					if ((characterPosition - targetPosition).X < 0)
					{
						controllerButtonPositionsIsLerpGoingOffscreen = true;
					}

					controllerButtonPositionsDeltaPositions = (characterPosition.X - startPosition.X) / (targetPosition.X - startPosition.X);
					if ((targetPosition.X - startPosition.X) == 0)
					{
						controllerButtonPositionsDeltaPositions = 0;
					}

					if (controllerButtonPositionsIsLerpGoingOffscreen)
					{
						controllerButtonPositionsDeltaPositions = (characterPosition.X - controllerDiamondButtonPositions[buttonIndex].X) / (targetPosition.X - controllerDiamondButtonPositions[buttonIndex].X);
					}
				}
				else if (buttonIndex == (byte)Position.DownFire)
				{
					if ((characterPosition - targetPosition).Y < 0)
					{
						controllerButtonPositionsIsLerpGoingOffscreen = true;
					}

					controllerButtonPositionsDeltaPositions = (characterPosition.Y - startPosition.Y) / (targetPosition.Y - startPosition.Y);
					if ((targetPosition.Y - startPosition.Y) == 0)
					{
						controllerButtonPositionsDeltaPositions = 0;
					}

					if (controllerButtonPositionsIsLerpGoingOffscreen)
					{
						controllerButtonPositionsDeltaPositions = (characterPosition.Y - controllerDiamondButtonPositions[buttonIndex].Y) / (targetPosition.Y - controllerDiamondButtonPositions[buttonIndex].Y);
					}
				}

				if (buttonIndex == (byte)Position.RightFire)
				{
					if ((characterPosition - targetPosition).X > 0)
					{
						controllerButtonPositionsIsLerpGoingOffscreen = true;
					}

					controllerButtonPositionsDeltaPositions = (characterPosition.X - startPosition.X) / (targetPosition.X - startPosition.X);
					if ((targetPosition.X - startPosition.X) == 0)
					{
						controllerButtonPositionsDeltaPositions = 0;
					}

					if (controllerButtonPositionsIsLerpGoingOffscreen)
					{
						controllerButtonPositionsDeltaPositions = (characterPosition.X - controllerDiamondButtonPositions[buttonIndex].X) / (targetPosition.X - controllerDiamondButtonPositions[buttonIndex].X);
					}
				}
			}
		}

		private void DrawFallingCharacters()
		{
			foreach (FallingMenuCharacter f in fallingmenucharacters)
			{
				f.DrawFallingHiragana(ButtonArray, distancefonts, hiraganaSpriteBatch);
			}
		}

		private void DrawExplodingTapCharacters()
		{
			foreach (FallingMenuCharacter f in explodingmenutapcharacters)
			{
				f.DrawExplodingHiragana(ButtonArray, pointSpriteBatch, tMissionModeButton, distancefonts, hiraganaSpriteBatch);
			}
		}

		/// <summary>
		/// On dual-screen platforms, viewport 0 draws no menu buttons. DrawButtonsTop repeats this
		/// draw on the top-layer sprite batch so the buttons can sit above other layers.
		/// </summary>
		private void DrawButtons()
		{
			if (SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen) { return; }
			foreach (MenuButton mb in menubuttonsArray)
			{
				mb.DrawMenuButtons(pointSpriteBatch, BigFont, ScreenResolution, tMihiroWalkcycle, HiraganaFullyUnlocked, KatakanaUnlocked, BonusSongUnlocked, MenuMode, DrawUpgrade, this);
			}
		}
		private void DrawButtonsTop()
		{
			if (SplitScreenController.CurrentViewport == 0 && FlagSettings.Platform_DualScreen) { return; }
			foreach (MenuButton mb in menubuttonsArray)
			{
				mb.DrawMenuButtons(pointSpriteBatchTopLayer, BigFont, ScreenResolution, tMihiroWalkcycle, HiraganaFullyUnlocked, KatakanaUnlocked, BonusSongUnlocked, MenuMode, DrawUpgrade, this);
			}
		}
	}
}
