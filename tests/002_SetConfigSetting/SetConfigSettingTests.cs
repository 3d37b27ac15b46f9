using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;

namespace Tests.SetConfigSetting
{
    public class SetConfigSettingTests
    {
        /// <summary>
        /// Runs the tool's entry point in this process. The argument array is wrapped in an
        /// object[], so Main gets it as its one string[] parameter rather than as separate
        /// arguments.
        /// </summary>
        static int Run(params string[] args)
        {
            MethodInfo main = Assembly.Load("SetConfigSetting").EntryPoint;
            return (int)main.Invoke(null, new object[] { args });
        }

        static string Xml(string text)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(file, text);
            return file;
        }

        static string Value(string file, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNode node = doc.SelectSingleNode(xpath);
            // Null means the path matched no node.
            return node == null ? null : node.InnerText;
        }

        [Fact]
        public void SetsTheValueAtThePath()
        {
            string file = Xml("<Config><WebServices><URL></URL></WebServices></Config>");
            // The path is given without a leading slash, as the tool expects.
            Assert.Equal(0, Run(file, "Config/WebServices/URL", "http://127.0.0.1:1/"));
            Assert.Equal("http://127.0.0.1:1/", Value(file, "/Config/WebServices/URL"));
        }

        [Fact]
        public void KeepsAValueUnlessOverrideIsGiven()
        {
            string file = Xml("<Config><Threads>4</Threads></Config>");
            Assert.Equal(0, Run(file, "Config/Threads", "8"));
            // Without "/o", an element that already has a value is left as it was.
            Assert.Equal("4", Value(file, "/Config/Threads"));
            Assert.Equal(0, Run(file, "Config/Threads", "8", "/o"));
            Assert.Equal("8", Value(file, "/Config/Threads"));
        }

        [Fact]
        public void CreatesMissingElementsAndLeavesNestedNamesakesAlone()
        {
            string file = Xml("<Config><a><b>deep</b></a></Config>");
            // Only the direct child b of Config counts; the b nested under a is not treated as a
            // match.
            Assert.Equal(0, Run(file, "Config/b/c", "new"));
            Assert.Equal("new", Value(file, "/Config/b/c"));
            Assert.Equal("deep", Value(file, "/Config/a/b"));
        }

        [Fact]
        public void WrongArgumentsUnreadableFileAndWrongRootFail()
        {
            // Two arguments, an unknown switch, a missing file, and a path whose first name is not
            // the document root all give exit code 1.
            Assert.Equal(1, Run("only", "two"));
            Assert.Equal(1, Run("f.xml", "a", "b", "/X"));
            Assert.Equal(1, Run(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".missing"), "Config/a", "1"));
            string file = Xml("<Config/>");
            Assert.Equal(1, Run(file, "Other/a", "1"));
        }
    }
}
