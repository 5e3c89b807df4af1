/*
 * Builds two SQL insert scripts from pairs of line-aligned text files. Each line of the first file
 * is quoted as a name and paired with the same line of the second, forming one VALUES row.
 */
using System;
using System.IO;

namespace asd
{
    class Program
    {
        static string Escape(string value)
        {
            // Doubling single quotes keeps a value like O'Neil inside its SQL string literal; null
            // is returned as is, and concatenation then renders it as empty quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        static void Main(string[] args)
        {
            StreamReader sr1 = File.OpenText("spec.txt");
            StreamReader sr2 = File.OpenText("spec_code.txt");
            StreamWriter sw = File.CreateText("spec.sql");
            sw.WriteLine("USE de_tests;");
            sw.WriteLine("INSERT INTO specialization (name, code) VALUES");
            string name;
            string code;
            name = sr1.ReadLine();
            code = sr2.ReadLine();
            // Only the first file sets the row count: once the second runs out, code is null; its
            // extra lines are never read.
            while (name != null)
            {
                string line = "('" + Escape(name) + "', '" + Escape(code) + "')";
                name = sr1.ReadLine();
                code = sr2.ReadLine();
                // Reading the next name first tells whether this row is last: with three names,
                // rows one and two end in a comma, row three in a semicolon.
                line += name == null ? ";" : ",";
                sw.WriteLine(line);
            }
            sw.Close();
            sr1.Close();
            sr2.Close();

            sr1 = File.OpenText("course.txt");
            sr2 = File.OpenText("course_fk.txt");
            sw = File.CreateText("course.sql");
            sw.WriteLine("USE de_tests;");
            sw.WriteLine("INSERT INTO course (name, specode) VALUES");
            name = sr1.ReadLine();
            code = sr2.ReadLine();
            // Same pairing and terminator rule as the specialization loop, with course_fk.txt
            // supplying each specode.
            while (name != null)
            {
                string line = "('" + Escape(name) + "', '" + Escape(code) + "')";
                name = sr1.ReadLine();
                code = sr2.ReadLine();
                line += name == null ? ";" : ",";
                sw.WriteLine(line);
            }

            sw.Close();
            sr1.Close();
            sr2.Close();
        }
    }
}
