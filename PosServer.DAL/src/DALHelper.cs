/*
 * Declares an empty helper class with only a no-argument constructor.
 */
namespace PosServer.DAL
{
    public class DALHelper
    {
        public DALHelper() { }
    }
}
