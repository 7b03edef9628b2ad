/// <summary>
/// Five enumerations naming ad sizes, orientations, horizontal and vertical positions, and mockup
/// styles; positions and styles have explicit values.
/// </summary>
public enum AdSize
{
    BANNER,
    IAB_MRECT,
    IAB_BANNER,
    IAB_LEADERBOARD,
    SMART_BANNER
}

public enum AdOrientation
{
    HORIZONTAL,
    VERTICAL
}

public enum AdHorizontalPosition
{
    CENTER_HORIZONTAL = 0,
    LEFT = 1,
    RIGHT = 2
}

public enum AdVerticalPosition
{
    CENTER_VERTICAL = 0,
    TOP = 1,
    BOTTOM = 2
}

public enum AdMockupStyle
{
    DARK = 0,
    LIGHT = 1
}
