using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace littlerocketgirl.Tests
{
    public class StartTests
    {
        [Fact]
        public void GameStartsOnTheLogoWithAllItsContent()
        {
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

        [Fact]
        public void ControllerStandInIsReadAsPlayerOne()
        {
            using (Play play = new Play())
            {
                play.Frames(1, "A", "RT", "LeftUp", "Down");
                GamePadState state = GamePad.GetState(Game1.playercontroller);
                Assert.True(state.IsConnected);
                Assert.Equal(ButtonState.Pressed, state.Buttons.A);
                Assert.Equal(1f, state.Triggers.Right);
                Assert.Equal(1f, state.ThumbSticks.Left.Y);
                Assert.Equal(ButtonState.Pressed, state.DPad.Down);
            }
        }
    }
}
