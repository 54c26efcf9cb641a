/*
 * Gets the icon associated with a file, or a stock system icon when the file does not exist.
 */
using System.Drawing;
using System.IO;

namespace Util
{
    /// <summary>
    /// 读取文件类型的图标（Mono下可用：取文件关联的图标，文件不存在时用默认图标）
    /// </summary>
    public static class IconReader
    {
        public enum IconSize { Large, Small }

        // name 形如 FILE://路径
        public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
        {
            string fileName = name.Substring(7);
            return File.Exists(fileName) ? Icon.ExtractAssociatedIcon(fileName) : SystemIcons.WinLogo;
        }
    }
}
