/*
 * Keeps two path strings in one static, shared instance.
 */
namespace OCR340Library
{
    public class GlobalParams
    {
        public static readonly GlobalParams GlobalMemory = new GlobalParams();

        public string AppStartFile;
        /// <summary>
        /// While this is null, LogFile writes to the user's ApplicationData folder instead.
        /// </summary>
        public string AppData;
    }
}
