// Stand-in for Microsoft.Xna.Framework.GamerServices (Xbox LIVE sign-in and marketplace), which
// MonoGame does not have. Nobody is signed in, the guide shows nothing, and the game is a trial
// (unpaid): only a test's own call can set IsTrialMode to false.
namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public static class Guide
    {
        public static bool IsTrialMode { get; internal set; } = true;
        public static bool IsVisible => false;
        public static void ShowSignIn(int paneCount, bool onlineOnly) { }
        public static void ShowMarketplace(PlayerIndex player) { }
    }

    public class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index] => null;
    }

    public class SignedInGamer : Gamer
    {
        public bool IsSignedInToLive => false;
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent => false;
    }
}
