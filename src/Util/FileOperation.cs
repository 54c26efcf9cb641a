/*
 * Small file helper that reads a whole text file in one call.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Util
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public static class FileOperation
    {
        // 读取文本文件的所有行（UTF-8，识别BOM）
        public static IList<string> GetFileLines(string fileName)
        {
            // The array comes back as a fixed-size IList, so callers cannot add or remove lines.
            return File.ReadAllLines(fileName, Encoding.UTF8);
        }
    }
}
