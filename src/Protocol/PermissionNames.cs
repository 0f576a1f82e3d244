/*
 * Holds the string name used for the transmit permission.
 */
namespace RadioShared.Protocol;

public static class PermissionNames
{
    public const string Transmit = "transmit";
}
