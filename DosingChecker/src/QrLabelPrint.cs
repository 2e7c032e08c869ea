/*
 * Prints QR-code labels on a label printer through MLComponent over USB. The static *AndConfirm
 * methods ask the user to confirm with the label count, create a printer object, and call
 * PrintMedicine or PrintPeople. Each print method opens the port with its layout file, fills named
 * fields and outputs one label per item, waiting for the printer between labels. Clean then waits
 * once more and closes the port. The mlComponent field is the state shared by Init, the print
 * loops, PrinterReadyWait and Clean.
 */
using System.Collections.Generic;
using SATO.MLComponent;
using Common;
using System;
using System.Windows.Forms;

namespace DosingChecker
{
    public class QrLabelPrint : BaseClass
    {
        /// <summary>
        /// Layout file names are passed to MLComponent.LayoutFile; the field names set while
        /// printing must exist in these layouts.
        /// </summary>
        const string TEMPLATE_FILE_MEDICINE_NAME = "Layout.mllayx";

        const string TEMPLATE_FILE_PEOPLE_NAME = "People.mllayx";

        protected override string ThisName => "QRラベル印刷";

        /// <summary>
        /// Created by Init(string) at the start of each job and set back to null by Clean.
        /// </summary>
        MLComponent mlComponent;

        public QrLabelPrint()
        {
            Init();
        }

        //薬ラベル印刷
        public void PrintMedicine(List<QrPrintDataClass> list)
        {
            try
            {
                this.Init(TEMPLATE_FILE_MEDICINE_NAME);

                // 内容
                var isCut = param.param.EnableLabelPrintCut;
                // Every label is output with MultiCut 0 except possibly the last. With cutting
                // enabled and three labels, only index 2 gets MultiCut 1.
                this.mlComponent.MultiCut = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    QrPrintDataClass v = list[i];
                    this.mlComponent.SetPrnDataField("発行枚数", "1");
                    this.mlComponent.SetPrnDataField("氏名", v.name);

                    // Tonpuku items and items whose date is DateTime.MaxValue get a format made
                    // only of literals, so dashes print in place of the date.
                    if (!v.isTonpuku && v.date != DateTime.MaxValue)
                    {
                        this.mlComponent.SetPrnDataField("日付", v.date.ToString("yyyy年MM月dd日"));
                    }
                    else
                    {
                        this.mlComponent.SetPrnDataField("日付", v.date.ToString("----年--月--日"));
                    }

                    this.mlComponent.SetPrnDataField("服用時点", v.dosingKindName);
                    this.mlComponent.SetPrnDataField("QR", v.qrData);

                    if (isCut && i == list.Count-1)
                    {
                        this.mlComponent.MultiCut = 1;
                    }
                    // 印刷
                    int ret = this.mlComponent.Output();

                    // A non-zero return stops the remaining labels, and the finally block still
                    // closes the port.
                    if (ret != 0)
                    {
                        LogError(string.Format("プリンターへの印刷要求に失敗しました。 Ret[{0}]", ret));
                        return;
                    }

                    Application.DoEvents();

                    // Blocks until the printer reports ready before the next label is sent.
                    this.PrinterReadyWait();
                }
            }
            finally
            {
                Clean();
            }
        }

        //ご利用者ラベル印刷
        public void PrintPeople(List<QrPrintDataClass> list)
        {

            try
            {
                this.Init(TEMPLATE_FILE_PEOPLE_NAME);

                // 内容
                var isCut = param.param.EnableLabelPrintCut;
                // Same cut rule and loop as PrintMedicine, but with the room number in place of
                // the date and dosing-time fields.
                this.mlComponent.MultiCut = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    QrPrintDataClass v = list[i];
                    this.mlComponent.SetPrnDataField("発行枚数", "1");
                    this.mlComponent.SetPrnDataField("氏名", v.name);
                    this.mlComponent.SetPrnDataField("部屋番号", v.roomNo);
                    this.mlComponent.SetPrnDataField("QR", v.qrData);

                    if (isCut && i == list.Count - 1)
                    {
                        this.mlComponent.MultiCut = 1;
                    }
                    // 印刷
                    int ret = this.mlComponent.Output();

                    if (ret != 0)
                    {
                        LogError(string.Format("プリンターへの印刷要求に失敗しました。 Ret[{0}]", ret));
                        return;
                    }

                    Application.DoEvents();

                    this.PrinterReadyWait();
                }
            }
            finally
            {
                this.Clean();
            }
        }

        private void Init(string fileName)
        {
            // ラベルプリンタへ接続
            this.mlComponent = new MLComponent
            {
                Setting = "USB:",
                Timeout = 3,
                Protocol = Protocols.ML_PROT_XML,
                LayoutFile = fileName,
            };

            // A non-zero return code is raised as an exception that carries the code.
            var ret = this.mlComponent.OpenPort(1);
            if (ret != 0)
            {
                throw new Exception(string.Format("ラベルプリンタへの接続に失敗しました。 Ret[{0}]", ret));
            }
            this.mlComponent.MultiCut = 0;
            this.mlComponent.EjectCut = true;
        }

        private void Clean()
        {
            // The null check means a second call does nothing.
            if (this.mlComponent != null)
            {
                this.PrinterReadyWait();
                this.mlComponent.ClosePort();
                this.mlComponent = null;
            }
        }

        private void PrinterReadyWait()
        {
            // Driver, ODV and file settings skip status polling; with the "USB:" setting from
            // Init, polling always happens. Setting must be at least four characters long.
            var subStr = mlComponent.Setting.Substring(0, 4);
            if (subStr != "DRV:" && subStr != "ODV:" && subStr != "FILE")
            {
                string ARMOut = "";
                // Polls until the status equals one of these two values. The loop has no timeout
                // of its own, and any failed GetStatus call throws.
                while (ARMOut != "A000000" && ARMOut != "B000000")
                {
                    int ret = this.mlComponent.GetStatus(ref ARMOut);

                    if (ret != 0)
                    {
                        throw new Exception(string.Format("プリンタステータス取得 応答がありません Ret[{0}]", ret));
                    }

                    // Keeps the seven characters starting at index 2 of the raw reply, which must
                    // therefore be at least nine characters long.
                    ARMOut = ARMOut.Substring(2, 7);
                    Application.DoEvents();
                }
            }
        }

        public static bool PrintPeopleAndConfirm(string labelKindStr, List<QrPrintDataClass> list)
        {
            // Returns false only when the user cancels. After printing it returns true even if
            // Output failed and was only logged; exceptions reach the caller.
            if(!PrintConfirmInternal(labelKindStr, list.Count))
            {
                return false;
            }

            var printer = new QrLabelPrint();
            printer.PrintPeople(list);

            return true;
        }

        public static bool PrintMedicineAndConfirm(string labelKindStr, List<QrPrintDataClass> list)
        {
            if (!PrintConfirmInternal(labelKindStr, list.Count))
            {
                return false;
            }

            var printer = new QrLabelPrint();
            printer.PrintMedicine(list);

            return true;
        }

        private static bool PrintConfirmInternal(string labelKindStr, int count)
        {
            // Any result other than OK, including closing the box, counts as a cancel.
            if (MessageBox.Show(string.Format("選択されている{0}のQRコードを印字します。\n宜しいですか？ [{1}]枚", labelKindStr, count),
                "確認", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) != DialogResult.OK)
            {
                return false;
            }

            return true;
        }
    }
}
