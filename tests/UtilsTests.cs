/*
 * Unit tests for the byte-search, byte-reading and lookup-file helpers in Utils. Each test uses
 * tiny hand-built arrays or files, so every expected offset can be checked by hand.
 */
using System.IO;
using Xunit;

namespace SOD2ModTool.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void FindOffsetPatternReportsOverlapsAndHonoursStartMaxAndEnd()
        {
            var bytes = new byte[] { 0xAA, 0xAA, 0xAA, 0x01, 0xAA, 0xAA };

            // In AA AA AA the pattern matches at 0 and at 1, overlapping, then again at 4.
            Assert.Equal(new[] { 0, 1, 4 }, Utils.FindOffsetPattern(bytes, new byte[] { 0xAA, 0xAA }));
            Assert.Equal(new[] { 1, 4 }, Utils.FindOffsetPattern(bytes, new byte[] { 0xAA, 0xAA }, 1));
            // The third argument limits the result to two matches.
            Assert.Equal(new[] { 0, 1 }, Utils.FindOffsetPattern(bytes, new byte[] { 0xAA, 0xAA }, 0, 2));
            // An end of 3 drops the match at 4.
            Assert.Equal(new[] { 0, 1 }, Utils.FindOffsetPattern(bytes, new byte[] { 0xAA, 0xAA }, 0, -1, 3));
            // No match is found here, so the result is empty rather than null.
            Assert.Empty(Utils.FindOffsetPattern(bytes, new byte[] { 0x01, 0xAA, 0xAA, 0xAA }));
        }

        [Fact]
        public void FindOffsetPattern2ReturnsTheOffsetPastTheMatchAndSkipsWildcards()
        {
            var bytes = new byte[] { 0x00, 0x4A, 0x01, 0x02, 0x4A, 0x7F, 0x0B, 0x00, 0x00 };

            // "01 02" is found at 2, and the result is the offset just past it: 4.
            Assert.Equal(4, Utils.FindOffsetPattern2(bytes, "01 02", 1));
            // The match at 1 fails because its third byte is 02, not 0B. The match at 4 succeeds,
            // giving 4 + 3 = 7.
            Assert.Equal(7, Utils.FindOffsetPattern2(bytes, "4A ?? 0B", 1));
            // The reverse search returns the start of the match, 4, not the offset past it.
            Assert.Equal(4, Utils.FindOffsetPattern2Reverse(bytes, "4A ?? 0B", 8));
            Assert.Equal(1, Utils.FindOffsetPattern2Reverse(bytes, "4A ?? 02 4A", 8));
        }

        [Fact]
        public void ByteReadersStopWhereTheirCommentsSay()
        {
            var bytes = new byte[] { 0x41, 0x42, 0x00, 0x43, 0x00, 0x05, 0x00, 0x00, 0x00 };

            Assert.Equal(2, Utils.ReadBytesUntilFindOffset(bytes, 0, 0x00));
            // Offset 4 itself holds 0x00, yet the result is 2, so the search begins below the
            // start offset.
            Assert.Equal(2, Utils.ReadBytesUntilFindOffsetReverse(bytes, 4, 0x00));
            // Starting from 5, the search skips the zero at 4 and stops at 3, the first non-zero
            // byte.
            Assert.Equal(3, Utils.ReadBytesUntilNotByteReverse(bytes, 5, 0x00));
            Assert.True(Utils.ReadBytesAmountReverseUntilByte(bytes, 3, 1, 0x00));
            Assert.False(Utils.ReadBytesAmountReverseUntilByte(bytes, 2, 2, 0x00));
            // The end offset is exclusive: bytes 0 and 1 are returned.
            Assert.Equal(new byte[] { 0x41, 0x42 }, Utils.ReadBytesUntilOffset(bytes, 0, 2));
            // 05 00 00 00 is read little-endian as 5.
            Assert.Equal(5, Utils.ReadInt32(bytes, 5));
            // The embedded zero is kept rather than ending the string.
            Assert.Equal("AB\0C", Utils.ReadStringBytes(bytes, 0, 4));
        }

        [Fact]
        public void AddLineIfNotInFileMatchesTrimmedLinesAndKeepsTheFileSorted()
        {
            var file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "b", "c " });

            Utils.AddLineIfNotInFile(file, "c");
            Utils.AddLineIfNotInFile(file, "a");
            Utils.AddLineIfNotInFile(file, "0", false);

            // "c" matches the existing "c " after trimming, so it is not added and the stored line
            // keeps its space. "a" is inserted in sorted position. Passing false appends "0" at
            // the end without sorting.
            Assert.Equal(new[] { "a", "b", "c ", "0" }, File.ReadAllLines(file));
        }
    }
}
