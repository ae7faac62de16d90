using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Media;
using Livet;
using LivetPMS.Properties;
using LivetPMS.ViewModels;

namespace LivetPMS.Models
{
    /// <summary>
    /// The TCP server the machines connect to, on Settings.SettingNetworkPort. Each connection gets
    /// a ClientTcpIp in MainVM.ThreadClientMachineList, joined here to MainVM's lists, its log and
    /// the UI dispatcher.
    /// </summary>
    public class Server
    {
        private readonly MainVM mainVM;
        private TcpListener listener;
        private long lastID;

        public Server(MainVM mainVM)
        {
            this.mainVM = mainVM;
        }

        /// <summary>
        /// Listens until ServerClosed. Awaited on the UI thread, so each connection is taken on it.
        /// A port that cannot be listened on is logged, and the SocketException is thrown.
        /// </summary>
        public async Task ServerStart()
        {
            var own = new TcpListener(IPAddress.Any, Settings.Default.SettingNetworkPort);
            try
            {
                own.Start();
            }
            catch (SocketException)
            {
                Log(string.Format(Resources.Log_AcceptError, own.LocalEndpoint), true);
                throw;
            }
            listener = own;
            while (listener == own)
            {
                TcpClient tcp;
                try
                {
                    tcp = await own.AcceptTcpClientAsync();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                    if (listener == own)
                    {
                        Log(string.Format(Resources.Log_AcceptError, own.LocalEndpoint), true);
                    }
                    continue;
                }
                // A connection accepted as the server was being closed is not taken.
                if (listener != own)
                {
                    tcp.Close();
                    break;
                }
                string address = tcp.Client.RemoteEndPoint.ToString();
                Log(string.Format(Resources.Log_AcceptOpen, address), false);
                ClientTcpIp client = new ClientTcpIp(++lastID, tcp)
                {
                    Machines = mainVM.MainEmbMachineList,
                    WorkInstructions = mainVM.MainWorkInstructionList,
                    Threads = mainVM.MainThreadDataList,
                    Reports = mainVM.MainReportList,
                    Ticks = mainVM.MainReportMachineTickList,
                    UserAccounts = mainVM.UserAccountList,
                    Clients = mainVM.ThreadClientMachineList,
                    Post = Post,
                    Log = (text, error) => Post(() => Log(text, error)),
                    Changed = () => mainVM.ucDirection?.UpdateUserControlGridView(false)
                };
                mainVM.ThreadClientMachineList.Add(client);
                client.myThread.Start();
                Log(string.Format(Resources.Log_AcceptStart, address), false);
            }
        }

        /// <summary>
        /// Stops listening. The clients are ended by MainVM.
        /// </summary>
        public void ServerClosed()
        {
            TcpListener own = listener;
            listener = null;
            if (own != null)
            {
                own.Stop();
                Log(string.Format(Resources.Log_AcceptEnd, own.LocalEndpoint), false);
            }
        }

        /// <summary>
        /// Queues the action on the UI dispatcher without waiting for it.
        /// </summary>
        private static void Post(Action action)
        {
            if (DispatcherHelper.UIDispatcher == null)
            {
                action();
            }
            else
            {
                DispatcherHelper.UIDispatcher.BeginInvoke(action);
            }
        }

        /// <summary>
        /// Adds a line to MainVM's log; on the UI thread.
        /// </summary>
        private void Log(string text, bool error)
        {
            var line = new LogData { LogString = text, LogStatus = error ? 1 : 0 };
            if (error)
            {
                line.Color = Brushes.Red;
            }
            mainVM.LogList.Add(line);
            mainVM.LatestLogger = text;
        }
    }
}
