namespace LivetPMS.Models
{
    /// <summary>
    /// The list ids SerializeClass takes (Serialize, Deserialize), as MainVM names them.
    /// </summary>
    public static class CodeSerialAndDeserial
    {
        public const int AllMachineDatas = 1;
        public const int AllFramDatas = 2;
        public const int AllFabricDatas = 3;
        public const int WorkInstructionDatas = 4;
        public const int MakerThreadDatas = 5;
        public const int AllReportDatas = 6;
        public const int AllSubMaterialDatas = 7;
        public const int ReportmachineTick = 8;
    }

    /// <summary>
    /// The same list ids, as SettingVM names them for SerializeClass.DeleteXmlFile.
    /// </summary>
    public enum EnumSerializeValue
    {
        ThreadData = CodeSerialAndDeserial.AllMachineDatas,
        FramaData = CodeSerialAndDeserial.AllFramDatas,
        FabricData = CodeSerialAndDeserial.AllFabricDatas,
        MakerThreadData = CodeSerialAndDeserial.MakerThreadDatas,
        Report = CodeSerialAndDeserial.AllReportDatas,
        SubMaterialData = CodeSerialAndDeserial.AllSubMaterialDatas,
        ReportTimeline = CodeSerialAndDeserial.ReportmachineTick,
    }
}
