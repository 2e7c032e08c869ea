/*
 * Exercises the dosing results screen, its dialogs, the daily plan, the summaries and the reason
 * settings through their own WinForms code, against the data of BffStandInFixture, which the
 * Screens collection shares. Controls are wrapped by ScreensTests.Screen and reached through
 * reflection. Invoke calls non-public async methods by name, Find locates controls by name, and
 * OnLoad, OnShown and OnClick are raised directly because no form is shown. Test subclasses at the
 * end replace message and confirmation dialogs, collecting warnings or answering yes, so flows run
 * without a user. Search builds one default condition that each test alters, and reads the grid
 * rows' tags back as result items. Tests that change data prove it by a later search or load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Contents;
using DosingChecker.Controls;
using DosingChecker.Summaries.ReNew;
using DosingChecker.SubView;
using Velnelin.Fukuyakkun.V1.Shared.ResultSearch;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Xunit;
using Condition = DosingChecker.Controls.DosingResultSearchConditionNewControl.DosingResultSearchNewCondition;
using ResultItem = WebService.Rest.Dto.LegacySearchResponseDto.LegacySearchResponseItem;

namespace Tests
{
    /// <summary>
    /// 服薬実績一覧 (search, sort, confirm and approval, reasons, logs, read QR), 服薬予定日別's refused
    /// save, サマリー情報 and the reason masters of the settings screen, through their own code
    /// against the BFF stand-in's December 2026 plans and results.
    /// </summary>
    [Collection("Screens")]
    public class ResultsScreenTests : IDisposable
    {
        /// <summary>
        /// The fixture's facility; searches, confirmations and summaries run on it.
        /// </summary>
        private static readonly Guid Sakura = BffStandInFixture.FacilityId;
        /// <summary>
        /// A second facility, used by the reason-settings test and present in the all-facility
        /// error log.
        /// </summary>
        private static readonly Guid Himawari = new Guid("fa000000-0000-0000-0000-000000000002");

        public ResultsScreenTests(BffStandInFixture fixture)
        {
            // Runs in the constructor, so the fixture is prepared before every test of this class.
            fixture.UseStandIn();
            // The program writes its log from the start; the screens log as they load.
            Velnelin.Common.Tools.LogOutput.GetInstance().Init(Path.Combine(Path.GetTempPath(), "ResultsScreenTests"), 1);
            // With AutoInstall off, creating controls does not install a WinForms synchronization
            // context on the test thread, so awaits resume on the thread pool instead of waiting
            // for a message loop that never runs; Dispose restores the default.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public void Dispose()
        {
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        [Theory]
        [InlineData("group", new long[] { 11, 12, 17, 18, 23, 24 })]
        [InlineData("takingPoint", new long[] { 10, 16, 22 })]
        [InlineData("resident", new long[] { 7, 8, 13, 14, 19, 20 })]
        [InlineData("staff", new long[] { 9, 10, 15, 16, 21, 22 })]
        [InlineData("approved", new long[] { 7, 10 })]
        [InlineData("notConfirmed", new long[] { 8, 18, 23 })]
        [InlineData("resultNg", new long[] { 16, 23 })]
        [InlineData("notResult", new long[] { 8, 18 })]
        public async Task Search_FindsWhatEachConditionNames(string condition, long[] expected)
        {
            // Each case changes one field of the default search; row numbers are sorted before
            // comparison, so only the set found matters.
            var rows = await Search(await OpenResults(), c =>
            {
                switch (condition)
                {
                    case "group": c.SelectGroupRowNo = 2; break;
                    case "takingPoint": c.SelectTimeKindRowNoes = new long[] { 2 }; break;
                    case "resident": c.ResidentId = new Guid("2e000000-0000-0000-0000-000000000101"); break;
                    case "staff": c.StaffId = new Guid("5f000000-0000-0000-0000-000000000103"); break;
                    case "approved": c.SelectStatusIndex = Const.StatusKind.Type.Approval.Id; break;
                    case "notConfirmed": c.SelectStatusIndex = Const.StatusKind.Type.NonConfirm.Id; break;
                    case "resultNg": c.SelectResultIndex = DosingResultSearchConditionNewControl.DosingResultKindSearchFilter.Type.Ng.Id; break;
                    case "notResult": c.SelectResultIndex = DosingResultSearchConditionNewControl.DosingResultKindSearchFilter.Type.NotResult.Id; break;
                }
            });
            Assert.Equal(expected, rows.Select(r => r.DosingRowNo).OrderBy(n => n));
        }

        [Fact]
        public async Task Search_SortKindsOfTheDialog_PutTheNewestFirst()
        {
            var screen = await OpenResults();
            var byResult = await Search(screen, c => c.SortKind = DosingResultSearchSortKind.ResultAt);
            // Newest result first puts the latest three at the front. The two rows without a
            // result, the same ones the notResult case finds, come last at positions 16 and 17 of
            // the 18 rows.
            Assert.Equal(new long[] { 24, 23, 20 }, byResult.Take(3).Select(r => r.DosingRowNo));
            Assert.Equal(new long[] { 18, 8 }, byResult.Skip(16).Select(r => r.DosingRowNo));

            var byPlan = await Search(screen, c => c.SortKind = DosingResultSearchSortKind.PlanAtThenResident);
            // Distinct keeps first-seen order, so this checks that the three plan days run newest
            // first.
            Assert.Equal(new[] { "2026/12/12", "2026/12/11", "2026/12/10" }, byPlan.Select(r => r.PlanDateDisplay).Distinct());
            Assert.Equal(new[] { "中村 一郎", "小林 ハル", "加藤 正夫" }, byPlan.Take(6).Select(r => r.PlanResidentFullName).Distinct());
        }

        [Fact]
        public async Task Search_PlanAtThenResultAt_OrdersADayByResultTime_WithEachStaffsJob()
        {
            // One day sorted by plan, then result time; each row's job name comes from the staff
            // of its result, and the last row has none.
            var rows = await Search(await OpenResults(), c => { c.SortKind = DosingResultSearchSortKind.PlanAtThenResultAt; c.StartDate = c.EndDate = new DateTime(2026, 12, 13); });
            Assert.Equal(new long[] { 25, 28, 26, 29, 27, 30 }, rows.Select(r => r.DosingRowNo));
            Assert.Equal(new[] { "看護師", "介護職", "介護職", "介護職", "介護職", null }, rows.Select(r => r.JobName));
        }

        [Fact]
        public async Task ConfirmAndApproval_WithAndWithoutStaff_AreSeenInTheNextSearch()
        {
            var screen = await OpenResults();
            // Calls the screen's non-public confirmation without a staff account, which checks the
            // typed secret before confirming rows 25 and 26.
            Task<bool> ConfirmBySecret(string secret) => Invoke<bool>(screen, "SetConfirmFlagNonStaffAccountAsync", ConfirmDialog.Mode.Confirm, Sakura, new long[] { 25, 26 }, secret);

            // A wrong secret fails, and the screen's warning is captured by TestResults instead of
            // being shown.
            Assert.False(await ConfirmBySecret("9999"));
            Assert.Contains("暗証番号が正しくありません。", ((TestResults)screen).Messages);
            // The secret with surrounding spaces is accepted, so it is compared after trimming.
            Assert.True(await ConfirmBySecret(" 2222 "));
            var repository = new PlanRepository();
            // Approval and cancellation go straight through the repository with a staff account.
            Assert.True((await repository.SaveApprovalWithStaffAsync(Sakura, new long[] { 25 }, CancellationToken.None)).IsSuccessfulStatusCode);
            Assert.True((await repository.CancelConfirmWithStaffAsync(Sakura, new long[] { 26 }, CancellationToken.None)).IsSuccessfulStatusCode);

            var rows = await Search(screen, c => c.StartDate = c.EndDate = new DateTime(2026, 12, 13));
            var approved = rows.Single(r => r.DosingRowNo == 25);
            // Row 25 keeps its confirming staff, gains the approving one and can no longer be
            // cancelled; row 26 is back to unconfirmed.
            Assert.Equal(("佐藤 健一", "山田 花子", "承認済"), (approved.ConfirmStaffFullName, approved.ApprovalStaffFullName, approved.ConfirmStatusDisplay));
            Assert.False(approved.CanConfirmCancel);
            Assert.Equal("未確認", rows.Single(r => r.DosingRowNo == 26).ConfirmStatusDisplay);
            // An approved result can't lose its confirmation.
            Assert.False((await repository.CancelConfirmWithStaffAsync(Sakura, new long[] { 25 }, CancellationToken.None)).IsSuccessfulStatusCode);
        }

        [Fact]
        public async Task ReasonAllocation_SingleAndBulk_StoreTheReasonAndRemarks()
        {
            // One row with remarks, then two rows through the many-resident path with none; the
            // search over both days then shows the stored reasons.
            await AllocateReason(new long[] { 30 }, "睡眠中", "声かけで起きず", false);
            await AllocateReason(new long[] { 34, 35 }, "外出", null, true);

            var rows = await Search(await OpenResults(), c => { c.StartDate = new DateTime(2026, 12, 13); c.EndDate = new DateTime(2026, 12, 14); });
            Assert.Equal(("睡眠中", "声かけで起きず"), rows.Where(r => r.DosingRowNo == 30).Select(r => (r.ReasonName, r.Remarks)).Single());
            Assert.Equal(new[] { "外出", "外出" }, rows.Where(r => r.DosingRowNo == 34 || r.DosingRowNo == 35).Select(r => r.ReasonName));
        }

        [Fact]
        public async Task StopErrorLogs_OfTheFacility_OrOfAll_NewestFirst()
        {
            async Task<string[]> Logs(Guid? facilityId)
            {
                // A null facility asks for every facility's logs.
                using (var dialog = new DosingStopErrorLogsDialog(facilityId))
                {
                    // Loads through the dialog's non-public refresh, then reads the rows from its
                    // private bindingSource.
                    Assert.True(await Invoke<bool>(dialog, "ReFleshAsync"));
                    var source = (BindingSource)typeof(DosingStopErrorLogsDialog).GetField("bindingSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    // Each log becomes facility, kind and resident joined by spaces; a log without
                    // a resident ends in a space.
                    return ((IEnumerable<DosingStopErrorLogsDialog.BindModel>)source.DataSource).Select(x => $"{x.FacilityName} {x.ResultErrorKind} {x.ResidentName}").ToArray();
                }
            }

            Assert.Equal(new[] { "さくら苑 入居者未登録 ", "さくら苑 人違い 加藤 正夫" }, await Logs(Sakura));
            // For the all-facility list only the first word, the facility name, is compared.
            Assert.Equal(new[] { "ひまわり荘", "さくら苑", "さくら苑" }, (await Logs(null)).Select(x => x.Split(' ')[0]));
        }

        [Fact]
        public async Task ReadQr_ShowsWhatWasReadForTheResult()
        {
            using (var dialog = new DosingResultDiagnosticsNewDialog(Sakura, new Guid("d0000000-0000-0000-0000-000000001023")))
            {
                // The dialog is never shown, so OnShown is raised directly to start loading.
                typeof(Form).GetMethod("OnShown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { EventArgs.Empty });
                var medication = Find<TextBox>(dialog, "medicationResidentTextBox");
                // Waits up to 200 × 50 ms, ten seconds, until the medication resident is filled
                // and the dialog is enabled again.
                for (var i = 0; i < 200 && (medication.Text.Length == 0 || !dialog.Enabled); i++) await Task.Delay(50);
                // The read QR text is shown as it was read, beside the planned and medication
                // residents.
                Assert.Equal(("加藤 正夫", "中村 一郎", "P001,M01,20261212,03"), (Find<TextBox>(dialog, "planResidentTextBox").Text, medication.Text, Find<TextBox>(dialog, "medicationQrTextBox").Text));
            }
        }

        [Fact]
        public async Task DailyPlan_RefusesToUntickAPlanThatHasAResult()
        {
            var messages = new List<string>();
            var screen = new ScreensTests.Screen<DailyDosingResults>(s => new TestDailyPlan(s, messages)).Control;
            // The date is set before activation so the grid loads that day's plans.
            Find<DateTimePicker>(screen, "planDatePicker").Value = new DateTime(2026, 12, 14);
            await screen.ActiveAsync(Sakura);
            var grid = Find<DataGridView>(screen, "planGrid");
            // Unticking the first plan's first timing asks save to remove it; the message
            // collected says a taken plan cannot be deleted.
            grid.Rows[0].Cells["Timing1"].Value = false;
            await ((TestDailyPlan)screen).Save();

            Assert.Equal(new[] { "服用済みの予定は削除できません。" }, messages);
            await screen.ActiveAsync(Sakura);
            // Reloading shows the tick still set, so nothing was removed.
            Assert.Equal(true, Find<DataGridView>(screen, "planGrid").Rows[0].Cells["Timing1"].Value);
        }

        [Fact]
        public async Task Summaries_CountThePlansAndResults_AndExportThem()
        {
            var facility = new Facility();
            // Sets facility and period, refreshes, writes the CSV to a temp file, reads it back
            // and deletes the file; ExportCsv must report success.
            async Task<string[]> Export(SummaryPeriodControlBase summary, DateTime from, DateTime to)
            {
                summary.CurrentFacility = facility;
                summary.FromDate = from;
                summary.ToDate = to;
                await summary.ReFlesh();
                var path = Path.GetTempFileName();
                Assert.True(summary.ExportCsv(path, Encoding.UTF8));
                var lines = File.ReadAllLines(path);
                File.Delete(path);
                return lines;
            }
            DateTime Dec(int day) => new DateTime(2026, 12, day);

            // For the plan counts only the last line, the facility total, is compared.
            var plans = await Export(new UmtCustomPlanResidentCountSummaryControl(), Dec(10), Dec(12));
            Assert.Equal(",さくら苑 合計,,6,3,6,3,0,0,※各用法の合計が表示されます。", plans.Last());
            var daily = await Export(new DailyTakeTimingDosingResultCountSummaryControl(), Dec(10), Dec(12));
            // Header and total row of the daily counts: 18 planned doses split into 16 taken, 2
            // not taken with a reason and 0 without, and the 16 taken split into 14 normal and 2
            // other.
            Assert.Equal(new[] { "No,施設名,服薬予定日,予定入居者数,延べ予定数,服薬済,服薬無・理由有,服薬無・理由無,理由無割合(%),正常,正常以外,入居者間違い,日付間違い,時間範囲外", ",合計,,3,18,16,2,0,0,14,2,1,0,1" }, new[] { daily.First(), daily.Last() });
            // Monthly summaries are given one day as both ends; the facility row is found by its
            // first field and columns 4, 8 and 9 are compared.
            var byFacility = (await Export(new MonthlyDosingResultFacilitySummaryControl(), Dec(1), Dec(1))).Select(l => l.Split(',')).ToArray();
            Assert.Equal(new[] { "23", "20", "3" }, byFacility.Single(x => x[0] == "さくら苑").Where((x, i) => i == 4 || i == 8 || i == 9));
            var byStaff = (await Export(new MonthlyDosingResultStaffSummaryControl(), Dec(1), Dec(1))).Select(l => l.Split(',')).ToArray();
            // The staff row is found by its third field, and the three fields after it are
            // compared.
            Assert.Equal(new[] { "7", "6", "1" }, byStaff.Single(x => x[2] == "佐藤 健一").Skip(3).Take(3));
        }

        [Fact]
        public async Task ReasonMasters_AddMoveAndRemove_AreOfferedByTheAllocation()
        {
            var screen = new ScreensTests.Screen<SettingsControl>(s => new TestSettings(s)).Control;
            await screen.ActiveAsync(Himawari);
            var list = Find<ListBox>(screen, "reasonListBox");
            var test = (TestSettings)screen;
            // The new reason is appended as the third item; moving it up one puts it before the
            // former second, and removing the first leaves the two expected.
            await test.Add("通院");
            list.SelectedIndex = 2;
            await test.Move(-1);
            list.SelectedIndex = 0;
            await test.Remove();

            // Reads what the reason allocation offers, ordered by Order, to check the master
            // changes reached it.
            var offered = await new PlanRepository().ReasonAllocationInitializeAsync(Himawari, CancellationToken.None);
            Assert.Equal(new[] { "通院", "外泊" }, offered.Result.Items.OrderBy(x => x.Order).Select(x => x.Name));
        }

        #region the screens and dialogs as their user answers them
        private static async Task<DosingResultsNewApiControl> OpenResults()
        {
            // The control is never on a shown form, so OnLoad is raised by reflection before
            // ActiveAsync loads the facility.
            var screen = new ScreensTests.Screen<DosingResultsNewApiControl>(s => new TestResults(s)).Control;
            typeof(UserControl).GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { EventArgs.Empty });
            await screen.ActiveAsync(Sakura);
            return screen;
        }

        /// <summary>The screen's search on さくら苑 from 12/10 to 12/12, all statuses, newest result first, with what set changes.</summary>
        private static async Task<ResultItem[]> Search(DosingResultsNewApiControl screen, Action<Condition> set)
        {
            // Defaults: the Sakura facility over three days, every status and result kind, no
            // taking-point filter, newest result first, grouped by facility with residents by room
            // then name.
            var condition = new Condition
            {
                StartDate = new DateTime(2026, 12, 10),
                EndDate = new DateTime(2026, 12, 12),
                FacilityId = new[] { Sakura },
                SelectStatusIndex = Const.StatusKind.Type.All.Id,
                SelectResultIndex = DosingResultSearchConditionNewControl.DosingResultKindSearchFilter.Type.All.Id,
                SelectTimeKindRowNoes = Array.Empty<long>(),
                SortKind = DosingResultSearchSortKind.ResultAt,
                IsSortFacilityGrouping = true,
                SortResidentKind = DosingResultSearchSortResidentKind.RoomThenName,
            };
            set(condition);
            // Calls the screen's own non-public Search, then reads each grid row's Tag, which
            // holds the result item it shows.
            await Invoke<object>(screen, "Search", condition);
            return Find<DataGridView>(screen, "dataGridView").Rows.Cast<DataGridViewRow>().Select(r => (ResultItem)r.Tag).ToArray();
        }

        /// <summary>ReasonAllocationDialog's reasons loaded for the rows, the reason chosen, the remarks typed and 保存 clicked.</summary>
        private static async Task AllocateReason(long[] dosingRowNoes, string reason, string remarks, bool manyResident)
        {
            // TestReasonAllocation answers any yes/no prompt with yes.
            using (var dialog = new TestReasonAllocation(dosingRowNoes, manyResident))
            {
                Assert.True(await Invoke<bool>(dialog, "InitializeReasonComboBoxAsync"));
                // The reason combo's list, as choosing an item moves it.
                var reasons = (BindingSource)typeof(ReasonAllocationDialog).GetField("reasonBindingSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                // Setting the position selects the reason the way choosing it in the combo would.
                reasons.Position = reasons.Cast<ReasonAllocationDialog.ReasonBindModel>().ToList().FindIndex(x => x.Name == reason);
                Find<TextBox>(dialog, "remarksTextBox").Text = remarks;
                // OnClick is raised directly since the dialog is not shown; the save runs
                // asynchronously, so the loop waits up to ten seconds for DialogResult OK.
                typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<Button>(dialog, "SaveButton"), new object[] { EventArgs.Empty });
                for (var i = 0; i < 200 && dialog.DialogResult != DialogResult.OK; i++) await Task.Delay(50);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        private static async Task<T> Invoke<T>(object target, string method, params object[] args)
        {
            // Walks up base types until one declares the non-public instance method, so methods of
            // the screen's base classes are found from the test subclasses.
            var type = target.GetType();
            while (type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) == null) type = type.BaseType;
            var task = (Task)type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Invoke(target, args);
            await task;
            // A method returning a plain Task yields default, which callers take as object.
            return task is Task<T> result ? result.Result : default(T);
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all nested controls; Single requires the name to occur exactly once.
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Facility selection for the summaries, fixed to the Sakura facility with area and
        /// facility codes of 1.
        /// </summary>
        private sealed class Facility : IFacilitySelector
        {
            public int AreaCode => 1;

            public int FacilityCode => 1;

            public Guid FacilityId => Sakura;
        }

        /// <summary>
        /// Collects warnings instead of showing a dialog, so tests can read Messages.
        /// </summary>
        private sealed class TestResults : DosingResultsNewApiControl
        {
            /// <summary>
            /// The screen wrapper is passed for both base constructor arguments.
            /// </summary>
            public TestResults(ScreensTests.Screen<DosingResultsNewApiControl> s) : base(s, s) { }
            public List<string> Messages { get; } = new List<string>();
            protected override void ShowWarningDialog(string message) => Messages.Add(message);
        }

        private sealed class TestReasonAllocation : ReasonAllocationDialog
        {
            /// <summary>
            /// Opens on the Sakura facility for the given rows; the remaining arguments are null or
            /// empty.
            /// </summary>
            public TestReasonAllocation(long[] dosingRowNoes, bool manyResident) : base(Sakura, dosingRowNoes, null, string.Empty, null, manyResident) { }
            /// <summary>
            /// Returning false means the answer was not No, so the dialog carries on as if Yes were
            /// chosen.
            /// </summary>
            protected override bool ShowYesNoDialogIsNo(string message) => false;
        }

        private sealed class TestDailyPlan : DailyDosingResults
        {
            private readonly List<string> _messages;
            /// <summary>
            /// Collects warnings into the list the test holds and accepts OK/Cancel prompts; Save
            /// exposes the protected SaveAsync.
            /// </summary>
            public TestDailyPlan(ScreensTests.Screen<DailyDosingResults> s, List<string> messages) : base(s, s) { _messages = messages; }
            public Task Save() => SaveAsync();
            protected override bool ShowOkCancelDialog(string message) => true;
            protected override void ShowWarningDialog(string message) => _messages.Add(message);
        }

        private sealed class TestSettings : SettingsControl
        {
            /// <summary>
            /// Exposes the protected reason add, move and remove methods and accepts every
            /// confirmation.
            /// </summary>
            public TestSettings(ScreensTests.Screen<SettingsControl> s) : base(s, s) { }
            public Task Add(string name) => AddReasonAsync(name);
            public Task Move(int offset) => MoveReasonAsync(offset);
            public Task Remove() => RemoveReasonAsync();
            protected override bool ShowOkCancelDialog(string message) => true;
        }
        #endregion
    }
}
