/*
 * Checks flight, scrolling, each weapon's shot, the pinwheel, pickups and button remapping, each
 * from a fresh practice session. Height gives her altitude as back_vector_3.Y less her screen Y,
 * so it counts both the scrolling view and her own position.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace littlerocketgirl.Tests
{
    public class FlightTests
    {
        /// <summary>
        /// Grows as she climbs. With back_vector_3.Y at 100, her Y of 300 gives -200 and her Y of
        /// 250 gives -150.
        /// </summary>
        static float Height(Play play)
        {
            return play.Get<Vector2>("back_vector_3").Y - play.Get<Vector2>("player_vector").Y;
        }

        [Fact]
        public void ThrustClimbsHaltHoldsAndWithoutThrustSheFalls()
        {
            using (Play play = Play.AtPractice())
            {
                float start = Height(play);
                play.Frames(60, "RT");
                float climbed = Height(play);
                Assert.True(climbed > start + 100);
                play.Frames(30, "RT", "RB");
                // Exact equality: holding RB together with RT must stop her altitude from changing
                // at all.
                Assert.Equal(climbed, Height(play));
                play.Frames(60);
                Assert.True(Height(play) < climbed - 50);
            }
        }

        [Fact]
        public void AccelerateAndDecelerateChangeTheScroll()
        {
            using (Play play = Play.AtPractice())
            {
                play.Frames(60, "LT");
                int fast = play.Get<int>("x_scroll");
                Assert.True(fast > 3);
                float x = play.Get<Vector2>("back_vector_3").X;
                play.Frames(1, "LT");
                // One frame moves the view left by exactly x_scroll. Precision 0 rounds both
                // values to whole numbers, so with x_scroll 8 the X must go from 1000 to 992.
                Assert.Equal(fast, x - play.Get<Vector2>("back_vector_3").X, 0);
                play.Frames(20, "LB");
                Assert.True(play.Get<int>("x_scroll") < fast);
            }
        }

        /// <summary>
        /// Each row gives the weapon, the bullet_path entry expected after firing with the stick up
        /// (index 20 for the flare, index 0 for the others), and the shot's speed per frame.
        /// </summary>
        [Theory]
        [InlineData("machine", -50, 30)]
        [InlineData("flame", -25, 20)]
        [InlineData("flare", -25, 12)]
        public void EachWeaponsShotTravelsAlongItsAim(string weapon, float path, float speed)
        {
            using (Play play = Play.AtPractice())
            {
                play.Set("weapon_type", weapon);
                play.Frames(1, "A", "LeftUp");
                Vector2 shot = Shot(play, weapon);
                Assert.Equal(path, play.Get<float[]>("bullet_path")[weapon == "flare" ? 20 : 0]);
                play.Frames(2, "LeftUp");
                Vector2 moved = Shot(play, weapon);
                // Two more frames must carry the shot 2 × speed to the right, which is 60 for the
                // machine gun. They must also lift it by at least 2 × path, less 6 of slack: 94
                // for a path of -50.
                Assert.Equal(2 * speed, moved.X - shot.X, 0);
                Assert.True(moved.Y - shot.Y <= 2 * path + 6);
            }
        }

        static Vector2 Shot(Play play, string weapon)
        {
            if (weapon == "machine")
                return play.Get<Vector2[]>("bullet_vector")[0];
            if (weapon == "flame")
                return play.Get<Vector2[]>("flame_vector")[0];
            Rectangle flare = play.Get<Rectangle>("flare_rectangle");
            return new Vector2(flare.X, flare.Y);
        }

        [Fact]
        public void PinwheelCyclesBothWays()
        {
            using (Play play = Play.AtPractice())
            {
                foreach (string weapon in new[] { "flame", "flare", "machine" })
                {
                    // Three presses of B run flame, flare and then machine again, and X walks the
                    // same cycle the other way. The 40 idle frames let each turn finish, and after
                    // both rounds the rotation is back to 0.
                    play.Frames(1, "B");
                    play.Frames(40);
                    Assert.Equal(weapon, play.Get<string>("weapon_type"));
                }
                foreach (string weapon in new[] { "flare", "flame", "machine" })
                {
                    play.Frames(1, "X");
                    play.Frames(40);
                    Assert.Equal(weapon, play.Get<string>("weapon_type"));
                }
                Assert.Equal(0f, play.Get<float>("player_rotation"));
            }
        }

        [Fact]
        public void FlareWaitsForItsBarToRecharge()
        {
            using (Play play = Play.AtPractice())
            {
                play.Set("weapon_type", "flare");
                play.Frames(1, "A");
                Assert.Equal(1, play.Get<int>("flare_timer"));
                // After 120 frames the flare is gone (Y 800), yet the next A still fires nothing.
                // Eighty frames later A fires, so the bar refills at some point between those two
                // presses.
                play.Frames(120);
                Assert.Equal(800, play.Get<Rectangle>("flare_rectangle").Y);
                play.Frames(1, "A");
                Assert.Equal(800, play.Get<Rectangle>("flare_rectangle").Y);
                play.Frames(80);
                play.Frames(1, "A");
                Assert.True(play.Get<Rectangle>("flare_rectangle").Y < 720);
            }
        }

        [Fact]
        public void HeartsHealAndCoinsGoInThePocket()
        {
            using (Play play = Play.AtPractice())
            {
                Vector2 girl = play.Get<Vector2>("player_vector");
                play.Set("player_health", 180);
                // The heart is placed over her, and one frame must bring her health from 180 back
                // to 200 and move the heart to X -100. The coin is then set moving through the
                // game's own coin_status array and placed on her.
                play.Set("icon_heart_rectangle", new Rectangle((int)girl.X + 20, (int)girl.Y + 30, 64, 64));
                play.Frames(1);
                Assert.Equal(200, play.Get<int>("player_health"));
                Assert.Equal(-100, play.Get<Rectangle>("icon_heart_rectangle").X);
                play.Get<string[]>("coin_status")[1] = "move";
                girl = play.Get<Vector2>("player_vector");
                play.Set("coin_vector", new Vector2(girl.X + 30, girl.Y + 40));
                play.Frames(1);
                Assert.Equal("pocket", play.Get<string[]>("coin_status")[1]);
                Assert.Equal(1, play.Get<int>("coin_count"));
            }
        }

        [Fact]
        public void RemappedFireButtonFires()
        {
            using (Play play = Play.AtPractice())
            {
                play.Set("button_map_fire", "Y");
                play.Frames(1, "A");
                // With fire moved to Y, pressing A leaves the shot parked at Y 800, and only Y
                // fires it.
                Assert.Equal(800, play.Get<Vector2[]>("bullet_vector")[0].Y);
                play.Frames(1, "Y");
                Assert.True(play.Get<Vector2[]>("bullet_vector")[0].Y < 720);
            }
        }
    }
}
