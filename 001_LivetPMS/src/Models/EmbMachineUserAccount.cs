namespace LivetPMS.Models
{
    /// <summary>
    /// A user account seen on a connected machine (MainVM.UserAccountList), taken from the
    /// machine's status record.
    /// </summary>
    public class EmbMachineUserAccount
    {
        public int UserAccountIndex { get; set; }

        public string UserAccountName { get; set; }
    }
}
