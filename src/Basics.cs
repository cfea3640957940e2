/*
 * Plain value types give row/column positions, sizes and rectangular ranges of a grid, and byte
 * enums list save formats, scroll and zoom actions, and a cell's packed colour and shape.
 */
namespace SimpleWeave
{
    public struct Index
    {
        public int rIndex, cIndex;
        public Index(int rInd, int cInd) { rIndex = rInd; cIndex = cInd; }
    }
    public struct Dimension
    {
        public int rCount, cCount;
        public Dimension(int rCnt, int cCnt) { rCount = rCnt; cCount = cCnt; }
    }
    public struct Range
    {
        public int rIndex, cIndex;
        public int rCount, cCount;
        public Range(int rInd, int cInd, int rCnt, int cCnt)
            { rIndex = rInd; cIndex = cInd; rCount = rCnt; cCount = cCnt; }
    }
    public enum SaveFileFormat: byte
    { WeaveFile = 0, ImageFile = 1, ImageFileGridOn = 2, MonoImage = 3, UnknownFormat = 4 };
    public enum ScrollInfo:byte
    { VertBar = 0, HorzBar = 1, LineUp = 2, LineDown = 3, PageUp = 4, PageDown = 5, DocUp = 6, DocDown = 7, Specific = 8 };
    public enum ZoomInfo : byte { ZoomIn = 0, ZoomOut = 1 };
    /// <summary>
    /// Colours fill the low four bits and shapes the high four, so one byte holds both: Red |
    /// HollowRound is 2 + 64 = 66, and 0 means White SolidRect.
    /// </summary>
    [System.Flags] public enum UnitData : byte
    {
        ShapeMasker = 0x0F, ColorMasker = 0xF0,
        White = 0, Black = 1, Red = 2, Green = 3, Blue = 4, Yellow = 5, Pink = 6, Cyan = 7,
        SolidRect = 0, SolidRound = 16, SolidTriangle = 32, HollowRect = 48, HollowRound = 64, HollowTriangle = 80, Cross = 96
    };
}
