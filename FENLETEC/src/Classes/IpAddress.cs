/*
 * Holds one shared IP address string, starting at the loopback address.
 */
namespace FENLETEC.Classes
{
    public sealed class IpAddress
    {
        private static string ip = "127.0.0.1";

        /// <summary>
        /// Static, so a value set anywhere is seen by every later reader.
        /// </summary>
        public static string Ip { get { return ip; } set { ip = value; } }
    }

}
