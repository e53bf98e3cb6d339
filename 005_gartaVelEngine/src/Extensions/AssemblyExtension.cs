/*
 * Collects the assemblies already in the current AppDomain, then scans one directory's top-level
 * .dll files and loads each whose full assembly name is not among them. It returns the existing
 * and newly loaded assemblies as a single array. The base-directory variant passes
 * AppDomain.CurrentDomain.BaseDirectory to the same routine. A file that cannot be read or loaded
 * is logged and skipped, so one bad DLL does not stop the scan.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using System.Reflection;
using gartaVel.Engine.Log;

namespace gartaVel.Engine.Extensions
{
    /// <summary>
    /// <para>Assembly에 대한 확장 메서드를 가진 클래스입니다.</para>
    /// </summary>
    public class AssemblyExtension
    {
        /// <summary>
        /// <para>지정한 디렉터리에서 어셈블리를 전부 가져옵니다.</para>
        /// </summary>
        /// <returns></returns>
        public static Assembly[] LoadAllAssembliesByDirectory(string directoryPath)
        {
            AppDomain currentAssembly = AppDomain.CurrentDomain;
            List<Assembly> assemblies = currentAssembly.GetAssemblies().ToList();
            // Names are taken before any loading and compared by full name (name, version,
            // culture, token), so a DLL that differs only in version still counts as new.
            List<string> LoadedAssembaliesName = new List<string>();
            foreach (Assembly asembly in assemblies)
            {
                LoadedAssembaliesName.Add(asembly.FullName);
            }

            foreach (string dll in Directory.GetFiles(directoryPath, "*.dll", SearchOption.TopDirectoryOnly))
            {
                try {
                    // This reads metadata without loading the file, and it throws for a .dll that
                    // is not a managed assembly.
                    AssemblyName assambleyName = AssemblyName.GetAssemblyName(dll);
                    if (!LoadedAssembaliesName.Contains(assambleyName.FullName))
                    {
                        var assembly = currentAssembly.Load(assambleyName);
                        assemblies.Add(assembly);
                    }
                } catch(Exception e) {
                    // The exception is logged with the file path and the loop moves on to the next
                    // file.
                    LoggerLT.Exception("어셈블리 {0}를 가져오는 것에 실패했습니다.\n{1}", dll, e.ToString());
                }
            }
            return assemblies.ToArray();
        }


        /// <summary>
        /// <para>현재 실행간은 게임에서 사용중인 어셈블리를 가져옵니다.</para>
        /// </summary>
        /// <returns></returns>
        public static Assembly[] LoadAllAssembliesByBaseDirectory()
        {
            AppDomain currentAssembly = AppDomain.CurrentDomain;
            return LoadAllAssembliesByDirectory(currentAssembly.BaseDirectory);
        }
    }
}
