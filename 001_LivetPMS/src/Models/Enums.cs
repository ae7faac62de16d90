namespace LivetPMS.Models
{
    /// <summary>
    /// What the scheduling board puts first (setting SettingAdvancesPriority).
    /// </summary>
    public enum AdvancesEnum
    {
        Thread,
        Time
    }

    /// <summary>
    /// Display language (setting SettingLanguageCode).
    /// </summary>
    public enum LanguageEnum
    {
        ENGLISH,
        JAPANESE
    }

    /// <summary>
    /// How orders are confirmed (setting SettingConfirmMode). The setting value 1 is Normal: only
    /// that value leaves the toggle off at start.
    /// </summary>
    public enum ConfirmModeEnum
    {
        Normal = 1,
        Toggle = 2
    }

    /// <summary>
    /// How machines take their work (setting SettingConnectedMachineMode); its number is sent as
    /// the cancel mode of each work instruction.
    /// </summary>
    public enum ConnectedMachineModeEnum
    {
        IndependenceType,
        InstructionType
    }

    /// <summary>
    /// Work-instruction status values (wiStatus) that the code names.
    /// </summary>
    public enum WorkInstructionStatusEnum
    {
        /// <summary>Confirmed on the board (//Direction).</summary>
        ReadOnlyStaff = 8
    }

    /// <summary>
    /// What the report's work-time chart groups by.
    /// </summary>
    public enum GraphReferenceEnum
    {
        Machine,
        Operator,
        ProductionOrder
    }

    /// <summary>
    /// The period the report's chart covers.
    /// </summary>
    public enum GraphUnitDateEnum
    {
        Day,
        Week,
        Month
    }

    /// <summary>
    /// The time unit of the report's chart.
    /// </summary>
    public enum GraphUnitTimeEnum
    {
        Hour,
        Minute
    }
}
