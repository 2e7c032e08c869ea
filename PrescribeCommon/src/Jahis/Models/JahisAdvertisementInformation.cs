/*
 * Holds one information entry that belongs to a JahisDispense. The parent reference is left out of
 * JSON by JsonIgnore, while assigning it copies the parent's RowNo into JahisDispensingRowNo so
 * the foreign key follows the link. The parameterless constructor chains to the one taking a
 * parent with null, so each instance gets a fresh Guid, an empty Information string and a foreign
 * key of 0.
 */
using Newtonsoft.Json;
using System;

namespace PrescribeCommon.Jahis.Models
{
    [Serializable]
    public class JahisAdvertisementInformation
    {
        /// <summary>
        ///     親JahisDispense
        /// </summary>
        private JahisDispense jahisDispense;

        /// <summary>
        ///     コンストラクタ、規定値を設定する場合は当メソッドを変更する
        /// </summary>
        public JahisAdvertisementInformation() : this(null) { }

        /// <summary>
        ///     一意のID、GUIDを定義している
        /// </summary>
        public Guid Guid = Guid.NewGuid();

        /// <summary>
        ///     案内内容
        /// </summary>
        public string Information { get; set; } = string.Empty;

        /// <summary>
        ///     コンストラクターに親情報を応じて、参照を設定
        /// </summary>
        /// <param name="parentObj">親JahisDispenseオブジェクト</param>
        public JahisAdvertisementInformation(JahisDispense parentObj)
        {
            // Goes through the property setter rather than the field, so the foreign key is set
            // together with the reference.
            this.JahisDispense = parentObj;
        }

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
                // A null parent resets the key to 0. Otherwise the key takes the parent's RowNo at
                // the moment of assignment, so a later change to that RowNo is not picked up until
                // the parent is assigned again.
                JahisDispensingRowNo = (value == null) ? 0 : this.jahisDispense.RowNo;
            }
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
        ///     案内区分
        /// </summary>
        public JahisAdvertisementInformationType AdvertisementType { get; set; }

        /// <summary>
        ///     署名
        /// </summary>
        public JahisAuthor Author { get; set; }
    }
}
