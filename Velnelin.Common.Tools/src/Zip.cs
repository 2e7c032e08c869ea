/*
 * Uses System.IO.Compression to zip a directory, add one or more files to a zip archive, and
 * extract an archive into a directory. Adding files opens the archive in update mode and creates
 * it if it is absent, so repeated calls and the list overload append entries to the same archive.
 * Extraction rejects any entry whose resolved path falls outside the target directory and
 * overwrites files that already exist there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Velnelin.Common.Tools
{
    public class Zip
    {
        /// <summary>
        /// ディレクトリをzip圧縮する
        /// </summary>
        /// <param name="fromDir">圧縮元ディレクトリ</param>
        /// <param name="zipFile">圧縮先ファイル</param>
        /// <remarks>既にzipファイルが存在すると例外が発生する</remarks>
        public static void CompressFromDirectory(string fromDir, string zipFile)
        {
            ZipFile.CreateFromDirectory(fromDir, zipFile);
        }

        /// <summary>
        /// ファイルをzip圧縮する
        /// </summary>
        /// <param name="fromFile">圧縮元ファイル</param>
        /// <param name="zipFile">圧縮先ファイル</param>
        /// <param name="level">圧縮レベル(デフォルトはOptimal)</param>
        public static void CompressFromFile(string fromFile, string zipFile, CompressionLevel level = CompressionLevel.Optimal)
        {
            string fileName = FileManager.GetFileName(fromFile);

            // OpenOrCreate with ZipArchiveMode.Update adds the new entry to an existing archive
            // instead of replacing it; CreateEntry adds a further entry even when one with the
            // same name already exists.
            using (FileStream fs = new FileStream(fromFile, FileMode.Open, FileAccess.Read))
            using (FileStream zipFs = new FileStream(zipFile, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            using (ZipArchive zipFw = new ZipArchive(zipFs, ZipArchiveMode.Update, true))
            using (BinaryWriter bWriter = new BinaryWriter(zipFw.CreateEntry(fileName, level).Open()))
            {
                // Copies in 1 KB chunks until Read returns 0 at end of file; the entry stream
                // compresses the data as it is written.
                byte[] buffer = new byte[1024];

                for (; ; )
                {
                    int readSize = fs.Read(buffer, 0, buffer.Length);
                    if (readSize == 0)
                    {
                        break;
                    }
                    bWriter.Write(buffer, 0, readSize);
                }
            }
        }

        /// <summary>
        /// 複数ファイルをzip圧縮する
        /// </summary>
        /// <param name="fromFileList">圧縮元ファイル</param>
        /// <param name="zipFile">圧縮先ファイル</param>
        /// <param name="level">圧縮レベル(デフォルトはOptimal)</param>
        public static void CompressFromFile(List<string> fromFileList, string zipFile, CompressionLevel level = CompressionLevel.Optimal)
        {
            // Each file reopens and rewrites the archive in turn, so a failure partway leaves the
            // earlier files already added.
            foreach (string fromFile in fromFileList)
            {
                Zip.CompressFromFile(fromFile, zipFile, level);
            }
        }

        /// <summary>
        /// zipを解凍する
        /// </summary>
        /// <param name="zipFile">解凍元</param>
        /// <param name="toDir">解凍先ターゲットディレクトリ</param>
        public static void DeCompress(string zipFile, string toDir)
        {
            // Appending "." and resolving gives the canonical target directory, which then gets a
            // trailing separator so that e.g. a sibling such as "out2" cannot pass a prefix check
            // against "out".
            var baseDir = Path.GetFullPath(CommonLogic.AddYen(toDir) + ".");
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                baseDir += Path.DirectorySeparatorChar;
            }

            using (var zipArchive = ZipFile.OpenRead(zipFile))
            {
                foreach (var entry in zipArchive.Entries)
                {
                    var path = CommonLogic.AddYen(toDir) + entry.FullName;
                    // Entries with ".." segments or absolute paths resolve outside baseDir and are
                    // rejected before anything is written; the comparison ignores case.
                    if (!Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Zip entry is outside the target directory: " + entry.FullName);
                    }
                    DirectoryManager.CreateDirectory(DirectoryManager.GetDirectoryName(path));
                    // An empty Name marks a directory entry, which has no file content to extract.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        continue;
                    }
                    // Passing true overwrites any existing file at the target path.
                    entry.ExtractToFile(path, true);
                }
            }
        }

        /// <summary>
        /// ファイル名のみ取得
        /// </summary>
        /// <param name="fileFullPath">ファイルフルパス</param>
        /// <returns>ファイル名</returns>
        private static string GetFileName(string fileFullPath)
        {
            return new FileInfo(fileFullPath).Name;
        }
    }
}
