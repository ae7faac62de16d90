/*
 * Builds two fixed catalogues of built-in frame records as observable collections, for callers
 * that need a default frame list. The two static factory methods share no state: every call
 * constructs brand-new FrameData objects in a fresh collection, so a caller may edit or reorder
 * what it gets without touching any other caller's copy. Each entry is filled through an object
 * initializer with possession, management code, type, shape, Y and X size, Y and X offset, and a
 * display code string. Entry order is the list order written here, not sorted by any field.
 */
using System.Collections.ObjectModel;

namespace LivetPMS.Models {
    /// <summary>
    /// 내장프레임 자료 생성 함수.
    /// 추가할 내장 프레임 자료는 여기의 리스트에 추가하시면됨 [ 전체항목 추가할땐 전체항목 다 적어줘야함 :-) ]
    /// </summary>
    public static class BuiltInFrameDatas
    {
        /// <summary>
        /// 기본 내장프레임 자료
        /// </summary>
        public static ObservableCollection<FrameData> Create()
        {
            // Fills the main catalogue of 45 entries, all with bPossession true and both offsets
            // 0. FrameManagementCode is not unique here: 111 and 112 each appear three times, 121
            // seven times, 122 four times, and 113, 114, 123 and 124 twice each. A lookup by that
            // code alone can therefore match several rows; FrameCode strings differ across all 45.
            // Rows with FrameType 1 use FrameShape 1 or 2, while FrameType 2, 3, 4 and 6 rows here
            // all use FrameShape 3. Sizes are given Y before X, so "Border Wide (HCD Expanding)"
            // holds Y = 400, X = 1200.
            ObservableCollection<FrameData> frameData = new ObservableCollection<FrameData>()
            {
                new FrameData() {bPossession = true, FrameManagementCode = 61, FrameType = 1, FrameShape = 1, FrameSizeY = 110, FrameSizeX = 110, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "PTA-12"},
                new FrameData() {bPossession = true, FrameManagementCode = 62, FrameType = 1, FrameShape = 1, FrameSizeY = 140, FrameSizeX = 140, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "PTA-15"},
                new FrameData() {bPossession = true, FrameManagementCode = 63, FrameType = 1, FrameShape = 1, FrameSizeY = 170, FrameSizeX = 170, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "PTA-18"},
                new FrameData() {bPossession = true, FrameManagementCode = 64, FrameType = 1, FrameShape = 1, FrameSizeY = 200, FrameSizeX = 200, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "PTA-21"},
                new FrameData() {bPossession = true, FrameManagementCode = 85, FrameType = 1, FrameShape = 2, FrameSizeY = 420, FrameSizeX = 440, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "WS-42440"},
                new FrameData() {bPossession = true, FrameManagementCode = 90, FrameType = 1, FrameShape = 2, FrameSizeY = 320, FrameSizeX = 320, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "PTA-32320"},
                new FrameData() {bPossession = true, FrameManagementCode = 100, FrameType = 1, FrameShape = 2, FrameSizeY = 400, FrameSizeX = 600, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "PTA-40600"},
                new FrameData() {bPossession = true, FrameManagementCode = 91, FrameType = 1, FrameShape = 2, FrameSizeY = 50, FrameSizeX = 45, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "OTF-9x6"},
                new FrameData() {bPossession = true, FrameManagementCode = 92, FrameType = 1, FrameShape = 2, FrameSizeY = 95, FrameSizeX = 125, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "OTF-13x15"},
                new FrameData() {bPossession = true, FrameManagementCode = 93, FrameType = 1, FrameShape = 2, FrameSizeY = 130, FrameSizeX = 205, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "OTF-16x22"},
                new FrameData() {bPossession = true, FrameManagementCode = 111, FrameType = 2, FrameShape = 3, FrameSizeY = 80, FrameSizeX = 180, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Cap Standard"},
                new FrameData() {bPossession = true, FrameManagementCode = 111, FrameType = 2, FrameShape = 3, FrameSizeY = 67, FrameSizeX = 180, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Cap Standard (HCS,HCH)"},
                new FrameData() {bPossession = true, FrameManagementCode = 111, FrameType = 2, FrameShape = 3, FrameSizeY = 80, FrameSizeX = 180, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Cap Standard (HCU)"},
                new FrameData() {bPossession = true, FrameManagementCode = 112, FrameType = 2, FrameShape = 3, FrameSizeY = 105, FrameSizeX = 360, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Cap Wide"},
                new FrameData() {bPossession = true, FrameManagementCode = 112, FrameType = 2, FrameShape = 3, FrameSizeY = 67, FrameSizeX = 360, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Cap Wide (HCS,HCH)"},
                new FrameData() {bPossession = true, FrameManagementCode = 112, FrameType = 2, FrameShape = 3, FrameSizeY = 105, FrameSizeX = 360, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Cap Wide (HCU)"},
                new FrameData() {bPossession = true, FrameManagementCode = 113, FrameType = 2, FrameShape = 3, FrameSizeY = 60, FrameSizeX = 40, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "OnePoint S"},
                new FrameData() {bPossession = true, FrameManagementCode = 113, FrameType = 2, FrameShape = 3, FrameSizeY = 55, FrameSizeX = 40, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "OnePoint S (HCS,HCH)"},
                new FrameData() {bPossession = true, FrameManagementCode = 114, FrameType = 2, FrameShape = 3, FrameSizeY = 60, FrameSizeX = 76, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "OnePoint L"},
                new FrameData() {bPossession = true, FrameManagementCode = 114, FrameType = 2, FrameShape = 3, FrameSizeY = 55, FrameSizeX = 76, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "OnePoint L (HCS,HCH)"},
                new FrameData() {bPossession = true, FrameManagementCode = 115, FrameType = 2, FrameShape = 3, FrameSizeY = 200, FrameSizeX = 55, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "L. OnePoint"},
                new FrameData() {bPossession = true, FrameManagementCode = 121, FrameType = 3, FrameShape = 3, FrameSizeY = 400, FrameSizeX = 520, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border (HCD)"},
                new FrameData() {bPossession = true, FrameManagementCode = 121, FrameType = 3, FrameShape = 3, FrameSizeY = 400, FrameSizeX = 1200, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border Wide (HCD Expanding)"},
                new FrameData() {bPossession = true, FrameManagementCode = 121, FrameType = 3, FrameShape = 3, FrameSizeY = 450, FrameSizeX = 360, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border (HCR)"},
                new FrameData() {bPossession = true, FrameManagementCode = 121, FrameType = 3, FrameShape = 3, FrameSizeY = 450, FrameSizeX = 500, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border (HCR X)"},
                new FrameData() {bPossession = true, FrameManagementCode = 121, FrameType = 3, FrameShape = 3, FrameSizeY = 1200, FrameSizeX = 600, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border (HFR)"},
                new FrameData() {bPossession = true, FrameManagementCode = 121, FrameType = 3, FrameShape = 3, FrameSizeY = 400, FrameSizeX = 600, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border (HCU)"},
                new FrameData() {bPossession = true, FrameManagementCode = 121, FrameType = 3, FrameShape = 3, FrameSizeY = 400, FrameSizeX = 1200, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border Wide (HCU Expanding)"},
                new FrameData() {bPossession = true, FrameManagementCode = 122, FrameType = 3, FrameShape = 3, FrameSizeY = 400, FrameSizeX = 1200, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border (HCD Expanding)"},
                new FrameData() {bPossession = true, FrameManagementCode = 122, FrameType = 3, FrameShape = 3, FrameSizeY = 1200, FrameSizeX = 1200, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border/Alternate (HFR 1200x1200)"},
                new FrameData() {bPossession = true, FrameManagementCode = 122, FrameType = 3, FrameShape = 3, FrameSizeY = 400, FrameSizeX = 520, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border Standard (HCD Expanding)"},
                new FrameData() {bPossession = true, FrameManagementCode = 122, FrameType = 3, FrameShape = 3, FrameSizeY = 400, FrameSizeX = 600, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border Standard (HCU Expanding)"},
                new FrameData() {bPossession = true, FrameManagementCode = 123, FrameType = 4, FrameShape = 3, FrameSizeY = 142, FrameSizeX = 150, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "SQ clamp S"},
                new FrameData() {bPossession = true, FrameManagementCode = 124, FrameType = 4, FrameShape = 3, FrameSizeY = 142, FrameSizeX = 300, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "SQ clamp L"},
                new FrameData() {bPossession = true, FrameManagementCode = 123, FrameType = 4, FrameShape = 3, FrameSizeY = 140, FrameSizeX = 150, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "SQ clamp S (HCS,HCH)"},
                new FrameData() {bPossession = true, FrameManagementCode = 124, FrameType = 4, FrameShape = 3, FrameSizeY = 140, FrameSizeX = 290, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "SQ clamp L (HCS,HCH)"},
                new FrameData() {bPossession = true, FrameManagementCode = 200, FrameType = 3, FrameShape = 3, FrameSizeY = 1200, FrameSizeX = 600, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border/Separate (HFR 1200x600)"},
                new FrameData() {bPossession = true, FrameManagementCode = 201, FrameType = 3, FrameShape = 3, FrameSizeY = 1200, FrameSizeX = 450, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border/Separate (HFR 1200x450)"},
                new FrameData() {bPossession = true, FrameManagementCode = 202, FrameType = 3, FrameShape = 3, FrameSizeY = 600, FrameSizeX = 600, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border/Separate (HFR 600x600)"},
                new FrameData() {bPossession = true, FrameManagementCode = 203, FrameType = 3, FrameShape = 3, FrameSizeY = 400, FrameSizeX = 600, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border/Separate (HFR 400x600)"},
                new FrameData() {bPossession = true, FrameManagementCode = 204, FrameType = 3, FrameShape = 3, FrameSizeY = 300, FrameSizeX = 600, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border/Separate (HFR 300x600)"},
                new FrameData() {bPossession = true, FrameManagementCode = 205, FrameType = 3, FrameShape = 3, FrameSizeY = 600, FrameSizeX = 1200, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border/Alternate (HFR 600x1200)"},
                new FrameData() {bPossession = true, FrameManagementCode = 206, FrameType = 3, FrameShape = 3, FrameSizeY = 400, FrameSizeX = 1200, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border/Alternate (HFR 400x1200)"},
                new FrameData() {bPossession = true, FrameManagementCode = 207, FrameType = 3, FrameShape = 3, FrameSizeY = 300, FrameSizeX = 1200, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "Border/Alternate (HFR 300x1200)"},
                new FrameData() {bPossession = true, FrameManagementCode = 130, FrameType = 6, FrameShape = 3, FrameSizeY = 80, FrameSizeX = 60, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "KTA-2 SOCK" },
            };
            // Hands back the newly built collection, so nothing created here is cached between
            // calls. Because every Create call rebuilds all 45 objects, adding or changing a row
            // above changes every later result. A caller that keeps an earlier result still holds
            // its old rows until it calls Create again.
            return frameData;
        }

        /// <summary>
        /// 기본 내장프레임 자료 2 [점안기프레임]
        /// </summary>
        public static ObservableCollection<FrameData> Create2()
        {
            // Fills the second catalogue of 37 entries, all with FrameManagementCode 0,
            // bPossession true and both offsets 0. Because every management code is 0, these rows
            // can only be told apart by FrameCode or by their size fields. Types 1, 4 and 6
            // appear, with shapes 1 or 2. The only FrameShape 1 rows are the three whose code ends
            // in "Round", and each has equal X and Y, e.g. 130 × 130. "[EMS] Strap Clamp" has
            // FrameSizeY and FrameSizeX both 0, so any code that divides by or scales from these
            // sizes receives zero for that row.
            ObservableCollection<FrameData> frameData = new ObservableCollection<FrameData>()
            {
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 130, FrameSizeX = 150, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-1 6x5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 76, FrameSizeX = 130, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-1 5x3"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 100, FrameSizeX = 100, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-1 4x4"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 130, FrameSizeX = 76, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-1 3x5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 89, FrameSizeX = 63, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-1 2.5x3.5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 1, FrameSizeY = 130, FrameSizeX = 130, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-1 5 Round"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 1, FrameSizeY = 50, FrameSizeX = 50, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-1 2 Round"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 230, FrameSizeX = 305, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-2 12x9"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 230, FrameSizeX = 230, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-2 9x9"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 203, FrameSizeX = 203, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-2 8x8"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 130, FrameSizeX = 130, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-2 6.5x6.5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 230, FrameSizeX = 114, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-2 4.5x9"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 127, FrameSizeX = 305, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-2 12x5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 127, FrameSizeX = 203, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SLIM LINE-2 8x5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 100, FrameSizeX = 63, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-1 2.5x4"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 100, FrameSizeX = 89, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-1 3.5x4"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 114, FrameSizeX = 114, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-1 4x4"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 152, FrameSizeX = 190, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-2 7.5x6"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 152, FrameSizeX = 152, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-2 6x6"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 125, FrameSizeX = 125, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-2 5x5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 152, FrameSizeX = 114, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-2 4.5x6"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 76, FrameSizeX = 190, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-2 7.5x3"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 1, FrameSizeY = 140, FrameSizeX = 140, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-2 5.5 Round"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 152, FrameSizeX = 89, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-2 3.5x6"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 229, FrameSizeX = 330, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS ICTCS-3 13x9"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 6, FrameShape = 2, FrameSizeY = 44, FrameSizeX = 70, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SHOE CLAMP 2.75x1.75"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 6, FrameShape = 2, FrameSizeY = 44, FrameSizeX = 89, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "EMS SHOE CLAMP 3.5x1.75"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 6, FrameShape = 2, FrameSizeY = 76, FrameSizeX = 70, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "[EMS] Koozie Clamp 2-3/4x3"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 4, FrameShape = 2, FrameSizeY = 0, FrameSizeX = 0, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "[EMS] Strap Clamp"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 1, FrameShape = 2, FrameSizeY = 98, FrameSizeX = 98, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "[EMS] SQUARE 3.5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 1, FrameShape = 2, FrameSizeY = 114, FrameSizeX = 114, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "[EMS] SQUARE 4.5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 1, FrameShape = 2, FrameSizeY = 140, FrameSizeX = 140, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "[EMS] SQUARE 5.5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 1, FrameShape = 2, FrameSizeY = 165, FrameSizeX = 165, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "[EMS] SQUARE 6.5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 1, FrameShape = 2, FrameSizeY = 190, FrameSizeX = 190, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "[EMS] SQUARE 7.5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 1, FrameShape = 2, FrameSizeY = 292, FrameSizeX = 152, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "[EMS] Rect 6x11.5"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 1, FrameShape = 2, FrameSizeY = 355, FrameSizeX = 305, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "[EMS] Rect 12x14"},
                new FrameData() {bPossession = true, FrameManagementCode = 0, FrameType = 1, FrameShape = 2, FrameSizeY = 292, FrameSizeX = 292, FrameOffsetY = 0, FrameOffsetX = 0, FrameCode = "[EMS] SQUARE 11.5"},
            };
            // Returns the second freshly built collection; like Create, nothing is kept between
            // calls, and this list stays separate from the one Create returns.
            return frameData;
        }
    }
}
