/*
 * Copies a text file line by line into another file, replacing every occurrence of one string with
 * another, as set through the constructor and carried out by save.
 */
using System;
using System.IO;
namespace Backup
{
    public class Replace
    {
        private string matchWord = "";
        private string replacement = "";
        private string originFile = "";
        private string destFile = "";
        public Replace(string matchWord, string replacement, string originFile, string destFile)
        {
            this.matchWord = matchWord;
            this.replacement = replacement;
            this.originFile = originFile;
            this.destFile = destFile;
        }
        public void save()
        {
            // Opening the destination with StreamWriter creates the file or overwrites an existing
            // one.
            using (StreamReader reader = new StreamReader(originFile))
            using (StreamWriter writer = new StreamWriter(destFile))
            {
                string buffer = "";
                while ((buffer = reader.ReadLine()) != null)
                {
                    // String.Replace throws on an empty search string, so an empty matchWord
                    // copies the lines unchanged. For example, "a" to "o" turns "banana" into
                    // "bonono".
                    if (!matchWord.Equals(""))
                    {
                        buffer = buffer.Replace(matchWord, replacement);
                    }
                    // WriteLine appends the environment newline, so the copy gets uniform line
                    // endings and a terminated last line.
                    writer.WriteLine(buffer);
                }
            }
        }
    }
}
