/*
 * Fixes the voice format as 48 kHz mono audio in 20 ms frames, with Opus payloads capped at 4000
 * bytes.
 */
namespace RadioShared.Protocol.Voice;

public static class VoiceProtocolConstants
{
    public const byte Version = 2;
    public const int DefaultVoicePort = 45701;

    public const int SampleRateHz = 48000;
    public const int Channels = 1;
    public const int FrameMilliseconds = 20;
    /// <summary>
    /// 48000 Hz times 0.020 s gives 960 samples per frame.
    /// </summary>
    public const int FrameSampleCount = 960;
    public const int MaxOpusPayloadBytes = 4000;

    public const int IntercomFrequencyRaw = -1;
    public const int KeepaliveFrequencyRaw = -2;
}
