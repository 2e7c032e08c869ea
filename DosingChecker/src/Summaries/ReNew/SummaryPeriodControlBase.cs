/*
 * Provides the shared frame for period-based summaries: a top condition strip with from and to
 * date pickers, a range label and a show button, plus a fill panel below where subclasses place
 * their result view. In monthly mode the pickers show year and month with up-down buttons, and
 * only the from picker is visible. Pressing show runs ReFlesh, which disables the strip and shows
 * progress around the subclass's LoadAsync. It logs and shows any exception and re-enables the
 * strip afterward. Subclasses read FromDate, ToDate, CurrentFacility and Repository inside
 * LoadAsync.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Share;
using Velnelin.Common.Tools;
using WebService.Rest.Repository;

namespace DosingChecker.Summaries.ReNew
{
    /// <summary>
    /// 期間を指定して表示するサマリーの共通部分
    /// 上部に期間と表示ボタン、その下に集計結果を置く
    /// </summary>
    public abstract class SummaryPeriodControlBase : UserControl, ISummaryControl
    {
        private readonly Panel _conditionPanel = new Panel();
        private readonly DateTimePicker _fromDateTimePicker = new DateTimePicker();
        private readonly Label _rangeLabel = new Label();
        private readonly DateTimePicker _toDateTimePicker = new DateTimePicker();
        private readonly Button _showButton = new Button();

        /// <summary>集計結果を置く領域</summary>
        protected readonly Panel ResultPanel = new Panel();

        /// <summary>サマリーのリポジトリ</summary>
        protected readonly ISummaryRestRepository Repository;

        /// <param name="isMonthly">月単位の期間にする</param>
        protected SummaryPeriodControlBase(bool isMonthly)
        {
            // Every subclass's requests go through this repository, built with a behavior bound to
            // this control.
            Repository = new SummaryRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            var font = new Font("MS UI Gothic", 12F);
            foreach (var picker in new[] { _fromDateTimePicker, _toDateTimePicker })
            {
                picker.Font = font;
                picker.Size = new Size(isMonthly ? 110 : 160, 23);
                if (isMonthly)
                {
                    picker.Format = DateTimePickerFormat.Custom;
                    picker.CustomFormat = "yyyy/MM";
                    picker.ShowUpDown = true;
                }
            }
            _fromDateTimePicker.Location = new Point(8, 10);
            _rangeLabel.AutoSize = true;
            _rangeLabel.Font = font;
            _rangeLabel.Text = "～";
            // The range label sits 6 pixels right of the from picker, and the to picker starts 30
            // pixels past the label's left edge.
            _rangeLabel.Location = new Point(_fromDateTimePicker.Right + 6, 14);
            _toDateTimePicker.Location = new Point(_rangeLabel.Left + 30, 10);
            _showButton.Font = font;
            _showButton.Text = "表示";
            _showButton.Size = new Size(90, 32);
            _showButton.Location = new Point(_toDateTimePicker.Right + 12, 6);
            _showButton.UseVisualStyleBackColor = true;
            // The click handler awaits ReFlesh, which handles exceptions from LoadAsync itself.
            _showButton.Click += async (sender, e) => await ReFlesh();

            // 月単位のサマリーは1か月分のみ
            _rangeLabel.Visible = _toDateTimePicker.Visible = !isMonthly;
            if (isMonthly)
            {
                // With the to picker hidden, the button moves to 12 pixels right of the from
                // picker so no gap is left.
                _showButton.Left = _fromDateTimePicker.Right + 12;
            }

            _conditionPanel.Controls.AddRange(new Control[] { _fromDateTimePicker, _rangeLabel, _toDateTimePicker, _showButton });
            _conditionPanel.Dock = DockStyle.Top;
            _conditionPanel.Height = 44;
            ResultPanel.Dock = DockStyle.Fill;
            // Controls added later are docked first, so the condition panel added after
            // ResultPanel takes the top 44 pixels and ResultPanel fills the rest.
            Controls.Add(ResultPanel);
            Controls.Add(_conditionPanel);
            Dock = DockStyle.Fill;

            var today = DateTime.Today;
            // Example: on the 15th of a month, monthly mode starts at the 1st of that month, and
            // daily mode starts 6 days back, giving a 7-day range that ends today.
            _fromDateTimePicker.Value = isMonthly ? new DateTime(today.Year, today.Month, 1) : today.AddDays(-6);
            _toDateTimePicker.Value = today;
        }

        public IFacilitySelector CurrentFacility { get; set; }

        public abstract SummaryKind Kind { get; }

        public DateTime FromDate
        {
            // The time of day is dropped; in monthly mode the day part is whatever the picker
            // holds, so monthly subclasses use only Year and Month.
            get => _fromDateTimePicker.Value.Date;
            set => _fromDateTimePicker.Value = value;
        }

        public DateTime ToDate
        {
            get => _toDateTimePicker.Value.Date;
            set => _toDateTimePicker.Value = value;
        }

        public IContentProgress Progress { get; set; }

        public async Task ReFlesh()
        {
            try
            {
                // Progress is optional; without it, only the condition strip is disabled during
                // the load.
                Progress?.VisibleProgress();
                _conditionPanel.Enabled = false;
                await LoadAsync();
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod());
                MsgBox.Error(this, ex.Message);
            }
            finally
            {
                // The strip is re-enabled even after a failure, so the show button can be pressed
                // again.
                _conditionPanel.Enabled = true;
                Progress?.HiddenProgress();
            }
        }

        /// <summary>
        /// 集計結果を読み込んで表示する
        /// </summary>
        protected abstract Task LoadAsync();

        public abstract bool ExportCsv(string filePath, Encoding encoding);

        public abstract bool CopyToClipBoard(Encoding encoding);
    }
}
