using Microsoft.Xna.Framework;
using Xunit;

namespace littlerocketgirl.Tests
{
    public class EnemyTests
    {
        // Holds the level's first enemy still in front of her pinwheel.
        static int EnemyInFront(Play play, int health)
        {
            play.PressUntil("RB", () => play.Get<bool[]>("enemy_active")[1]);
            Vector2 girl = play.Get<Vector2>("player_vector");
            play.Get<Vector2[]>("enemy_vector")[1] = new Vector2(girl.X + 300, girl.Y + 40 - play.Get<int[]>("enemy_box_h")[1] / 2);
            play.Get<int[]>("enemy_follow")[1] = (int)(girl.Y + 40 - play.Get<int[]>("enemy_box_h")[1] / 2 - play.Get<Vector2>("back_vector_3").Y);
            play.Get<int[]>("enemy_health")[1] = health;
            play.Get<string[]>("enemy_shoot")[1] = "no";
            return 1;
        }

        [Fact]
        public void EnemyLaunchesFromTheRightAndMovesLeft()
        {
            using (Play play = Play.AtLevel("11"))
            {
                play.Frames(100);
                Assert.True(play.Get<bool[]>("enemy_active")[1]);
                float x = play.Get<Vector2[]>("enemy_vector")[1].X;
                Assert.True(x <= 1280);
                play.Frames(10);
                Assert.True(play.Get<Vector2[]>("enemy_vector")[1].X < x);
            }
        }

        [Fact]
        public void ShotsKillAnEnemyAndItsExplosionRunsOut()
        {
            using (Play play = Play.AtLevel("11"))
            {
                int enemy = EnemyInFront(play, 3);
                for (int frame = 0; frame < 30 && play.Get<bool[]>("enemy_active")[enemy]; frame++)
                    play.Frames(1, "A", "RB");
                Assert.False(play.Get<bool[]>("enemy_active")[enemy]);
                Assert.NotEqual("x", play.Get<string[]>("enemy_explode_check")[enemy]);
                play.Frames(30, "RB");
                Assert.Equal("x", play.Get<string[]>("enemy_explode_check")[enemy]);
            }
        }

        [Fact]
        public void FlareHitsHarderThanBullets()
        {
            using (Play play = Play.AtLevel("11"))
            {
                int enemy = EnemyInFront(play, 600);
                play.Set("weapon_type", "flare");
                for (int frame = 0; frame < 40 && play.Get<int[]>("enemy_health")[enemy] == 600; frame++)
                    play.Frames(1, "A", "RB");
                Assert.Equal(50, play.Get<int[]>("enemy_health")[enemy]);
            }
        }

        [Fact]
        public void EnemyBulletHurtsHer()
        {
            using (Play play = Play.AtLevel("11"))
            {
                Vector2 girl = play.Get<Vector2>("player_vector");
                play.Get<Vector2[]>("enemy_bullet_vector")[0] = new Vector2(girl.X + 40, girl.Y + 50);
                play.Frames(1, "RB");
                Assert.Equal(190, play.Get<int>("player_health"));
                Assert.True(play.Get<int>("player_color_count") > 0);
                Assert.Equal(800, play.Get<Vector2[]>("enemy_bullet_vector")[0].Y);
            }
        }

        [Fact]
        public void LastSensorDestroyedMovesToTheFuseBoxesWithCoinOne()
        {
            using (Play play = Play.AtLevel("11"))
            {
                play.Set("mission_item_left", 1);
                play.PressUntil("RB", () => play.Get<Vector2>("mission_item_vector").X > 0);
                Vector2 girl = play.Get<Vector2>("player_vector");
                play.Set("mission_item_vector", new Vector2(girl.X + 300, girl.Y + 20));
                for (int frame = 0; frame < 40 && play.Get<string>("level") == "11"; frame++)
                    play.Frames(1, "A", "RB");
                Assert.Equal("12", play.Get<string>("level"));
                Assert.Equal("move", play.Get<string[]>("coin_status")[1]);
                Assert.Equal("12", play.Get<string>("activate_layer_2"));
                play.PressUntil("RB", () => play.Get<int>("mission_item_left") == 10);
                Assert.False(play.Get<bool>("halt"));
            }
        }

        [Fact]
        public void DistanceOfSegment51RunsOutIntoCutscene52()
        {
            using (Play play = Play.AtLevel("51"))
            {
                Assert.Equal(100, play.Get<int>("mission_item_left"));
                play.Set("mission_item_left", 2);
                play.Frames(60, "LT", "RB");
                Assert.Equal("cutscene", play.Get<string>("gamephase"));
                Assert.Equal("52", play.Get<string>("level"));
            }
        }
    }
}
