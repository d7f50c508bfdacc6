// Stand-in for Xbox Live's GamerServices (Microsoft.Xna.Framework.GamerServices), which exists only on
// the Xbox 360. It is not the real service: the game is always in trial (unpaid), the Guide is never
// shown, and the marketplace (purchase screen) declines. Only a test's own call may set IsTrialMode.
namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        public static bool IsTrialMode { get; set; } = true;

        public static bool IsVisible
        {
            get { return false; }
        }

        // The purchase screen: this stand-in sells nothing, so the game stays in trial.
        public static void ShowMarketplace(PlayerIndex player)
        {
        }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }
    }
}
