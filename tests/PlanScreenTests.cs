/*
 * These tests drive the plan screen and its dialogs through their own non-public code, using
 * reflection, and check the results by reading the stored plans back. Each check reopens a fresh
 * screen through OpenAsync, which fixes the date range, detaches QR handling, selects a resident
 * by row number and polls until loading ends. Subclasses of the screen and dialogs answer every
 * yes/no question with yes and collect notices into lists instead of showing message boxes. The
 * tests share one fixture, so they keep apart by using different residents, taking points and day
 * offsets from Today.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker;
using DosingChecker.Contents;
using DosingChecker.Share;
using DosingChecker.SubView;
using DosingChecker.SubView.AutoPlan;
using DosingChecker.SubView.LabelSheet;
using DosingChecker.SubView.PlanHistory;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Dto;
using WebService.Rest.Dto.Shared;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The plan screen (服薬予定) and the dialogs it opens, through their own code against the BFF
    /// stand-in. Each test uses its own resident, taking point and days, as they share one stand-in.
    /// </summary>
    [Collection("Screens")]
    public class PlanScreenTests : IDisposable
    {
        /// <summary>
        /// Row number 1 in OpenAsync is this resident; its hospital stay is the one the
        /// hospitalization dialogs edit.
        /// </summary>
        private static readonly Guid Facility = BffStandInFixture.FacilityId;
        private static readonly Guid Nakamura = new Guid("2e000000-0000-0000-0000-000000000101");
        /// <summary>
        /// Row number 3 in OpenAsync is this resident, the one whose QR resident id is R003 in the
        /// block register tests.
        /// </summary>
        private static readonly Guid Kato = new Guid("2e000000-0000-0000-0000-000000000103");
        private static readonly Guid Breakfast = new Guid("7a000000-0000-0000-0000-000000000001");
        /// <summary>
        /// Read once per test run, so day offsets such as Today.AddDays(20) stay fixed for every
        /// test in the run.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;
        private static readonly DateTime Dec15 = new DateTime(2026, 12, 15);

        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor and Dispose run around
        /// every test.
        /// </summary>
        public PlanScreenTests(BffStandInFixture fixture)
        {
            fixture.UseStandIn();
            // The dialogs write their notices to the program's log, which the program starts first.
            var log = Velnelin.Common.Tools.LogOutput.GetInstance();
            // The logger is one shared instance, and its private logData field is null until Init
            // has run, so Init runs only on first use and later tests reuse the same log.
            if (typeof(Velnelin.Common.Tools.LogOutput).GetField("logData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(log) == null)
            {
                log.Init(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PlanScreenTestsLog"), 1);
            }
            // No message loop runs here, so awaits in the screens must not be sent to a
            // WindowsForms context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public void Dispose()
        {
            // Restores the default so that forms created after these tests again install a
            // WindowsForms context on their thread.
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        /// <summary>
        /// Plans days one and two of a seven-day window for row 3, saves, and reads them back on a
        /// new screen; the other five days stay empty, so the expected array is exactly those two
        /// days.
        /// </summary>
        [Fact]
        public async Task GridEdit_StoresTheNewPlans_AndShowsThemAgain()
        {
            var from = Today.AddDays(20);
            var screen = await OpenAsync(3, from, from.AddDays(6));
            PlanCell(screen, "昼食後", from.AddDays(1)).SetNormalPlan();
            PlanCell(screen, "昼食後", from.AddDays(2)).SetNormalPlan();
            Assert.True(await screen.SaveAsync());

            var again = await OpenAsync(3, from, from.AddDays(6));
            Assert.Equal(new[] { from.AddDays(1), from.AddDays(2) }, PlannedDays(again, "昼食後"));
        }

        /// <summary>
        /// The fixture's plan on this fixed past day already has a result, so clearing it makes
        /// SaveAsync return false and the refusal text lands in Messages. The reopened screen still
        /// shows the plan, which proves nothing was removed.
        /// </summary>
        [Fact]
        public async Task GridEdit_RemovingAPlanThatHasAResult_IsRefusedWithTheServersMessage()
        {
            var day = new DateTime(2024, 6, 3);
            var screen = await OpenAsync(1, day, day);
            PlanCell(screen, "朝食後", day).ClearPlan();
            Assert.False(await screen.SaveAsync());
            Assert.Contains("服薬実績のある予定は削除できません。", screen.Messages);

            Assert.Equal(new[] { day }, PlannedDays(await OpenAsync(1, day, day), "朝食後"));
        }

        [Fact]
        public async Task Memo_IsStoredWithThePlan_AndShownAgain()
        {
            // The memo is written through ToolTipTextEx and checked on a reopened screen, so it is
            // the stored memo that is compared, not the edited cell.
            var screen = await OpenAsync(1, Dec15, Dec15);
            PlanCell(screen, "夕食後", Dec15).ToolTipTextEx = "水分を多めに";
            Assert.True(await screen.SaveAsync());

            Assert.Equal("水分を多めに", PlanCell(await OpenAsync(1, Dec15, Dec15), "夕食後", Dec15).ToolTipTextEx);

            // A stored memo longer than the tooltip's 40 characters loads whole and unedited.
            var longMemo = new string('水', 50);
            screen = await OpenAsync(1, Dec15, Dec15);
            PlanCell(screen, "夕食後", Dec15).ToolTipTextEx = longMemo;
            Assert.True(await screen.SaveAsync());
            var cell = PlanCell(await OpenAsync(1, Dec15, Dec15), "夕食後", Dec15);
            // IsChangeMemo false shows the loaded 50-character memo counts as unedited, so a later
            // save would not treat it as a change.
            Assert.Equal((longMemo, false), (cell.ToolTipTextEx, cell.IsChangeMemo));
        }

        /// <summary>
        /// Nothing is saved here: the test checks only that editing one cell of a day changes that
        /// cell's style and leaves the untouched 昼食後 cell of the same day bold-free and white.
        /// </summary>
        [Fact]
        public async Task GridEdit_ANewPlansBoldMarkAndAMemosColour_StayInTheirOwnCells()
        {
            var day = Today.AddDays(30);
            var screen = await OpenAsync(2, day, day);
            PlanCell(screen, "朝食後", day).SetNormalPlan();
            PlanCell(screen, "夕食後", day).Memo1 = "half";

            Assert.True(PlanCell(screen, "朝食後", day).Style.Font.Bold);
            Assert.Equal(System.Drawing.Color.Yellow, PlanCell(screen, "夕食後", day).Style.BackColor);
            Assert.False(PlanCell(screen, "昼食後", day).Style.Font.Bold);
            Assert.Equal(System.Drawing.Color.White, PlanCell(screen, "昼食後", day).Style.BackColor);
        }

        [Fact]
        public async Task PlanOnlyFilter_HidesTheTakingPointsWithoutPlans_AndAllShowsThemAgain()
        {
            // Over these three days, row 2 has plans only at 昼食後, so the plan-only filter leaves
            // one visible row; All brings back the four taking points in grid order.
            var screen = await OpenAsync(2, new DateTime(2026, 12, 16), new DateTime(2026, 12, 18));
            Find<RadioButton>(screen, "dosingTimeKindFilterPlanOnlyRadioButton").Checked = true;
            Assert.Equal(new[] { "昼食後" }, VisibleRows(screen));
            Find<RadioButton>(screen, "dosingTimeKindFilterAllRadioButton").Checked = true;
            Assert.Equal(new[] { "朝食後", "昼食後", "夕食後", "就寝前" }, VisibleRows(screen));
        }

        [Fact]
        public async Task PotionTab_ListsTheFacilitys頓服TakingPoints()
        {
            var screen = await OpenAsync(1, Dec15, Dec15);
            Find<TabControl>(screen, "tabControl1").SelectedTab = (TabPage)Find<Control>(screen, "potionTabPage");
            // The refresh is also called directly so the test has a Task to await before reading
            // the potion grid, whose first cell holds the taking point name.
            await screen.Call<Task>("ReFleshPotionGridAsync");

            var potions = Find<DataGridView>(screen, "dataGridView_Potions");
            Assert.Equal(new[] { "頓服(不眠時)", "頓服(疼痛時)" }, potions.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
        }

        [Fact]
        public async Task QrPrint_LabelsTheSelectedPlans_WeekQrWithoutADay_OnASheetOfLabels()
        {
            var screen = await OpenAsync(1, Dec15, Dec15.AddDays(1));
            PlanCell(screen, "朝食後", Dec15).Selected = true;
            PlanCell(screen, "朝食後", Dec15.AddDays(1)).Selected = true;

            // The false argument gives one label per selected cell, each carrying its own day;
            // true gives the week form, where the day field is 99991231 for every label.
            var labels = screen.Call<IList<QrPrintDataClass>>("GetQrPrintData", false);
            Assert.Equal(new[] { "4,P001,M01,R001,20261215,01", "4,P001,M01,R001,20261216,01" }, labels.Select(x => x.qrData).OrderBy(x => x));
            Assert.All(screen.Call<IList<QrPrintDataClass>>("GetQrPrintData", true), x => Assert.Equal("4,P001,M01,R001,99991231,01", x.qrData));

            // Each label becomes a sheet item, and the sheet is rendered to a PDF returned as
            // Base64; Value throws if the dialog returns null.
            var sheet = new TestLabelSheetDialog(labels.Select(x => new MedicationQrLabelSheetCreateItem { FullName = x.name, QrText = x.qrData, BarColor = x.barColor, DosingName = x.dosingKindName, PlanDatePrintData = x.date }).ToArray());
            var pdf = await sheet.CreateAsync(new QrLabelSheetBaseClass.StateModel { SheetType = LabelSheetType.Type2, SelectPosition = 3, Unit = 2 });
            Assert.True(pdf.Value.isSuccess);
            var text = Encoding.ASCII.GetString(Convert.FromBase64String(pdf.Value.pdfBase64));
            Assert.StartsWith("%PDF", text);
            // Splitting on the marker and subtracting one counts its occurrences: text
            // "a/Subtype/Imageb/Subtype/Imagec" splits into three parts, which means two images.
            // Two labels with Unit 2 are expected to give four.
            Assert.Equal(4, text.Split(new[] { "/Subtype/Image" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public async Task CtrlQrPrint_CarriesThePatientCode_OrTheResidentsOwnIdWhereThereIsNone()
        {
            // Row 1 has a patient code (P0001), so the label's first field is 3 and the code
            // replaces the resident id. Row 2 has none, so its label keeps field 4 and the id
            // R002.
            var screen = await OpenAsync(1, Dec15, Dec15);
            PlanCell(screen, "朝食後", Dec15).Selected = true;
            var labels = await screen.Call<Task<IList<QrPrintDataClass>>>("GetPatientCodeModeQrPrintDataAsync", false);
            Assert.Equal("3,P001,M01,P0001,20261215,01", labels.Single().qrData);

            var other = await OpenAsync(2, Dec15, Dec15);
            PlanCell(other, "昼食後", Dec15).Selected = true;
            labels = await other.Call<Task<IList<QrPrintDataClass>>>("GetPatientCodeModeQrPrintDataAsync", false);
            Assert.Equal("4,P001,M01,R002,20261215,02", labels.Single().qrData);
        }

        [Fact]
        public async Task PatientCodeSettings_StoreTheCodeThatThePlansLabelsThenCarry()
        {
            // Row 3's patient code for packing machine M01 is set to K0003 in the settings dialog
            // and saved. A label for row 3 must then carry it in place of the resident id.
            var settings = new ResidentIdDialog(Facility, 3, "加藤 正夫");
            await (Task)CallPrivate(typeof(ResidentIdDialog), settings, "Init");
            var grid = Find<DataGridView>(settings, "grid");
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["packingMachineIdColumn"].Value == "M01").Cells["residentIdColumn"].Value = "K0003";
            CallPrivate(typeof(ResidentIdDialog), settings, "SaveButton_Click", null, EventArgs.Empty);
            // Saving runs asynchronously, and the dialog signals success by setting DialogResult
            // to OK, so the test polls for it before cleaning up.
            await WaitAsync(() => settings.DialogResult == DialogResult.OK);
            CallPrivate(typeof(ResidentIdDialog), settings, "Clean");

            var screen = await OpenAsync(3, Dec15, Dec15);
            PlanCell(screen, "就寝前", Dec15).Selected = true;
            var labels = await screen.Call<Task<IList<QrPrintDataClass>>>("GetPatientCodeModeQrPrintDataAsync", false);
            Assert.Equal("3,P001,M01,K0003,20261215,04", labels.Single().qrData);
        }

        [Fact]
        public async Task GroupSelect_ListsOnlyTheResidentsOfTheGroup()
        {
            var screen = await OpenAsync(1, Dec15, Dec15);
            // The cast makes the boxed argument a long, because reflection's Invoke does not widen
            // a boxed int to the long? parameter.
            screen.Call<object>("SetGroupFilter", (long?)2, "2階");
            await screen.Call<Task>("ReFlashDisplayAsync");
            Assert.Equal(new[] { "加藤 正夫" }, Residents(screen).Select(r => r.FullName));
        }

        [Fact]
        public async Task PlanHistory_ShowsThePlansByResidentAndTheRegistrations_AsCsv()
        {
            // Both date ranges are set before InitializeControl because each control starts
            // loading there; the test then polls until both grids have rows.
            var view = new TestView();
            var plans = new PlanByFacilityControl();
            Find<DateTimePicker>(plans, "fromDateTimePicker").Value = Dec15;
            Find<DateTimePicker>(plans, "toDateTimePicker").Value = Dec15;
            plans.InitializeControl(Facility, "さくら苑", view);
            var history = new PlanRegisteredHistoryControl();
            Find<DateTimePicker>(history, "fromDateTimePicker").Value = new DateTime(2026, 12, 9);
            Find<DateTimePicker>(history, "toDateTimePicker").Value = new DateTime(2026, 12, 10);
            history.InitializeControl(Facility, "さくら苑", view);
            await WaitAsync(() => Find<DataGridView>(plans, "grid").RowCount > 0 && Find<DataGridView>(history, "grid").RowCount > 0);

            Assert.Contains("\"101\",\"中村 一郎\",\"さくら調剤薬局\",\"朝食後\",\"○\"", plans.CsvContent());
            // Skip(1) drops the first CSV line. The two registrations are expected in descending
            // order of their timestamps.
            Assert.Equal(new[] { "\"2026/12/10 10:30\",\"\",\"加藤 正夫\",\"就寝前\",\"2026/12/11\",\"2026/12/19\",\"1\",\"admin\"", "\"2026/12/09 15:00\",\"○\",\"中村 一郎\",\"朝食後\",\"2026/12/10\",\"2026/12/20\",\"0\",\"admin\"" }, history.CsvContent().Skip(1));
            Assert.Empty(view.Errors);
        }

        /// <summary>
        /// Runs the three registration modes one after another on one dialog, each into its own
        /// taking point for Kato. Manual mode with quantity 3 and interval index 1 plans +30, +32
        /// and +34, one day apart. Semi-auto from the day +40 夕食後 QR with 2 plans +40 and +41. Auto
        /// between the QRs for +50 and +52 plans all three days.
        /// </summary>
        [Fact]
        public async Task BlockRegister_RegistersThePlansOfAPeriod_ByConditionAndByMedicationQr()
        {
            var dialog = OpenBlockRegister();
            // The resident and taking point choices live in private fields, so they are set
            // directly rather than through the dialog's pickers.
            Set(dialog, "_selectResidentId", (Guid?)Kato);
            Set(dialog, "_selectTakeTimingId", (Guid?)Breakfast);
            Find<DateTimePicker>(dialog, "fromPlanDateTimePicker").Value = Today.AddDays(30);
            Find<NumericUpDown>(dialog, "quantityUpDownButton").Value = 3;
            Find<ComboBox>(dialog, "planDateIntervalComboBox").SelectedIndex = 1;
            await (Task)CallPrivate(typeof(BlockResist), dialog, "RegisterPlanManualModeAsync");
            await (Task)CallPrivate(typeof(BlockResist), dialog, "RegisterSemiAutoModeAsync", Qr("R003", Today.AddDays(40), "03"), 2, 0);
            await (Task)CallPrivate(typeof(BlockResist), dialog, "RegisterAutoModeAsync", Qr("R003", Today.AddDays(50), "02"), Qr("R003", Today.AddDays(52), "02"), 3, 0);
            CallPrivate(typeof(BlockResist), dialog, "Clean");

            var screen = await OpenAsync(3, Today.AddDays(30), Today.AddDays(52));
            Assert.Equal(new[] { Today.AddDays(30), Today.AddDays(32), Today.AddDays(34) }, PlannedDays(screen, "朝食後"));
            Assert.Equal(new[] { Today.AddDays(40), Today.AddDays(41) }, PlannedDays(screen, "夕食後"));
            Assert.Equal(new[] { Today.AddDays(50), Today.AddDays(51), Today.AddDays(52) }, PlannedDays(screen, "昼食後"));
        }

        [Fact]
        public async Task BlockRegister_AutoModeWithQrsOfTwoResidents_RegistersNothing()
        {
            var dialog = OpenBlockRegister();
            // The two QRs name different residents (R003 and R001), so auto mode must refuse; the
            // status label shows the failure text and row 3's 朝食後 stays empty on both days.
            await (Task)CallPrivate(typeof(BlockResist), dialog, "RegisterAutoModeAsync", Qr("R003", Today.AddDays(60), "01"), Qr("R001", Today.AddDays(61), "01"), 2, 0);
            CallPrivate(typeof(BlockResist), dialog, "Clean");

            Assert.Equal("失敗", Find<Label>(dialog, "status3Label").Text);
            Assert.Empty(PlannedDays(await OpenAsync(3, Today.AddDays(60), Today.AddDays(61)), "朝食後"));
        }

        [Fact]
        public async Task QrRead_RegistersThePlanTheMedicationQrNames()
        {
            var day = Today.AddDays(70);
            var screen = await OpenAsync(3, day, day);
            // Reading the QR registers the 就寝前 plan for that day, and the open screen reloads by
            // itself. The test polls the grid, then confirms on a new screen that the plan was
            // stored.
            screen.Call<object>("EntryPlanQrCodeRead", Qr("R003", day, "04"));
            await WaitAsync(() => PlannedDays(screen, "就寝前").Any());
            Assert.Equal(new[] { day }, PlannedDays(await OpenAsync(3, day, day), "就寝前"));
        }

        [Fact]
        public async Task AutoBatchSetting_RegistersThePlansDue_AndIsRemovedWithThem()
        {
            var create = new TestAutoPlanDialog();
            // Save is enabled only after the dialog's load finishes, so the test waits for it
            // before changing the quantity.
            await create.ShowAndWaitAsync(d => Find<Button>(d, "SaveButton").Enabled);
            Find<NumericUpDown>(create, "quantityNumericUpDown").Value = 3;
            await create.ClickAndWaitAsync("SaveButton_Click");

            var screen = await OpenAsync(3, Today, Today.AddDays(6));
            // Quantity 3 from Today gives plans on Today, +1 and +2 within the seven shown days.
            // The row's third cell carries a tag whose Text reads 3日分.
            Assert.Equal(new[] { Today, Today.AddDays(1), Today.AddDays(2) }, PlannedDays(screen, "朝食後"));
            var tag = PlanRow(screen, "朝食後").Cells[2].Tag;
            Assert.Equal("3日分", tag.GetType().GetProperty("Text").GetValue(tag));

            // A second dialog is needed because the first has already closed its save; Remove is
            // enabled once the loaded setting exists, and removing it also removes the plans it
            // made.
            var remove = new TestAutoPlanDialog();
            await remove.ShowAndWaitAsync(d => Find<Button>(d, "RemoveButton").Enabled);
            await remove.ClickAndWaitAsync("RemoveButton_Click");
            Assert.Empty(PlannedDays(await OpenAsync(3, Today, Today.AddDays(6)), "朝食後"));
            Assert.Empty(create.Errors.Concat(remove.Errors));
        }

        [Fact]
        public async Task Hospitalization_ColumnShowsTheStays_AndTheSettingsAdmitDischargeAndRemove()
        {
            var screen = await OpenAsync(1, Today, Today);
            Assert.True(Find<DataGridView>(screen, "dataGridView_Resident").Columns[1].Visible);
            Assert.Equal(new DateTime(2026, 12, 12), Residents(screen).Single(r => r.FullName == "加藤 正夫").HospitalizationFrom);
            Assert.False(Residents(screen).Single(r => r.FullName == "中村 一郎").IsHospitalization);

            // The two OKs must run in this order: the first admits Nakamura today with no end, and
            // the second, finding an open stay, discharges today.
            await new TestHospitalizationDialog().OkAsync();
            Assert.Equal((Today, (DateTime?)null), Stay(await OpenAsync(1, Today, Today)));
            await new TestHospitalizationDialog().OkAsync();
            Assert.Equal((Today, (DateTime?)Today), Stay(await OpenAsync(1, Today, Today)));

            var settings = new TestHospitalizationSettingsDialog();
            // The settings dialog opens in edit mode on a one-day stay from Today to Today, and
            // removing it leaves Nakamura not hospitalized.
            CallPrivate(typeof(HospitalizationSettingsDialog), settings, "RemoveButton_Click", null, EventArgs.Empty);
            await WaitAsync(() => settings.IsChanged);
            Assert.False(Residents(await OpenAsync(1, Today, Today)).Single(r => r.FullName == "中村 一郎").IsHospitalization);
        }

        #region the screen's surroundings
        /// <summary>The block register dialog as it loads, its QR reading detached again by the caller (Clean).</summary>
        private static BlockResist OpenBlockRegister()
        {
            // Load is run by hand because the dialog is never shown; tests must call Clean
            // afterwards so its QR reading does not catch QRs from later tests.
            var dialog = new BlockResist(Facility, "さくら苑");
            CallPrivate(typeof(BlockResist), dialog, "BlockResist_Load", null, EventArgs.Empty);
            return dialog;
        }

        /// <summary>
        /// Builds a medication QR in the form the tests expect. The last field names the taking
        /// point: in these tests 01 is 朝食後, 02 is 昼食後, 03 is 夕食後 and 04 is 就寝前.
        /// </summary>
        private static string Qr(string residentLocalId, DateTime day, string dosingKind) => $"4,P001,M01,{residentLocalId},{day:yyyyMMdd},{dosingKind}";

        /// <summary>The plan screen of facility 1 over the days, showing the resident of the row number once loaded.</summary>
        private static async Task<TestPlanControl> OpenAsync(long residentRowNo, DateTime from, DateTime to)
        {
            // The date pickers are set before ActiveAsync because the load reads them.
            var screen = new TestPlanControl();
            Find<DateTimePicker>(screen, "dateTimePicker_Start").Value = from;
            Find<DateTimePicker>(screen, "dateTimePicker_End").Value = to;
            await screen.ActiveAsync(Facility);
            // Screens left open by the tests would answer every QR the other tests send.
            screen.Call<object>("RemoveQrCodeReceiveEvent");
            // Loading first shows some resident, so the test waits for that before selecting the
            // wanted row; the second wait covers the reload that the selection starts.
            await WaitAsync(() => screen.Loaded(null));
            screen.Call<object>("SelectResident", residentRowNo);
            await WaitAsync(() => screen.Loaded(residentRowNo));
            return screen;
        }

        /// <summary>
        /// Polls up to 400 times at 50 ms, about 20 seconds in all, then asserts once more, so a
        /// timeout fails the test instead of hanging it.
        /// </summary>
        private static async Task WaitAsync(Func<bool> done)
        {
            for (var i = 0; i < 400 && !done(); i++) await Task.Delay(50);
            Assert.True(done());
        }

        /// <summary>
        /// Searches all nested controls; Single throws when the name is missing or repeated.
        /// </summary>
        private static T Find<T>(Control control, string name) where T : Control => (T)control.Controls.Find(name, true).Single();

        /// <summary>
        /// Methods are looked up on the given declaring type, not on target.GetType(), because
        /// private methods of a base class are not returned for a subclass such as TestPlanControl.
        /// The match uses only the name and parameter count; event handlers take null as sender.
        /// </summary>
        private static object CallPrivate(Type type, object target, string name, params object[] args) =>
            type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);

        /// <summary>
        /// Uses the runtime type, so it finds only private fields declared on the target's own
        /// class, which is enough for BlockResist.
        /// </summary>
        private static void Set(object target, string name, object value) =>
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

        /// <summary>
        /// The screen binds its residents as an array, which is what the cast expects.
        /// </summary>
        private static PlanControl.ResidentBindModel[] Residents(PlanControl screen) =>
            (PlanControl.ResidentBindModel[])((BindingSource)typeof(PlanControl).GetField("residentBindingSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen)).DataSource;

        /// <summary>
        /// Value throws when Nakamura has no stay, so callers use it only after an admission.
        /// </summary>
        private static (DateTime, DateTime?) Stay(PlanControl screen)
        {
            var resident = Residents(screen).Single(r => r.FullName == "中村 一郎");
            return (resident.HospitalizationFrom.Value, resident.HospitalizationTo);
        }

        /// <summary>
        /// Each plan row carries its taking point in Tag; Single throws when the name is absent or
        /// repeated.
        /// </summary>
        private static DataGridViewRow PlanRow(PlanControl screen, string takingPoint) =>
            Find<DataGridView>(screen, "dataGridView_Plan").Rows.Cast<DataGridViewRow>().Single(r => ((PlanTakeTimingRestItem)r.Tag).TakeTimingName == takingPoint);

        /// <summary>
        /// Matches the cell by exact PlanDate, so the day passed in must be a date without a time
        /// of day.
        /// </summary>
        private static PlanByResidentCell PlanCell(PlanControl screen, string takingPoint, DateTime day) =>
            PlanRow(screen, takingPoint).Cells.OfType<PlanByResidentCell>().Single(c => c.PlanDate == day);

        /// <summary>
        /// Returns the planned days in column order, which is the order the tests compare against.
        /// </summary>
        private static DateTime[] PlannedDays(PlanControl screen, string takingPoint) =>
            PlanRow(screen, takingPoint).Cells.OfType<PlanByResidentCell>().Where(c => c.IsAnyPlan).Select(c => c.PlanDate).ToArray();

        /// <summary>
        /// Reads the first cell of each visible row, which holds the taking point name.
        /// </summary>
        private static string[] VisibleRows(PlanControl screen) =>
            Find<DataGridView>(screen, "dataGridView_Plan").Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => (string)r.Cells[0].Value).ToArray();

        /// <summary>The screen as the user answers it: confirmations are accepted, notices are kept.</summary>
        private sealed class TestPlanControl : PlanControl
        {
            /// <summary>
            /// One Surroundings object serves both constructor parameters, as facility selector and
            /// as progress display.
            /// </summary>
            public TestPlanControl() : this(new Surroundings()) { }

            private TestPlanControl(Surroundings s) : base(s, s) { }

            public List<string> Messages { get; } = new List<string>();

            public T Call<T>(string name, params object[] args) => (T)CallPrivate(typeof(PlanControl), this, name, args);

            /// <summary>Whether the resident (any when null) is shown and no load is running.</summary>
            public bool Loaded(long? residentRowNo)
            {
                // The current resident is a non-public property, and the semaphore is a static
                // field, so a load on any screen makes Loaded false.
                var current = (CurrentResident)typeof(PlanControl).GetProperty("_currentResident", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
                var semaphore = (System.Threading.SemaphoreSlim)typeof(PlanControl).GetField("Semaphore", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // A free count of 1 is taken as "no load running"; a row number of null accepts
                // whichever resident is current.
                return current != null && (residentRowNo == null || current.Resident.RowNo == residentRowNo) && semaphore.CurrentCount == 1;
            }

            /// <summary>
            /// Saves the current resident's edits through the confirming save path; the yes/no
            /// override lets the confirmation pass.
            /// </summary>
            public Task<bool> SaveAsync() => Call<Task<bool>>("DataUpdateIfConfirmedAsync", Call<object>("GetCurrentResident"), true);

            /// <summary>
            /// Every confirmation is answered yes, and errors, warnings and notices all go to
            /// Messages so tests can assert on them.
            /// </summary>
            protected override bool ShowYesNoDialog(string message) => true;
            protected override void ShowErrorDialog(string message) => Messages.Add(message);
            protected override void ShowWarningDialog(string message) => Messages.Add(message);
            protected override void ShowInfoDialog(string message) => Messages.Add(message);
        }

        /// <summary>
        /// Supplies a fixed facility matching the fixture's FacilityId. The event accessors keep no
        /// handlers, so FacilityChanged is never raised, and the progress calls do nothing.
        /// </summary>
        private sealed class Surroundings : ISharedFacilitySelector, IContentProgress
        {
            public ShortFacility Current { get; } = new ShortFacility { AreaCode = 1, FacilityCode = 1, FacilityId = Facility, FacilityName = "さくら苑" };
            public Guid FacilityId => Current.FacilityId;
            public event DosingCheckerMain.FacilityEventHandler FacilityChanged { add { } remove { } }
            public bool VisibleSelector { set { } }
            public void VisibleProgress() { }
            public void HiddenProgress() { }
        }

        /// <summary>
        /// Collects errors from the plan history controls; the test expects the list to be empty
        /// after loading.
        /// </summary>
        private sealed class TestView : IView
        {
            public List<string> Errors { get; } = new List<string>();
            public void VisibleProgress() { }
            public void InvisibleProgress() { }
            public void ShowErrorDialog(string message) => Errors.Add(message);
        }

        /// <summary>
        /// Exposes the dialog's protected PDF creation, so a sheet can be built without showing the
        /// dialog.
        /// </summary>
        private sealed class TestLabelSheetDialog : MedicationQrLabelSheetDialog
        {
            public TestLabelSheetDialog(MedicationQrLabelSheetCreateItem[] items) : base(Facility, items) { }
            public Task<(bool isSuccess, string message, string pdfBase64)?> CreateAsync(StateModel model) => CreateSheetPdfAsync(model);
        }

        /// <summary>The auto batch setting of 加藤 正夫's 夕食後, every question answered yes.</summary>
        private sealed class TestAutoPlanDialog : AutoPlanToTakeTimingSettingDialog
        {
            /// <summary>
            /// The first argument is null, and the dialog is built for Kato at the Breakfast taking
            /// point named 朝食後.
            /// </summary>
            public TestAutoPlanDialog() : base(null, Kato, Breakfast, "朝食後", "さくら調剤薬局", "加藤 正夫", Facility) { }

            public List<string> Errors { get; } = new List<string>();

            /// <summary>
            /// Runs Load and then Shown in the order the form would raise them, then polls until
            /// the given condition shows loading is done.
            /// </summary>
            public async Task ShowAndWaitAsync(Func<TestAutoPlanDialog, bool> loaded)
            {
                CallPrivate(typeof(AutoPlanToTakeTimingSettingDialog), this, "AutoPlanToTakeTimingSettingDialog_Load", null, EventArgs.Empty);
                CallPrivate(typeof(AutoPlanToTakeTimingSettingDialog), this, "AutoPlanToTakeTimingSettingDialog_Shown", null, EventArgs.Empty);
                await WaitAsync(() => loaded(this));
            }

            /// <summary>
            /// IsChanged turns true once the clicked save or remove has finished.
            /// </summary>
            public async Task ClickAndWaitAsync(string handler)
            {
                CallPrivate(typeof(AutoPlanToTakeTimingSettingDialog), this, handler, null, EventArgs.Empty);
                await WaitAsync(() => IsChanged);
            }

            /// <summary>
            /// Every question is answered yes, notices are dropped, and errors are kept for the
            /// test's final empty check.
            /// </summary>
            protected override bool ShowYesNoDialogIsYes(string message) => true;
            protected override void ShowInfoDialog(string message) { }
            protected override void ShowErrorDialog(string message) => Errors.Add(message);
        }

        /// <summary>中村 一郎's hospital stay as the plan screen's 入退院 opens it: admission or discharge today.</summary>
        private sealed class TestHospitalizationDialog : HospitalizationConfirmDialog
        {
            /// <summary>
            /// Opens on Nakamura, so the hospitalization test's Stay helper reads the same
            /// resident.
            /// </summary>
            public TestHospitalizationDialog() : base(Facility, Nakamura, "中村 一郎") { }

            public async Task OkAsync()
            {
                CallPrivate(typeof(HospitalizationConfirmDialog), this, "HospitalizationConfirmDialog_Shown", null, EventArgs.Empty);
                // The private _editMode stays 0 until the Shown handler has loaded the stay and
                // chosen admission or discharge, so OK is clicked only after that.
                await WaitAsync(() => (int)typeof(HospitalizationConfirmDialog).GetField("_editMode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this) != 0);
                CallPrivate(typeof(HospitalizationConfirmDialog), this, "OkButton_Click", null, EventArgs.Empty);
                await WaitAsync(() => IsChanged);
            }

            /// <summary>
            /// Throws instead of showing a box, so an error does not go unnoticed.
            /// </summary>
            protected override void ShowErrorDialog(string message) => throw new InvalidOperationException(message);
        }

        /// <summary>
        /// Opened in edit mode on a one-day stay of Today; confirmations are answered yes, and
        /// errors throw.
        /// </summary>
        private sealed class TestHospitalizationSettingsDialog : HospitalizationSettingsDialog
        {
            public TestHospitalizationSettingsDialog() : base(Facility, Nakamura, "中村 一郎", EditMode.Edit, new SettingsParameter { From = Today, To = Today }) { }
            protected override bool ShowYesNoDialogIsYes(string message) => true;
            protected override void ShowErrorDialog(string message) => throw new InvalidOperationException(message);
        }
        #endregion
    }
}
