// Stand-in for the 7-Zip LZMA SDK (SevenZip.Compression.LZMA Encoder/Decoder): the same calls, but the
// stream is compressed with Deflate (System.IO.Compression), so only this stand-in reads what it writes.
using System;
using System.IO;
using System.IO.Compression;

namespace SevenZip
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }

    public interface ICoder
    {
        void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress);
    }
}

namespace SevenZip.Compression.LZMA
{
    public class Encoder : ICoder
    {
        const int DictionarySize = 1 << 22;

        // 5 property bytes, as the SDK writes them (lc/lp/pb byte, then the dictionary size)
        public void WriteCoderProperties(Stream outStream)
        {
            outStream.WriteByte(0x5D);
            for (int i = 0; i < 4; i++) outStream.WriteByte((byte)(DictionarySize >> (8 * i)));
        }

        // Compresses inSize bytes (all that is left when inSize is -1) of inStream to outStream.
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            long left = inSize < 0 ? long.MaxValue : inSize - inStream.Position;
            using (DeflateStream z = new DeflateStream(outStream, CompressionLevel.Optimal, true))
            {
                byte[] buf = new byte[81920];
                int n;
                while (left > 0 && (n = inStream.Read(buf, 0, (int)Math.Min(buf.Length, left))) > 0)
                {
                    z.Write(buf, 0, n);
                    left -= n;
                }
            }
            if (progress != null) progress.SetProgress(inStream.Position, outStream.Position);
        }
    }

    public class Decoder : ICoder
    {
        byte[] m_Properties;

        public void SetDecoderProperties(byte[] properties)
        {
            if (properties == null || properties.Length < 5) throw new ArgumentException("invalid LZMA properties");
            m_Properties = properties;
        }

        // Writes outSize bytes (all there are when outSize is -1) decoded from inStream to outStream.
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            long left = outSize < 0 ? long.MaxValue : outSize;
            using (DeflateStream z = new DeflateStream(inStream, CompressionMode.Decompress, true))
            {
                byte[] buf = new byte[81920];
                int n;
                while (left > 0 && (n = z.Read(buf, 0, (int)Math.Min(buf.Length, left))) > 0)
                {
                    outStream.Write(buf, 0, n);
                    left -= n;
                }
            }
            if (progress != null) progress.SetProgress(inStream.Position, outStream.Position);
        }
    }
}
