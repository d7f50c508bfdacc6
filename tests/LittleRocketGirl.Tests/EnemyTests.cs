/*
 * Checks enemies, enemy fire, torpedoes, mission items and coins in running levels through Play.
 * EnemyInFront fixes the first watched enemy slot beside her, and FlyUpTo and FireAtWarship steer
 * her toward the warship. Many steps write straight into the game's arrays, which works because
 * Get returns those array objects themselves. A struct field such as mission_item_vector comes
 * back from Get as a copy, so it is changed through Set instead.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace littlerocketgirl.Tests
{
    public class EnemyTests
    {
        // Holds the level's first enemy still in front of her pinwheel.
        static int EnemyInFront(Play play, int health)
        {
            // Slot 1 is the enemy slot these checks watch; slot 0 is where BossTests read the
            // boss.
            play.PressUntil("RB", () => play.Get<bool[]>("enemy_active")[1]);
            Vector2 girl = play.Get<Vector2>("player_vector");
            // Places the enemy at her X + 300, with its box centred on her Y + 40. With her at
            // (100, 300) and box_h 60, the enemy goes to (400, 310).
            play.Get<Vector2[]>("enemy_vector")[1] = new Vector2(girl.X + 300, girl.Y + 40 - play.Get<int[]>("enemy_box_h")[1] / 2);
            // The same height less back_vector_3.Y, as BossTests also write enemy_follow, so the
            // follow target matches the position just set.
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
                // Right after its death, its explosion entry is not yet "x"; 30 frames later it
                // must read "x".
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
                // The loop stops on the first frame the health changes, so the assert measures a
                // single flare hit: 600 down to 50 is 550.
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
                // A level starts her at 200 health (NewGameStoryLeadsIntoLevelOne checks this), so
                // one bullet costs 10. The bullet is then moved to Y 800, past the 0 to 720 range
                // these checks treat as on screen.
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
                // With one item left, the code waits for it to appear, puts it ahead of her and
                // fires until the level changes. Segment 12 must then open with coin 1 moving, and
                // the count must come back to 10.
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

        // Flies up until the view is at that height of the level, then hangs there.
        static void FlyUpTo(Play play, float view)
        {
            // back_vector_3.Y rises as she climbs (see Height in FlightTests), so RT is held only
            // while the view is below the target. A view already at or above the target runs no
            // frame.
            while (play.Get<Vector2>("back_vector_3").Y < view)
                play.Frames(1, "RT");
        }

        // Keeps her low in the level, her pinwheel at the warship's hit box as far as she can reach it, and fires.
        static void FireAtWarship(Play play, int frames)
        {
            for (int frame = 0; frame < frames && play.Get<int>("mission_item_health") > 1; frame++)
            {
                // The centre of the warship's box, from mission_y and mission_h with integer
                // division.
                float middle = play.Get<Vector2>("mission_item_vector").Y + (play.Get<int>("mission_y") + play.Get<int>("mission_h")) / 2;
                play.Set("player_health", 200);
                // Aims at the box centre but never above 260. A centre of 180 gives 260, and her Y
                // of 250 + 55 = 305 > 260 holds RT; otherwise she holds RB.
                play.Frames(1, "A", play.Get<Vector2>("player_vector").Y + 55 > Math.Max(middle, 260) ? "RT" : "RB");
            }
        }

        [Fact]
        public void WarshipTakesHerShotsWhenSheFliesLowAndSinksIntoBossFour()
        {
            using (Play play = Play.AtLevel("41"))
            {
                FlyUpTo(play, -3250);
                play.game.NextMissionItems("41");
                for (int frame = 0; frame < 320; frame++)//it rises from the sea while she hangs
                {
                    play.Set("player_health", 200);
                    play.Frames(1, "RB");
                }
                // With no thrust she falls, which lowers back_vector_3.Y until the view is down to
                // -3600.
                while (play.Get<Vector2>("back_vector_3").Y > -3600)
                    play.Frames(1);
                int health = play.Get<int>("mission_item_health");
                FireAtWarship(play, 300);
                Assert.True(play.Get<int>("mission_item_health") < health);
                // From 3, FireAtWarship runs only until health is 1 or below. The loop after it
                // then holds LT until the level leaves "42".
                play.Set("mission_item_health", 3);
                FireAtWarship(play, 300);
                for (int frame = 0; frame < 400 && play.Get<string>("level") == "42"; frame++)//at full speed
                {
                    play.Set("player_health", 200);
                    play.Frames(1, "LT", "RB");
                }
                Assert.Equal("43", play.Get<string>("level"));
                Assert.Equal("boss 4", play.Get<string[]>("enemy_type")[0]);
            }
        }

        [Fact]
        public void TorpedoThatHitsBurstsAndSpentTorpedoesAreNoLongerDrawn()
        {
            using (Play play = Play.AtLevel("41"))
            {
                FlyUpTo(play, -3490);
                play.game.LaunchEnemy(1, "Gun Boat");
                string[] direction = play.Get<string[]>("missile_direction");
                // direction is the game's own array, so IndexOf sees each frame's states without
                // fetching the array again.
                for (int frame = 0; frame < 300 && Array.IndexOf(direction, "explode 1") < 0; frame++)
                    play.Frames(1, "RB");
                int torpedo = Array.IndexOf(direction, "explode 1");
                Assert.True(torpedo >= 0);
                Assert.StartsWith("blast_", play.Get<Texture2D[]>("enemy_missile_texture")[torpedo].Name);
                play.Frames(30);
                Assert.Equal("x", direction[torpedo]);
                for (int frame = 0; frame < 400; frame++)//the others go by her and leave at the left
                {
                    play.Set("player_health", 200);
                    play.Frames(1);
                }
                Vector2[] missile = play.Get<Vector2[]>("missile_vector");
                // At least one torpedo box must be past X -64, off the left edge. Every spent
                // entry ("x") among the first 30 must be parked at Y 800.
                Assert.Contains(play.Get<Rectangle[]>("torpedo_rectangle"), box => box.X < -64);
                for (int k = 0; k < 30; k++)
                    Assert.True(direction[k] != "x" || missile[k].Y == 800);
            }
        }

        [Fact]
        public void CoinStillGoingByWhenTheNextLevelStartsIsMissed()
        {
            using (Play play = Play.AtLevel("11"))
            {
                play.game.NextMissionItems("11");
                play.Frames(5, "RB");
                Assert.Equal("move", play.Get<string[]>("coin_status")[1]);
                play.Set("gamephase", "loading");
                play.Set("level", "21");
                play.Frames(121);
                play.game.NextMissionItems("21");
                play.Frames(2, "RB");
                // After the switch to level 21, only one coin may be moving, and it must be coin
                // 2. Coin 1 was still moving when the level changed and no longer is.
                Assert.Equal(1, play.Get<string[]>("coin_status").Count(status => status == "move"));
                Assert.Equal("move", play.Get<string[]>("coin_status")[2]);
            }
        }

        [Fact]
        public void DistanceOfSegment51RunsOutIntoCutscene52()
        {
            using (Play play = Play.AtLevel("51"))
            {
                // Segment 51 starts with 100 left. From 2, sixty frames at full speed must reach
                // cutscene 52.
                Assert.Equal(100, play.Get<int>("mission_item_left"));
                play.Set("mission_item_left", 2);
                play.Frames(60, "LT", "RB");
                Assert.Equal("cutscene", play.Get<string>("gamephase"));
                Assert.Equal("52", play.Get<string>("level"));
            }
        }
    }
}
