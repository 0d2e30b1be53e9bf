/*
 * Compressing and decompressing undo each other up to rounding: a sample of 0.5 is stored as 16383
 * and read back as about 0.49998.
 */
using System;
using System.IO;

/// <summary>
/// 语音数据的压缩/解压：每个采样存为 16 位有符号整数(小端)
/// </summary>
public static class ChatAudioRecordCompress
{
    public static MemoryStream CompressAudioRaw(float[] samples, int count)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);
        for (int i = 0; i < count && i < samples.Length; i++)
        {
            // Samples outside the range are clipped to ±1 before scaling, and the cast truncates
            // toward zero.
            float f = Math.Max(-1f, Math.Min(1f, samples[i]));
            writer.Write((short)(f * short.MaxValue));
        }
        writer.Flush();
        return ms;
    }

    public static bool DecompressAudioRaw(MemoryStream ms, out float[] samples)
    {
        samples = null;
        if (ms == null || ms.Length < 2)
        {
            return false;
        }
        BinaryReader reader = new BinaryReader(ms);
        // The count comes from the full length, but reading starts at the current position, so the
        // stream must be at its start; an odd last byte is ignored.
        int count = (int)(ms.Length / 2);
        samples = new float[count];
        for (int i = 0; i < count; i++)
        {
            samples[i] = reader.ReadInt16() / (float)short.MaxValue;
        }
        return true;
    }
}
