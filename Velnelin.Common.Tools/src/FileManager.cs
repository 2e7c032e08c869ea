/*
 * File listing and pruning helpers. DeleteOldFile picks the files whose names match a regular
 * expression, sorts them by the matched text and deletes from the smallest until only count
 * remain. GetFileList returns the names of the top-level files in a folder, and
 * GetFileList_FullPass returns them joined to the folder path through CommonLogic.AddYen.
 */
namespace Velnelin.Common.Tools
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;

    public class FileManager
    {
        /// <summary>
        /// フルパスからファイル名を取得する
        /// </summary>
        /// <param name="fileFullPass"></param>
        /// <returns></returns>
        public static string GetFileName(string fileFullPass)
        {
            var fileInfo = new FileInfo(fileFullPass);

            // The name part after the last separator.
            return fileInfo.Name;
        }

        /// <summary>
        /// フォルダ以下のファイルを指定数まで削除
        /// </summary>
        public static void DeleteOldFile(string dir, string pattern, int count)
        {
            var dList = new List<FileData>();
            var di = new DirectoryInfo(dir);
            var fileList = di.GetFiles();

            // 指定したファイル名のみ取得
            for(int i = 0; i < fileList.Length; ++i)
            {
                // Only the first match in each name is used as the sort key; files without a match
                // are left alone.
                var matchList = Regex.Matches(fileList[i].Name, pattern);
                if (matchList.Count >= 1)
                {
                    dList.Add(new FileData(fileList[i].FullName, matchList[0].Value));
                }
            }

            // 対象が指定数以下なら処理しない
            if (dList.Count < count)
            {
                return;
            }

            // 日時でソート
            dList.Sort((a, b) => { return string.CompareOrdinal(a.date, b.date); });
            // Keys compare ordinally as text, so the matched part must be fixed-width for text
            // order to equal date order: with pattern \d+, "a10.log" sorts before "a3.log" and is
            // deleted first. With seven matching files and count 5, the two smallest keys are
            // deleted.
            while (dList.Count > count)
            {
                File.Delete(dList[0].fullPath);
                dList.RemoveAt(0);
            }
        }

        /// <summary>
        /// 指定したディレクトリ内のファイル名一覧を取得する
        /// </summary>
        /// <param name="dir">対象ディレクトリ</param>
        public static string[] GetFileList(string dir)
        {
            List<string> fileNameList = new List<string>();

            var di = new DirectoryInfo(dir);
            // Lists only the files directly inside dir, not subfolders or their contents.
            var fileInfoList = di.GetFiles();
            foreach (var fileName in fileInfoList)
            {
                fileNameList.Add(fileName.Name);
            }

            return fileNameList.ToArray();
        }

        /// <summary>
        /// 指定したディレクトリ内のファイル一覧を取得し
        /// フルパスの配列を返します
        /// </summary>
        /// <param name="dir">対象ディレクトリ</param>
        public static string[] GetFileList_FullPass(string dir)
        {
            List<string> fileNameList = new List<string>();

            var di = new DirectoryInfo(dir);
            var fileInfoList = di.GetFiles();
            foreach (var fileName in fileInfoList)
            {
                // The path is built from dir as given, so a relative dir gives relative paths; dir
                // must be non-empty because AddYen reads its last character.
                fileNameList.Add(CommonLogic.AddYen(dir) + fileName.Name);
            }

            return fileNameList.ToArray();
        }

        /// <summary>
        /// ファイル情報格納用クラス
        /// </summary>
        private class FileData
        {
            public readonly string fullPath;
            /// <summary>
            /// The text matched by the pattern, used as the sort key rather than a parsed date.
            /// </summary>
            public readonly string date;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="path">パス</param>
            /// <param name="dt">ファイルに記載されている日時</param>
            public FileData(string path, string dt)
            {
                this.fullPath = path;
                this.date = dt;
            }
        }
    }
}
