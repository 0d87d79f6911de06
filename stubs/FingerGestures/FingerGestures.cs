// Stand-in for the FingerGestures plug-in (a customised copy): swipe directions and distance units.
using UnityEngine;

public class FingerGestures
{
    /// <summary>Middle is this project's own addition.</summary>
    public enum SwipeDirection
    {
        None = 0,
        Right,
        Left,
        Up,
        Down,
        UpperLeftDiagonal,
        UpperRightDiagonal,
        LowerLeftDiagonal,
        LowerRightDiagonal,
        Middle,
    }

    private static readonly SwipeDirection[] sectors =
    {
        SwipeDirection.Right, SwipeDirection.UpperRightDiagonal, SwipeDirection.Up, SwipeDirection.UpperLeftDiagonal,
        SwipeDirection.Left, SwipeDirection.LowerLeftDiagonal, SwipeDirection.Down, SwipeDirection.LowerRightDiagonal,
    };

    /// <summary>
    /// The nearest of the eight directions to the movement (screen y grows upward); a movement of
    /// zero has none. tolerance is the share of each 45 degree sector that counts (1 = all of it).
    /// </summary>
    public static SwipeDirection GetSwipeDirection(Vector2 dir, float tolerance)
    {
        if (dir.sqrMagnitude == 0)
        {
            return SwipeDirection.None;
        }
        double angle = System.Math.Atan2(dir.y, dir.x) * 180 / System.Math.PI;
        double sector = angle / 45;
        int index = (int)System.Math.Round(sector);
        if (System.Math.Abs(sector - index) > tolerance / 2)
        {
            return SwipeDirection.None;
        }
        return sectors[(index + 8) % 8];
    }
}

public enum DistanceUnit
{
    Pixels,
    Inches,
    Centimeters,
    Millimeters,
}

public static class DistanceUnitExtensions
{
    private static float PerInch(DistanceUnit unit)
    {
        switch (unit)
        {
            case DistanceUnit.Pixels:
                return Screen.dpi;
            case DistanceUnit.Centimeters:
                return 2.54f;
            case DistanceUnit.Millimeters:
                return 25.4f;
            default:
                return 1;
        }
    }

    /// <summary>Converts a distance between units through Screen.dpi.</summary>
    public static float Convert(this float value, DistanceUnit from, DistanceUnit to)
    {
        return value / PerInch(from) * PerInch(to);
    }
}
