/*
 * Reads and writes a patch manifest. Line one is the revision number. Line two is either a root
 * path or already the first patch entry. Every later non-blank line is one PatchInfo entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Inn.Network.API.Definitions.PatchInfo
{
    public class PatchListInfo
    {
        public int Revision { get; set; }
        public string PatchRootPath { get; set; }
        public PatchInfo[] PatchInfoList { get; set; }

        public static PatchListInfo Parse(string data)
        {
            try
            {
                // Each line is trimmed before use, so a "\r" left by Windows line endings does not
                // break field parsing.
                string[] dataList = data.Split('\n');

                List<PatchInfo> piList = new List<PatchInfo>();
                // Any exception, such as a non-integer revision or fewer than two lines, is caught
                // below and turns the whole result into null.
                int temp_revision = Convert.ToInt32(dataList[0].Trim());
                string temp_rootpath = "\\";
                string temp_piString = dataList[1].Trim();

                // If line two parses as an entry, the manifest has no root line and the root stays
                // a single backslash; otherwise that line becomes the root path.
                if (PatchInfo.CreatePatchInfoFromString(temp_piString) != null)
                {
                    PatchInfo temp_pi = PatchInfo.CreatePatchInfoFromString(temp_piString);
                    piList.Add(temp_pi);
                }
                else
                {
                    temp_rootpath = dataList[1].Trim();
                }

                for (int i = 2; i < dataList.Length; i++)
                {
                    temp_piString = dataList[i].Trim();

                    // Blank lines are skipped. A non-blank line with fewer than seven fields still
                    // adds a null element.
                    if (!string.IsNullOrEmpty(temp_piString))
                    {
                        PatchInfo temp_pi = PatchInfo.CreatePatchInfoFromString(temp_piString);
                        piList.Add(temp_pi);
                    }
                }

                PatchListInfo patchListInfo = new PatchListInfo()
                {
                    Revision = temp_revision,
                    PatchRootPath = temp_rootpath,
                    PatchInfoList = piList.ToArray()
                };
                return patchListInfo;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The root path is always written as line two, so a manifest parsed without one gains a
        /// backslash line. Each entry string already ends in "\n", giving blank lines that Parse
        /// skips.
        /// </summary>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Revision.ToString());
            sb.AppendLine(PatchRootPath);

            foreach (PatchInfo pi in PatchInfoList)
            {
                sb.AppendLine(PatchInfo.CreatePatchInfoString(pi));
            }

            return sb.ToString();
        }
    }
}
