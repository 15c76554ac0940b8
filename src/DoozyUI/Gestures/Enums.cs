/*
 * Enumerations for gesture kinds and swipe directions: SimpleSwipe has four directions and Swipe
 * has eight including diagonals, each with None as zero.
 */
namespace DoozyUI.Gestures
{
    public enum GestureType
    {
        Tap = 0,
        LongTap = 1,
        Swipe = 2
    }

    public enum SimpleSwipe
    {
        None = 0,
        Left = 1,
        Right = 2,
        Up = 3,
        Down = 4
    }

    public enum Swipe
    {
        None = 0,
        UpLeft = 1,
        Up = 2,
        UpRight = 3,
        Left = 4,
        Right = 5,
        DownLeft = 6,
        Down = 7,
        DownRight = 8
    }
}
