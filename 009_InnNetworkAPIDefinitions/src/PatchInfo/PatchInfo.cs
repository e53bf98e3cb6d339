/*
 * Describes one patch file by path, extension, CRC, server file name, size and build target, and
 * converts it to and from a single "||"-delimited line. The writer and the parser use the same
 * field order. NeedDownload is not written to the line, so a parsed entry always starts with it
 * false.
 */
using System;

namespace Inn.Network.API.Definitions.PatchInfo
{
    public class PatchInfo
    {
        public string Path { get; set; }
        public string Extension { get; set; }
        public UInt32 Crc { get; set; }
        public string FileNameInServer { get; set; }
        public Int64 FileSize { get; set; }
        public string BuildTarget { get; set; }

        public bool NeedDownload { get; set; } // for write current patch file

        // parse
        public static PatchInfo CreatePatchInfoFromString(string data)
        {
            // "||" seperated string too
            string[] dataField = data.Split(new string[] { "||" }, StringSplitOptions.None);

            // The leading "||" produces an empty first element, so fields start at index 1:
            // "||a||b||1||f||2||t||" splits into 8 elements. Fewer than 7 elements means
            // BuildTarget is missing, so null is returned. A non-numeric CRC or size makes Parse
            // throw instead.
            if (dataField.Length < 7)
                return null;

            // "||current_Path||Extension||CRC||Filename||FileSize||BuildTarget||"
            PatchInfo pi = new PatchInfo()
            {
                Path = dataField[1],
                Extension = dataField[2],
                Crc = UInt32.Parse(dataField[3]),
                FileNameInServer = dataField[4],
                FileSize = Int64.Parse(dataField[5]),
                BuildTarget = dataField[6]
            };

            return pi;
        }

        // to string
        public static string CreatePatchInfoString(PatchInfo info)
        {
            // The line ends with its own "\n", which the list writer follows with another newline.
            return string.Format("||{0}||{1}||{2}||{3}||{4}||{5}||\n",
                                                        info.Path,
                                                        info.Extension,
                                                        info.Crc,
                                                        info.FileNameInServer,
                                                        info.FileSize,
                                                        info.BuildTarget);
        }
    }
}
