/*
 * Runs Main end to end against a sample map and checks both exit paths. Console.Out or
 * Console.Error is swapped for a StringWriter so the text Main writes can be compared. Each swap
 * is undone in a finally block, so a Main that throws still leaves the console as it was for later
 * tests.
 */
using System;
using System.IO;
using Xunit;

namespace X3_Mayhem_Galaxy_Generator
{
    /// <summary>
    /// X3Galaxy.Instance is shared by the whole test process, so only one test here reads a map.
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void MainWritesTheBodyFileOfTheSampleMap()
        {
            StringWriter _out = new StringWriter();
            TextWriter _saved = Console.Out;
            Console.SetOut(_out);
            int _code;
            // The map path is relative, so the sample file must sit in the working directory of
            // the test run.
            try { _code = Program.Main(new[] { "universe.xml" }); }
            finally { Console.SetOut(_saved); }
            Assert.Equal(0, _code);
            // Line endings are normalised to \n before comparing, so the expected text, joined
            // with \n, matches whatever newline Console.Write produced on the platform running the
            // tests.
            Assert.Equal(string.Join("\n",
                "VER: 3;",
                "P 0; B -1; N Camera01; c",
                "  { 0x0808;  0; 0; -19818;  0; 0; 32;  0.000000;  1.570796; -1;  -1; } // 0",
                "P 2; B 0101; N 0101;",
                "  { 0x2002;  -36433; 34776; 0;  0.000000; 0.000000; 0.000000; 0.000000;  -1;  -1; } // 0",
                "P 3; B 01010201; N 01010201;",
                "  { 0x2002;  -32933; 34776; 0;  0.000000; 0.000000; 1.000000;  0.000000;  -1;  -1; } // 0",
                "P 4; B 01010102; N 01010102;",
                "  { 0x2002;  -36433; 31276; 0;  0.250000; 0.000000; 0.000000; -1.000000;  -1;  -1; } // 0",
                "P 5; B 0102; N 0102;",
                "  { 0x2002;  -36433; 24776; 0;  0.000000; 0.000000; 0.000000; 0.000000;  -1;  -1; } // 0",
                "P 6; B 01020101; N 01020101;",
                "  { 0x2002;  -36433; 28276; 0;  0.750000; 0.000000; 0.000000; -1.000000;  -1;  -1; } // 0",
                "P 7; B 01020201; N 01020201;",
                "P 8; B 0201; N 0201;",
                "  { 0x2002;  -26433; 34776; 0;  0.000000; 0.000000; 0.000000; 0.000000;  -1;  -1; } // 0",
                "P 9; B 02010101; N 02010101;",
                "  { 0x2002;  -29933; 34776; 0;  0.500000; 0.000000; 1.000000;  0.000000;  -1;  -1; } // 0",
                "P 10; B 02010203; N 02010203;",
                "  { 0x2002;  -25933; 31276; 0;  0.250000; 0.000000; 0.000000; -1.000000;  -1;  -1; } // 0",
                "P 11; B 0203; N 0203;",
                "  { 0x2002;  -26433; 14776; 0;  0.000000; 0.000000; 0.000000; 0.000000;  -1;  -1; } // 0",
                ""), _out.ToString().Replace("\r\n", "\n"));
            // Generating again gives the same file, numbered from 2 once more.
            Assert.Equal(_out.ToString(), BodGen.Generate_00749());
        }

        [Fact]
        public void MainWithoutAnArgumentWritesTheUsageAndFails()
        {
            StringWriter _error = new StringWriter();
            TextWriter _saved = Console.Error;
            Console.SetError(_error);
            int _code;
            // An empty argument array takes the usage branch before any map is loaded, so this
            // test adds no sectors to the shared galaxy.
            try { _code = Program.Main(new string[0]); }
            finally { Console.SetError(_saved); }
            // Exit code 1 marks the usage failure, against the 0 returned after a successful run
            // above.
            Assert.Equal(1, _code);
            Assert.StartsWith("usage:", _error.ToString());
        }
    }
}
