/*
 * Drives the taking-point list, its create, code and CSV dialogs, the timing groups form, the
 * pharmacy screen's facility allocations and the latest-status, compare and plan-pending dialogs.
 * It does this by calling their private handlers through reflection against the fixture's server,
 * then checks what was stored by reopening a screen or asking a repository. Click swaps in a
 * counting SynchronizationContext so an async void handler can be awaited to its end. Answer runs
 * a Windows Forms timer inside a modal loop to play the user at a dialog that a handler opens. The
 * nested subclasses override the screens' dialog hooks so confirmations are accepted and notices
 * land in _messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DosingChecker;
using DosingChecker.Contents;
using DosingChecker.Controls.TakingPointRegistered;
using DosingChecker.Share;
using DosingChecker.SubView;
using DosingChecker.SubView.Proofit;
using DosingChecker.SubView.TimingAllocations;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 服薬時間設定 (DosingTimeKindControl and its dialogs), 薬局設定's facility allocations and the
    /// PROOFIT linkage, through their own code against the BFF stand-in. What a test changes is of
    /// facility 2 (ひまわり荘) where it can be, so the other screens' tests of facility 1 keep their data.
    /// </summary>
    [Collection("Screens")]
    public class TakingPointScreenTests : IDisposable
    {
        /// <summary>
        /// Facility 2's rows are the ones the tests change; Pharmacy2 and Machine11 are the
        /// pharmacy and machine its taking-point codes are checked against, which is why stored
        /// summaries read "[M11]".
        /// </summary>
        private static readonly Guid Facility1 = BffStandInFixture.FacilityId;
        private static readonly Guid Facility2 = new Guid("fa000000-0000-0000-0000-000000000002");
        private static readonly Guid Pharmacy2 = new Guid("9a000000-0000-0000-0000-000000000002");
        private static readonly Guid Machine11 = new Guid("9b000000-0000-0000-0000-000000000003");

        /// <summary>
        /// xUnit builds a new class instance for each test, so this list holds only the current
        /// test's notices. That is what lets assertions use Single() or compare the whole list. The
        /// subclasses receive this same list through their constructors.
        /// </summary>
        private readonly List<string> _messages = new List<string>();

        public TakingPointScreenTests(BffStandInFixture fixture)
        {
            // Called before any screen is built, so whatever the fixture sets up is in place for
            // every test in the class.
            fixture.UseStandIn();
            // With auto-install off, creating a control does not replace the thread's
            // SynchronizationContext with a WindowsFormsSynchronizationContext. The Pending
            // context that Click sets therefore stays current while a handler builds its controls.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public void Dispose()
        {
            // Restores the default for the test classes that run after this one in the same
            // collection.
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        [Fact]
        public async Task TakingPointList_CountsMachinesAndCodes_AndSavesAnEditedRow()
        {
            var screen = await OpenTakingPoints(Facility2);
            var row = Rows(screen).Single(x => x.TakeTimingName == "朝食後");
            // The summary is the four-digit code followed by the machine code in brackets; one
            // machine and one code allocation give the counts (1, 1).
            Assert.Equal((1, 1, "0001[M11]", "朝"), (row.MachineCount, row.CodeAllocationCount, row.DosingKindSummary, row.TimingName));

            // The grid is bound to these row objects, so changing the row stands in for editing
            // the cell before Update reads it.
            row.BarColor = Color.FromArgb(-65536);
            await Click(screen, "Button_Update_Click");
            Assert.Equal("情報が変更されました.", Rows(screen).Single(x => x.TakeTimingName == "朝食後").Message);

            // A freshly opened screen reloads from the server, so this checks the stored colour
            // rather than the edited row; ToArgb gives back the same int that was set.
            Assert.Equal(-65536, Rows(await OpenTakingPoints(Facility2)).Single(x => x.TakeTimingName == "朝食後").BarColor.ToArgb());
        }

        [Fact]
        public async Task Create_ThroughThePharmacyKindAndInputControls_StoresTheTakingPointWithItsCode()
        {
            // The subclass swallows the info dialog that would otherwise block the save with a
            // modal box.
            var dialog = new TestTakingPointRegisteredDialog(Facility2);
            await Click(dialog, "TakingPointRegisteredDialog_Load");
            var select = All<TakingPointRegisteredSelectControl>(dialog).Single();
            Find<ComboBox>(select, "pharmacyComboBox").SelectedIndex = 1;
            // Picking the interval kind is what makes the created row read IsTimeSet false with an
            // IntervalHour.
            await Click(select, "IntervalButton_Click");

            var input = All<TakingPointRegisteredInputParentControl>(dialog).Single();
            Find<TextBox>(input, "nameTextBox").Text = "疼痛時";
            Find<NumericUpDown>(input, "intervalNumericUpDown").Value = 6;
            var codes = Find<DataGridView>(input, "codeGrid");
            // The code is typed as "30" and comes back as "0030", padded to four digits, as the
            // assertion below shows.
            codes.Rows[0].Cells["codeColumn"].Value = "30";
            codes.Rows[0].Cells["aliasColumn"].Value = "痛";
            await Click(dialog, "SaveButton_Click");

            // NewId is read from the dialog after its save, so the lookup finds exactly the row
            // this test made.
            var created = Rows(await OpenTakingPoints(Facility2)).Single(x => x.Id == dialog.NewId);
            Assert.Equal(("疼痛時", false, (int?)6, "0030[M11]"), (created.TakeTimingName, created.IsTimeSet, created.IntervalHour, created.DosingKindSummary));
        }

        [Fact]
        public async Task TimeRangeShortCut_PicksTheCreateInputsHoursAroundAMiddleTime()
        {
            var input = new TakingPointRegisteredInputParentControl();
            var pharmacy = new TakingPointRegisteredDialog.PharmacyItem { Id = Pharmacy2, Name = "ひまわり薬局", Machines = new TakingPointRegisteredDialog.MachineItem[0] };
            // The control is built on its own, without the registration dialog, and its pharmacy
            // has no machines.
            input.Initialize(Facility2, true, pharmacy, new[] { new TakingPointRegisteredDialog.TimingItem() }, false);
            Find<TextBox>(input, "nameTextBox").Text = "間食";

            // The user picks 15:00 in the middle times, then the one-hour range.
            Answer<TimeRangeShortCutMedianDialog>(d =>
            {
                // The cell arguments are (column 0, row 9) in the middle-time grid and (column 0,
                // row 1) in the range grid; per the comment above, these are 15:00 and one hour.
                Call(d, "fromGrid_CellClick", null, new DataGridViewCellEventArgs(0, 9));
                Call(d, "toGrid_CellClick", null, new DataGridViewCellEventArgs(0, 1));
                return true;
            });
            // Answer must be registered before the click, because the handler shows the dialog
            // modally and does not return until it is answered.
            await Click(input, "TimeRangeShortCutButton_Click");

            var data = input.GetInputData();
            // Worked: a one-hour range around 15:00 puts half an hour on each side, so 15:00 −
            // 0:30 = 14:30 and 15:00 + 0:30 = 15:30.
            Assert.Equal((new TimeSpan(14, 30, 0), new TimeSpan(15, 30, 0)), (data.From.Value, data.To.Value));
        }

        [Fact]
        public async Task Remove_TakesTheConfirmCode_AndKeepsATakingPointThatPlansUse()
        {
            var repository = new PharmacyMasterRepository();
            // The test creates its own interval taking point with no codes, so one row exists that
            // nothing else uses and it can be removed.
            var created = await repository.TakeTimingMastersCreateAsync(Facility2, new TakingPointMasterCreateRestInDto
            {
                PharmacyId = Pharmacy2, Name = "削除用", Kind = DosingTimeSettingKind.IntervalSet, Interval = 4, Visible = true,
                Codes = new TakingPointMasterCreateRestInDto.TakeTimingMasterCreateCodeRestItem[0],
            }, CancellationToken.None);
            var screen = await OpenTakingPoints(Facility2);
            Answer<SecretConfirmDialog>(EnterTheConfirmCode);

            // 朝食後 has plans, so the server refuses and nothing is removed.
            Rows(screen).Single(x => x.TakeTimingName == "朝食後").IsSelect = true;
            // Both rows are removed in one request. The refusal over 朝食後 must leave this created
            // row in place too, which the check below confirms.
            Rows(screen).Single(x => x.Id == created.Result.NewId).IsSelect = true;
            await Click(screen, "Button_Delete_Click");
            Assert.Contains("服用時点[朝食後]は服薬予定で使用されているため削除できません。", _messages.Single());
            Assert.Contains(Rows(await OpenTakingPoints(Facility2)), x => x.Id == created.Result.NewId);

            // A new screen is opened because the first Answer's timer disposed itself after
            // answering; a second Answer is registered for the second confirm dialog.
            screen = await OpenTakingPoints(Facility2);
            Rows(screen).Single(x => x.Id == created.Result.NewId).IsSelect = true;
            Answer<SecretConfirmDialog>(EnterTheConfirmCode);
            await Click(screen, "Button_Delete_Click");
            // The same screen is read without reopening, so this also shows that the screen
            // reloads its rows after a delete.
            Assert.DoesNotContain(Rows(screen), x => x.Id == created.Result.NewId);
        }

        [Fact]
        public async Task CodeDialogs_AllocateChangeAndDeallocateACodeOfAMachine()
        {
            var takingPoint = Rows(await OpenTakingPoints(Facility2)).Single(x => x.TakeTimingName == "夕食後");
            var config = new TakingPointAllocationConfig { FacilityId = Facility2, TakingPointId = takingPoint.Id, TakingPointName = "夕食後", PharmacyId = Pharmacy2, PharmacyCode = "P002", PharmacyName = "ひまわり薬局", ManyCodeSupportFuture = true };
            var machines = new[] { new TakingPointAllocationV2CodeInputDialog.MachineMasterItem { Id = Machine11, Code = "M11", Text = "M11" } };
            var allocations = new[] { new TakingPointAllocationV2CodeInputDialog.MachineAllocationItem { Id = Machine11, MachineCode = "M11", TakingPointCode = "0003" } };

            var input = new TestCodeInputDialog(this, machines, allocations, config);
            await Click(input, "TakingPointAllocationV2CodeInputDialog_Load");
            Get<ComboBox>(input, "machineComboBox").SelectedIndex = 0;
            // "0003" is already among the machine's allocations passed in, so the save is refused
            // with a warning and nothing is stored.
            Get<TextBox>(input, "codeTextBox").Text = "0003";
            await Click(input, "SaveButton_Click");
            Assert.Equal("選択した分包機に対して既に同じ服用時点コードが登録されています.", _messages.Single());
            Get<TextBox>(input, "codeTextBox").Text = "33";
            Get<TextBox>(input, "aliasNameTextBox").Text = "夜";
            await Click(input, "SaveButton_Click");
            // The list is sorted before comparison, so "33" stored as "0033" sits after the
            // existing "0003".
            Assert.Equal(new[] { "0003", "0033" }, await Codes(takingPoint.Id));

            // Each dialog is given the code it works on ("0033", then "0034"), so the steps must
            // run in this order against what the previous one stored.
            var modified = new TakingPointAllocationV2CodeModifiedDialog(config, Machine11, "M11", "0033", "夜");
            await Click(modified, "TakingPointAllocationV2CodeModifiedDialog_Load");
            Get<TextBox>(modified, "codeTextBox").Text = "0034";
            await Click(modified, "SaveButton_Click");
            Assert.Equal(new[] { "0003", "0034" }, await Codes(takingPoint.Id));

            var remove = new TakingPointAllocationV2CodeRemoveDialog(config, Machine11, "M11", "0034");
            await Click(remove, "RemoveButton_Click");
            Assert.Equal(new[] { "0003" }, await Codes(takingPoint.Id));
        }

        private static async Task<string[]> Codes(Guid takingPointId)
        {
            // Reads the allocations straight from the repository rather than from a screen, and
            // sorts the codes so the assertions don't depend on the server's order.
            var result = await new PharmacyMasterRepository().TakingPointCodeSettingsAllocationsAsync(Facility2, takingPointId, Pharmacy2, CancellationToken.None);
            return result.Result.Allocations.Select(x => x.Code).OrderBy(x => x).ToArray();
        }

        [Fact]
        public async Task Csv_AnExportedFileWithAnAddedRowImportsBack()
        {
            // A unique temp path per run, so the export never reads a file left by another test.
            var path = Path.Combine(Path.GetTempPath(), "takingpoints" + Guid.NewGuid().ToString("N") + ".csv");
            var export = new TestCsvExportDialog(Facility2);
            Get<TextBox>(export, "savePathTextBox").Text = path;
            await Click(export, "ExportButton_Click");
            // The file is read with code page 932; the Japanese text in the assertion only matches
            // if the export wrote in that encoding.
            var lines = File.ReadAllLines(path, Encoding.GetEncoding(932));
            Assert.Contains(lines, x => x.StartsWith("P002,0001,朝食後,0,M11,07:00,09:00,,1,1,"));

            // The added line copies the exported layout, with a new code 0040 and a name no other
            // row has, and is appended in the same encoding so the import reads it back.
            File.AppendAllLines(path, new[] { "P002,0040,昼食前,0,M11,11:00,12:00,,5,1,-23296" }, Encoding.GetEncoding(932));
            var import = new TestCsvImportDialog(Facility2);
            Get<TextBox>(import, "csvPathTextBox").Text = path;
            await Click(import, "ImportButton_Click");
            // DialogResult OK is the dialog's sign that the import went through.
            Assert.Equal(DialogResult.OK, import.DialogResult);

            var added = Rows(await OpenTakingPoints(Facility2)).Single(x => x.TakeTimingName == "昼食前");
            Assert.Equal(("11:00", "12:00", "0040[M11]"), (added.TimeFrom, added.TimeTo, added.DosingKindSummary));
        }

        [Fact]
        public async Task PharmacyFilter_TheSelectDialogsPharmacyNarrowsTheList()
        {
            var screen = await OpenTakingPoints(Facility1);
            Assert.Contains(Rows(screen), x => x.PharmacyCode == "P001");
            Answer<PharmacyMasterSelectCommonDialog>(d =>
            {
                var rows = Get<BindingSource>(d, "bindingSource");
                // Returning false until the list holds at least three pharmacies makes the timer
                // wait for the dialog to finish loading and try again on a later tick.
                if (rows.Count < 3) return false;
                rows.Position = rows.Cast<PharmacyMasterSelectCommonDialog.BindModel>().ToList().FindIndex(x => x.PharmacyName == "ひまわり薬局");
                // CommitInternal is the dialog's own commit of the current row, so the screen
                // receives the pharmacy as if the user had chosen it.
                Call(d, "CommitInternal");
                return true;
            });
            await Click(screen, "PharmacySelectButton_Click");

            Assert.Equal("ひまわり薬局", Find<TextBox>(screen, "PharmacyFilterTextBox").Text);
            // The filter field shows the chosen pharmacy, and facility 1 has no taking points of
            // it, so the list is empty.
            Assert.Empty(Rows(screen));
        }

        [Fact]
        public async Task GroupSettings_CreateATiming_AndAllocateATakingPointToIt()
        {
            var form = new TimingAllocationsForm(new ShortFacility { FacilityId = Facility2, FacilityName = "ひまわり荘" });
            await Click(form, "TimingAllocationsForm_Shown");
            var timings = Get<BindingSource>(form, "timingBindingSource");
            // Facility 2 starts with two timings; NewButton adds the third from the name and the
            // two pickers.
            Assert.Equal(2, timings.Count);
            Get<TextBox>(form, "nameTextBox").Text = "昼";
            Get<DateTimePicker>(form, "fromDateTimePicker").Value = DateTime.Today.AddHours(11);
            Get<DateTimePicker>(form, "toDateTimePicker").Value = DateTime.Today.AddHours(14);
            await Click(form, "NewButton_Click");
            Assert.Equal(3, timings.Count);

            // _allocations is a private field; Get walks the form's type chain to reach it.
            var allocations = Get<System.ComponentModel.BindingList<TimingAllocationsForm.AllocationBindModel>>(form, "_allocations");
            // Setting TimingName on the bound model is what Save sends, and the taking-point list
            // then shows it as that row's TimingName.
            allocations.Single(x => x.TakingPointName == "夕食後").TimingName = "昼";
            await Click(form, "SaveButton_Click");

            Assert.Equal("昼", Rows(await OpenTakingPoints(Facility2)).Single(x => x.TakeTimingName == "夕食後").TimingName);
        }

        [Fact]
        public async Task PharmacyControl_FacilityAllocations_SaveAFilter_AndKeepAFacilityWithTheTakingPoints()
        {
            var screen = new TestPharmacyControl(this);
            await screen.ActiveAsync(Facility1);
            await screen.Select(Pharmacy2);
            var grid = Find<DataGridView>(screen, "facilityGrid");
            // The first facility row reads its name followed by two flags, as loaded for
            // Pharmacy2.
            Assert.Equal(new object[] { "さくら苑", true, false }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

            grid.Rows[0].Cells["ResidentFilterColumn"].Value = true;
            // Two edits go in one save: turning on a filter for row 0, and taking the allocation
            // away from row 1, which still has this pharmacy's taking points.
            grid.Rows[1].Cells["IsAllocationColumn"].Value = false;
            // What the screen logs is kept with the notices: a refusal logs no completion.
            var log = Velnelin.Common.Tools.LogOutput.GetInstance();
            // The log must be initialised before the screen writes to it. Its LogWriteEvent is
            // then tapped so logged lines count alongside the shown warnings.
            log.Init(Path.Combine(Path.GetTempPath(), "TakingPointScreenTestsLog"), 1);
            Velnelin.Common.Tools.LogOutput.LogWriteEventDelegate logged = (dt, kind, msg) => _messages.Add(msg);
            log.LogWriteEvent += logged;
            await screen.SaveAllocations();
            // Unsubscribing keeps later log writes, which go to a shared instance, out of this
            // test's list.
            log.LogWriteEvent -= logged;

            // Single() proves the refusal is the only line: no completion was logged.
            Assert.Equal("施設[ひまわり荘]には薬局[ひまわり薬局]の服用時点があるため、割当を解除できません。", _messages.Single());
            // The filter edit is kept while the refused allocation reads true again.
            Assert.Equal(new object[] { true, true }, new[] { grid.Rows[0].Cells["ResidentFilterColumn"].Value, grid.Rows[1].Cells["IsAllocationColumn"].Value });
        }

        [Fact]
        public async Task Proofit_LatestStatusListsEachMachine_AndACodeAllocationLeavesTheCompare()
        {
            var latest = new ProofitTakeTimingLatestStatusListDialog(Facility1);
            await Click(latest, "ProofitTakeTimingLatestStatusListDialog_Shown");
            var machines = Get<BindingSource>(latest, "bindingSource");
            Assert.Equal(2, machines.Count);
            // The item of machine PF-1002 carries the ids the compare dialog needs.
            var item = machines.Cast<ProofitTakeTimingLatestStatusListDialog.BindModel>().Single(x => x.IdentCode == "PF-1002").Item;

            var compare = new ProofitTakeTimingCompareDialog(Facility1, item.ProcessingId, item.TakeTimingReceiveId, item.TakeTimingMasterPharmacyCode, item.IdentCode);
            await Click(compare, "ProofitTakeTimingCompareDialog_Load");
            var rows = Get<BindingSource>(compare, "bindingSource");
            Assert.Equal(ProofitTakeTimingCompareDialog.CompareDisplayKind.TimeSetCodeAllocation, ((ProofitTakeTimingCompareDialog.BindModel)rows.Current).CompareStatus);

            // The user accepts the allocation of code 0002 to 昼食後.
            Answer<Form>(d => d.GetType().Name.Contains("MessageBox") && Click(d.Controls.OfType<Button>().First(b => b.Text == "OK")));
            await Click(compare, "SelectExecuteButton_Click");
            // Accepting removes code 0002 from the compare rows.
            Assert.DoesNotContain(rows.Cast<ProofitTakeTimingCompareDialog.BindModel>(), x => x.ProofitTakeTimingCode == "0002");
        }

        [Fact]
        public async Task PlanPending_StartTakesThePlansIn_AndAnUnknownPatientFails()
        {
            var dialog = new TestPlanPendingListDialog(this, Facility1);
            await Click(dialog, "ProofitPlanPendingListDialog_Shown");
            var rows = Get<BindingSource>(dialog, "bindingSource");
            Assert.Equal(3, rows.Count);
            // R001 is left unselected, so only the other two plans are started.
            foreach (var row in rows.Cast<ProofitPlanPendingListDialog.BindModel>().Where(x => x.PatientCode != "R001"))
            {
                row.IsSelect = true;
            }
            await Click(dialog, "StartButton_Click");
            // The yes/no hook answers yes, so the start notice is the only message.
            Assert.Equal(new[] { "取込処理を開始しました。" }, _messages);

            var failed = rows.Cast<ProofitPlanPendingListDialog.BindModel>().Single(x => x.PatientCode == "X999");
            Assert.Equal(("失敗", "患者コード未登録"), (failed.StatusDisplay, failed.ErrorStatusDisplay));
            // R002 leaves the pending list once taken in, while X999 stays with its failure shown.
            Assert.DoesNotContain(rows.Cast<ProofitPlanPendingListDialog.BindModel>(), x => x.PatientCode == "R002");
        }

        #region the screens' surroundings and the user's hand
        private async Task<DosingTimeKindControl> OpenTakingPoints(Guid facilityId)
        {
            // A new screen each time, so its rows come from the server and not from an earlier
            // screen's edits.
            var screen = new TestDosingTimeKindControl(this, facilityId);
            await screen.ActiveAsync(facilityId);
            return screen;
        }

        /// <summary>
        /// GetDataSources is reached through Call, which finds it whether or not it is public.
        /// </summary>
        private static DosingTimeKindControl.GridBindModel[] Rows(DosingTimeKindControl screen) => (DosingTimeKindControl.GridBindModel[])Call(screen, "GetDataSources");

        /// <summary>Every control under the parent of type T.</summary>
        private static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            // Walks depth first through every level of child controls, leaving the parent itself
            // out.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All<Control>(c))).OfType<T>();
        }

        /// <summary>
        /// Searches all descendants by name; Single throws when the name matches no control or more
        /// than one.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static T Get<T>(object target, string field)
        {
            // GetField with DeclaredOnly does not see private fields of a base class, so the loop
            // climbs from the runtime type through each base type. Targets need not be controls;
            // BindingSource and BindingList fields work too.
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var f = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(field);
        }

        private static object Call(object target, string method, params object[] args)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                // Public methods are included so public ones resolve too. A name overloaded within
                // one type makes GetMethod throw AmbiguousMatchException, and exceptions thrown by
                // the method arrive wrapped in TargetInvocationException.
                var m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(target, args);
            }
            throw new MissingMethodException(method);
        }

        /// <summary>Raises a handler as its event would and waits until it has run to its end, an async void one too.</summary>
        private static async Task Click(object target, string handler)
        {
            // The handler is called with a null sender. Pending is current only during its
            // synchronous part: an async void method captures it at its start, calls
            // OperationStarted, and calls OperationCompleted when it ends. Restoring the previous
            // context in finally keeps the test's own awaits out of Pending.
            var pending = new Pending();
            var before = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(pending);
            try
            {
                Call(target, handler, null, EventArgs.Empty);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(before);
            }
            // A handler that never starts an async void method leaves the count at zero, so this
            // returns at once.
            await Until(() => pending.Done);
        }

        /// <summary>Counts the async void methods started under it that have not ended; their awaits go on in the pool.</summary>
        private sealed class Pending : SynchronizationContext
        {
            private int _count;

            /// <summary>
            /// Read with Volatile because the decrement comes from a pool thread, where Pending's
            /// inherited Post runs continuations.
            /// </summary>
            public bool Done => Volatile.Read(ref _count) == 0;

            public override void OperationStarted() => Interlocked.Increment(ref _count);

            public override void OperationCompleted() => Interlocked.Decrement(ref _count);
        }

        /// <summary>Types the confirm code the dialog shows and presses its button.</summary>
        private static bool EnterTheConfirmCode(SecretConfirmDialog dialog)
        {
            var code = Get<Label>(dialog, "passCodeLabel").Text;
            // The label is empty until the dialog has loaded its code, so returning false lets the
            // timer try again on a later tick.
            if (string.IsNullOrEmpty(code)) return false;
            Get<TextBox>(dialog, "inputTextBox").Text = code;
            Call(dialog, "OkButton_Click", null, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Returns true so a button press can end an answer's &amp;&amp; chain.
        /// </summary>
        private static bool Click(Button button)
        {
            button.PerformClick();
            return true;
        }

        private static async Task Until(Func<bool> done)
        {
            // Polls every 50 ms up to 200 times, so about ten seconds; then the assertion fails
            // the test instead of letting it hang.
            for (var i = 0; i < 200 && !done(); i++) await Task.Delay(50);
            Assert.True(done());
        }

        /// <summary>
        /// The user's answer to the modal window of type T, from a timer of its modal loop: from the
        /// tick after the window was first seen (when it has loaded), until the answer returns true.
        /// </summary>
        private static void Answer<T>(Func<T, bool> answer) where T : Form
        {
            // A Windows Forms timer ticks from the thread's message loop, and that includes the
            // modal loop ShowDialog runs, so it fires while the handler is blocked on the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            var seen = false;
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.IsHandleCreated);
                // seen is set only after a tick that found the window, so the answer first runs
                // one tick later, once the window has loaded. A false answer keeps the timer
                // going; a true one disposes it.
                if (form != null && seen && answer(form)) timer.Dispose();
                seen = form != null;
            };
            timer.Start();
        }

        private sealed class Surroundings : ISharedFacilitySelector, IContentProgress
        {
            /// <summary>
            /// Serves as both the facility selector and the progress host; the facility name is
            /// chosen from the id, so facility 1 and any other id get fixed names.
            /// </summary>
            public Surroundings(Guid facilityId) => Current = new ShortFacility { AreaCode = 1, FacilityId = facilityId, FacilityName = facilityId == Facility1 ? "さくら苑" : "ひまわり荘" };

            public ShortFacility Current { get; }

            public Guid FacilityId => Current.FacilityId;

            /// <summary>
            /// Nothing raises this event, so the screens never see a facility change while a test
            /// runs.
            /// </summary>
            public event DosingCheckerMain.FacilityEventHandler FacilityChanged;

            public bool VisibleSelector { set { } }

            public void VisibleProgress() { }

            public void HiddenProgress() { }
        }

        // The screens and dialogs as the user answers them: confirmations are accepted, notices are kept.
        private sealed class TestDosingTimeKindControl : DosingTimeKindControl
        {
            private readonly List<string> _messages;
            /// <summary>
            /// The chained constructor lets one Surroundings object be passed as both constructor
            /// arguments.
            /// </summary>
            public TestDosingTimeKindControl(TakingPointScreenTests t, Guid facilityId) : this(t, new Surroundings(facilityId)) { }
            private TestDosingTimeKindControl(TakingPointScreenTests t, Surroundings s) : base(s, s) { _messages = t._messages; }
            /// <summary>
            /// Answering true accepts every OK/Cancel confirmation without a modal box.
            /// </summary>
            protected override bool ShowOkCancelDialog(string message) => true;
            protected override void ShowWarningDialog(string message) => _messages.Add(message);
            protected override void ShowErrorDialog(string message) => _messages.Add(message);
        }

        private sealed class TestPharmacyControl : PharmacyControl
        {
            private readonly List<string> _messages;
            public TestPharmacyControl(TakingPointScreenTests t) : this(t, new Surroundings(Facility1)) { }
            /// <summary>
            /// The screen logs to the shared LogOutput instance, the same one the allocation test
            /// subscribes to.
            /// </summary>
            private TestPharmacyControl(TakingPointScreenTests t, Surroundings s) : base(s, s) { _messages = t._messages; Log = Velnelin.Common.Tools.LogOutput.GetInstance(); }
            /// <summary>
            /// These wrappers expose the screen's protected async methods so a test can await them
            /// directly instead of going through Click.
            /// </summary>
            public Task Select(Guid pharmacyId) => SelectPharmacyAsync(pharmacyId);
            public Task SaveAllocations() => SaveFacilityAllocationsAsync();
            protected override bool ShowOkCancelDialog(string message) => true;
            protected override void ShowWarningDialog(string message) => _messages.Add(message);
        }

        private sealed class TestTakingPointRegisteredDialog : TakingPointRegisteredDialog
        {
            public TestTakingPointRegisteredDialog(Guid facilityId) : base(facilityId, false) { }
            protected override void ShowInfoDialog(string message) { }
        }

        private sealed class TestCodeInputDialog : TakingPointAllocationV2CodeInputDialog
        {
            private readonly List<string> _messages;
            public TestCodeInputDialog(TakingPointScreenTests t, MachineMasterItem[] machines, MachineAllocationItem[] allocations, TakingPointAllocationConfig config) : base(machines, allocations, config) { _messages = t._messages; }
            protected override void ShowWarningDialog(string message) => _messages.Add(message);
        }

        private sealed class TestCsvExportDialog : TakeTimingCsvExportDialog
        {
            public TestCsvExportDialog(Guid facilityId) : base(facilityId, "ひまわり荘") { }
            protected override void ShowInfoDialog(string message) { }
        }

        private sealed class TestCsvImportDialog : TakeTimingCsvImportDialog
        {
            public TestCsvImportDialog(Guid facilityId) : base(facilityId) { }
            protected override void ShowInfoDialog(string message) { }
        }

        private sealed class TestPlanPendingListDialog : ProofitPlanPendingListDialog
        {
            private readonly List<string> _messages;
            public TestPlanPendingListDialog(TakingPointScreenTests t, Guid facilityId) : base(facilityId) { _messages = t._messages; }
            /// <summary>
            /// Every yes/no question is answered yes, and info notices are collected rather than
            /// shown.
            /// </summary>
            protected override bool ShowYesNoDialogIsYes(string message) => true;
            protected override void ShowInfoDialog(string message) => _messages.Add(message);
        }
        #endregion
    }
}
