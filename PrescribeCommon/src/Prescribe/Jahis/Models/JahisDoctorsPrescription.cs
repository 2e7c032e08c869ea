/*
 * Serializable prescription entry under a JahisDispense, holding a full name, a department, an
 * author and a list of JahisRp entries. The parent link is kept out of JSON by JsonIgnore, and its
 * setter copies the parent's RowNo into JahisDispensingRowNo, or 0 for null. The parameterless
 * constructor chains to the one taking a parent with null, so every instance starts with a new
 * Guid, empty strings and an empty JahisRp list.
 */
#nullable enable

using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using PrescribeCommon.Jahis.Models;

namespace Prescribe.Jahis.Models
{
    /// <summary>
    ///     Ｌ/Ｇ処方情報
    /// </summary>
    [Serializable]
    public class JahisDoctorsPrescription
    {
        /// <summary>
        /// Backing field for JahisDispense; assign through the property so that
        /// JahisDispensingRowNo stays in step with the reference.
        /// </summary>
        private JahisDispense jahisDispense;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JahisDoctorsPrescription() : this(null) { }

        /// <summary>
        ///     一意のＧＵＩＤを保持している
        /// </summary>
        public Guid Guid = Guid.NewGuid();

        /// <summary>
        /// 完全氏名（姓名セパレータ１個以上の半角スペースで区切ってフルネームを取り扱う事を示します）
        /// </summary>
        public string FullName { get; set; } = string.Empty;
        /// <summary>
        /// 連絡先等に関する所属部署名を表記する
        /// </summary>
        public string Department { get; set; } = string.Empty;


        /// <summary>
        ///     Rp情報
        /// </summary>
        public virtual System.Collections.Generic.IList<JahisRp> JahisRp { get; set; } = new System.Collections.Generic.List<JahisRp>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parentObj"></param>
        public JahisDoctorsPrescription(JahisDispense parentObj)
        {
            // Uses the property so that even a null parent sets the foreign key, to 0.
            this.JahisDispense = parentObj;
        }

        /// <summary>
        ///     RowNo
        /// </summary>
        public long RowNo { get; set; }

        /// <summary>
        ///     ＪＡＨＩＳ調剤情報外部キー
        /// </summary>
        public long JahisDispensingRowNo { get; set; }

        /// <summary>
        ///     配置順
        /// </summary>
        public int SequenceNo { get; set; }

        /// <summary>
        ///     署名
        /// </summary>
        public JahisAuthor Author { get; set; }

        /// <summary>
        ///     親・ＪＡＨＩＳ調剤情報
        /// </summary>
        [JsonIgnore]
        public virtual JahisDispense JahisDispense
        {
            get { return this.jahisDispense; }
            set
            {
                this.jahisDispense = value;
                // The key is copied once at assignment; if the parent's RowNo is set later, for
                // example after the parent is saved, the parent must be assigned again to refresh
                // the key.
                JahisDispensingRowNo = (value == null) ? 0 : this.jahisDispense.RowNo;
            }
        }
    }
}
