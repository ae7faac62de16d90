namespace LivetPMS.Models
{
    /// <summary>
    /// A user account of a connected machine (MainVM.UserAccountList).
    /// Filled by the issue «Machines on the network».
    /// </summary>
    public class EmbMachineUserAccount
    {
    }
}
