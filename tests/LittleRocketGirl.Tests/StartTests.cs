/*
 * Runs the game for three frames, then checks a 1280 by 720 back buffer, the "logo" game phase,
 * and that the needle texture and engravers font loaded.
 */
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace littlerocketgirl.Tests
{
    public class StartTests
    {
        [Fact]
        public void GameStartsOnTheLogoWithAllItsContent()
        {
            // The using block disposes the harness even when an assertion fails.
            using (Play play = new Play())
            {
                play.Frames(3);
                Assert.Equal(1280, play.game.GraphicsDevice.PresentationParameters.BackBufferWidth);
                Assert.Equal(720, play.game.GraphicsDevice.PresentationParameters.BackBufferHeight);
                Assert.Equal("logo", play.Get<string>("gamephase"));
                Assert.NotNull(play.Get<Texture2D>("needle"));
                Assert.NotNull(play.Get<SpriteFont>("engravers"));
            }
        }
    }
}
