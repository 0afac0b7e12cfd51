using System.Diagnostics;

namespace iRacingOnlineStatus
{
    public static class GameChecker
    {
        //Process names of the iRacing simulator
        private static string[] simProcesses = { "iRacingSim64DX11", "iRacingSim64", "iRacingSim" };

        /// <summary>
        /// True when any one of the listed names has a running process; names are given without the
        /// .exe extension.
        /// </summary>
        public static bool isRunning()
        {
            foreach (string name in simProcesses)
            {
                if (Process.GetProcessesByName(name).Length > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
