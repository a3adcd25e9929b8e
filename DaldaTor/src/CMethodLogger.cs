namespace DaldaTor
{
    /// <summary>
    /// Logs the method that calls it.
    /// </summary>
    public class CMethodLogger
    {
        private static readonly CMethodLogger _instance = new CMethodLogger();

        public static CMethodLogger Instance
        {
            get { return _instance; }
        }

        public void WriteMethod_Caller()
        {
            CLogger.Info();
        }
    }
}
