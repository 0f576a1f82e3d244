/*
 * Holds a shared cap of ten on the number of radios.
 */
namespace RadioShared.Models;

public static class RadioLimits
{
    public const int MaxRadioCount = 10;
}
