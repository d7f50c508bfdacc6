/*
 * Walks the screens around play by pressing virtual buttons and reading gamephase, level and the
 * menus' fields. The path covers the logo and title, the start menu, the controls screen, the
 * story, pausing, game over and the end of the trial. Guide.IsTrialMode is static and shared by
 * every check in the run, so the one check that clears it sets it back to true in a finally block.
 */
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace littlerocketgirl.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void LogoIntroAndTitleLeadToTheStartMenu()
        {
            using (Play play = new Play())
            {
                // From a fresh game, the intro cutscene is showing by frame 100 and the title 350
                // frames later. After 200 more frames wave_change is negative, and Start then
                // opens options screen 1.
                play.Frames(100);
                Assert.Equal("cutscene", play.Get<string>("gamephase"));
                Assert.Equal("intro", play.Get<string>("level"));
                play.Frames(350);
                Assert.Equal("title", play.Get<string>("gamephase"));
                play.Frames(200);
                Assert.True(play.Get<int>("wave_change") < 0);
                play.Press("Start");
                Assert.Equal("options", play.Get<string>("gamephase"));
                Assert.Equal(1, play.Get<int>("options_screen"));
            }
        }

        /// <summary>
        /// line counts from 1 on the start menu. The third line leads to options screen 3, the
        /// screen ControlsScreenRemapsAButtonAndSwapsTheTriggers edits.
        /// </summary>
        [Theory]
        [InlineData(1, "cutscene", "instructions")]
        [InlineData(2, "game", "test")]
        [InlineData(3, "options", "instructions")]
        public void StartMenuChoices(int line, string gamephase, string level)
        {
            using (Play play = Play.AtStartMenu())
            {
                for (int down = 1; down < line; down++)
                    play.Press("Down");
                play.Press("A");
                Assert.Equal(gamephase, play.Get<string>("gamephase"));
                Assert.Equal(level, play.Get<string>("level"));
                if (line == 3)
                    Assert.Equal(3, play.Get<int>("options_screen"));
            }
        }

        [Fact]
        public void ExitLeavesTheGame()
        {
            using (Play play = Play.AtStartMenu())
            {
                bool exited = false;
                play.game.Exiting += (sender, args) => exited = true;
                // Four presses of Down reach the fifth line. The two frames after A give the
                // Exiting event time to fire.
                play.Press("Down");
                play.Press("Down");
                play.Press("Down");
                play.Press("Down");
                play.Press("A");
                play.Frames(2);
                Assert.True(exited);
            }
        }

        [Fact]
        public void ControlsScreenRemapsAButtonAndSwapsTheTriggers()
        {
            using (Play play = Play.AtStartMenu())
            {
                play.Press("Down");
                play.Press("Down");
                play.Press("A");
                play.Press("A");//line 1: thrust and accelerate
                Assert.True(play.Get<bool>("button_edit"));
                play.Press("LT");
                Assert.Equal("LT", play.Get<string>("button_map_thrust"));
                Assert.Equal("RT", play.Get<string>("button_map_accel"));
                play.Press("Down");
                play.Press("Down");
                play.Press("Down");
                play.Press("A");//line 4: fire
                play.Press("B");
                Assert.False(play.Get<bool>("button_edit"));
                Assert.Equal("B", play.Get<string>("button_map_fire"));
                Assert.Equal("A", play.Get<string>("button_map_clock"));
                play.Press("Down");
                play.Press("Down");
                play.Press("Down");
                play.Press("A");//line 7: back
                Assert.Equal(1, play.Get<int>("options_screen"));
            }
        }

        [Fact]
        public void NewGameStoryLeadsIntoLevelOne()
        {
            using (Play play = Play.AtStartMenu())
            {
                play.Press("A");
                // A on the first line starts the story, and A is pressed until the instructions
                // menu shows. Start turns that menu to level 11, and a second Start begins
                // loading. After 130 frames play is running unpaused, with transition set and
                // health at 200.
                play.PressUntil("A", () => play.Get<string>("gamephase") == "menu");
                Assert.Equal("instructions", play.Get<string>("level"));
                play.Press("Start");
                Assert.Equal("11", play.Get<string>("level"));
                play.Press("Start");
                Assert.Equal("loading", play.Get<string>("gamephase"));
                play.Frames(130);
                Assert.Equal("game", play.Get<string>("gamephase"));
                Assert.Equal("11", play.Get<string>("level"));
                Assert.False(play.Get<bool>("gamepause"));
                Assert.True(play.Get<bool>("transition"));
                Assert.Equal(200, play.Get<int>("player_health"));
            }
        }

        [Fact]
        public void StartPausesAndUnpausesOncePerPress()
        {
            using (Play play = Play.AtStartMenu())
            {
                play.Press("Down");
                play.Press("A");
                // Ten frames of held Start must leave the game paused, so pause flips once per
                // press rather than once per frame. After a release, one frame of Start unpauses,
                // and Back returns to options.
                play.Frames(10, "Start");
                Assert.True(play.Get<bool>("gamepause"));
                play.Frames(1);
                play.Frames(1, "Start");
                Assert.False(play.Get<bool>("gamepause"));
                play.Frames(1, "Back");
                Assert.Equal("options", play.Get<string>("gamephase"));
            }
        }

        [Fact]
        public void GameOverRetriesFromTheFirstSegmentOrQuits()
        {
            using (Play play = Play.AtStartMenu())
            {
                play.Press("Down");
                play.Press("A");
                // In segment 12, a health of 0 gives game over on the next frame. Start retries
                // from segment 11 at 200 health, and a second game over followed by Back quits to
                // options.
                play.Set("level", "12");
                play.Set("player_health", 0);
                play.Frames(1);
                Assert.Equal("game over", play.Get<string>("gamephase"));
                play.Press("Start");
                Assert.Equal("game", play.Get<string>("gamephase"));
                Assert.Equal("11", play.Get<string>("level"));
                Assert.Equal(200, play.Get<int>("player_health"));
                play.Set("player_health", 0);
                play.Frames(1);
                play.Press("Back");
                Assert.Equal("options", play.Get<string>("gamephase"));
            }
        }

        [Fact]
        public void TrialEndsAtLevelThreeAndThePaidGameGoesOn()
        {
            using (Play play = new Play())
            {
                play.Set("gamephase", "boss defeated");
                play.Set("level", "31");
                play.Press("Start");
                Assert.True(Guide.IsTrialMode);
                Assert.Equal("options", play.Get<string>("gamephase"));
                // With the level at 31 after a boss's defeat, Start in trial mode returns to
                // options. With trial mode off, it opens the "empress" cutscene with
                // selection_count 218. The finally block restores trial mode even if an assertion
                // throws.
                try
                {
                    Guide.IsTrialMode = false;
                    play.Set("gamephase", "boss defeated");
                    play.Set("level", "31");
                    play.Press("Start");
                    Assert.Equal("cutscene", play.Get<string>("gamephase"));
                    Assert.Equal("empress", play.Get<string>("level"));
                    Assert.Equal(218, play.Get<int>("selection_count"));
                }
                finally
                {
                    Guide.IsTrialMode = true;
                }
            }
        }
    }
}
