using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Prescribe.Config;
using PrescribeCommon;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Models;
using WebService.Rest.Repository;

namespace Prescribe.JahisLite.View.Register.SubView
{
    /// <summary>
    /// 登録済み薬情(お薬手帳)を1件読み込んで表示する画面
    /// </summary>
    public class JahisLiteBookViewerDialog : BaseClass
    {
        protected override string ThisName => "薬情表示";

        private readonly Guid _facilityId;
        private readonly long _jahisInfoRowNo;
        private readonly long _residentRowNo;
        private readonly JahisLiteBookViewerControl _bookViewer = new JahisLiteBookViewerControl { Dock = DockStyle.Fill };

        public JahisLiteBookViewerDialog(Guid facilityId, long jahisInfoRowNo, long residentRowNo)
        {
            _facilityId = facilityId;
            _jahisInfoRowNo = jahisInfoRowNo;
            _residentRowNo = residentRowNo;

            Text = "薬情表示";
            ClientSize = new System.Drawing.Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(_bookViewer);
            Load += JahisLiteBookViewerDialog_Load;
            Shown += JahisLiteBookViewerDialog_Shown;
        }

        private void JahisLiteBookViewerDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        private async void JahisLiteBookViewerDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                progress?.VisibleToProcessing();

                var repository = new JahisLiteRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
                var r = await repository.BookLoadAsync(_facilityId, _residentRowNo, _jahisInfoRowNo, CancellationToken.None);
                if (!r.IsSuccessfulStatusCode)
                {
                    Close();
                    return;
                }

                var ji = JsonNetHelper.FromJson<JahisInfo>(r.Result.DataJson);
                JahisConverter.MapToObjectReferences(ji);
                _bookViewer.SetData(ji);
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog("薬情報の表示処理に失敗しました。");
                Close();
            }
            finally
            {
                progress?.InVisible();
            }
        }
    }
}
