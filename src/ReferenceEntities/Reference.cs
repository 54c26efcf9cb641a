/*
 * Holds one bibliographic reference, filled either through its setters or from a file on disk, and
 * writes it out as RefWorks tagged lines. The path constructor derives title, folder, extension
 * and type from the file name. ToRefworksFormat emits one "TAG value" line for each non-empty
 * field, and ExportFormatted calls it without attachments and then appends the file as a FILE
 * line.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace EndNoteHelper.ReferenceEntities
{
    /// <summary>
    /// 文献类
    /// </summary>
    public class Reference
    {
        public string Title { get; set; }               // 题名
        public string FullFileName { get; set; }        // 文件全名（合并Refworks文件时为附件）
        public string Authors { get; set; }             // 作者
        public string Year { get; set; }                // 年份
        public string ReferenceType { get; set; }       // 文献类型
        public string Keywords { get; set; }            // 关键词
        public string Abstract { get; set; }            // 摘要
        public string JournalName { get; set; }         // 期刊名
        public string JournalShortName { get; set; }    // 期刊简称
        public string Issue { get; set; }               // 期
        public string Op { get; set; }                  // 页码
        public string SN { get; set; }                  // ISSN
        public string CN { get; set; }                  // CN
        public string Database { get; set; }            // 数据库
        public string RefworkFileName { get; set; }     // 来源Refworks文件
        public bool IsChecked { get; set; }             // 是否选中

        public string FilePath { get; private set; }        // 所在文件夹
        public string FileExtention { get; private set; }   // 扩展名，如 .pdf
        public string FileType { get; private set; }        // 文件类型，如 PDF

        // 文献在集合中的标识
        public string ReferenceKey
        {
            // Keyed on Title alone, so two references with the same title share a key, and the key
            // is null until Title is set.
            get { return Title; }
        }

        // 解析学位论文题录时读取的字段
        private static readonly string[] ThesisFields = { "RT", "A1", "T1", "YR", "K1", "AB", "FILE" };

        public Reference()
        {
        }

        // 由磁盘上的文件生成文献
        public Reference(string fullFileName)
        {
            FullFileName = fullFileName;
            // For "C:\Papers\Deep Nets.pdf" this gives Title "Deep Nets", FilePath "C:\Papers",
            // FileExtention ".pdf" and FileType "PDF"; a file with no extension gets an empty
            // FileType.
            Title = Path.GetFileNameWithoutExtension(fullFileName);
            FilePath = Path.GetDirectoryName(fullFileName);
            FileExtention = Path.GetExtension(fullFileName);
            FileType = FileExtention.TrimStart('.').ToUpper();
            ReferenceType = "Journal";
        }

        /// <summary>
        /// 生成一条Refworks格式的题录，字段顺序与解析时相同
        /// </summary>
        /// <param name="withAttachments">是否包含附件</param>
        public string ToRefworksFormat(bool withAttachments)
        {
            // Row order here is the output order; FILE stays null, and so is dropped, unless
            // attachments are requested.
            string[,] fields = {
                { "RT", ReferenceType }, { "A1", Authors }, { "T1", Title },
                { "JF", JournalName }, { "JO", JournalShortName }, { "YR", Year },
                { "IS", Issue }, { "OP", Op }, { "K1", Keywords }, { "AB", Abstract },
                { "SN", SN }, { "CN", CN }, { "DB", Database },
                { "FILE", withAttachments ? FullFileName : null } };
            IList<string> lines = new List<string>();
            string type = (ReferenceType ?? "").Trim().ToUpper();
            // The type check ignores case and surrounding spaces, so "thesis " counts, and a
            // thesis keeps only the tags listed in ThesisFields.
            bool isThesis = type == "DISSERTATION/THESIS" || type == "THESIS";

            for (int i = 0; i < fields.GetLength(0); i++)
            {
                // Null becomes empty and only CR or LF at either end is stripped, so a field that
                // holds nothing but line breaks is skipped.
                string value = (fields[i, 1] ?? "").Trim('\r', '\n');
                if (value.Length > 0 && (!isThesis || Array.IndexOf(ThesisFields, fields[i, 0]) >= 0))
                {
                    lines.Add(fields[i, 0] + " " + value);
                }
            }

            // No trailing newline is added, and when every field is empty the result is an empty
            // string.
            return String.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// 导出由文件生成的文献，文件作为其附件
        /// </summary>
        public string ExportFormatted()
        {
            return ToRefworksFormat(false) + Environment.NewLine + "FILE FILE://" + FullFileName;
        }
    }
}
