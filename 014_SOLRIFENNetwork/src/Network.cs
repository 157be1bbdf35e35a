/*
 * Network helpers for the update manager: whether a network connection is up, and the web client
 * every download uses (it reads http, https and file addresses and plain folder paths).
 */
using System.Net;
using System.Net.NetworkInformation;

namespace SOLRIFEN.Network
{
    public static class Network
    {
        public static bool HasInternetConnection
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }
    }

    public static class NetworkManager
    {
        public static WebClient GetDefaultWebClient()
        {
            return new WebClient();
        }
    }
}
