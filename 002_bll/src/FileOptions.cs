/*
 * Loads the keyword list from KeyWords.txt in the program directory into a static list shared by
 * all callers.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace bll
{
    /// <summary>
    /// 程序目录下的文件
    /// </summary>
    public class FileOptions
    {
        /// <summary>
        /// 读出的关键字
        /// </summary>
        public static List<string> KeyWords = new List<string>();

        /// <summary>
        /// 读取程序目录下 KeyWords.txt 的关键字，一行一个；没有文件时为空
        /// </summary>
        public void ReadKeyWords()
        {
            List<string> words = new List<string>();
            try
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KeyWords.txt");
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file))
                    {
                        // Blank lines are dropped, and each kept line is stored trimmed.
                        if (line.Trim().Length > 0)
                        {
                            words.Add(line.Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new LoginCheck().WriteLog("FileOptions.ReadKeyWords()=>Exception:" + ex.Message);
            }
            // The list is replaced in one assignment after reading, so readers never see it half
            // filled. A missing file or a failed read leaves it empty.
            KeyWords = words;
        }
    }
}
