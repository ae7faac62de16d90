using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LivetPMS.ViewModels;

namespace LivetPMS.Models
{
    /// <summary>
    /// The TCP server the machines connect to. Filled by the issue «Machines on the network».
    /// </summary>
    public class Server
    {
        public Server(MainVM mainVM)
        {
        }

        public Task ServerStart()
        {
            return Task.CompletedTask;
        }

        public void ServerClosed()
        {
        }
    }

    /// <summary>
    /// One connected machine. Filled by the issue «Machines on the network».
    /// </summary>
    public class ClientTcpIp
    {
        public long ID { get; }

        public Thread myThread { get; }

        public void ForceBlocking()
        {
        }

        public void SendCancelDesign(WorkInstruction wi)
        {
        }

        /// <summary>
        /// Sends the four database lists to the machine, reporting progress in its EmbMachine's
        /// FunctionSendDataBase and FunctionSendDataBaseStatus.
        /// </summary>
        public void SendDataBase(IEnumerable<ThreadData> threads, IEnumerable<FrameData> frames, IEnumerable<Fabric> fabrics, IEnumerable<SubMaterial> subMaterials)
        {
        }
    }
}
