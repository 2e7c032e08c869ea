/*
 * Carries one drug's data-mart detail to the detail viewer. The data-mart form fills it from the
 * service response, parsing IsGeneric and ExistGeneric to 0 when they are missing or not numeric,
 * and decoding the image from base64.
 */
using System.Drawing;

namespace Prescribe.DataMart.Models
{
    /// <summary>
    /// データマートから取得した薬情報の表示内容
    /// </summary>
    public class DrugInfoViewModel
    {
        public int Result { get; set; }

        public string YjCode { get; set; }

        public string DrugName { get; set; }

        public string DrugCommonName { get; set; }

        public string DrugMaker { get; set; }

        public string DrugSimpleEffects { get; set; }

        public string DrugEffects { get; set; }

        public string DrugAdverseReaction { get; set; }

        public string DrugEffectsExplanation { get; set; }

        public string DrugAttention { get; set; }

        public string TransitionalMeasuresDate { get; set; }

        /// <summary>
        /// 先発品(0)・後発品(1)
        /// </summary>
        public int IsGeneric { get; set; }

        /// <summary>
        /// 後発品あり(1)・なし(0)
        /// </summary>
        public int ExistGeneric { get; set; }

        public string GenericCode { get; set; }

        public string SameDrugCode { get; set; }

        public int PrimaryFlag { get; set; }

        /// <summary>
        /// Kept as the service sent it, alongside the decoded DrugImage.
        /// </summary>
        public string DrugImageUrl { get; set; }

        /// <summary>
        /// Null when the response carried no base64 image data.
        /// </summary>
        public Image DrugImage { get; set; }
    }
}
