using System;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace littlerocketgirl.Tests
{
    // The real Game1 with the controller stand-in attached; fields are read and set by name.
    public sealed class Play : IDisposable
    {
        /// <summary>
        /// Every Play makes its own Game1. Tests run one at a time, and Guide.IsTrialMode, which
        /// one test changes, is static.
        /// </summary>
        public readonly Game1 game = new Game1();

        public Play()
        {
            VirtualPad.Attach();
            // One frame runs first so the game has started before any field is read.
            Frames(1);
        }

        // The start menu, as Start on the title screen leads there.
        public static Play AtStartMenu()
        {
            Play play = new Play();
            play.Set("gamephase", "title");
            play.Press("Start");
            return play;
        }

        // Practice Controls: flight and weapons, no enemies and no items.
        public static Play AtPractice()
        {
            Play play = AtStartMenu();
            play.Press("Down");
            play.Press("A");
            return play;
        }

        // A level's first segment, as the Level Objectives screen leads into it.
        public static Play AtLevel(string level)
        {
            Play play = new Play();
            play.Set("gamephase", "loading");
            play.Set("level", level);
            // 121 frames of loading must bring gamephase to "game".
            play.Frames(121);
            Assert.Equal("game", play.Get<string>("gamephase"));
            return play;
        }

        public void Frames(int count, params string[] buttons)
        {
            VirtualPad.Hold(buttons);
            for (int frame = 0; frame < count; frame++)
                VirtualPad.Frame(game);
        }

        // Holds the buttons for one frame, then lets go for one: a single press.
        public void Press(params string[] buttons)
        {
            Frames(1, buttons);
            Frames(1);
        }

        // Presses the button every 20 frames until done, as a player reading the screens would.
        public void PressUntil(string button, Func<bool> done)
        {
            // Each try takes 22 frames. After 100 tries the assert fails.
            for (int tries = 0; tries < 100 && done() == false; tries++)
            {
                Press(button);
                Frames(20);
            }
            Assert.True(done());
        }

        static FieldInfo Field(string name)
        {
            // Finds private, public and static fields alike. An unknown name gives null, so Get
            // and Set then throw NullReferenceException.
            return typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
        }

        public T Get<T>(string name)
        {
            // For an array this is the game's own array, so writing its elements changes the game.
            return (T)Field(name).GetValue(game);
        }

        public void Set(string name, object value)
        {
            Field(name).SetValue(game, value);
        }

        public void Dispose()
        {
            game.Dispose();
        }
    }
}
