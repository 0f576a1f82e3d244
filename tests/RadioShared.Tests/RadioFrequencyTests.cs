/*
 * Pins down RadioFrequency behaviour: rounding before the range check, invariant-only parsing,
 * fixed-width text, raw integer conversion, equality and ordering, and JSON reading and writing.
 * It also fixes the message enum numbers and the voice frame arithmetic.
 */
using System.Text.Json;
using RadioShared.Models;
using RadioShared.Protocol;
using RadioShared.Protocol.Messages;
using RadioShared.Protocol.Voice;

namespace RadioShared.Tests;

public class RadioFrequencyTests
{
    [Fact]
    public void CreateRoundsBeforeTheRangeCheck()
    {
        // 0.9995 rounds to 1.000 before the range check, so it is accepted at the lowest bound.
        Assert.True(RadioFrequency.TryCreate(0.9995m, out var lowest));
        Assert.Equal(1.000m, lowest.Megahertz);
        // 255.0005 is rejected, so it must round up to 255.001; a rounding to even would give
        // 255.000 and pass.
        foreach (var outside in new[] { 0.9994m, 255.0005m })
        {
            Assert.False(RadioFrequency.TryCreate(outside, out var rejected));
            // A failed TryCreate leaves the zero value, not Default, which is 128.000.
            Assert.Equal(0m, rejected.Megahertz);
        }
        var error = Assert.Throws<ArgumentOutOfRangeException>(() => RadioFrequency.Create(300m));
        // The error message names both bounds in the same padded form that ToString uses.
        Assert.Contains("001.000", error.Message);
        Assert.Contains("255.000", error.Message);
    }

    [Fact]
    public void TryParseReadsInvariantTextOnly()
    {
        Assert.True(RadioFrequency.TryParse("128.5", out var parsed));
        Assert.Equal(128.500m, parsed.Megahertz);
        // A comma separator, leading whitespace, empty text and null all fail, so parsing allows
        // no culture or whitespace variants.
        foreach (var text in new[] { "128,5", " 128.5", "", null })
            Assert.False(RadioFrequency.TryParse(text, out _));
    }

    [Fact]
    public void ToStringShowsThreeIntegerAndThreeDecimalDigits()
    {
        Assert.Equal("001.000", RadioFrequency.Create(1m).ToString());
        Assert.Equal("128.500", RadioFrequency.Create(128.5m).ToString());
    }

    [Fact]
    public void RawIntRoundTripsAndRejectsNonRadioValues()
    {
        // The raw integer is megahertz times 1000, so 128.5 becomes 128500.
        Assert.Equal(128500, RadioFrequency.Create(128.5m).ToRawInt());
        Assert.True(RadioFrequency.TryFromRawInt(128500, out var back));
        Assert.Equal(RadioFrequency.Create(128.5m), back);
        // Zero and the intercom and keepalive raw values never map back to a radio frequency.
        foreach (var raw in new[] { 0, VoiceProtocolConstants.IntercomFrequencyRaw, VoiceProtocolConstants.KeepaliveFrequencyRaw })
            Assert.False(RadioFrequency.TryFromRawInt(raw, out _));
    }

    [Fact]
    public void EqualityIgnoresTrailingZerosAndOrderFollowsMegahertz()
    {
        var plain = RadioFrequency.Create(128.5m);
        var padded = RadioFrequency.Create(128.500m);
        var lower = RadioFrequency.Create(118.0m);
        Assert.True(plain == padded);
        Assert.False(plain != padded);
        // Equal hashes are what let the HashSet lookup below find the padded value.
        Assert.Equal(plain.GetHashCode(), padded.GetHashCode());
        Assert.Contains(padded, new HashSet<RadioFrequency> { plain });
        Assert.True(lower < plain);
        Assert.True(plain > lower);
        Assert.True(lower.CompareTo(plain) < 0);
    }

    [Fact]
    public void JsonWritesANumberAndReadsNumbersStringsAndFallsBack()
    {
        Assert.Equal("128.5", JsonSerializer.Serialize(RadioFrequency.Create(128.5m)));
        Assert.Equal(RadioFrequency.Create(128.5m), JsonSerializer.Deserialize<RadioFrequency>("128.5"));
        Assert.Equal(RadioFrequency.Create(121.5m), JsonSerializer.Deserialize<RadioFrequency>("\"121.5\""));
        // An out-of-range number falls back to Default, while malformed text below throws
        // FormatException.
        Assert.Equal(RadioFrequency.Default, JsonSerializer.Deserialize<RadioFrequency>("300"));
        Assert.Throws<FormatException>(() => JsonSerializer.Deserialize<RadioFrequency>("\"128,5\""));
        Assert.Equal(128.000m, RadioFrequency.Default.Megahertz);
    }

    [Fact]
    public void WireNumbersStayWhereTheCommentsFixThem()
    {
        Assert.Equal(1, (int)MessageType.LoginRequest);
        Assert.Equal(18, (int)MessageType.PttDenied);
        // Checking the minimum and maximum keeps every enum member within 1 to 18.
        Assert.Equal(MessageType.LoginRequest, Enum.GetValues<MessageType>().Min());
        Assert.Equal(MessageType.PttDenied, Enum.GetValues<MessageType>().Max());
        Assert.Equal(0, (int)LoginFailureReason.None);
        // The frame sample count must equal the sample rate times the frame length in
        // milliseconds, divided by 1000.
        Assert.Equal(VoiceProtocolConstants.SampleRateHz * VoiceProtocolConstants.FrameMilliseconds / 1000,
            VoiceProtocolConstants.FrameSampleCount);
    }
}
