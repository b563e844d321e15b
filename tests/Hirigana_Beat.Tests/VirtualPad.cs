/*
 * Creates a controller that MonoGame's GamePad reads as plugged in, by calling SDL directly. It
 * takes the native SDL handle from MonoGame's internal Sdl type, looks up each SDL function by
 * name and calls it through a Cdecl delegate. The constructor attaches a game controller with 6
 * axes, 15 buttons and no hats, opens it and waits for GamePad to see it. Every button change is
 * followed by a few frames, and Dispose closes then detaches the pad.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Hirigana_Beat.Tests
{
    // A virtual SDL game controller in MonoGame's own SDL: GamePad.GetState reads it as it would a plugged-in pad.
    sealed class VirtualPad : IDisposable
    {
        /// <summary>
        /// Button numbers as SDL numbers game-controller buttons.
        /// </summary>
        public const int B = 1, Y = 3, Start = 6, LeftShoulder = 9, RB = 10, Up = 11, Down = 12, Left = 13, Right = 14;
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] delegate int AttachFn(int type, int axes, int buttons, int hats);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] delegate IntPtr OpenFn(int index);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] delegate int SetButtonFn(IntPtr joystick, int button, byte down);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] delegate void CloseFn(IntPtr joystick);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] delegate int DetachFn(int index);
        readonly GameDriver d;
        readonly IntPtr sdl, joystick;
        readonly int index;

        public VirtualPad(GameDriver driver)
        {
            d = driver;
            sdl = (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary").GetValue(null);
            // Type 1 asks SDL for a game controller, and a negative result means attaching failed.
            index = Fn<AttachFn>("SDL_JoystickAttachVirtual")(1, 6, 15, 0);
            Assert.True(index >= 0, "SDL_JoystickAttachVirtual failed");
            joystick = Fn<OpenFn>("SDL_JoystickOpen")(index);
            // Gives MonoGame up to 60 frames to report player one's pad as connected.
            Assert.True(d.RunUntil(() => GamePad.GetState(PlayerIndex.One).IsConnected, 60), "MonoGame did not see the virtual pad");
        }

        /// <summary>
        /// Looks up the export on every call, so no function pointer is cached.
        /// </summary>
        T Fn<T>(string name) => Marshal.GetDelegateForFunctionPointer<T>(NativeLibrary.GetExport(sdl, name));

        public void Set(int button, bool down)
        {
            Fn<SetButtonFn>("SDL_JoystickSetVirtualButton")(joystick, button, down ? (byte)1 : (byte)0);
            // Three frames run after each change, so the game's update reads the new button state.
            d.Frames(3);
        }

        public void Press(int button)
        {
            Set(button, true);
            Set(button, false);
        }

        // A shoulder turns one page only if held for more than one update and under 0.2 s.
        public void Shoulder(int button)
        {
            // Pressed with no frames after it, so the hold starts before the release below.
            Fn<SetButtonFn>("SDL_JoystickSetVirtualButton")(joystick, button, 1);
            // Runs at most 10 frames, until the game marks the shoulder as held, and then releases
            // it.
            d.RunUntil(() => d.Get<bool>("wasShoulderButtonHeld"), 10);
            Set(button, false);
        }

        public void Dispose()
        {
            // The joystick is closed before it is detached, and two frames let the game run once
            // the pad is gone.
            Fn<CloseFn>("SDL_JoystickClose")(joystick);
            Fn<DetachFn>("SDL_JoystickDetachVirtual")(index);
            d.Frames(2);
        }
    }
}
