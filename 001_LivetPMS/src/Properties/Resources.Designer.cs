namespace LivetPMS.Properties {
    /// <summary>
    ///   リソースにアクセスするための、型指定されたリソース クラスなどです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが
    // ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LivetPMS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての厳密に型指定された
        ///   リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string About_AppLabel_Company {
            get {
                return ResourceManager.GetString("About_AppLabel_Company", resourceCulture);
            }
        }
        
        public static string About_AppLabel_Description {
            get {
                return ResourceManager.GetString("About_AppLabel_Description", resourceCulture);
            }
        }
        
        public static string About_AppLabel_Product {
            get {
                return ResourceManager.GetString("About_AppLabel_Product", resourceCulture);
            }
        }
        
        public static string About_AppLabel_Title {
            get {
                return ResourceManager.GetString("About_AppLabel_Title", resourceCulture);
            }
        }
        
        public static string About_AppLabel_Version {
            get {
                return ResourceManager.GetString("About_AppLabel_Version", resourceCulture);
            }
        }
        
        public static string About_Label_Detail {
            get {
                return ResourceManager.GetString("About_Label_Detail", resourceCulture);
            }
        }
        
        public static string About_Label_License {
            get {
                return ResourceManager.GetString("About_Label_License", resourceCulture);
            }
        }
        
        public static string About_Label_Software {
            get {
                return ResourceManager.GetString("About_Label_Software", resourceCulture);
            }
        }
        
        public static string About_Label_TextDescription {
            get {
                return ResourceManager.GetString("About_Label_TextDescription", resourceCulture);
            }
        }
        
        public static string About_Label_URL {
            get {
                return ResourceManager.GetString("About_Label_URL", resourceCulture);
            }
        }
        
        public static string AdvancesPriority_Item_Thread {
            get {
                return ResourceManager.GetString("AdvancesPriority_Item_Thread", resourceCulture);
            }
        }
        
        public static string AdvancesPriority_Item_Time {
            get {
                return ResourceManager.GetString("AdvancesPriority_Item_Time", resourceCulture);
            }
        }
        
        public static string avalonDockTitle_MachineDetail {
            get {
                return ResourceManager.GetString("avalonDockTitle_MachineDetail", resourceCulture);
            }
        }
        
        public static string avalonDockTitle_Output {
            get {
                return ResourceManager.GetString("avalonDockTitle_Output", resourceCulture);
            }
        }
        
        public static string avalonDockTitle_WiDetail {
            get {
                return ResourceManager.GetString("avalonDockTitle_WiDetail", resourceCulture);
            }
        }
        
        public static string avalonDockTitle_WiList {
            get {
                return ResourceManager.GetString("avalonDockTitle_WiList", resourceCulture);
            }
        }
        
        public static string avalonDockTitle_WiMain {
            get {
                return ResourceManager.GetString("avalonDockTitle_WiMain", resourceCulture);
            }
        }
        
        public static string avalonDockTitle_WiMain_Normal {
            get {
                return ResourceManager.GetString("avalonDockTitle_WiMain_Normal", resourceCulture);
            }
        }
        
        public static string avalonDockTitle_WiMain_Toggle {
            get {
                return ResourceManager.GetString("avalonDockTitle_WiMain_Toggle", resourceCulture);
            }
        }
        
        public static string Button_Authentication {
            get {
                return ResourceManager.GetString("Button_Authentication", resourceCulture);
            }
        }
        
        public static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel", resourceCulture);
            }
        }
        
        public static string Button_Confirm {
            get {
                return ResourceManager.GetString("Button_Confirm", resourceCulture);
            }
        }
        
        public static string Button_Create {
            get {
                return ResourceManager.GetString("Button_Create", resourceCulture);
            }
        }
        
        public static string Button_Default {
            get {
                return ResourceManager.GetString("Button_Default", resourceCulture);
            }
        }
        
        public static string Button_Delete {
            get {
                return ResourceManager.GetString("Button_Delete", resourceCulture);
            }
        }
        
        public static string Button_Entry {
            get {
                return ResourceManager.GetString("Button_Entry", resourceCulture);
            }
        }
        
        public static string Button_Initialize {
            get {
                return ResourceManager.GetString("Button_Initialize", resourceCulture);
            }
        }
        
        public static string Button_New {
            get {
                return ResourceManager.GetString("Button_New", resourceCulture);
            }
        }
        
        public static string Button_OK {
            get {
                return ResourceManager.GetString("Button_OK", resourceCulture);
            }
        }
        
        public static string Button_Printer {
            get {
                return ResourceManager.GetString("Button_Printer", resourceCulture);
            }
        }
        
        public static string Button_Reconfigure {
            get {
                return ResourceManager.GetString("Button_Reconfigure", resourceCulture);
            }
        }
        
        public static string Button_Register {
            get {
                return ResourceManager.GetString("Button_Register", resourceCulture);
            }
        }
        
        public static string Button_Send {
            get {
                return ResourceManager.GetString("Button_Send", resourceCulture);
            }
        }
        
        public static string ContextMenu_Header_Add {
            get {
                return ResourceManager.GetString("ContextMenu_Header_Add", resourceCulture);
            }
        }
        
        public static string ContextMenu_Header_Delete {
            get {
                return ResourceManager.GetString("ContextMenu_Header_Delete", resourceCulture);
            }
        }
        
        public static string ContextMenu_Header_Insert {
            get {
                return ResourceManager.GetString("ContextMenu_Header_Insert", resourceCulture);
            }
        }
        
        public static string CreateWorkInstruction_ToolTipMessage_NoneData {
            get {
                return ResourceManager.GetString("CreateWorkInstruction_ToolTipMessage_NoneData", resourceCulture);
            }
        }
        
        public static string CreateWorkInstruction_ToolTipMessage_Overlap {
            get {
                return ResourceManager.GetString("CreateWorkInstruction_ToolTipMessage_Overlap", resourceCulture);
            }
        }
        
        public static string CreateWorkInstruction_ToolTipMessage_TimeIncorrect {
            get {
                return ResourceManager.GetString("CreateWorkInstruction_ToolTipMessage_TimeIncorrect", resourceCulture);
            }
        }
        
        public static string DesignEdit_DialogMessage_NotSelectedThread {
            get {
                return ResourceManager.GetString("DesignEdit_DialogMessage_NotSelectedThread", resourceCulture);
            }
        }
        
        public static string DesignEdit_DialogMessage_NotSelectedThread2 {
            get {
                return ResourceManager.GetString("DesignEdit_DialogMessage_NotSelectedThread2", resourceCulture);
            }
        }
        
        public static string DesignEdit_DialogMessage_SaveMessage {
            get {
                return ResourceManager.GetString("DesignEdit_DialogMessage_SaveMessage", resourceCulture);
            }
        }
        
        public static string DesignEdit_DialogMessage_SaveTitle {
            get {
                return ResourceManager.GetString("DesignEdit_DialogMessage_SaveTitle", resourceCulture);
            }
        }
        
        public static string DesignEdit_DialogMessage_ThreadChangeCountError {
            get {
                return ResourceManager.GetString("DesignEdit_DialogMessage_ThreadChangeCountError", resourceCulture);
            }
        }
        
        public static string DesignEdit_DialogMessage_Title_Error {
            get {
                return ResourceManager.GetString("DesignEdit_DialogMessage_Title_Error", resourceCulture);
            }
        }
        
        public static string DesignEdit_Setting_Mirror_Normal {
            get {
                return ResourceManager.GetString("DesignEdit_Setting_Mirror_Normal", resourceCulture);
            }
        }
        
        public static string DesignEdit_Setting_Mirror_Reverse {
            get {
                return ResourceManager.GetString("DesignEdit_Setting_Mirror_Reverse", resourceCulture);
            }
        }
        
        public static string DesignEdit_Setting_Mirror_Reverse180 {
            get {
                return ResourceManager.GetString("DesignEdit_Setting_Mirror_Reverse180", resourceCulture);
            }
        }
        
        public static string DesignEdit_Setting_Mirror_Reverse270 {
            get {
                return ResourceManager.GetString("DesignEdit_Setting_Mirror_Reverse270", resourceCulture);
            }
        }
        
        public static string DesignEdit_Setting_Mirror_Reverse90 {
            get {
                return ResourceManager.GetString("DesignEdit_Setting_Mirror_Reverse90", resourceCulture);
            }
        }
        
        public static string DesignEdit_Setting_Mirror_Rotation180 {
            get {
                return ResourceManager.GetString("DesignEdit_Setting_Mirror_Rotation180", resourceCulture);
            }
        }
        
        public static string DesignEdit_Setting_Mirror_Rotation270 {
            get {
                return ResourceManager.GetString("DesignEdit_Setting_Mirror_Rotation270", resourceCulture);
            }
        }
        
        public static string DesignEdit_Setting_Mirror_Rotation90 {
            get {
                return ResourceManager.GetString("DesignEdit_Setting_Mirror_Rotation90", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingHeader_Adjust {
            get {
                return ResourceManager.GetString("DesignEdit_SettingHeader_Adjust", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingHeader_Frameout {
            get {
                return ResourceManager.GetString("DesignEdit_SettingHeader_Frameout", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingHeader_Offset {
            get {
                return ResourceManager.GetString("DesignEdit_SettingHeader_Offset", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingHeader_Repeat {
            get {
                return ResourceManager.GetString("DesignEdit_SettingHeader_Repeat", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Adjust_Angle {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Adjust_Angle", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Adjust_Angle_Degree {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Adjust_Angle_Degree", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Adjust_Convert {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Adjust_Convert", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Adjust_Scale {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Adjust_Scale", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Adjust_Scale_Height {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Adjust_Scale_Height", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Adjust_Scale_Width {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Adjust_Scale_Width", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Adjust_Width {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Adjust_Width", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Adjust_Width_mm {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Adjust_Width_mm", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Degree {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Degree", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_FrameOut {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_FrameOut", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_FrameOut_Horizontal {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_FrameOut_Horizontal", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_FrameOut_Vertical {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_FrameOut_Vertical", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Millimeter {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Millimeter", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Offset {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Offset", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Offset_Horizontal {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Offset_Horizontal", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Offset_Vertical {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Offset_Vertical", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Percent {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Percent", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Piece {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Piece", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Repeat_Horizontal {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Repeat_Horizontal", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Repeat_Piece {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Repeat_Piece", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Repeat_PieceX {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Repeat_PieceX", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Repeat_PieceY {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Repeat_PieceY", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Repeat_Priority {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Repeat_Priority", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Repeat_Space {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Repeat_Space", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Repeat_SpaceX {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Repeat_SpaceX", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Repeat_SpaceY {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Repeat_SpaceY", resourceCulture);
            }
        }
        
        public static string DesignEdit_SettingLabel_Repeat_Vertical {
            get {
                return ResourceManager.GetString("DesignEdit_SettingLabel_Repeat_Vertical", resourceCulture);
            }
        }
        
        public static string DesignEdit_TabHeader_Setting {
            get {
                return ResourceManager.GetString("DesignEdit_TabHeader_Setting", resourceCulture);
            }
        }
        
        public static string DesignEdit_TabHeader_Thread {
            get {
                return ResourceManager.GetString("DesignEdit_TabHeader_Thread", resourceCulture);
            }
        }
        
        public static string DesignEdit_ThreadBlockHeader_ThreadBlock {
            get {
                return ResourceManager.GetString("DesignEdit_ThreadBlockHeader_ThreadBlock", resourceCulture);
            }
        }
        
        public static string DesignEdit_ThreadHeader_ChangeStitch {
            get {
                return ResourceManager.GetString("DesignEdit_ThreadHeader_ChangeStitch", resourceCulture);
            }
        }
        
        public static string DesignEdit_ThreadHeader_Color {
            get {
                return ResourceManager.GetString("DesignEdit_ThreadHeader_Color", resourceCulture);
            }
        }
        
        public static string DesignEdit_ThreadHeader_ColorCode {
            get {
                return ResourceManager.GetString("DesignEdit_ThreadHeader_ColorCode", resourceCulture);
            }
        }
        
        public static string DesignEdit_ThreadHeader_Detail {
            get {
                return ResourceManager.GetString("DesignEdit_ThreadHeader_Detail", resourceCulture);
            }
        }
        
        public static string DesignEdit_ThreadHeader_No {
            get {
                return ResourceManager.GetString("DesignEdit_ThreadHeader_No", resourceCulture);
            }
        }
        
        public static string DesignOpenFilter {
            get {
                return ResourceManager.GetString("DesignOpenFilter", resourceCulture);
            }
        }
        
        public static string DialogMessage_SaveFile {
            get {
                return ResourceManager.GetString("DialogMessage_SaveFile", resourceCulture);
            }
        }
        
        public static string DirectionControl_Label_MachineStatus {
            get {
                return ResourceManager.GetString("DirectionControl_Label_MachineStatus", resourceCulture);
            }
        }
        
        public static string DirectionHeader_MachineName {
            get {
                return ResourceManager.GetString("DirectionHeader_MachineName", resourceCulture);
            }
        }
        
        public static string DirectionHeader_SewingTime {
            get {
                return ResourceManager.GetString("DirectionHeader_SewingTime", resourceCulture);
            }
        }
        
        public static string DirectionHeader_ThreadChange {
            get {
                return ResourceManager.GetString("DirectionHeader_ThreadChange", resourceCulture);
            }
        }
        
        public static string EmbMachineSelectedDesignName_NoDesign {
            get {
                return ResourceManager.GetString("EmbMachineSelectedDesignName_NoDesign", resourceCulture);
            }
        }
        
        public static string EmbMachineStatus_Drive {
            get {
                return ResourceManager.GetString("EmbMachineStatus_Drive", resourceCulture);
            }
        }
        
        public static string EmbMachineStatus_Error {
            get {
                return ResourceManager.GetString("EmbMachineStatus_Error", resourceCulture);
            }
        }
        
        public static string EmbMachineStatus_NeedleStop {
            get {
                return ResourceManager.GetString("EmbMachineStatus_NeedleStop", resourceCulture);
            }
        }
        
        public static string EmbMachineStatus_Operation {
            get {
                return ResourceManager.GetString("EmbMachineStatus_Operation", resourceCulture);
            }
        }
        
        public static string EmbMachineStatus_Sending {
            get {
                return ResourceManager.GetString("EmbMachineStatus_Sending", resourceCulture);
            }
        }
        
        public static string EmbMachineStatus_Stop {
            get {
                return ResourceManager.GetString("EmbMachineStatus_Stop", resourceCulture);
            }
        }
        
        public static string EmbMachineStatus_ThreadBreak {
            get {
                return ResourceManager.GetString("EmbMachineStatus_ThreadBreak", resourceCulture);
            }
        }
        
        public static string EmbMachineStatus_Undefine {
            get {
                return ResourceManager.GetString("EmbMachineStatus_Undefine", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Aida {
            get {
                return ResourceManager.GetString("FabricMaterial_Aida", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Canvas {
            get {
                return ResourceManager.GetString("FabricMaterial_Canvas", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Chiffon {
            get {
                return ResourceManager.GetString("FabricMaterial_Chiffon", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Corduroy {
            get {
                return ResourceManager.GetString("FabricMaterial_Corduroy", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Cotton {
            get {
                return ResourceManager.GetString("FabricMaterial_Cotton", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Crepe {
            get {
                return ResourceManager.GetString("FabricMaterial_Crepe", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Denim {
            get {
                return ResourceManager.GetString("FabricMaterial_Denim", resourceCulture);
            }
        }
        
        public static string FabricMaterial_EMBLEM {
            get {
                return ResourceManager.GetString("FabricMaterial_EMBLEM", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Etc {
            get {
                return ResourceManager.GetString("FabricMaterial_Etc", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Felt {
            get {
                return ResourceManager.GetString("FabricMaterial_Felt", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Fleecy {
            get {
                return ResourceManager.GetString("FabricMaterial_Fleecy", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Gauze {
            get {
                return ResourceManager.GetString("FabricMaterial_Gauze", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Generic {
            get {
                return ResourceManager.GetString("FabricMaterial_Generic", resourceCulture);
            }
        }
        
        public static string FabricMaterial_HandKnits {
            get {
                return ResourceManager.GetString("FabricMaterial_HandKnits", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Jersey {
            get {
                return ResourceManager.GetString("FabricMaterial_Jersey", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Knit {
            get {
                return ResourceManager.GetString("FabricMaterial_Knit", resourceCulture);
            }
        }
        
        public static string FabricMaterial_KnitStretch {
            get {
                return ResourceManager.GetString("FabricMaterial_KnitStretch", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Leather {
            get {
                return ResourceManager.GetString("FabricMaterial_Leather", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Linen {
            get {
                return ResourceManager.GetString("FabricMaterial_Linen", resourceCulture);
            }
        }
        
        public static string FabricMaterial_MicroFiber {
            get {
                return ResourceManager.GetString("FabricMaterial_MicroFiber", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Nylon {
            get {
                return ResourceManager.GetString("FabricMaterial_Nylon", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Pique {
            get {
                return ResourceManager.GetString("FabricMaterial_Pique", resourceCulture);
            }
        }
        
        public static string FabricMaterial_PolyCotton {
            get {
                return ResourceManager.GetString("FabricMaterial_PolyCotton", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Polyester {
            get {
                return ResourceManager.GetString("FabricMaterial_Polyester", resourceCulture);
            }
        }
        
        public static string FabricMaterial_PureCotton {
            get {
                return ResourceManager.GetString("FabricMaterial_PureCotton", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Quilting {
            get {
                return ResourceManager.GetString("FabricMaterial_Quilting", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Race {
            get {
                return ResourceManager.GetString("FabricMaterial_Race", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Rayon {
            get {
                return ResourceManager.GetString("FabricMaterial_Rayon", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Satin {
            get {
                return ResourceManager.GetString("FabricMaterial_Satin", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Silk {
            get {
                return ResourceManager.GetString("FabricMaterial_Silk", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Suede {
            get {
                return ResourceManager.GetString("FabricMaterial_Suede", resourceCulture);
            }
        }
        
        public static string FabricMaterial_TerryToweling {
            get {
                return ResourceManager.GetString("FabricMaterial_TerryToweling", resourceCulture);
            }
        }
        
        public static string FabricMaterial_TerryTowelingStretch {
            get {
                return ResourceManager.GetString("FabricMaterial_TerryTowelingStretch", resourceCulture);
            }
        }
        
        public static string FabricMaterial_ThaiSilk {
            get {
                return ResourceManager.GetString("FabricMaterial_ThaiSilk", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Velvet {
            get {
                return ResourceManager.GetString("FabricMaterial_Velvet", resourceCulture);
            }
        }
        
        public static string FabricMaterial_Wool {
            get {
                return ResourceManager.GetString("FabricMaterial_Wool", resourceCulture);
            }
        }
        
        public static string Frame_Unspecified {
            get {
                return ResourceManager.GetString("Frame_Unspecified", resourceCulture);
            }
        }
        
        public static string FrameShape_Etc {
            get {
                return ResourceManager.GetString("FrameShape_Etc", resourceCulture);
            }
        }
        
        public static string FrameShape_Round {
            get {
                return ResourceManager.GetString("FrameShape_Round", resourceCulture);
            }
        }
        
        public static string FrameShape_Square {
            get {
                return ResourceManager.GetString("FrameShape_Square", resourceCulture);
            }
        }
        
        public static string FrameShape_Unspecified {
            get {
                return ResourceManager.GetString("FrameShape_Unspecified", resourceCulture);
            }
        }
        
        public static string FrameType_Border {
            get {
                return ResourceManager.GetString("FrameType_Border", resourceCulture);
            }
        }
        
        public static string FrameType_Cap {
            get {
                return ResourceManager.GetString("FrameType_Cap", resourceCulture);
            }
        }
        
        public static string FrameType_Clamp {
            get {
                return ResourceManager.GetString("FrameType_Clamp", resourceCulture);
            }
        }
        
        public static string FrameType_Custom {
            get {
                return ResourceManager.GetString("FrameType_Custom", resourceCulture);
            }
        }
        
        public static string FrameType_Etc {
            get {
                return ResourceManager.GetString("FrameType_Etc", resourceCulture);
            }
        }
        
        public static string FrameType_Tubular {
            get {
                return ResourceManager.GetString("FrameType_Tubular", resourceCulture);
            }
        }
        
        public static string FrameType_Unspecified {
            get {
                return ResourceManager.GetString("FrameType_Unspecified", resourceCulture);
            }
        }
        
        public static string GraphUnitTimeEnum_Hour {
            get {
                return ResourceManager.GetString("GraphUnitTimeEnum_Hour", resourceCulture);
            }
        }
        
        public static string GraphUnitTimeEnum_Min {
            get {
                return ResourceManager.GetString("GraphUnitTimeEnum_Min", resourceCulture);
            }
        }
        
        public static string GroupTitle_AdditionalItems {
            get {
                return ResourceManager.GetString("GroupTitle_AdditionalItems", resourceCulture);
            }
        }
        
        public static string GroupTitle_RequiredItems {
            get {
                return ResourceManager.GetString("GroupTitle_RequiredItems", resourceCulture);
            }
        }
        
        public static string GroupTitle_TimeRelatedItems {
            get {
                return ResourceManager.GetString("GroupTitle_TimeRelatedItems", resourceCulture);
            }
        }
        
        public static string Hp1FileFilter {
            get {
                return ResourceManager.GetString("Hp1FileFilter", resourceCulture);
            }
        }
        
        public static string Label_Height {
            get {
                return ResourceManager.GetString("Label_Height", resourceCulture);
            }
        }
        
        public static string Label_MachineName {
            get {
                return ResourceManager.GetString("Label_MachineName", resourceCulture);
            }
        }
        
        public static string Label_Sort {
            get {
                return ResourceManager.GetString("Label_Sort", resourceCulture);
            }
        }
        
        public static string Label_Stitch {
            get {
                return ResourceManager.GetString("Label_Stitch", resourceCulture);
            }
        }
        
        public static string Label_Width {
            get {
                return ResourceManager.GetString("Label_Width", resourceCulture);
            }
        }
        
        public static string Log_AcceptEnd {
            get {
                return ResourceManager.GetString("Log_AcceptEnd", resourceCulture);
            }
        }
        
        public static string Log_AcceptError {
            get {
                return ResourceManager.GetString("Log_AcceptError", resourceCulture);
            }
        }
        
        public static string Log_AcceptOpen {
            get {
                return ResourceManager.GetString("Log_AcceptOpen", resourceCulture);
            }
        }
        
        public static string Log_AcceptStart {
            get {
                return ResourceManager.GetString("Log_AcceptStart", resourceCulture);
            }
        }
        
        public static string Log_Receiver_AcceptErr_Encryption {
            get {
                return ResourceManager.GetString("Log_Receiver_AcceptErr_Encryption", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Recv_CancelOrder {
            get {
                return ResourceManager.GetString("Log_Receiver_Recv_CancelOrder", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Recv_ErrorMessage {
            get {
                return ResourceManager.GetString("Log_Receiver_Recv_ErrorMessage", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Recv_ErrorMessageRelease {
            get {
                return ResourceManager.GetString("Log_Receiver_Recv_ErrorMessageRelease", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Recv_SpeedData {
            get {
                return ResourceManager.GetString("Log_Receiver_Recv_SpeedData", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Recv_StatusExcuted {
            get {
                return ResourceManager.GetString("Log_Receiver_Recv_StatusExcuted", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Recv_StatusMenu {
            get {
                return ResourceManager.GetString("Log_Receiver_Recv_StatusMenu", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Recv_StatusOperation {
            get {
                return ResourceManager.GetString("Log_Receiver_Recv_StatusOperation", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Recv_StatusUnexcuted {
            get {
                return ResourceManager.GetString("Log_Receiver_Recv_StatusUnexcuted", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Recv_WiComplete {
            get {
                return ResourceManager.GetString("Log_Receiver_Recv_WiComplete", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Recv_WiElapsed {
            get {
                return ResourceManager.GetString("Log_Receiver_Recv_WiElapsed", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Send_DataBase {
            get {
                return ResourceManager.GetString("Log_Receiver_Send_DataBase", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Send_Error {
            get {
                return ResourceManager.GetString("Log_Receiver_Send_Error", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Send_Error_Timeout {
            get {
                return ResourceManager.GetString("Log_Receiver_Send_Error_Timeout", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Send_FabricData {
            get {
                return ResourceManager.GetString("Log_Receiver_Send_FabricData", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Send_FrameData {
            get {
                return ResourceManager.GetString("Log_Receiver_Send_FrameData", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Send_SubMaterialData {
            get {
                return ResourceManager.GetString("Log_Receiver_Send_SubMaterialData", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Send_ThreadData {
            get {
                return ResourceManager.GetString("Log_Receiver_Send_ThreadData", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Send_WorkInstruction {
            get {
                return ResourceManager.GetString("Log_Receiver_Send_WorkInstruction", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Send_WorkInstructionSendError {
            get {
                return ResourceManager.GetString("Log_Receiver_Send_WorkInstructionSendError", resourceCulture);
            }
        }
        
        public static string Log_Receiver_Send_WorkInstructionStart {
            get {
                return ResourceManager.GetString("Log_Receiver_Send_WorkInstructionStart", resourceCulture);
            }
        }
        
        public static string Log_ReceiverEnd {
            get {
                return ResourceManager.GetString("Log_ReceiverEnd", resourceCulture);
            }
        }
        
        public static string Log_ReceiverForcedTermination {
            get {
                return ResourceManager.GetString("Log_ReceiverForcedTermination", resourceCulture);
            }
        }
        
        public static string Log_ReceiverStart {
            get {
                return ResourceManager.GetString("Log_ReceiverStart", resourceCulture);
            }
        }
        
        public static string MainViewModel_ConnectLabel_Connect {
            get {
                return ResourceManager.GetString("MainViewModel_ConnectLabel_Connect", resourceCulture);
            }
        }
        
        public static string MainViewModel_ConnectLabel_Disconnect {
            get {
                return ResourceManager.GetString("MainViewModel_ConnectLabel_Disconnect", resourceCulture);
            }
        }
        
        public static string MenuItem_About {
            get {
                return ResourceManager.GetString("MenuItem_About", resourceCulture);
            }
        }
        
        public static string MenuItem_AccentStyle {
            get {
                return ResourceManager.GetString("MenuItem_AccentStyle", resourceCulture);
            }
        }
        
        public static string MenuItem_AscendingOrder {
            get {
                return ResourceManager.GetString("MenuItem_AscendingOrder", resourceCulture);
            }
        }
        
        public static string MenuItem_Clear {
            get {
                return ResourceManager.GetString("MenuItem_Clear", resourceCulture);
            }
        }
        
        public static string MenuItem_Confirm {
            get {
                return ResourceManager.GetString("MenuItem_Confirm", resourceCulture);
            }
        }
        
        public static string MenuItem_CreateWorkInstruction {
            get {
                return ResourceManager.GetString("MenuItem_CreateWorkInstruction", resourceCulture);
            }
        }
        
        public static string MenuItem_DataBase {
            get {
                return ResourceManager.GetString("MenuItem_DataBase", resourceCulture);
            }
        }
        
        public static string MenuItem_DescendingOrder {
            get {
                return ResourceManager.GetString("MenuItem_DescendingOrder", resourceCulture);
            }
        }
        
        public static string MenuItem_Design {
            get {
                return ResourceManager.GetString("MenuItem_Design", resourceCulture);
            }
        }
        
        public static string MenuItem_DesignName {
            get {
                return ResourceManager.GetString("MenuItem_DesignName", resourceCulture);
            }
        }
        
        public static string MenuItem_DesignThreadAutoFeed {
            get {
                return ResourceManager.GetString("MenuItem_DesignThreadAutoFeed", resourceCulture);
            }
        }
        
        public static string MenuItem_DesignThreadShowThreadBlock {
            get {
                return ResourceManager.GetString("MenuItem_DesignThreadShowThreadBlock", resourceCulture);
            }
        }
        
        public static string MenuItem_EditWorkInstruction {
            get {
                return ResourceManager.GetString("MenuItem_EditWorkInstruction", resourceCulture);
            }
        }
        
        public static string MenuItem_EmphasisDrawingDesign {
            get {
                return ResourceManager.GetString("MenuItem_EmphasisDrawingDesign", resourceCulture);
            }
        }
        
        public static string MenuItem_Execution {
            get {
                return ResourceManager.GetString("MenuItem_Execution", resourceCulture);
            }
        }
        
        public static string MenuItem_Exit {
            get {
                return ResourceManager.GetString("MenuItem_Exit", resourceCulture);
            }
        }
        
        public static string MenuItem_Export {
            get {
                return ResourceManager.GetString("MenuItem_Export", resourceCulture);
            }
        }
        
        public static string MenuItem_Fabric {
            get {
                return ResourceManager.GetString("MenuItem_Fabric", resourceCulture);
            }
        }
        
        public static string MenuItem_File {
            get {
                return ResourceManager.GetString("MenuItem_File", resourceCulture);
            }
        }
        
        public static string MenuItem_FinishDate {
            get {
                return ResourceManager.GetString("MenuItem_FinishDate", resourceCulture);
            }
        }
        
        public static string MenuItem_Frame {
            get {
                return ResourceManager.GetString("MenuItem_Frame", resourceCulture);
            }
        }
        
        public static string MenuItem_Language {
            get {
                return ResourceManager.GetString("MenuItem_Language", resourceCulture);
            }
        }
        
        public static string MenuItem_MachineName {
            get {
                return ResourceManager.GetString("MenuItem_MachineName", resourceCulture);
            }
        }
        
        public static string MenuItem_Open {
            get {
                return ResourceManager.GetString("MenuItem_Open", resourceCulture);
            }
        }
        
        public static string MenuItem_Option {
            get {
                return ResourceManager.GetString("MenuItem_Option", resourceCulture);
            }
        }
        
        public static string MenuItem_PlanTime {
            get {
                return ResourceManager.GetString("MenuItem_PlanTime", resourceCulture);
            }
        }
        
        public static string MenuItem_Releases {
            get {
                return ResourceManager.GetString("MenuItem_Releases", resourceCulture);
            }
        }
        
        public static string MenuItem_Report {
            get {
                return ResourceManager.GetString("MenuItem_Report", resourceCulture);
            }
        }
        
        public static string MenuItem_Save {
            get {
                return ResourceManager.GetString("MenuItem_Save", resourceCulture);
            }
        }
        
        public static string MenuItem_SettingPanel {
            get {
                return ResourceManager.GetString("MenuItem_SettingPanel", resourceCulture);
            }
        }
        
        public static string MenuItem_ToggleCheck {
            get {
                return ResourceManager.GetString("MenuItem_ToggleCheck", resourceCulture);
            }
        }
        
        public static string MenuItem_ToggleCheck_OFF {
            get {
                return ResourceManager.GetString("MenuItem_ToggleCheck_OFF", resourceCulture);
            }
        }
        
        public static string MenuItem_ToggleCheck_ON {
            get {
                return ResourceManager.GetString("MenuItem_ToggleCheck_ON", resourceCulture);
            }
        }
        
        public static string MenuItem_View {
            get {
                return ResourceManager.GetString("MenuItem_View", resourceCulture);
            }
        }
        
        public static string MenuItem_View_ChartPie {
            get {
                return ResourceManager.GetString("MenuItem_View_ChartPie", resourceCulture);
            }
        }
        
        public static string MenuItem_View_ChartTimeline {
            get {
                return ResourceManager.GetString("MenuItem_View_ChartTimeline", resourceCulture);
            }
        }
        
        public static string MenuItem_View_Machine {
            get {
                return ResourceManager.GetString("MenuItem_View_Machine", resourceCulture);
            }
        }
        
        public static string MenuItem_View_Output {
            get {
                return ResourceManager.GetString("MenuItem_View_Output", resourceCulture);
            }
        }
        
        public static string MenuItem_View_WorkInstruction {
            get {
                return ResourceManager.GetString("MenuItem_View_WorkInstruction", resourceCulture);
            }
        }
        
        public static string MenuItem_View_WorkInstructionList {
            get {
                return ResourceManager.GetString("MenuItem_View_WorkInstructionList", resourceCulture);
            }
        }
        
        public static string MenuItem_WorkInstruction {
            get {
                return ResourceManager.GetString("MenuItem_WorkInstruction", resourceCulture);
            }
        }
        
        public static string MenuItem_WorkInstructionCode {
            get {
                return ResourceManager.GetString("MenuItem_WorkInstructionCode", resourceCulture);
            }
        }
        
        public static string MessageBox_Button_No {
            get {
                return ResourceManager.GetString("MessageBox_Button_No", resourceCulture);
            }
        }
        
        public static string MessageBox_Button_Yes {
            get {
                return ResourceManager.GetString("MessageBox_Button_Yes", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_CertificationInfo {
            get {
                return ResourceManager.GetString("MessageBox_Msg_CertificationInfo", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_CertificationNG {
            get {
                return ResourceManager.GetString("MessageBox_Msg_CertificationNG", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_CertificationOK {
            get {
                return ResourceManager.GetString("MessageBox_Msg_CertificationOK", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_CertificationUnlock01 {
            get {
                return ResourceManager.GetString("MessageBox_Msg_CertificationUnlock01", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_CertificationUnlock02 {
            get {
                return ResourceManager.GetString("MessageBox_Msg_CertificationUnlock02", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_ChangeUserThreadName {
            get {
                return ResourceManager.GetString("MessageBox_Msg_ChangeUserThreadName", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_ChangeUserThreadName2 {
            get {
                return ResourceManager.GetString("MessageBox_Msg_ChangeUserThreadName2", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_ConnectionStartingWait {
            get {
                return ResourceManager.GetString("MessageBox_Msg_ConnectionStartingWait", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DatabaseDelete_All {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DatabaseDelete_All", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DatabaseDelete_Fabric {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DatabaseDelete_Fabric", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DatabaseDelete_Frame {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DatabaseDelete_Frame", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DatabaseDelete_MakerThread {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DatabaseDelete_MakerThread", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DatabaseDelete_Report {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DatabaseDelete_Report", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DatabaseDelete_SubMaterial {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DatabaseDelete_SubMaterial", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DatabaseDelete_UserThread {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DatabaseDelete_UserThread", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DeleteChoiceItem {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DeleteChoiceItem", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DeleteDatabase_SubMessage {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DeleteDatabase_SubMessage", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DeleteTask_ForceDeletion {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DeleteTask_ForceDeletion", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DeleteTask_Item {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DeleteTask_Item", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DeleteTask_NonStatus {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DeleteTask_NonStatus", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_Design_Speed {
            get {
                return ResourceManager.GetString("MessageBox_Msg_Design_Speed", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_DesignDataErrorByClose {
            get {
                return ResourceManager.GetString("MessageBox_Msg_DesignDataErrorByClose", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_EditDB_BuiidinFrameDelete {
            get {
                return ResourceManager.GetString("MessageBox_Msg_EditDB_BuiidinFrameDelete", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_EditDB_BuiidinFrameEdit {
            get {
                return ResourceManager.GetString("MessageBox_Msg_EditDB_BuiidinFrameEdit", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_EditDB_CodeDuplication {
            get {
                return ResourceManager.GetString("MessageBox_Msg_EditDB_CodeDuplication", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_EditDesign_Format {
            get {
                return ResourceManager.GetString("MessageBox_Msg_EditDesign_Format", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_EditTask_Clear {
            get {
                return ResourceManager.GetString("MessageBox_Msg_EditTask_Clear", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_EditTask_Interrupt {
            get {
                return ResourceManager.GetString("MessageBox_Msg_EditTask_Interrupt", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_EditTask_NonStatus {
            get {
                return ResourceManager.GetString("MessageBox_Msg_EditTask_NonStatus", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_EditTask_Releases {
            get {
                return ResourceManager.GetString("MessageBox_Msg_EditTask_Releases", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_EditThreadData {
            get {
                return ResourceManager.GetString("MessageBox_Msg_EditThreadData", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_EmbroideryRangeOver {
            get {
                return ResourceManager.GetString("MessageBox_Msg_EmbroideryRangeOver", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_ExcelNotInstalled {
            get {
                return ResourceManager.GetString("MessageBox_Msg_ExcelNotInstalled", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_FrameOver {
            get {
                return ResourceManager.GetString("MessageBox_Msg_FrameOver", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_InvalidData {
            get {
                return ResourceManager.GetString("MessageBox_Msg_InvalidData", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_MachineNotReady {
            get {
                return ResourceManager.GetString("MessageBox_Msg_MachineNotReady", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_OpenHp1 {
            get {
                return ResourceManager.GetString("MessageBox_Msg_OpenHp1", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_ReloadBuiltin {
            get {
                return ResourceManager.GetString("MessageBox_Msg_ReloadBuiltin", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_Restart_App {
            get {
                return ResourceManager.GetString("MessageBox_Msg_Restart_App", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_SubMaterialOver {
            get {
                return ResourceManager.GetString("MessageBox_Msg_SubMaterialOver", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_targetError {
            get {
                return ResourceManager.GetString("MessageBox_Msg_targetError", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_UnsupportedModel {
            get {
                return ResourceManager.GetString("MessageBox_Msg_UnsupportedModel", resourceCulture);
            }
        }
        
        public static string MessageBox_Msg_WorkInstructionEdittingMac {
            get {
                return ResourceManager.GetString("MessageBox_Msg_WorkInstructionEdittingMac", resourceCulture);
            }
        }
        
        public static string MessageBox_Title_Caution {
            get {
                return ResourceManager.GetString("MessageBox_Title_Caution", resourceCulture);
            }
        }
        
        public static string MessageBox_Title_Certification {
            get {
                return ResourceManager.GetString("MessageBox_Title_Certification", resourceCulture);
            }
        }
        
        public static string MessageBox_Title_Check {
            get {
                return ResourceManager.GetString("MessageBox_Title_Check", resourceCulture);
            }
        }
        
        public static string MessageBox_Title_Confirmation {
            get {
                return ResourceManager.GetString("MessageBox_Title_Confirmation", resourceCulture);
            }
        }
        
        public static string MessageBox_Title_Error {
            get {
                return ResourceManager.GetString("MessageBox_Title_Error", resourceCulture);
            }
        }
        
        public static string MessageBox_Title_Wait {
            get {
                return ResourceManager.GetString("MessageBox_Title_Wait", resourceCulture);
            }
        }
        
        public static string MessageBox_Title_Warning {
            get {
                return ResourceManager.GetString("MessageBox_Title_Warning", resourceCulture);
            }
        }
        
        public static string OxyLabel_AxisTitle_TimeH {
            get {
                return ResourceManager.GetString("OxyLabel_AxisTitle_TimeH", resourceCulture);
            }
        }
        
        public static string OxyLabel_AxisTitle_TimeM {
            get {
                return ResourceManager.GetString("OxyLabel_AxisTitle_TimeM", resourceCulture);
            }
        }
        
        public static string OxyLabel_GroupBoxTitle_Time {
            get {
                return ResourceManager.GetString("OxyLabel_GroupBoxTitle_Time", resourceCulture);
            }
        }
        
        public static string OxyLabel_Title_Work {
            get {
                return ResourceManager.GetString("OxyLabel_Title_Work", resourceCulture);
            }
        }
        
        public static string PmsMachineStatus_Operation {
            get {
                return ResourceManager.GetString("PmsMachineStatus_Operation", resourceCulture);
            }
        }
        
        public static string PmsMachineStatus_Other {
            get {
                return ResourceManager.GetString("PmsMachineStatus_Other", resourceCulture);
            }
        }
        
        public static string PmsMachineStatus_Running {
            get {
                return ResourceManager.GetString("PmsMachineStatus_Running", resourceCulture);
            }
        }
        
        public static string PmsMachineStatus_Sending {
            get {
                return ResourceManager.GetString("PmsMachineStatus_Sending", resourceCulture);
            }
        }
        
        public static string PmsMachineStatus_Unknown {
            get {
                return ResourceManager.GetString("PmsMachineStatus_Unknown", resourceCulture);
            }
        }
        
        public static string PmsMachineStatus_Waiting {
            get {
                return ResourceManager.GetString("PmsMachineStatus_Waiting", resourceCulture);
            }
        }
        
        public static string Report_Chart_PieDate {
            get {
                return ResourceManager.GetString("Report_Chart_PieDate", resourceCulture);
            }
        }
        
        public static string Report_Chart_TimeLineDate {
            get {
                return ResourceManager.GetString("Report_Chart_TimeLineDate", resourceCulture);
            }
        }
        
        public static string Report_DataBase_EndDate {
            get {
                return ResourceManager.GetString("Report_DataBase_EndDate", resourceCulture);
            }
        }
        
        public static string Report_DataBase_StartDate {
            get {
                return ResourceManager.GetString("Report_DataBase_StartDate", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_Chart {
            get {
                return ResourceManager.GetString("Report_GroupBox_Chart", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_DataBase {
            get {
                return ResourceManager.GetString("Report_GroupBox_DataBase", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_DateUnit {
            get {
                return ResourceManager.GetString("Report_GroupBox_DateUnit", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_Mode {
            get {
                return ResourceManager.GetString("Report_GroupBox_Mode", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_Mode_Output {
            get {
                return ResourceManager.GetString("Report_GroupBox_Mode_Output", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_Mode_Work {
            get {
                return ResourceManager.GetString("Report_GroupBox_Mode_Work", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_ReferenceUnit {
            get {
                return ResourceManager.GetString("Report_GroupBox_ReferenceUnit", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_ReferenceUnit_Machine {
            get {
                return ResourceManager.GetString("Report_GroupBox_ReferenceUnit_Machine", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_ReferenceUnit_Operator {
            get {
                return ResourceManager.GetString("Report_GroupBox_ReferenceUnit_Operator", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_ReferenceUnit_ProductionOrder {
            get {
                return ResourceManager.GetString("Report_GroupBox_ReferenceUnit_ProductionOrder", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_Timeline {
            get {
                return ResourceManager.GetString("Report_GroupBox_Timeline", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_TimeUnit {
            get {
                return ResourceManager.GetString("Report_GroupBox_TimeUnit", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_TimeUnit_Day {
            get {
                return ResourceManager.GetString("Report_GroupBox_TimeUnit_Day", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_TimeUnit_Free {
            get {
                return ResourceManager.GetString("Report_GroupBox_TimeUnit_Free", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_TimeUnit_Month {
            get {
                return ResourceManager.GetString("Report_GroupBox_TimeUnit_Month", resourceCulture);
            }
        }
        
        public static string Report_GroupBox_TimeUnit_Week {
            get {
                return ResourceManager.GetString("Report_GroupBox_TimeUnit_Week", resourceCulture);
            }
        }
        
        public static string Report_Header_ArrangementsProportion {
            get {
                return ResourceManager.GetString("Report_Header_ArrangementsProportion", resourceCulture);
            }
        }
        
        public static string Report_Header_ArrangementsTime {
            get {
                return ResourceManager.GetString("Report_Header_ArrangementsTime", resourceCulture);
            }
        }
        
        public static string Report_Header_CompletionCount {
            get {
                return ResourceManager.GetString("Report_Header_CompletionCount", resourceCulture);
            }
        }
        
        public static string Report_Header_Date {
            get {
                return ResourceManager.GetString("Report_Header_Date", resourceCulture);
            }
        }
        
        public static string Report_Header_ErrorCount {
            get {
                return ResourceManager.GetString("Report_Header_ErrorCount", resourceCulture);
            }
        }
        
        public static string Report_Header_ErrorProportion {
            get {
                return ResourceManager.GetString("Report_Header_ErrorProportion", resourceCulture);
            }
        }
        
        public static string Report_Header_ErrorTime {
            get {
                return ResourceManager.GetString("Report_Header_ErrorTime", resourceCulture);
            }
        }
        
        public static string Report_Header_FinishTime {
            get {
                return ResourceManager.GetString("Report_Header_FinishTime", resourceCulture);
            }
        }
        
        public static string Report_Header_JpbCompletion {
            get {
                return ResourceManager.GetString("Report_Header_JpbCompletion", resourceCulture);
            }
        }
        
        public static string Report_Header_MacineName {
            get {
                return ResourceManager.GetString("Report_Header_MacineName", resourceCulture);
            }
        }
        
        public static string Report_Header_SewingProportion {
            get {
                return ResourceManager.GetString("Report_Header_SewingProportion", resourceCulture);
            }
        }
        
        public static string Report_Header_SewingTime {
            get {
                return ResourceManager.GetString("Report_Header_SewingTime", resourceCulture);
            }
        }
        
        public static string Report_Header_StartingTime {
            get {
                return ResourceManager.GetString("Report_Header_StartingTime", resourceCulture);
            }
        }
        
        public static string Report_Header_ThreadBreakCount {
            get {
                return ResourceManager.GetString("Report_Header_ThreadBreakCount", resourceCulture);
            }
        }
        
        public static string Report_Header_ThreadBreakProourtion {
            get {
                return ResourceManager.GetString("Report_Header_ThreadBreakProourtion", resourceCulture);
            }
        }
        
        public static string Report_Header_ThreadBreakTime {
            get {
                return ResourceManager.GetString("Report_Header_ThreadBreakTime", resourceCulture);
            }
        }
        
        public static string Report_Header_TotalTime {
            get {
                return ResourceManager.GetString("Report_Header_TotalTime", resourceCulture);
            }
        }
        
        public static string Report_Header_WorkInstruction {
            get {
                return ResourceManager.GetString("Report_Header_WorkInstruction", resourceCulture);
            }
        }
        
        public static string ReportErrorCount_Header_Date {
            get {
                return ResourceManager.GetString("ReportErrorCount_Header_Date", resourceCulture);
            }
        }
        
        public static string ReportErrorCount_Header_ErrorCode {
            get {
                return ResourceManager.GetString("ReportErrorCount_Header_ErrorCode", resourceCulture);
            }
        }
        
        public static string SendDataBase_TabLabel_Fabrics {
            get {
                return ResourceManager.GetString("SendDataBase_TabLabel_Fabrics", resourceCulture);
            }
        }
        
        public static string SendDataBase_TabLabel_Frames {
            get {
                return ResourceManager.GetString("SendDataBase_TabLabel_Frames", resourceCulture);
            }
        }
        
        public static string SendDataBase_TabLabel_SubMaterial {
            get {
                return ResourceManager.GetString("SendDataBase_TabLabel_SubMaterial", resourceCulture);
            }
        }
        
        public static string SendDataBase_TabLabel_Threads {
            get {
                return ResourceManager.GetString("SendDataBase_TabLabel_Threads", resourceCulture);
            }
        }
        
        public static string SendDataBaseVM_DialogMessage_Caution_ThreadEdit {
            get {
                return ResourceManager.GetString("SendDataBaseVM_DialogMessage_Caution_ThreadEdit", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_Color {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_Color", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_Comment {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_Comment", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_Comment1 {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_Comment1", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_Comment2 {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_Comment2", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_Fabric {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_Fabric", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_FactoryControlCode {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_FactoryControlCode", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_HeaderID {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_HeaderID", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_Name {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_Name", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_RegisterCode {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_RegisterCode", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_RegisterNo {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_RegisterNo", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_Size {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_Size", resourceCulture);
            }
        }
        
        public static string SendDB_FabricDialog_Label_Type {
            get {
                return ResourceManager.GetString("SendDB_FabricDialog_Label_Type", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Name {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Name", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Offset {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Offset", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Offset_X {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Offset_X", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Offset_Y {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Offset_Y", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_RegisterCode {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_RegisterCode", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Shape {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Shape", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Size {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Size", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Size_X {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Size_X", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Size_Y {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Size_Y", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Type {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Type", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Xmm {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Xmm", resourceCulture);
            }
        }
        
        public static string SendDB_FrameDialog_Label_Ymm {
            get {
                return ResourceManager.GetString("SendDB_FrameDialog_Label_Ymm", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_DGhedMachineName {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_DGhedMachineName", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_DGhedStatus {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_DGhedStatus", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_PmsStatusNotExecuted {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_PmsStatusNotExecuted", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusAllCompletion {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusAllCompletion", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusDrive {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusDrive", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusError {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusError", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusFabricCompletion {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusFabricCompletion", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusFabricSending {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusFabricSending", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusFrameCompletion {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusFrameCompletion", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusFrameSending {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusFrameSending", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusMenu {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusMenu", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusSending {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusSending", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusSubMaterialCompletion {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusSubMaterialCompletion", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusSubMaterialSending {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusSubMaterialSending", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusThreadCompletion {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusThreadCompletion", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusThreadSending {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusThreadSending", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_StatusWait {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_StatusWait", resourceCulture);
            }
        }
        
        public static string SendDB_SendingDialog_Title {
            get {
                return ResourceManager.GetString("SendDB_SendingDialog_Title", resourceCulture);
            }
        }
        
        public static string SendDB_SubMaterialDialog_Label_Color {
            get {
                return ResourceManager.GetString("SendDB_SubMaterialDialog_Label_Color", resourceCulture);
            }
        }
        
        public static string SendDB_SubMaterialDialog_Label_Color_WhenNecessary {
            get {
                return ResourceManager.GetString("SendDB_SubMaterialDialog_Label_Color_WhenNecessary", resourceCulture);
            }
        }
        
        public static string SendDB_SubMaterialDialog_Label_FactoryControlCode {
            get {
                return ResourceManager.GetString("SendDB_SubMaterialDialog_Label_FactoryControlCode", resourceCulture);
            }
        }
        
        public static string SendDB_SubMaterialDialog_Label_HeaderID {
            get {
                return ResourceManager.GetString("SendDB_SubMaterialDialog_Label_HeaderID", resourceCulture);
            }
        }
        
        public static string SendDB_SubMaterialDialog_Label_Name {
            get {
                return ResourceManager.GetString("SendDB_SubMaterialDialog_Label_Name", resourceCulture);
            }
        }
        
        public static string SendDB_SubMaterialDialog_Label_RegisterNo {
            get {
                return ResourceManager.GetString("SendDB_SubMaterialDialog_Label_RegisterNo", resourceCulture);
            }
        }
        
        public static string SendDB_SubMaterialDialog_Label_Type {
            get {
                return ResourceManager.GetString("SendDB_SubMaterialDialog_Label_Type", resourceCulture);
            }
        }
        
        public static string SendDB_UserAccount_MachineName {
            get {
                return ResourceManager.GetString("SendDB_UserAccount_MachineName", resourceCulture);
            }
        }
        
        public static string SendDB_UserAccount_MachineType {
            get {
                return ResourceManager.GetString("SendDB_UserAccount_MachineType", resourceCulture);
            }
        }
        
        public static string SendDB_UserAccount_Name {
            get {
                return ResourceManager.GetString("SendDB_UserAccount_Name", resourceCulture);
            }
        }
        
        public static string SendDB_UserAccount_Password {
            get {
                return ResourceManager.GetString("SendDB_UserAccount_Password", resourceCulture);
            }
        }
        
        public static string SendDB_UserAccount_PasswordSwitch_Label {
            get {
                return ResourceManager.GetString("SendDB_UserAccount_PasswordSwitch_Label", resourceCulture);
            }
        }
        
        public static string SendDB_UserAccount_PasswordSwitch_OFF {
            get {
                return ResourceManager.GetString("SendDB_UserAccount_PasswordSwitch_OFF", resourceCulture);
            }
        }
        
        public static string SendDB_UserAccount_PasswordSwitch_ON {
            get {
                return ResourceManager.GetString("SendDB_UserAccount_PasswordSwitch_ON", resourceCulture);
            }
        }
        
        public static string SettingAction_Label_ConfirmMode {
            get {
                return ResourceManager.GetString("SettingAction_Label_ConfirmMode", resourceCulture);
            }
        }
        
        public static string SettingAction_Label_ConnectedMachineMode {
            get {
                return ResourceManager.GetString("SettingAction_Label_ConnectedMachineMode", resourceCulture);
            }
        }
        
        public static string SettingAction_Label_IndependenceType {
            get {
                return ResourceManager.GetString("SettingAction_Label_IndependenceType", resourceCulture);
            }
        }
        
        public static string SettingAction_Label_InstructionType {
            get {
                return ResourceManager.GetString("SettingAction_Label_InstructionType", resourceCulture);
            }
        }
        
        public static string SettingAction_Label_ToggleCheck {
            get {
                return ResourceManager.GetString("SettingAction_Label_ToggleCheck", resourceCulture);
            }
        }
        
        public static string SettingAction_Label_Update {
            get {
                return ResourceManager.GetString("SettingAction_Label_Update", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_Authentication_message {
            get {
                return ResourceManager.GetString("SettingCertification_Label_Authentication_message", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_AuthenticationKey {
            get {
                return ResourceManager.GetString("SettingCertification_Label_AuthenticationKey", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_AuthenticationKey2 {
            get {
                return ResourceManager.GetString("SettingCertification_Label_AuthenticationKey2", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_CertificationDescription1 {
            get {
                return ResourceManager.GetString("SettingCertification_Label_CertificationDescription1", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_CertificationDescription2 {
            get {
                return ResourceManager.GetString("SettingCertification_Label_CertificationDescription2", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_MacAddress {
            get {
                return ResourceManager.GetString("SettingCertification_Label_MacAddress", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_MachineNo {
            get {
                return ResourceManager.GetString("SettingCertification_Label_MachineNo", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_Model {
            get {
                return ResourceManager.GetString("SettingCertification_Label_Model", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_Note {
            get {
                return ResourceManager.GetString("SettingCertification_Label_Note", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_SerialNo {
            get {
                return ResourceManager.GetString("SettingCertification_Label_SerialNo", resourceCulture);
            }
        }
        
        public static string SettingCertification_Label_Success {
            get {
                return ResourceManager.GetString("SettingCertification_Label_Success", resourceCulture);
            }
        }
        
        public static string SettingDatabase_Label_ChangeThreadOriginalLabel {
            get {
                return ResourceManager.GetString("SettingDatabase_Label_ChangeThreadOriginalLabel", resourceCulture);
            }
        }
        
        public static string SettingDatabase_Label_DeleteAll {
            get {
                return ResourceManager.GetString("SettingDatabase_Label_DeleteAll", resourceCulture);
            }
        }
        
        public static string SettingDatabase_Label_DeleteFabric {
            get {
                return ResourceManager.GetString("SettingDatabase_Label_DeleteFabric", resourceCulture);
            }
        }
        
        public static string SettingDatabase_Label_DeleteFrame {
            get {
                return ResourceManager.GetString("SettingDatabase_Label_DeleteFrame", resourceCulture);
            }
        }
        
        public static string SettingDatabase_Label_DeleteMakerThread {
            get {
                return ResourceManager.GetString("SettingDatabase_Label_DeleteMakerThread", resourceCulture);
            }
        }
        
        public static string SettingDatabase_Label_DeleteSubMaterial {
            get {
                return ResourceManager.GetString("SettingDatabase_Label_DeleteSubMaterial", resourceCulture);
            }
        }
        
        public static string SettingDatabase_Label_DeleteUserThread {
            get {
                return ResourceManager.GetString("SettingDatabase_Label_DeleteUserThread", resourceCulture);
            }
        }
        
        public static string SettingDatabase_Label_ReloadBuiltin {
            get {
                return ResourceManager.GetString("SettingDatabase_Label_ReloadBuiltin", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_BytesReceived {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_BytesReceived", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_BytesSent {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_BytesSent", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_Description {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_Description", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_DhcpServerAddresses {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_DhcpServerAddresses", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_DnsAddresses {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_DnsAddresses", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_GatewayAddresses {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_GatewayAddresses", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_IPAddress {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_IPAddress", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_IPMask {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_IPMask", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_MacAddress {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_MacAddress", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_Name {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_Name", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_NetworkInterfaceType {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_NetworkInterfaceType", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_NetworkNIC {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_NetworkNIC", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_Port {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_Port", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_PortDescription {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_PortDescription", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_Speed {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_Speed", resourceCulture);
            }
        }
        
        public static string SettingNetwork_Label_WinsServersAddresses {
            get {
                return ResourceManager.GetString("SettingNetwork_Label_WinsServersAddresses", resourceCulture);
            }
        }
        
        public static string SettingReport_Label_DeleteAllReport {
            get {
                return ResourceManager.GetString("SettingReport_Label_DeleteAllReport", resourceCulture);
            }
        }
        
        public static string SettingReport_Label_TimeLine_StartTime {
            get {
                return ResourceManager.GetString("SettingReport_Label_TimeLine_StartTime", resourceCulture);
            }
        }
        
        public static string SettingReport_Label_TimeLine_StartTimeEdit {
            get {
                return ResourceManager.GetString("SettingReport_Label_TimeLine_StartTimeEdit", resourceCulture);
            }
        }
        
        public static string StartupMessage_AppCanBeActive {
            get {
                return ResourceManager.GetString("StartupMessage_AppCanBeActive", resourceCulture);
            }
        }
        
        public static string StartupMessage_HappyLanRunning {
            get {
                return ResourceManager.GetString("StartupMessage_HappyLanRunning", resourceCulture);
            }
        }
        
        public static string StartupMessage_HappyLinkRunning {
            get {
                return ResourceManager.GetString("StartupMessage_HappyLinkRunning", resourceCulture);
            }
        }
        
        public static string SubMaterial_Adhesive {
            get {
                return ResourceManager.GetString("SubMaterial_Adhesive", resourceCulture);
            }
        }
        
        public static string SubMaterial_BackingSheet {
            get {
                return ResourceManager.GetString("SubMaterial_BackingSheet", resourceCulture);
            }
        }
        
        public static string SubMaterial_Bobbin {
            get {
                return ResourceManager.GetString("SubMaterial_Bobbin", resourceCulture);
            }
        }
        
        public static string SubMaterial_Coverings {
            get {
                return ResourceManager.GetString("SubMaterial_Coverings", resourceCulture);
            }
        }
        
        public static string SubMaterial_etc {
            get {
                return ResourceManager.GetString("SubMaterial_etc", resourceCulture);
            }
        }
        
        public static string SubMaterial_Markers {
            get {
                return ResourceManager.GetString("SubMaterial_Markers", resourceCulture);
            }
        }
        
        public static string SubMaterial_Needles {
            get {
                return ResourceManager.GetString("SubMaterial_Needles", resourceCulture);
            }
        }
        
        public static string SubMaterial_Rhinestone {
            get {
                return ResourceManager.GetString("SubMaterial_Rhinestone", resourceCulture);
            }
        }
        
        public static string SubMaterial_Ribbon {
            get {
                return ResourceManager.GetString("SubMaterial_Ribbon", resourceCulture);
            }
        }
        
        public static string SubMaterial_Sequin {
            get {
                return ResourceManager.GetString("SubMaterial_Sequin", resourceCulture);
            }
        }
        
        public static string SubMaterial_ToppingSheet {
            get {
                return ResourceManager.GetString("SubMaterial_ToppingSheet", resourceCulture);
            }
        }
        
        public static string SubMaterial_TransferFilm {
            get {
                return ResourceManager.GetString("SubMaterial_TransferFilm", resourceCulture);
            }
        }
        
        public static string SubMaterial_ZigZagCode {
            get {
                return ResourceManager.GetString("SubMaterial_ZigZagCode", resourceCulture);
            }
        }
        
        public static string TabItemHeader_Action {
            get {
                return ResourceManager.GetString("TabItemHeader_Action", resourceCulture);
            }
        }
        
        public static string TabItemHeader_Certification {
            get {
                return ResourceManager.GetString("TabItemHeader_Certification", resourceCulture);
            }
        }
        
        public static string TabItemHeader_Database {
            get {
                return ResourceManager.GetString("TabItemHeader_Database", resourceCulture);
            }
        }
        
        public static string TabItemHeader_Network {
            get {
                return ResourceManager.GetString("TabItemHeader_Network", resourceCulture);
            }
        }
        
        public static string TabItemHeader_Report {
            get {
                return ResourceManager.GetString("TabItemHeader_Report", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Cancel {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Cancel", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_ColorChange {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_ColorChange", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_Barcode {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_Barcode", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_Barcode_CharCount {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_Barcode_CharCount", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_Barcode_EndChar {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_Barcode_EndChar", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_Barcode_StartChar {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_Barcode_StartChar", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_Color {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_Color", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_ColorCode {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_ColorCode", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_Detail {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_Detail", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_FactoryControlCode {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_FactoryControlCode", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_MakerThread {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_MakerThread", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_Name {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_Name", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Label_RegisterNumber {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Label_RegisterNumber", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_MakerHeader_Code {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_MakerHeader_Code", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_MakerHeader_Color {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_MakerHeader_Color", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_MakerHeader_Detail {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_MakerHeader_Detail", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_MakerHeader_ID {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_MakerHeader_ID", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_MakerHeader_Name {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_MakerHeader_Name", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_OK {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_OK", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_TagLabel_Maker {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_TagLabel_Maker", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_TagLabel_Original {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_TagLabel_Original", resourceCulture);
            }
        }
        
        public static string ThreadColorEditDialog_Title {
            get {
                return ResourceManager.GetString("ThreadColorEditDialog_Title", resourceCulture);
            }
        }
        
        public static string ThreadData_Unspecified {
            get {
                return ResourceManager.GetString("ThreadData_Unspecified", resourceCulture);
            }
        }
        
        public static string ThreadDataList_Original {
            get {
                return ResourceManager.GetString("ThreadDataList_Original", resourceCulture);
            }
        }
        
        public static string Title_About {
            get {
                return ResourceManager.GetString("Title_About", resourceCulture);
            }
        }
        
        public static string Title_CreateWorkInstruction {
            get {
                return ResourceManager.GetString("Title_CreateWorkInstruction", resourceCulture);
            }
        }
        
        public static string Title_DataBase {
            get {
                return ResourceManager.GetString("Title_DataBase", resourceCulture);
            }
        }
        
        public static string Title_FabricEdit {
            get {
                return ResourceManager.GetString("Title_FabricEdit", resourceCulture);
            }
        }
        
        public static string Title_FrameEdit {
            get {
                return ResourceManager.GetString("Title_FrameEdit", resourceCulture);
            }
        }
        
        public static string Title_Graph {
            get {
                return ResourceManager.GetString("Title_Graph", resourceCulture);
            }
        }
        
        public static string Title_Priority {
            get {
                return ResourceManager.GetString("Title_Priority", resourceCulture);
            }
        }
        
        public static string Title_ProductManagementSystem {
            get {
                return ResourceManager.GetString("Title_ProductManagementSystem", resourceCulture);
            }
        }
        
        public static string Title_Report {
            get {
                return ResourceManager.GetString("Title_Report", resourceCulture);
            }
        }
        
        public static string Title_Report_ErrorCount {
            get {
                return ResourceManager.GetString("Title_Report_ErrorCount", resourceCulture);
            }
        }
        
        public static string Title_Setting {
            get {
                return ResourceManager.GetString("Title_Setting", resourceCulture);
            }
        }
        
        public static string Title_SubMaterialEdit {
            get {
                return ResourceManager.GetString("Title_SubMaterialEdit", resourceCulture);
            }
        }
        
        public static string TthOpenFilter {
            get {
                return ResourceManager.GetString("TthOpenFilter", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string UserControl_lblDeliveryDate {
            get {
                return ResourceManager.GetString("UserControl_lblDeliveryDate", resourceCulture);
            }
        }
        
        public static string UserControl_lblDeliveryTime {
            get {
                return ResourceManager.GetString("UserControl_lblDeliveryTime", resourceCulture);
            }
        }
        
        public static string UserControl_lblDesignCode {
            get {
                return ResourceManager.GetString("UserControl_lblDesignCode", resourceCulture);
            }
        }
        
        public static string UserControl_lblDesignCode_Watermark {
            get {
                return ResourceManager.GetString("UserControl_lblDesignCode_Watermark", resourceCulture);
            }
        }
        
        public static string UserControl_lblEmbroideryTime {
            get {
                return ResourceManager.GetString("UserControl_lblEmbroideryTime", resourceCulture);
            }
        }
        
        public static string UserControl_lblFabricCode {
            get {
                return ResourceManager.GetString("UserControl_lblFabricCode", resourceCulture);
            }
        }
        
        public static string UserControl_lblFrameCode {
            get {
                return ResourceManager.GetString("UserControl_lblFrameCode", resourceCulture);
            }
        }
        
        public static string UserControl_lblJobTime {
            get {
                return ResourceManager.GetString("UserControl_lblJobTime", resourceCulture);
            }
        }
        
        public static string UserControl_lblMachineCapSpeed {
            get {
                return ResourceManager.GetString("UserControl_lblMachineCapSpeed", resourceCulture);
            }
        }
        
        public static string UserControl_lblMachineFrameType {
            get {
                return ResourceManager.GetString("UserControl_lblMachineFrameType", resourceCulture);
            }
        }
        
        public static string UserControl_lblMachineHeads {
            get {
                return ResourceManager.GetString("UserControl_lblMachineHeads", resourceCulture);
            }
        }
        
        public static string UserControl_lblMachineMaxSpeed {
            get {
                return ResourceManager.GetString("UserControl_lblMachineMaxSpeed", resourceCulture);
            }
        }
        
        public static string UserControl_lblMachineName {
            get {
                return ResourceManager.GetString("UserControl_lblMachineName", resourceCulture);
            }
        }
        
        public static string UserControl_lblMachineNeedles {
            get {
                return ResourceManager.GetString("UserControl_lblMachineNeedles", resourceCulture);
            }
        }
        
        public static string UserControl_lblMachineStatus {
            get {
                return ResourceManager.GetString("UserControl_lblMachineStatus", resourceCulture);
            }
        }
        
        public static string UserControl_lblMachineThread {
            get {
                return ResourceManager.GetString("UserControl_lblMachineThread", resourceCulture);
            }
        }
        
        public static string UserControl_lblMachineUpdateDateDB {
            get {
                return ResourceManager.GetString("UserControl_lblMachineUpdateDateDB", resourceCulture);
            }
        }
        
        public static string UserControl_lblQuantity {
            get {
                return ResourceManager.GetString("UserControl_lblQuantity", resourceCulture);
            }
        }
        
        public static string UserControl_lblReservedTime {
            get {
                return ResourceManager.GetString("UserControl_lblReservedTime", resourceCulture);
            }
        }
        
        public static string UserControl_lblSetupTime {
            get {
                return ResourceManager.GetString("UserControl_lblSetupTime", resourceCulture);
            }
        }
        
        public static string UserControl_lblSetupTime_All {
            get {
                return ResourceManager.GetString("UserControl_lblSetupTime_All", resourceCulture);
            }
        }
        
        public static string UserControl_lblSetupTime_Single {
            get {
                return ResourceManager.GetString("UserControl_lblSetupTime_Single", resourceCulture);
            }
        }
        
        public static string UserControl_lblStitchColorChange {
            get {
                return ResourceManager.GetString("UserControl_lblStitchColorChange", resourceCulture);
            }
        }
        
        public static string UserControl_lblStitchCount {
            get {
                return ResourceManager.GetString("UserControl_lblStitchCount", resourceCulture);
            }
        }
        
        public static string UserControl_lblStitchHeight {
            get {
                return ResourceManager.GetString("UserControl_lblStitchHeight", resourceCulture);
            }
        }
        
        public static string UserControl_lblStitchMaxLength {
            get {
                return ResourceManager.GetString("UserControl_lblStitchMaxLength", resourceCulture);
            }
        }
        
        public static string UserControl_lblStitchMinLength {
            get {
                return ResourceManager.GetString("UserControl_lblStitchMinLength", resourceCulture);
            }
        }
        
        public static string UserControl_lblStitchWidth {
            get {
                return ResourceManager.GetString("UserControl_lblStitchWidth", resourceCulture);
            }
        }
        
        public static string UserControl_lblSubMaterial {
            get {
                return ResourceManager.GetString("UserControl_lblSubMaterial", resourceCulture);
            }
        }
        
        public static string UserControl_lblSubMaterialMaxCaution {
            get {
                return ResourceManager.GetString("UserControl_lblSubMaterialMaxCaution", resourceCulture);
            }
        }
        
        public static string UserControl_lblUserAccount {
            get {
                return ResourceManager.GetString("UserControl_lblUserAccount", resourceCulture);
            }
        }
        
        public static string UserControl_lblWorkInstructionCode {
            get {
                return ResourceManager.GetString("UserControl_lblWorkInstructionCode", resourceCulture);
            }
        }
        
        public static string UserControl_lblWorkInstructionCode_Watermark {
            get {
                return ResourceManager.GetString("UserControl_lblWorkInstructionCode_Watermark", resourceCulture);
            }
        }
        
        public static string UserControl_TitleWorkInstruction {
            get {
                return ResourceManager.GetString("UserControl_TitleWorkInstruction", resourceCulture);
            }
        }
        
        public static string Watermark_ClearTextButton_After {
            get {
                return ResourceManager.GetString("Watermark_ClearTextButton_After", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_Angle {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_Angle", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_Convert {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_Convert", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_FrameOutX {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_FrameOutX", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_FrameOutY {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_FrameOutY", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_OffsetX {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_OffsetX", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_OffsetY {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_OffsetY", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_RepeatPieceX {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_RepeatPieceX", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_RepeatPieceY {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_RepeatPieceY", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_RepeatPriority {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_RepeatPriority", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_RepeatSpaceX {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_RepeatSpaceX", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_RepeatSpaceY {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_RepeatSpaceY", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_ScaleX {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_ScaleX", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_ScaleY {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_ScaleY", resourceCulture);
            }
        }
        
        public static string Watermark_DesignSetting_Width {
            get {
                return ResourceManager.GetString("Watermark_DesignSetting_Width", resourceCulture);
            }
        }
        
        public static string Watermark_Frame_ColorCode {
            get {
                return ResourceManager.GetString("Watermark_Frame_ColorCode", resourceCulture);
            }
        }
        
        public static string Watermark_Frame_Detail {
            get {
                return ResourceManager.GetString("Watermark_Frame_Detail", resourceCulture);
            }
        }
        
        public static string Watermark_Frame_FactoryCode {
            get {
                return ResourceManager.GetString("Watermark_Frame_FactoryCode", resourceCulture);
            }
        }
        
        public static string Watermark_Frame_Name {
            get {
                return ResourceManager.GetString("Watermark_Frame_Name", resourceCulture);
            }
        }
        
        public static string Watermark_Frame_RegsterCode {
            get {
                return ResourceManager.GetString("Watermark_Frame_RegsterCode", resourceCulture);
            }
        }
        
        public static string Watermark_ThreadBarcode {
            get {
                return ResourceManager.GetString("Watermark_ThreadBarcode", resourceCulture);
            }
        }
        
        public static string Watermark_WorkInstruction_Count {
            get {
                return ResourceManager.GetString("Watermark_WorkInstruction_Count", resourceCulture);
            }
        }
        
        public static string Watermark_WorkInstruction_ReservedTime {
            get {
                return ResourceManager.GetString("Watermark_WorkInstruction_ReservedTime", resourceCulture);
            }
        }
        
        public static string Watermark_WorkInstruction_SetupTime {
            get {
                return ResourceManager.GetString("Watermark_WorkInstruction_SetupTime", resourceCulture);
            }
        }
    }
}
