/*
 * Enumerates the kinds of control-protocol message, numbered from 1 so that the default value 0
 * matches no member.
 */
namespace RadioShared.Protocol;

public enum MessageType
{
    LoginRequest = 1,
    /// <summary>
    /// Every later member numbers upward implicitly, so inserting or reordering members changes the
    /// values of those after it.
    /// </summary>
    LoginResult,
    Heartbeat,
    ClientDisconnect,
    ServerShutdown,
    ErrorNotice,
    RadioStateUpdate,
    PttStateChanged,
    TransmissionState,
    PermissionsUpdate,
    FileListRequest,
    FileListResult,
    FileUploadChunk,
    FileUploadResult,
    FileDownloadRequest,
    FileDownloadChunk,
    FileDownloadResult,
    PttDenied
}
