/*
 * Fights each boss in a running level through Play's virtual controller and checks which phase and
 * level the game moves to next. BossComes skips ahead to the boss, and BeatBoss holds it in front
 * of her, keeps her health full and fires until the phase leaves "game". The arrays that Get
 * returns by name are the game's own objects, so writing an element moves or weakens the boss
 * directly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace littlerocketgirl.Tests
{
    public class BossTests
    {
        // Ends the segment before the boss as its last item would, lets the level's enemies go, and waits for the boss.
        static void BossComes(Play play, string segment, string type)
        {
            play.game.NextMissionItems(segment);
            // Slots 1 to 14 are reset and slot 0 is kept, since every check in this file reads the
            // boss from slot 0.
            for (int enemy = 1; enemy <= 14; enemy++)
                play.game.EnemyReset(enemy);
            // Each try is a two-frame press plus 20 idle frames, so after 100 tries (2200 frames)
            // the assertion inside PressUntil fails the test.
            play.PressUntil("RB", () => play.Get<bool[]>("enemy_active")[0] && play.Get<string[]>("enemy_type")[0] == type && play.Get<bool>("boss"));
        }

        // Fires at the boss, brought in front of her pinwheel, until it dies and its explosion is over.
        static void BeatBoss(Play play)
        {
            play.Get<int[]>("enemy_health")[0] = 3;
            for (int frame = 0; frame < 600 && play.Get<string>("gamephase") == "game"; frame++)
            {
                Vector2 girl = play.Get<Vector2>("player_vector");
                int[] box_x = play.Get<int[]>("enemy_box_x"), box_y = play.Get<int[]>("enemy_box_y"), box_h = play.Get<int[]>("enemy_box_h");
                // Boss 2 is placed only on the first frame and then moves by itself, with only the
                // stick following it; the other bosses are pulled back in front of her on every
                // frame they are active.
                if (play.Get<bool[]>("enemy_active")[0] && (play.Get<string[]>("enemy_type")[0] != "boss 2" || frame == 0))
                {
                    // Puts the hit box's left edge 200 to her right. With her X at 100 and box_x
                    // at 30, the boss X becomes 270, and 270 + 30 = 300.
                    play.Get<Vector2[]>("enemy_vector")[0].X = girl.X + 200 - box_x[0];
                    // The target is her Y plus 50, less half of box_y + box_h (integer division),
                    // less back_vector_3.Y. With Y 300, a box of 20 and 80, and back_vector_3.Y at
                    // -100: 300 + 50 - 50 + 100 = 400.
                    play.Get<int[]>("enemy_follow")[0] = (int)(girl.Y + 50 - (box_y[0] + box_h[0]) / 2 - play.Get<Vector2>("back_vector_3").Y);
                }
                float middle = play.Get<Vector2[]>("enemy_vector")[0].Y + (box_y[0] + box_h[0]) / 2 - girl.Y - 50;
                play.Set("player_health", 200);
                // Beyond 60 either way she steers toward the boss. Screen Y grows downward, so a
                // middle of -80 gives LeftUp. Within 60, the empty name matches no button, and
                // only A and RB are held.
                play.Frames(1, "A", "RB", middle < -60 ? "LeftUp" : middle > 60 ? "LeftDown" : "");
            }
        }

        [Theory]
        [InlineData("11", "12", "boss 1", "21")]
        [InlineData("21", "22", "boss 2", "31")]
        [InlineData("31", "32", "boss 3", "41")]
        [InlineData("41", "42", "boss 4", "51")]
        public void BossComesAtTheEndOfItsLevelAndItsDeathCompletesTheLevel(string first, string segment, string type, string next)
        {
            using (Play play = Play.AtLevel(first))
            {
                BossComes(play, segment, type);
                // BeatBoss places boss 2 only once, so this first waits until its orders are no
                // longer "enter".
                if (type == "boss 2")
                    play.PressUntil("RB", () => play.Get<string[]>("enemy_orders")[0] != "enter");
                BeatBoss(play);
                Assert.Equal("boss defeated", play.Get<string>("gamephase"));
                Assert.Equal(next, play.Get<string>("level"));
                Assert.False(play.Get<bool>("boss"));
            }
        }

        /// <summary>
        /// Holding RT, which climbs in FlightTests, for 900 frames without firing must leave
        /// back_vector_3.Y at 0, the level at "13", and the boss still active at 300 health.
        /// </summary>
        [Fact]
        public void BossStaysInTheFightWhenSheFliesAwayFromIt()
        {
            using (Play play = Play.AtLevel("11"))
            {
                BossComes(play, "12", "boss 1");
                play.Frames(900, "RT");
                Assert.Equal(0, play.Get<Vector2>("back_vector_3").Y);
                Assert.Equal("game", play.Get<string>("gamephase"));
                Assert.Equal("13", play.Get<string>("level"));
                Assert.True(play.Get<bool[]>("enemy_active")[0]);
                Assert.Equal(300, play.Get<int[]>("enemy_health")[0]);
            }
        }

        [Fact]
        public void BossFourKeepsItsHeightAndTakesHerShotsWhenSheFliesLow()
        {
            using (Play play = Play.AtLevel("41"))
            {
                BossComes(play, "42", "boss 4");
                int[] box_y = play.Get<int[]>("enemy_box_y"), box_h = play.Get<int[]>("enemy_box_h");
                for (int frame = 0; frame < 900; frame++)
                {
                    float middle = play.Get<Vector2[]>("enemy_vector")[0].Y + (box_y[0] + box_h[0]) / 2;
                    play.Frames(1, "A", play.Get<Vector2>("player_vector").Y + 55 > middle ? "RT" : "RB");
                }
                Assert.InRange(play.Get<Vector2[]>("enemy_vector")[0].Y + box_y[0], 0, 720);
                Assert.InRange(play.Get<int[]>("enemy_health")[0], 1, 9999);
            }
        }

        // The first missile, fired as the jet ends its entrance, is not the only one: a second one reaches her too.
        [Fact]
        public void BossTwoMissilesKeepReachingHerWhenSheHoldsStill()
        {
            using (Play play = Play.AtLevel("21"))
            {
                BossComes(play, "22", "boss 2");
                int health = play.Get<int>("player_health");
                // Stops once she has lost 40 health: from 200, that is at 160 or below. A missile
                // in state "explode 1" must then be in the array.
                for (int frame = 0; frame < 1500 && play.Get<int>("player_health") > health - 40; frame++)
                    play.Frames(1, "RB");
                Assert.Contains("explode 1", play.Get<string[]>("missile_direction"));
                Assert.True(play.Get<int>("player_health") <= health - 40);
            }
        }

        [Fact]
        public void FinalBossAfterCutscene52LeadsToTheCreditsAndTheGallery()
        {
            using (Play play = Play.AtLevel("51"))
            {
                play.game.NextMissionItems("51");
                play.PressUntil("A", () => play.Get<string>("gamephase") == "game");
                Assert.Equal("Final Boss", play.Get<string[]>("enemy_type")[0]);
                Assert.Equal("move", play.Get<string[]>("coin_status")[0]);
                BeatBoss(play);
                Assert.Equal("cutscene", play.Get<string>("gamephase"));
                Assert.Equal("end", play.Get<string>("level"));
                play.PressUntil("A", () => play.Get<string>("gamephase") == "gallery");
            }
        }

        /// <summary>
        /// The phase is set straight to "gallery". One press of A leaves the selection at 0. With
        /// coin_count at 6, two presses bring it to 2, and B returns to the options screen.
        /// </summary>
        [Fact]
        public void GalleryShowsItsPicturesOnlyWithAllSixCoins()
        {
            using (Play play = new Play())
            {
                play.Set("gamephase", "gallery");
                play.Press("A");
                Assert.Equal(0, play.Get<int>("selection"));
                play.Set("coin_count", 6);
                play.Press("A");
                play.Press("A");
                Assert.Equal(2, play.Get<int>("selection"));
                play.Press("B");
                Assert.Equal("options", play.Get<string>("gamephase"));
            }
        }
    }
}
