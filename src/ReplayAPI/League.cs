using System.Collections.Generic;
using System.Windows.Forms;

namespace CreatorSuiteAPI.ReplayAPI
{
    public static class League
    {
        /// <summary>
        /// The games that answer on the Replay API port, each with the process id it reports.
        /// </summary>
        public static List<GameInfo> GetLoLGames(Form form, List<GameInfo> activeGames)
        {
            var games = new List<GameInfo>();
            var game = REST.Get("game", REST.DefaultPort);
            var processId = game?["processID"];
            if (processId != null)
                games.Add(new GameInfo(REST.DefaultPort, (int)processId));
            return games;
        }
    }
}
