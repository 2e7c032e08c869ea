/*
 * Turns XML text into DataSet objects and gathers staff and job-type definitions from a dialog.
 * LoadStaffByXml shows the dialog and passes each of its two XML strings through DataSetFromXml.
 * It reports success only when both strings produced a DataSet.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DosingChecker.Fds
{
    public static class FdsHelper
    {
        /// <summary>
        /// XMLで返すモードか否か
        /// false:基金桁数拡張しないデータ・Mlに単位が加算された画面上で利用不能な取得データ
        /// true:基金桁数拡張対応したDataTableのXMLデータ→DataSet変換後のToString
        /// </summary>
        public static bool ReadXmlMode => Common.Parameters.GetInstance().param.FdsReadXmlMode;

        /// <summary>
        /// 文字列形式のXMLを DataSetクラスに変換
        /// </summary>
        /// <param name="xml"></param>
        public static DataSet DataSetFromXml(string xml)
        {
            // Null or empty text yields null rather than an empty DataSet, and LoadStaffByXml
            // counts that as not loaded.
            if (string.IsNullOrEmpty(xml)) { return null; }
            var data = new DataSet();
            using (var reader = new StringReader(xml))
            {
                // ReadSchema applies any inline schema in the text, so the tables and column types
                // come from the XML itself.
                data.ReadXml(reader, XmlReadMode.ReadSchema);
            }
            return data;
        }

        /// <summary>
        /// XMLを入出力して連携に利用する従事者情報などをデータセットで返す
        /// </summary>
        /// <param name="win32Window"></param>
        /// <returns></returns>
        public static (bool, DataSet, DataSet) LoadStaffByXml(IWin32Window win32Window)
        {
            DataSet staffDef = null;
            DataSet jobDef = null;

            using (var dialog = new XmlStaffDialog())
            {
                if (dialog.ShowDialog(win32Window) == DialogResult.OK)
                {
                    //職種
                    jobDef = DataSetFromXml(dialog.JobXml);
                    //従事者
                    staffDef = DataSetFromXml(dialog.StaffXml);
                }
            }

            // Cancelling the dialog, or either XML being empty, leaves a null and makes the flag
            // false.
            var load = staffDef != null && jobDef != null;

            return (load, staffDef, jobDef);
        }

    }
}
