// Stand-in for the Xbox 360 controller, which is a device: it attaches an SDL virtual game controller
// after the Game's constructor has started SDL, so MonoGame's own GamePad code reads it as player one.
// Tests and the PadPlayer runner hold its buttons; a player with a real controller needs none of this.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;

namespace littlerocketgirl
{
    public static class VirtualPad
    {
        const string SDL = "libSDL2-2.0.so.0";
        [DllImport(SDL)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(SDL)] static extern IntPtr SDL_JoystickOpen(int device_index);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        // SDL's game controller buttons in their order, as it maps a virtual controller.
        static readonly string[] buttons = { "A", "B", "X", "Y", "Back", "Guide", "Start", "LeftStick", "RightStick", "LB", "RB", "Up", "Down", "Left", "Right" };
        static IntPtr joystick;

        public static void Attach()
        {
            joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
            if (joystick == IntPtr.Zero)
                throw new InvalidOperationException("SDL could not attach a virtual game controller");
        }

        // Holds the named buttons ("A".."RB", "LT", "RT", "Up".."Left", "LeftUp", "LeftDown") and releases the rest.
        public static void Hold(params string[] names)
        {
            for (int i = 0; i < buttons.Length; i++)
                SDL_JoystickSetVirtualButton(joystick, i, (byte)(names.Contains(buttons[i]) ? 1 : 0));
            SDL_JoystickSetVirtualAxis(joystick, 1, (short)(names.Contains("LeftUp") ? -32768 : names.Contains("LeftDown") ? 32767 : 0));
            SDL_JoystickSetVirtualAxis(joystick, 4, (short)(names.Contains("LT") ? 32767 : -32768));
            SDL_JoystickSetVirtualAxis(joystick, 5, (short)(names.Contains("RT") ? 32767 : -32768));
        }

        // Runs one frame of the game as its own loop would: SDL's events first, then Update and Draw.
        public static void Frame(Game game)
        {
            object platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
            platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(platform, null);
            game.IsFixedTimeStep = false;//one Update a frame, however long the frame took
            game.RunOneFrame();
        }
    }
}
