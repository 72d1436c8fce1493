/*
 * Helpers for a loading window and for scanning raw byte buffers. ShowLoadingScreen starts a
 * separate UI thread for a LoadingForm and blocks until it is visible, and HideLoadingScreen
 * reaches that form through the same static fields, so it has an effect only after a Show call has
 * returned. Other helpers add a line to a text file once, climb directory paths, and read Int32,
 * float and ASCII values at given offsets. The search methods step forward or backward to a byte
 * value or a pattern, given as a byte array or a hex string with "??" wildcards; most keep
 * stepping until they match and throw when they run off the array.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace SOD2ModTool
{
    public static class Utils
    {
        /// <summary>
        /// Set by ShowLoadingScreen to the thread that creates the loading form and runs its
        /// message loop.
        /// </summary>
        public static Thread loadingScreenThread;
        /// <summary>
        /// Assigned on the loading thread and read on the caller's thread; HideLoadingScreen acts
        /// only through it.
        /// </summary>
        public static LoadingForm loadingScreenForm;

        public static void ShowLoadingScreen(string text)
        {

            // Cleared first so the wait below cannot mistake a form from an earlier call for the
            // new one.
            loadingScreenForm = null;
            // The form gets its own thread and Application.Run loop, so it keeps responding while
            // the calling thread does long work.
            loadingScreenThread = new Thread(() =>
            {
                loadingScreenForm = new LoadingForm(text);
                loadingScreenForm.Show();
                System.Windows.Forms.Application.Run(loadingScreenForm);
            });

            loadingScreenThread.Start();

            // Waits until the new thread has shown loadingScreenForm, because HideLoadingScreen
            // does nothing while it is null or hidden.
            Thread.Sleep(500);
            while (loadingScreenForm == null || !loadingScreenForm.Visible)
                Thread.Sleep(10);
        }


        public static void HideLoadingScreen()
        {
            // Only sets DoAbort from the caller's thread; nothing is closed here, and a call made
            // before the form is visible changes nothing.
            if (loadingScreenForm != null && loadingScreenForm.Visible)
                loadingScreenForm.DoAbort = true;
        }

        public static string GetPreviousDirectories(string currentDirectory, int count)
        {
            string returnNew = currentDirectory;
            for (int i = 0; i < count; i++)
            {
                // Each pass drops two path segments, one through GetDirectoryName and one through
                // GetParent, so "C:\a\b\c" with count 1 gives "C:\a" while "C:\a\b\c\" gives
                // "C:\a\b"; count 0 returns the input unchanged.
                returnNew = Directory.GetParent(Path.GetDirectoryName(returnNew)).FullName;
            }
            return returnNew;
        }

        public static void AddLineIfNotInFile(string fileName, string text, bool sort = true)
        {
            var lineInFile = false;

            var fileLines = File.ReadAllLines(fileName).ToList();

            foreach (var line in fileLines)
            {
                // Both sides are trimmed before comparing, so "  foo" counts as present for the
                // text "foo", and on a match the file is left untouched.
                if (line.Trim() == text.Trim())
                {
                    lineInFile = true;
                    return;//Line is in the file
                }
            }

            if (!lineInFile)
            {
                // The text is appended untrimmed, and with sort on, the whole file is reordered by
                // the default culture-aware string comparison before it is rewritten.
                fileLines.Add(text);
                if (sort)
                    fileLines.Sort();
                File.WriteAllLines(fileName, fileLines);
            }
        }

        public static byte[] ReverseByteArray(byte[] bytes)
        {
            // Reverses in place and returns the same array, so the caller's array is flipped too.
            Array.Reverse(bytes);
            return bytes;
        }
        public static byte[] ReadBytesUntilOffset(byte[] bytes, int start, int end)
        {
            // Copies the half-open range from start to end, so start 4 and end 8 give bytes 4 to
            // 7; equal offsets give an empty array, and end below start makes the size negative
            // and throws.
            var bytesToReturn = new byte[end - start];
            var count = 0;
            while (start != end)
            {
                bytesToReturn[count] = bytes[start];
                start++;
                count++;
            }
            return bytesToReturn;
        }

        public static int ReadBytesUntilFindOffset(byte[] bytes, int startIndex, byte until)
        {
            var found = 0xFF;

            while (found != until)
            {
                // The index is advanced before reading, so the byte at startIndex is never tested;
                // for bytes 00 05 00, startIndex 0 and until 00, the result is 2.
                startIndex++;
                found = bytes[startIndex];
            }

            return startIndex;
        }

        public static int ReadBytesUntilFindOffsetReverse(byte[] bytes, int startIndex, byte until)
        {
            var found = 0xFF;

            // The starting value must differ from until so the loop runs at least once; 0xFF
            // serves for every other target and 0xF9 replaces it when the target is 0xFF.
            if (until == 0xFF)
                found = 0xF9;

            while (found != until)
            {
                startIndex--;
                found = bytes[startIndex];
            }

            return startIndex;
        }

        public static int ReadBytesUntilNotByteReverse(byte[] bytes, int startIndex, byte not)
        {
            var found = not;

            while (found == not)
            {
                // Steps back from startIndex - 1 over a run of the given byte; for 01 00 00 00
                // with startIndex 4 and not 00, the result is 0, the last byte before the run.
                startIndex--;
                found = bytes[startIndex];
            }

            return startIndex;
        }

        public static bool ReadBytesAmountReverseUntilByte(byte[] bytes, int startIndex, int amount, byte until)
        {
            var foundIt = false;
            // Tests at most amount bytes, from startIndex - 1 down to startIndex - amount; an
            // amount of zero or less returns false.
            for (var i = 0; i < amount; i++)
            {
                startIndex--;
                if(bytes[startIndex] == until)
                {
                    foundIt = true;
                    break;
                }
            }

            return foundIt;
        }

        //Note: Flip bytes before passing if little endian.
        public static int ReadInt32(byte[] bytes, int startIndex)
        {
            var bytesToRead = 4;
            var bytesToReturn = new byte[bytesToRead];

            var count = 0;
            var currentOffset = startIndex;
            while (count < bytesToRead)
            {
                bytesToReturn[count] = bytes[currentOffset];
                currentOffset++;
                count++;
            }
            // BitConverter uses the machine's byte order, so on a little-endian machine the bytes
            // 00 00 01 00 at startIndex read as 65536.
            return BitConverter.ToInt32(bytesToReturn, 0);
        }

        public static string ReadStringBytes(byte[] bytes, int startIndex, int bytesToRead)
        {
            var bytesToReturn = new byte[bytesToRead];

            var count = 0;
            var currentOffset = startIndex;
            while (count < bytesToRead)
            {
                bytesToReturn[count] = bytes[currentOffset];
                currentOffset++;
                count++;
            }
            // Encoding.ASCII turns each byte above 0x7F into '?', and zero bytes stay in the
            // string as '\0' characters rather than ending it.
            return Encoding.ASCII.GetString(bytesToReturn);
        }
        //Note: Flip bytes before passing if little endian.
        public static float ReadFloatBytes(byte[] bytes, int startIndex)
        {
            var bytesToRead = 4;
            var bytesToReturn = new byte[bytesToRead];

            var count = 0;
            var currentOffset = startIndex;
            while (count < bytesToRead)
            {
                bytesToReturn[count] = bytes[currentOffset];
                currentOffset++;
                count++;
            }
            // Same four-byte copy as ReadInt32, read as an IEEE single-precision value in the
            // machine's byte order.
            return BitConverter.ToSingle(bytesToReturn, 0);
        }

        public static List<int> FindOffsetPattern(byte[] bytes, byte[] pattern, int startIndex = 0, int max = -1, int endOffset = -1)
        {
            var offsetList = new List<int>();
            // Array.IndexOf jumps to each occurrence of the pattern's first byte, and only those
            // candidates get the full comparison.
            var startOffset = Array.IndexOf(bytes, pattern[0], startIndex);

            // A candidate that would run past the array's end stops the search, so no match can
            // overhang the end.
            while (startOffset >= 0 && startOffset <= bytes.Length - pattern.Length)
            {
                //Get bytes and compare.
                byte[] segment = new byte[pattern.Length];
                Buffer.BlockCopy(bytes, startOffset, segment, 0, pattern.Length);

                if (segment.SequenceEqual(pattern))
                {
                    offsetList.Add(startOffset);
                    if (max != -1 && offsetList.Count >= max)
                        break;
                }

                // The next search starts one past the current candidate, so matches may overlap:
                // bytes 01 01 01 with pattern 01 01 give offsets 0 and 1.
                startOffset = Array.IndexOf(bytes, pattern[0], startOffset + 1);

                // endOffset limits where a candidate may start, not where a match must end; -1 for
                // max or endOffset means no limit.
                if (endOffset != -1 && startOffset > endOffset)
                    break;
            }

            return offsetList;
        }

        //this one will find some segments that have little mistakes that the others wont (ex: different endings in ex command)
        public static int FindOffsetPattern2(byte[] bytes, string pattern, int startOffset)
        {
            // The window holds one byte per space-separated token, and the pattern must use
            // uppercase two-digit hex such as "AA ?? CC", since the window text is built with X2
            // and compared with Contains.
            var byteSegment = new byte[pattern.Split(' ').Length];
            var segmentCheck = "";

            var byteSegmentReadIndex = 0;
            var offsetCheck = 0;

            var patternsWithUnknown = new List<int>();
            for (var i = 0; i < pattern.Split(' ').Length; i++)
            {
                if (pattern.Split(' ')[i].Contains("??"))
                    patternsWithUnknown.Add(i);
            }

            // Wildcards are removed from the pattern here and the same token positions are blanked
            // from the window text below, so "AA ?? CC" is matched as "AA CC" against a window "AA
            // 12 CC".
            if (patternsWithUnknown.Count > 0)
                pattern = pattern.Replace(" ?? ", " ");


            // There is no end limit: the scan stops only on a match, and running past the array
            // throws.
            while (!segmentCheck.Contains(pattern))
            {
                // Each byte fills the next slot; once the window is full, the shift below moves
                // every byte left so the next lands in the last slot and the window holds the
                // latest bytes in address order.
                byteSegment[byteSegmentReadIndex] = bytes[startOffset + offsetCheck];
                segmentCheck = "";

                for (var i = 0; i < byteSegment.Length; i++)
                {
                    // The text is built before the shift, so it includes the byte just read.
                    segmentCheck += byteSegment[i].ToString("X2") + " ";
                }

                offsetCheck++;
                byteSegmentReadIndex++;
                if (byteSegmentReadIndex > byteSegment.Length - 1)
                {
                    byteSegmentReadIndex = byteSegment.Length - 1;
                    for (var i = 0; i < byteSegment.Length; i++)
                    {
                        if (i - 1 >= 0)
                            byteSegment[(i - 1)] = byteSegment[i];
                    }
                }

                if (patternsWithUnknown.Count > 0)
                {
                    var strToConvert = segmentCheck.Split(' ');
                    foreach (var patternWithUnknown in patternsWithUnknown)
                        strToConvert[patternWithUnknown] = "";
                    var newStr = "";
                    foreach (var str in strToConvert)
                    {
                        if (!string.IsNullOrWhiteSpace(str))
                            newStr = newStr + str + " ";
                    }
                    segmentCheck = newStr;
                }
            }



            // The result is one past the last matched byte: for "AA BB" with AA at startOffset,
            // the loop ends with offsetCheck 2 and returns startOffset + 2.
            return startOffset + offsetCheck;
        }

        public static int FindOffsetPattern2Reverse(byte[] bytes, string pattern, int startOffset)
        {
            var byteSegment = new byte[pattern.Split(' ').Length];
            var segmentCheck = "";

            var byteSegmentReadIndex = 0;
            var offsetCheck = 0;

            var patternsWithUnknown = new List<int>();
            for (var i = 0; i < pattern.Split(' ').Length; i++)
            {
                if (pattern.Split(' ')[i].Contains("??"))
                    patternsWithUnknown.Add(i);
            }

            if (patternsWithUnknown.Count > 0)
                pattern = pattern.Replace(" ?? ", " ");


            while (!segmentCheck.Contains(pattern))
            {
                // Bytes are read backwards starting with startOffset itself, so the window fills
                // in descending address order.
                byteSegment[byteSegmentReadIndex] = bytes[startOffset - offsetCheck];
                segmentCheck = "";

                for (var i = 0; i < byteSegment.Length; i++)
                {
                    segmentCheck += byteSegment[i].ToString("X2") + " ";
                }

                offsetCheck++;
                byteSegmentReadIndex++;
                if (byteSegmentReadIndex > byteSegment.Length - 1)
                {
                    byteSegmentReadIndex = byteSegment.Length - 1;
                    for (var i = 0; i < byteSegment.Length; i++)
                    {
                        if (i - 1 >= 0)
                            byteSegment[(i - 1)] = byteSegment[i];
                    }
                }

                if (patternsWithUnknown.Count > 0)
                {
                    var strToConvert = segmentCheck.Split(' ');
                    // The window holds the bytes in read order, so a pattern index is mirrored.
                    foreach (var patternWithUnknown in patternsWithUnknown)
                        strToConvert[byteSegment.Length - 1 - patternWithUnknown] = "";
                    var newStr = "";
                    foreach (var str in strToConvert)
                    {
                        if (!string.IsNullOrWhiteSpace(str))
                            newStr = newStr + str + " ";
                    }
                    segmentCheck = newStr;
                }


                // Reversing the tokens restores address order before the Contains test; the text
                // is rebuilt from the window on each pass, so the reversal does not build up.
                segmentCheck = ReverseStringSplit(segmentCheck);
            }



            // The result is the match's first address: for "AA BB" with BB at startOffset and AA
            // just before it, offsetCheck ends at 2 and startOffset - 1 is returned.
            return (startOffset - offsetCheck + 1);
        }

        public static string ReverseStringSplit(string s)
        {
            // Tokens are split on single spaces and each is followed by a space, so the trailing
            // space of "AA BB " becomes a leading empty token and the result is " BB AA ".
            string[] words = s.Split(' ');
            Array.Reverse(words);
            string reversed = "";
            foreach (var word in words)
                reversed = reversed + word + ' ';
            return reversed;
        }
    }
}
