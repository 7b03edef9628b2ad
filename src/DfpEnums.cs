/// <summary>
/// Gender values 0 to 2 and twelve months implicitly numbered 0 to 11.
/// </summary>
public enum AdGender
{
    UNKNOWN = 0,
    MALE = 1,
    FEMALE = 2
}

public enum AdMonth
{
    JANUARY,
    FEBRUARY,
    MARCH,
    APRIL,
    MAY,
    JUNE,
    JULY,
    AUGUST,
    SEPTEMBER,
    OCTOBER,
    NOVEMBER,
    DECEMBER
}
