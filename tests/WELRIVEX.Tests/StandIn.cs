/*
 * Starts a python3 process as a local test server on a free port and waits until it accepts
 * connections. The constructor picks the port, formats it into the script arguments, launches the
 * process and polls it by connecting. Url builds the base address from that port, and Dispose
 * stops the process.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace WELRIVEX.Tests
{
    /// <summary>A loopback server a test starts (python3) on a free port, and stops.</summary>
    public sealed class StandIn : IDisposable
    {
        private readonly Process _process;
        public readonly int Port;

        /// <summary>arguments: with {0} for the port.</summary>
        public StandIn(string arguments)
        {
            // Binding to port 0 lets the system assign an unused port, which is read back and
            // released so the child can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ProcessStartInfo info = new ProcessStartInfo("python3", string.Format(arguments, Port));
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            _process = Process.Start(info);
            // The empty handler together with BeginErrorReadLine keeps draining the redirected
            // error stream, so the child does not stall on a full pipe.
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginErrorReadLine();
            // Makes up to 100 connection attempts 50 ms apart, about five seconds in all, before
            // giving up.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", Port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            throw new InvalidOperationException("stand-in did not start: python3 " + info.Arguments);
        }

        public string Url
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
            }
            _process.WaitForExit();
        }
    }
}
