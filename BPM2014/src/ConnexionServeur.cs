/*
 * Tests network access by opening and closing a TCP connection to a public web host on port 80,
 * logging any failure and returning false.
 */
using System;
using System.Net.Sockets;
using Transverse.Helper;

namespace BPM2014
{
    class ConnexionServeur
    {
        public static bool VerifierConnexion(string ftpPassword, string ftpServerIP, string ftpUserID)
        {
            try
            {
                TcpClient tester = new TcpClient("www.google.com", 80);
                tester.Close();
                return true;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour se connecter au serveur !", ex);
                return false;
            }
        }
    }
}
