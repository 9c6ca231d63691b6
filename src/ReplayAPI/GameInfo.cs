namespace CreatorSuiteAPI.ReplayAPI
{
    /// <summary>
    /// A running game: the Replay API port it answers on and its process id.
    /// </summary>
    public class GameInfo
    {
        public int Port { get; }
        public int Process { get; }

        public GameInfo(int port, int process)
        {
            Port = port;
            Process = process;
        }

        public override bool Equals(object obj)
        {
            return obj is GameInfo other && other.Port == Port && other.Process == Process;
        }

        public override int GetHashCode()
        {
            return Port * 397 ^ Process;
        }
    }
}
