/*
 * Holds the control protocol's version, its default port, and a 64 KiB cap on message length.
 */
namespace RadioShared.Protocol;

public static class ProtocolConstants
{
    public const int Version = 1;
    public const int DefaultControlPort = 45700;
    public const int MaxMessageLength = 65536;
}
