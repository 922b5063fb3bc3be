using System;
using System.IO;
using System.Text;
using Common;
using Xunit;

namespace Common.Tests
{
    /// <summary>Common 库中各项作业所依赖的规则</summary>
    public class CommonTests
    {
        private static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "commontest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void StringCutting_UsesFirstMarkerAndIsSafe()
        {
            // 两个标记之间；缺任一标记为 ""
            Assert.Equal("10.0.0.5", StringOper.GetMidStr("server=10.0.0.5;port=3306;", "server=", ";"));
            Assert.Equal("", StringOper.GetMidStr("abc", "[x]", "]"));
            Assert.Equal("", StringOper.GetMidStr("zxrdver[abc", "zxrdver[", "]"));
            // 按位置截取，越界时取能取到的部分
            Assert.Equal("cde", StringOper.GetMidStr("abcde", 2, 10));
            Assert.Equal("", StringOper.GetMidStr("abc", 5, 1));
            Assert.Equal("de", StringOper.GetMidStr("abcde", 3));
            // 左右：标记找不到时为原串
            Assert.Equal("192.168.1.2", StringOper.GetLeftStr("192.168.1.2:8080", ":"));
            Assert.Equal("noport", StringOper.GetLeftStr("noport", ":"));
            Assert.Equal("host/path", StringOper.GetRightStr("http:/host/path", "/"));
            Assert.Equal("ab", StringOper.GetLeftStr("ab", 7));
            Assert.Equal("docx", StringOper.GetRightStr("a.docx", 4));
            Assert.Equal("", StringOper.GetRightStrDel("a,b", "|"));
            Assert.Equal("b|c", StringOper.GetRightStrDel("a|b|c", "|"));
            // 扩展方法对 null 安全
            string none = null;
            Assert.Equal("", none.GetMidStr("server=", "port="));
            Assert.Equal("", none.GetLeftStr(5));
        }

        [Fact]
        public void DeleteAndPadding_Rules()
        {
            Assert.Equal("", StringOper.DelRightChar(",,,", ','));
            Assert.Equal("c:\\a", StringOper.DelRightChar("c:\\a\\\\", '\\'));
            Assert.Equal("192.168.1", StringOper.DelRightStr("192.168.1.20", '.'));
            Assert.Equal("03", StringOper.GetRightFixLength(3, 2));
            Assert.Equal("AB12CD", StringOper.GetSimpleString("AB-12:CD"));
            Assert.Equal(0, StringOper.AppearTimes("", ','));
            Assert.Equal(2, StringOper.AppearTimes("1,2,3", ','));
        }

        [Fact]
        public void StrToList_PadsToMinimumCount()
        {
            var list = StringOper.StrToList("a|b", 5, '|');
            Assert.Equal(new[] { "a", "b", "", "", "" }, list);
            // 不补时按逗号分割
            Assert.Equal(3, StringOper.StrToList("1,2,3", 0).Count);
            Assert.Equal(3, StringOper.StrToList("", 3, ',').Count);
        }

        [Fact]
        public void ObjectConversions_BadInputIsZero()
        {
            Assert.Equal(0, StringOper.ObjectToInt(null));
            Assert.Equal(0, StringOper.ObjectToInt(""));
            Assert.Equal(0, StringOper.ObjectToInt("12a"));
            Assert.Equal(0, StringOper.ObjectToInt("3.5"));
            Assert.Equal(-7, StringOper.ObjectToInt(" -7 "));
            Assert.Equal(0.0, StringOper.ObjectToNum("abc"));
            Assert.Equal(87.25, StringOper.ObjectToNum("87.25"));
            Assert.Equal("", StringOper.ObjectToString(DBNull.Value));
            // Time2SimStr 的输出可以转回日期
            DateTime t = new DateTime(2023, 5, 6, 7, 8, 9);
            Assert.Equal(t, StringOper.ObjectToDateTime(new StringOper().Time2SimStr(t)));
        }

        [Fact]
        public void Gb2312File_WriteAndRead_WithBackslashPath()
        {
            string dir = NewTempDir();
            try
            {
                // 调用者用 "\" 连接路径；文件夹不存在时自动创建
                string file = dir + "\\sub\\名称.txt";
                FileSystemOperation.WriteFile(file, "第一行\r\n第二行", "GB2312");
                Assert.Equal("第一行", FileSystemOperation.ReadSingleFile(file, "GB2312"));
                Assert.Equal(new[] { "第一行", "第二行" }, FileSystemOperation.ReadMultiFileToList(file, "GB2312"));
                // 磁盘上是 GB2312 编码
                byte[] raw = File.ReadAllBytes(Path.Combine(dir, "sub", "名称.txt"));
                Assert.Equal(Encoding.GetEncoding("GB2312").GetBytes("第一行\r\n第二行"), raw);
                // 文件不存在读出 ""
                Assert.Equal("", FileSystemOperation.ReadSingleFile(dir + "\\none.txt", "GB2312"));
                Assert.Empty(FileSystemOperation.ReadMultiFileToList(dir + "\\none.txt", "GB2312"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void XmlLookups_NamespacesAndNotFoundMarkers()
        {
            string dir = NewTempDir();
            try
            {
                string file = dir + "\\doc.xml";
                string ns = "http://example.org/w";
                File.WriteAllText(Path.Combine(dir, "doc.xml"),
                    "<?xml version='1.0' encoding='gb2312'?><w:doc xmlns:w='" + ns + "'><w:p w:val='居中'><w:t>甲</w:t><w:t>乙</w:t></w:p></w:doc>",
                    Encoding.GetEncoding("GB2312"));
                // "0" 表示不用的命名空间位置
                Assert.Equal("居中", XMLHelper.GetXmlNodeTextByXPath(file, "w:doc/w:p/@w:val", "w", ns, "0", "0", "0", "0", "0", "0"));
                var p = XMLHelper.GetXmlNodeByXpath(file, "//w:p", "w", ns, "0", "0", "0", "0", "0", "0");
                Assert.NotNull(p);
                Assert.Equal("甲|乙", XMLHelper.ReadNodeText(p, "|"));
                Assert.Equal("居中", XMLHelper.GetTextAttrByNameAndNode(p, "w:val"));
                Assert.Equal("", XMLHelper.GetTextAttrByNameAndNode(p, "w:none"));
                Assert.NotNull(XMLHelper.GetChildNodeByName(p, "t*"));
                // 找不到：节点为 null，文字为 "NULL_" 标记，"" 不算 NULL
                string miss = XMLHelper.GetSonStringByXpath(p, "w:r", "w", ns, "0", "0", "0", "0", "0", "0");
                Assert.StartsWith("NULL_", miss);
                Assert.True(XMLHelper.ResultIsNULL(miss));
                Assert.False(XMLHelper.ResultIsNULL(""));
                Assert.True(XMLHelper.ResultIsNULLOrSpace(" "));
                Assert.Null(XMLHelper.GetSonNodeByXpath(null, "w:p", "w", ns, "0", "0", "0", "0", "0", "0"));
                Assert.Null(XMLHelper.GetXmlNodeByXpath(dir + "\\none.xml", "a"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PackageRelationships_ResolveAgainstPartFolder()
        {
            string rels = FileSystemOperation.GetRelsFile("/t/XLSX1/xl/drawings/drawing1.xml");
            Assert.Equal("/t/XLSX1/xl/drawings/_rels/drawing1.xml.rels", rels);
            Assert.Equal("/t/XLSX1/xl/media/image1.png", FileSystemOperation.GetTargetFile(rels, "../media/image1.png"));
        }
    }
}
