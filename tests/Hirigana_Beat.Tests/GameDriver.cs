using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Hirigana_Beat;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Hirigana_Beat.Tests
{
    // MonoGame allows one Game at a time: every test that creates Game1 is in this collection.
    [CollectionDefinition("Game", DisableParallelization = true)]
    public class GameCollection { }

    // Creates Game1 and steps it frame by frame. Keys go in through MonoGame's own key list (what
    // its SDL window fills from key events); the mouse is the X server's pointer, moved by xdotool.
    public sealed class GameDriver : IDisposable
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public readonly Game1 Game;

        public GameDriver(bool freshSaves = true)
        {
            // .NET keeps the isolated-storage root of the first store a process opens; forget it so XDG_DATA_HOME counts.
            typeof(System.IO.IsolatedStorage.IsolatedStorageFile).Assembly.GetType("System.IO.IsolatedStorage.Helper").GetField("s_userRootDirectory", All).SetValue(null, null);
            if (freshSaves)
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "hb-tests-" + Guid.NewGuid().ToString("N")));
            }
            Game = new Game1();
            Game.RunOneFrame();
            // RunOneFrame leaves the window hidden (Run shows it); show it so it can be seen and clicked.
            Delegate show = (Delegate)typeof(Microsoft.Xna.Framework.Game).Assembly.GetType("Sdl+Window").GetField("Show").GetValue(null);
            show.DynamicInvoke(Game.Window.Handle);
        }

        public static string SaveRoot => Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        internal static List<Keys> KeyList => (List<Keys>)typeof(Keyboard).GetField("_keys", All).GetValue(null);

        // One turn of MonoGame's own run loop: SDL's events are handled, then the game ticks.
        public void Frame()
        {
            object platform = typeof(Microsoft.Xna.Framework.Game).GetField("Platform", All).GetValue(Game);
            platform.GetType().GetMethod("SdlRunLoop", All).Invoke(platform, null);
            Game.RunOneFrame();
        }

        public void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                Frame();
            }
        }

        public bool RunUntil(Func<bool> condition, int maxFrames = 1200)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition())
                {
                    return true;
                }
                Frame();
            }
            return condition();
        }

        public void ToMenu()
        {
            Assert.True(RunUntil(() => State == GameState.Menu, 1500), "never reached the menu");
            // The title takes no input until its logo intro is over.
            Assert.True(RunUntil(() => Get<float>("MenuLogoScreenTimer") > 100, 900), "the menu intro never ended");
            Frames(30);
        }

        // Game.Exit only asks the platform's run loop to stop.
        public bool Exiting
        {
            get
            {
                object platform = typeof(Microsoft.Xna.Framework.Game).GetField("Platform", All).GetValue(Game);
                return (int)platform.GetType().GetField("_isExiting", All).GetValue(platform) > 0;
            }
        }

        public GameState State => Get<GameState>("iGameState");
        public MenuModeenum MenuMode => Get<MenuModeenum>("MenuMode");

        public void Hold(Keys key) { KeyList.Add(key); Frames(1); }
        public void Release(Keys key) { KeyList.Remove(key); Frames(1); }

        public void Press(Keys key, int settle = 3)
        {
            Hold(key);
            Frames(1);
            Release(key);
            Frames(settle);
        }

        // Presses the left button at a point in screen pixels of the game's window.
        public void Click(Vector2 at, int settle = 3)
        {
            Pointer(at);
            Xdo("mousedown 1");
            Frames(3);
            Xdo("mouseup 1");
            Frames(settle);
        }

        // xdotool's moves while the button is down do not reach SDL; MonoGame's own warp does.
        public void Drag(Vector2 from, Vector2 to)
        {
            Pointer(from);
            Xdo("mousedown 1");
            Frames(2);
            for (int i = 1; i <= 4; i++)
            {
                Vector2 at = Vector2.Lerp(from, to, i / 4f);
                Mouse.SetPosition((int)at.X, (int)at.Y);
                Frames(1);
            }
            Xdo("mouseup 1");
            Frames(3);
        }

        // Clicks a menu button by its text once it has come to rest.
        public void ClickButton(string text) => ClickButton(m => m.ButtonString == text, text);

        public void ClickButton(Func<MenuButton, bool> which, string name)
        {
            MenuButton b = null;
            Assert.True(RunUntil(() => (b = Game.menubuttonsArray.FirstOrDefault(m => !m.TopButton && which(m))) != null
                && b.vTargetLocation != b.vOriginLocation && Vector2.Distance(b.vLocation, b.vTargetLocation) < 1f, 900), "no button " + name);
            Click(Reposition(b.vLocation), 10);
        }

        public void Pointer(Vector2 at)
        {
            Rectangle bounds = Game.Window.ClientBounds;
            Xdo("mousemove " + (int)(bounds.X + at.X) + " " + (int)(bounds.Y + at.Y));
        }

        internal static void Xdo(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
        }

        public Vector2 Reposition(Vector2 reference) => Game.Reposition(reference);

        public T Get<T>(string name) => (T)Member(name);

        public object Member(string name)
        {
            FieldInfo f = typeof(Game1).GetField(name, All);
            if (f != null)
            {
                return f.GetValue(f.IsStatic ? null : Game);
            }
            PropertyInfo p = typeof(Game1).GetProperty(name, All);
            return p.GetValue(Game);
        }

        public void Set(string name, object value)
        {
            FieldInfo f = typeof(Game1).GetField(name, All);
            f.SetValue(f.IsStatic ? null : Game, value);
        }

        public object Call(string name, params object[] args) => typeof(Game1).GetMethod(name, All).Invoke(Game, args);

        public void Dispose()
        {
            KeyList.Clear();
            Game.Dispose();
            // Disposing the game closes OpenAL but leaves SoundEffect marked as set up; let the next game open it again.
            FieldInfo sound = typeof(Microsoft.Xna.Framework.Audio.SoundEffect).GetField("_systemState", All);
            sound.SetValue(null, Enum.ToObject(sound.FieldType, 0));
        }
    }
}
