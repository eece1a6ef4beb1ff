/*
 * Host and port, fixed at construction, passed to the HTTP client factory for creating a proxied
 * client.
 */
namespace QuasaDex.Network.Core.Http
{
    public class NMWebProxy
    {
        public NMWebProxy(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public string Host { get; private set; }
        public int Port { get; private set; }
    }
}
