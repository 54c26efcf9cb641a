/*
 * Checks that a Reference renders to RefWorks tagged text, one tag per line joined by newlines,
 * with attachment lines added only when the argument is true.
 */
using EndNoteHelper.ReferenceEntities;
using Xunit;

namespace EndNoteHelper.Tests
{
    public class ReferenceTests
    {
        // 按解析顺序输出非空字段，去掉值两端的换行、保留中间的换行；只在需要时带附件
        [Fact]
        public void ToRefworksFormatLeavesOutEmptyFieldsAndAttachmentsWhenFalse()
        {
            Reference reference = new Reference();
            reference.Abstract = "第一行\n第二行\n";
            reference.Title = "题名";
            reference.ReferenceType = "Journal";
            reference.Authors = "";
            reference.Database = "CNKI";
            reference.FullFileName = "FILE:///a.pdf\nFILE:///b.pdf\n";

            Assert.Equal("RT Journal\nT1 题名\nAB 第一行\n第二行\nDB CNKI", reference.ToRefworksFormat(false));
            // The two attachment paths share a single FILE tag, and the second path stays on its
            // own untagged line.
            Assert.Equal("RT Journal\nT1 题名\nAB 第一行\n第二行\nDB CNKI\nFILE FILE:///a.pdf\nFILE:///b.pdf", reference.ToRefworksFormat(true));
        }
    }
}
