/*
 * Seventeen int-coded row colours, Flash variants included; Red is 0, so default(RowColor) is Red,
 * not Empty (14).
 */
namespace DortaNix.Common.Enumerator
{
    public enum RowColor : int
    {
        Red = 0,
        Green = 1,
        Blue = 2,
        Orange = 3,
        RedFlash = 4,
        GreenFlash = 5,
        BlueFlash = 6,
        OrangeFlash = 7,
        Yellow = 8,
        Black = 9,
        Purple = 10,
        YellowFlash = 11,
        BlackFlash = 12,
        PurpleFlash = 13,
        Empty = 14,
        PinkFlash = 15,
        Pink = 16
    }
}
