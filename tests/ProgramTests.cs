/*
 * Runs the asd program end to end: Run writes four input files into a fresh temporary directory,
 * makes it the working directory, invokes the entry point with no arguments, then reads back one
 * generated SQL file for the facts to compare.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace asd.Tests
{
    public class ProgramTests
    {
        static string[] Run(string spec, string specCode, string course, string courseFk, string output)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "spec.txt"), spec);
            File.WriteAllText(Path.Combine(dir, "spec_code.txt"), specCode);
            File.WriteAllText(Path.Combine(dir, "course.txt"), course);
            File.WriteAllText(Path.Combine(dir, "course_fk.txt"), courseFk);
            string before = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            // The entry point reads and writes relative to the current directory; finally restores
            // it even if the program throws.
            try
            {
                Assembly.Load("asd").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
            }
            return File.ReadAllLines(Path.Combine(dir, output));
        }

        [Fact]
        public void WritesSpecializations()
        {
            // Expected rows double each apostrophe, so O'Neil becomes 'O''Neil', and only the last
            // row ends with a semicolon.
            string[] sql = Run("O'Neil\nMath\n", "S'1\nS2\n", "", "", "spec.sql");
            Assert.Equal(new[] {
                "USE de_tests;",
                "INSERT INTO specialization (name, code) VALUES",
                "('O''Neil', 'S''1'),",
                "('Math', 'S2');",
            }, sql);
        }

        [Fact]
        public void WritesCoursesWithEmptyCodeWhenCodeFileIsShorter()
        {
            // Two course names but one code, so Physics is paired with an empty code.
            string[] sql = Run("", "", "Algebra\nPhysics\n", "S1\n", "course.sql");
            Assert.Equal(new[] {
                "USE de_tests;",
                "INSERT INTO course (name, specode) VALUES",
                "('Algebra', 'S1'),",
                "('Physics', '');",
            }, sql);
        }
    }
}
