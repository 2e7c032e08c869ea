/*
 * Path and folder helpers built on FileInfo, DirectoryInfo and Directory: splitting a path into
 * its folder and its last name, creating folders on demand, and pruning date-named subfolders down
 * to a given number.
 */
namespace Velnelin.Common.Tools
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class DirectoryManager
    {
        /// <summary>
        /// フルパスからディレクトリ名を取得する
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetDirectoryName(string fileName)
        {
            var fileInfo = new FileInfo(fileName);

            // FileInfo resolves a relative path against the current directory, so the result is an
            // absolute folder path.
            return fileInfo.DirectoryName;
        }

        /// <summary>
        /// フルパスから最下層のディレクトリのディレクトリ名を取得する
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetBottomLayerDirectoryName(string fileName)
        {
            var fileInfo = new FileInfo(fileName);

            // Returns the last path segment, whatever it is: "C:\a\b" gives "b", while a path with
            // a trailing backslash gives an empty string.
            return fileInfo.Name;
        }

        /// <summary>
        /// フォルダを作成する(再起も可)
        /// </summary>
        /// <param name="dir"></param>
        public static void CreateDirectory(string dir)
        {
            if (!Directory.Exists(dir))
            {
                // Creates every missing folder along the path in one call.
                Directory.CreateDirectory(dir);
            }
        }

        /// <summary>
        /// フォルダ以下のデータを指定数まで削除
        /// フォルダ名は yyyy-MM-dd のみ対応
        /// </summary>
        public static void DeleteOldDirectory(string dir, int count)
        {
            var dirList = new List<string>();
            var di = new DirectoryInfo(dir);
            var fileList = di.GetDirectories();

            // 指定したファイル名のフォルダのみ取得
            for (int i = 0; i < fileList.Length; ++i)
            {
                DateTime dt;
                // Only subfolders whose name parses as a date once a midnight time is appended
                // become candidates; other folders are never deleted.
                if (DateTime.TryParse(fileList[i].Name + " 00:00:00", out dt))
                {
                    dirList.Add(fileList[i].FullName);
                }
            }

            // 対象が指定数以下なら処理しない
            if (dirList.Count < count)
            {
                return;
            }

            // 日時でソート
            var sc = StringComparer.OrdinalIgnoreCase;
            dirList.Sort(sc);
            // Because yyyy-MM-dd is zero-padded, the names sort oldest first; with seven dated
            // folders and count 5, the two earliest are deleted along with all their contents.
            while (dirList.Count > count)
            {
                Directory.Delete(dirList[0], true);
                dirList.RemoveAt(0);
            }
        }
    }
}
