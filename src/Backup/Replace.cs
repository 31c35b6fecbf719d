using System;
using System.IO;
namespace Backup
{
    public class Replace
    {
        private string matchWorld = "";
        private string replacement = "";
        private string originFile = "";
        private string destFile = "";
        public Replace(string matchWorld, string replacement, string originFile, string destFile)
        {
            this.matchWorld = matchWorld;
            this.replacement = replacement;
            this.originFile = originFile;
            this.destFile = destFile;
        }
        public void save()
        {
            using (StreamReader reader = new StreamReader(originFile))
            using (StreamWriter writer = new StreamWriter(destFile))
            {
                string buffer = "";
                while ((buffer = reader.ReadLine()) != null)
                {
                    if (!matchWorld.Equals(""))
                    {
                        buffer = buffer.Replace(matchWorld, replacement);
                    }
                    writer.WriteLine(buffer);
                }
            }
        }
    }
}
