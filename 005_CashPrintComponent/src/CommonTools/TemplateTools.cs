/*
 * Reads a template file fully into memory. It returns null when the file does not exist, an empty
 * array for a zero-length file, and otherwise the file's bytes. The result can go to LoadTemplate,
 * which ignores null and empty arrays.
 */
using System.IO;

namespace Cash.PrintComponent.CommonTools
{
    /// <summary>
    /// 模板工具类
    /// </summary>
    public static class TemplateTools
    {
        public static byte[] GetTemplate(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                if (fs.Length < 1)
                {
                    return new byte[0];
                }
                fs.Position = 0;
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, (int)fs.Length);
                return buffer;
            }
        }
    }
}
