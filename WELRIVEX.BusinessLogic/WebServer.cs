using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Twi.Tracer;

namespace WELRIVEX.BusinessLogic
{
    /// <summary>
    /// miniWebserver
    /// IIS or similar server can't be installed with the application
    /// this webserver listens on the port given in app.conig.
    /// Per default this port is 80 - the webserver doesn't execute any request. Then
    /// the Miniwebserver is not used.
    /// Another port e.g 9999 should be given, if the user calls the url with the defined port.
    /// http://localhost:9999/AastraLogin returns the
    /// Aastra Login Form (which must be filled with correct Login data)
    /// so the Login is sent to the Browser. The formular "submit" method is
    /// executed there. The function SendToBrowser() sends this content to the Browser. 
    /// </summary>
    public class WebServer
    {
        private TcpListener _tcpListener;
        /// <summary>
        /// With port 80 nothing is started, _tcpListener stays null and Stop does nothing.
        /// </summary>
        public WebServer()
        {
            if (Configuration.Current.WebPort == 80)
            {
                return;
            }
            try
            {
                // A foreground thread. Stop makes AcceptSocket throw, the outer catch traces it
                // and the thread ends.
                Thread th = new Thread(new ThreadStart(StartListen));
                th.Start();
                Tracer.Current.WriteTracePoint("!Web Server running...");
            }
            catch (Exception ex)
            {
                Tracer.Current.WriteTracePoint(string.Format("!!!WebServer() exception: {0}", ex.Message));
            }
        }
        // Stops Web Server
        public void Stop()
        {
            if (_tcpListener != null)
            {
                _tcpListener.Stop();
                Tracer.Current.WriteTracePoint("!Web Server stopped...");
            }
        }
        public void StartListen()
        {
            try
            {
                // Bound to loopback only, so only browsers on the same machine can connect.
                _tcpListener = new TcpListener(IPAddress.Loopback, Configuration.Current.WebPort);
                _tcpListener.Start();

                while (true)
                {
                    //Accept a new connection
                    Socket mySocket = _tcpListener.AcceptSocket();
                    if (mySocket.Connected)
                    {
                        // A failed request ends only this connection, not the accept loop.
                        try
                        {
                            Tracer.Current.WriteTracePoint(string.Format("Connected client IP {0}", mySocket.RemoteEndPoint));
                            byte[] bReceive = new byte[1024];
                            // Only this single read of at most 1024 bytes is examined, so the
                            // request line must arrive in it.
                            int i = mySocket.Receive(bReceive, bReceive.Length, 0);
                            Tracer.Current.WriteTracePoint(string.Format("received bytes {0}", i));

                            string Buffer = Encoding.ASCII.GetString(bReceive);
                            if (Buffer.Substring(0, 3) != "GET")
                            {
                                Console.WriteLine("Only Get Method is supported..");
                                // The finally block still closes the socket before the next
                                // accept.
                                continue;
                            }

                            int iStartPos = Buffer.IndexOf("HTTP", 1);
                            // Takes the 8 characters starting at the first "HTTP", e.g.
                            // "HTTP/1.1".
                            string httpVersion = Buffer.Substring(iStartPos, 8);

                            // Any request containing "AastraLogin" gets the form. Other GET
                            // requests are closed without a response.
                            if (Buffer.Contains("AastraLogin"))
                            {
                                string response = Configuration.Current.AastraLoginForm;
                                // The string length matches the byte count because SendToBrowser
                                // encodes ASCII, one byte per character.
                                SendHeader(httpVersion, response.Length, " 200 OK", ref mySocket);
                                SendToBrowser(response, ref mySocket);
                            }
                        }
                        catch (Exception ex)
                        {
                            Tracer.Current.WriteTracePoint(string.Format("!!!StartListen() request exception: {0}", ex.Message));
                        }
                        finally
                        {
                            mySocket.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.Current.WriteTracePoint(string.Format("!!!StartListen() exception: {0}", ex.Message));
            }
        }

        public void SendHeader(string httpVersion, int nrBytes, string statusCode, ref Socket socket)
        {
            StringBuilder buffer = new StringBuilder();

            // The status carries its own leading space, e.g. "HTTP/1.1" + " 200 OK".
            buffer.AppendLine(httpVersion + statusCode);
            buffer.AppendLine("Server: PP miniWebserver");
            buffer.AppendLine("Content-Type: text/html");
            buffer.AppendLine("Accept-Ranges: bytes");
            buffer.AppendLine("Content-Length: " + nrBytes);
            // The empty line ends the header; the body follows in a separate send.
            buffer.AppendLine("");

            SendToBrowser(buffer.ToString(), ref socket);
        }

        /// <summary>
        /// Send errors are traced, never thrown, so the caller continues and closes the socket.
        /// </summary>
        public void SendToBrowser(string response, ref Socket socket)
        {
            try
            {
                byte[] bSendData = Encoding.ASCII.GetBytes(response);
                int numBytes = socket.Send(bSendData, bSendData.Length, 0);
                Tracer.Current.WriteTracePoint(string.Format("SendToBrowser() bytes sent: {0}", numBytes));
            }
            catch (Exception ex)
            {
                Tracer.Current.WriteTracePoint(string.Format("!!!SendToBrowser() exception: {0}", ex.Message));
            }
        }

    }
}
