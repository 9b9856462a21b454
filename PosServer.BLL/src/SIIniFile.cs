/*
 * Reports whether a file exists, turning any exception from File.Exists into false.
 */
using System.IO;

namespace PosServer.BLL
{
    public static class SIIniFile
    {
        public static bool ExistFile(string path)
        {
            try
            {
                return File.Exists(path);
            }
            catch
            {
                return false;
            }
        }
    }
}
