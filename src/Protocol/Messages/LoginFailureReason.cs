/*
 * Lists reasons a login can fail; None is the zero default.
 */
namespace RadioShared.Protocol.Messages;

public enum LoginFailureReason
{
    None,
    InvalidCallsign,
    InvalidPassword,
    ServerFull,
    VersionIncompatible,
    CallsignInUse,
    Unknown
}
