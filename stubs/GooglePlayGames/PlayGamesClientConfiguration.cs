// Stand-in for the Google Play Games plugin's client configuration (GooglePlayGames.BasicApi): plain.
namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }

    public struct PlayGamesClientConfiguration
    {
        public static readonly PlayGamesClientConfiguration DefaultConfiguration = new Builder().Build();

        readonly bool enableSavedGames;

        PlayGamesClientConfiguration(Builder builder) { enableSavedGames = builder.savedGames; }

        public bool EnableSavedGames => enableSavedGames;

        /// <summary>
        /// Only the saved-games flag is kept. The plugin's builder takes further options.
        /// </summary>
        public class Builder
        {
            internal bool savedGames;

            public Builder EnableSavedGames()
            {
                savedGames = true;
                return this;
            }

            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration(this);
        }
    }
}
