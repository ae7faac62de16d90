namespace LivetPMS.ValueConverter
{
    /// <summary>
    /// Fabric materials. Each value is the machine code of the material (Fabric.MaterialNumber),
    /// the same code the converter's ConvertBack gives, so a stored code converts straight back to
    /// its member.
    /// </summary>
    public enum FabricMaterialListSource
    {
        AIDA = 256,
        CANVAS = 512,
        CHIFFON = 768,
        CORDUROY = 1024,
        COTTON = 1280,
        PURE_COTTON = 1281,
        CREPE = 1536,
        DENIM = 1792,
        EMBLEM = 2048,
        FELT = 2304,
        FLEECY = 2560,
        GAUZE = 2816,
        GENERIC = 3072,
        JERSEY = 3328,
        KNIT = 3584,
        HAND_KNITS = 3585,
        KNIT_STRETCH = 3586,
        LEATHER = 3840,
        LINEN = 4096,
        MICROFIBER = 4352,
        NYLON = 4608,
        PIQUE = 4864,
        POLY_COTTON = 5121,
        POLYESTER = 5120,
        QUILTING = 5376,
        RACE = 5632,
        RAYON = 5888,
        SATIN = 6144,
        SILK = 6400,
        SUEDE = 6656,
        TERRY_TOWELING = 6912,
        TERRY_TOWELING_STRETCH = 6913,
        THAISILK = 7168,
        VELVET = 7424,
        WOOL = 7680,
        etc = 65535
    }

    /// <summary>
    /// Sub-material types. Each value is the machine code (SubMaterial.TypeNumber), which
    /// SendDB_SubMaterialDialogVM turns straight into a member.
    /// </summary>
    public enum SubMaterialListSource
    {
        Bobbins = 768,
        BackingSheet = 1024,
        ToppingSheet = 1280,
        Needles = 1536,
        Ribbon = 2048,
        Sequin = 2816,
        ZigZagCode = 3072,
        Adhesive = 3328,
        TransferFilm = 4096,
        etc = 65535
    }

    /// <summary>
    /// Frame types, numbered as FrameData.FrameType holds them.
    /// </summary>
    public enum FrameTypeListSource
    {
        unspecified,
        Tubular,
        Cap,
        Border,
        Clamp,
        Custom,
        etc
    }

    /// <summary>
    /// Frame shapes, numbered as FrameData.FrameShape holds them.
    /// </summary>
    public enum FrameShapeListSource
    {
        unspecified,
        Round,
        Square,
        etc
    }

    /// <summary>
    /// Mirror and rotation settings of a design, numbered as the DropDownButtonSrc ids 0 to 7.
    /// </summary>
    public enum SettingMirrorEnum
    {
        NORMAL,
        ROTATION_90,
        ROTATION_180,
        ROTATION_270,
        REVERSE,
        REVERSE_90,
        REVERSE_180,
        REVERSE_270
    }

    /// <summary>
    /// Status of a machine as the list shows it.
    /// </summary>
    public enum PmsStatusEnum
    {
        Waiting,
        Running,
        Operation,
        Sending,
        Other,
        Unknown
    }

    /// <summary>
    /// Status of an embroidery machine as the list shows it.
    /// </summary>
    public enum MachineStatusEnum
    {
        MACHINE_STOP,
        MACHINE_NEEDLE_STOP,
        MACHINE_THREAD_BREAK,
        MACHINE_ERROR,
        MACHINE_DRIVE,
        MACHINE_OPERATION,
        MACHINE_SENDING,
        MACHINE_UNDEFINED
    }
}
