/*
 * Exercises the resident and staff dialogs end to end. Show opens a dialog with ShowDialog on its
 * own STA thread while a WinForms timer on that thread plays the user: each tick looks at the
 * topmost visible open form, clicks the first button of a message box and records its text, or
 * offers the form to the next queued step. Steps built by On<T> give an action only once the form
 * is of type T and their predicate holds, so they wait for loads without polling code of their
 * own. Afterwards the tests read back what was stored through the REST repositories and remove the
 * records they created. The QR sheet and printing tests call the dialogs' code directly.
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
using DosingChecker;
using DosingChecker.SubView;
using DosingChecker.SubView.Account;
using DosingChecker.SubView.LabelSheet;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The dialogs of 入居者設定 and 職員設定 as the screens open them (modal, with their own message
    /// loop), against the BFF stand-in, with a timer playing the user at each window.
    /// </summary>
    [Collection("Screens")]
    public class MasterScreensTests
    {
        private static readonly Guid Facility = BffStandInFixture.FacilityId;
        /// <summary>
        /// Kato is used as a resident id and Suzuki as a staff id throughout the tests.
        /// </summary>
        private static readonly Guid Kato = new Guid("2e000000-0000-0000-0000-000000000103");
        private static readonly Guid Suzuki = new Guid("5f000000-0000-0000-0000-000000000103");

        /// <summary>
        /// Runs once, before any test of the class, so the log is ready before the first dialog
        /// writes to it.
        /// </summary>
        static MasterScreensTests()
        {
            // The program starts its log at its start; the dialogs write to it.
            Velnelin.Common.Tools.LogOutput.GetInstance().Init(Path.Combine(Path.GetTempPath(), "MasterScreensTestsLog"), 1);
        }

        public MasterScreensTests(BffStandInFixture fixture)
        {
            // Points the repositories at the fixture again, since a test in ManagementPagesTests
            // moves them.
            fixture.UseStandIn();
        }

        /// <summary>
        /// Shows the dialog modally on a thread of its own. Each tick answers a message box on top with
        /// its first button (OK / Yes), keeping its text, or gives the top window, once it is enabled
        /// and its previous step has returned, to the next step: the step's act is posted, so that a
        /// dialog or message box it opens runs its loop outside the tick. A step gives no act while
        /// the window is not the one it waits for or has not loaded yet.
        /// </summary>
        private static List<string> Show(Func<Form> create, params Func<Form, Action>[] steps)
        {
            // Texts of the message boxes answered, in the order they appeared; returned for the
            // tests to compare.
            var messages = new List<string>();
            // Steps are taken strictly in order; a step that gives no act stays at the head of the
            // queue for the next tick.
            var queue = new Queue<Func<Form, Action>>(steps);
            // The window whose step has not returned yet (a dialog the step opens may take steps meanwhile).
            Form busy = null;
            // Message boxes already clicked, so a box still closing is not answered twice.
            var answered = new HashSet<Form>();
            // Forms are only recorded the first time they are seen and acted on from a later tick.
            var seen = new HashSet<Form>();
            // The first exception from a step or from ShowDialog; it is rethrown on the test's
            // thread once the dialog thread has ended.
            Exception error = null;
            var thread = new Thread(() =>
            {
                StartTests.ContinueAwaitsOnThisThread();
                // The timer runs on the dialog thread, so it keeps ticking inside the message loop
                // of whichever modal window is showing, every 250 ms.
                var timer = new System.Windows.Forms.Timer { Interval = 250 };
                timer.Tick += (s, e) =>
                {
                    // A window is answered only from the tick after it was first seen, once its own
                    // message loop runs.
                    var open = Application.OpenForms.Cast<Form>().Where(x => !x.IsDisposed && x.Visible && x.IsHandleCreated && !x.InvokeRequired && !answered.Contains(x)).ToList();
                    // The last qualifying form in Application.OpenForms is taken as the top
                    // window.
                    var top = open.LastOrDefault();
                    // seen.Add is true only on the first sighting, and that tick does nothing
                    // further.
                    if (top == null || seen.Add(top)) return;
                    // Message boxes are recognised by their type name; their text is read from the
                    // private msgbox_text field when it exists and from the form's Text otherwise.
                    if (top.GetType().Name.Contains("MessageBox"))
                    {
                        answered.Add(top);
                        messages.Add(top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(top) as string ?? top.Text);
                        top.Controls.OfType<Button>().First().PerformClick();
                        return;
                    }
                    // A disabled form (one that owns an open modal child) or the form whose last
                    // act is still running gets no step; Peek lets a step decline without being
                    // removed.
                    var act = top.Enabled && top != busy && queue.Count > 0 ? queue.Peek()(top) : null;
                    if (act == null) return;
                    queue.Dequeue();
                    busy = top;
                    // busy is cleared only after act returns, which for an act that opens a modal
                    // dialog means after that dialog has closed.
                    top.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            act();
                        }
                        catch (Exception ex)
                        {
                            // The step's failure is kept and its window closed, so ShowDialog can
                            // return and the thread can end instead of waiting out the join
                            // timeout.
                            error = ex;
                            top.Close();
                        }
                        busy = null;
                    }));
                };
                timer.Start();
                try
                {
                    using (var dialog = create())
                    {
                        dialog.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    // An error from a step takes precedence over a later one thrown by ShowDialog.
                    error = error ?? ex;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the process alive if the dialog never closes and
            // the join below times out.
            thread.IsBackground = true;
            thread.Start();
            // Waits up to one minute; the failure text lists how many steps were left and the
            // messages seen, which shows where the dialog stopped.
            Assert.True(thread.Join(TimeSpan.FromMinutes(1)), "the dialog did not close; steps left: " + queue.Count + ", messages: " + string.Join(" / ", messages));
            if (error != null) throw error;
            // Every step must have acted; a step whose form never appeared, or whose predicate
            // never held, fails the test here.
            Assert.Empty(queue);
            return messages;
        }

        /// <summary>
        /// Searches all descendants of the form; Single throws when the name matches no control or
        /// several.
        /// </summary>
        private static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static void Click(Control form, string name) => Get<Button>(form, name).PerformClick();

        /// <summary>A step on the window of the type, once it has loaded what the predicate waits for.</summary>
        private static Func<Form, Action> On<T>(Func<T, bool> ready, Action<T> act) where T : Form
        {
            // Null unless the form is a T and ready holds, which is how Show knows to keep the
            // step queued.
            return form => form is T t && ready(t) ? () => act(t) : (Action)null;
        }

        private static Func<Form, Action> On<T>(Action<T> act) where T : Form => On<T>(x => true, act);

        private static async Task<ResidentMastersLoadRestOutDto.ResidentItem[]> Residents()
        {
            // Reads the facility's residents through the repository, independently of any dialog,
            // to check what the dialogs stored.
            return (await new ResidentMasterRestRepository().ResidentMastersLoadAsync(Facility, null, "room", CancellationToken.None)).Result.Residents;
        }

        private static async Task<StaffMastersLoadRestOutDto.StaffItem[]> Staffs()
        {
            return (await new StaffMasterRestRepository().StaffMastersLoadAsync(Facility, CancellationToken.None)).Result.Staffs;
        }

        [Fact]
        public async Task ResidentEditor_RegistersWithBirthdayAndGroup_UpdatesAndRemoves()
        {
            var groups = (await new GroupMasterRepository().LoadMastersAsync(Facility, CancellationToken.None)).Result.GroupMasters;
            // A null resident id opens the dialog for registration; the group list fetched above
            // is passed in.
            var messages = Show(() => new ResidentMasterEditDialog(Facility, "さくら苑", null, groups),
                On<ResidentMasterEditDialog>(d =>
                {
                    // Only the last name and an invalid date are set, so the first save is refused
                    // for the missing first name, the first expected message.
                    Get<TextBox>(d, "lastNameTextBox").Text = "試験";
                    Get<TextBox>(d, "birthdayTextBox").Text = "1940/02/30";
                    Click(d, "SaveButton");
                }),
                On<ResidentMasterEditDialog>(d =>
                {
                    // With both names present, the save is refused next for the invalid date
                    // 1940/02/30, the second message.
                    Get<TextBox>(d, "firstNameTextBox").Text = "一郎";
                    Click(d, "SaveButton");
                }),
                On<ResidentMasterEditDialog>(d =>
                {
                    // A date typed in full-width digits without separators is accepted and stored
                    // as 10 February 1940.
                    Get<TextBox>(d, "birthdayTextBox").Text = "１９４００２１０";
                    // Ticking the item at index 1 is expected to store the group row number 2.
                    Get<CheckedListBox>(d, "groupCheckedListBox").SetItemChecked(1, true);
                    Click(d, "SaveButton");
                }));
            // The two refusals leave the dialog open; after the registration message the dialog
            // closes, which ends Show.
            Assert.Equal(new[] { "姓と名を入力してください。", "生年月日を正しく入力してください。(例：1940/04/01、19400401)", "入居者を登録しました。" }, messages);
            var created = (await Residents()).Single(x => x.LastName == "試験");
            Assert.Equal(new DateTime(1940, 2, 10), created.Birthday);
            Assert.Equal(2, Assert.Single(created.AllocationGroupRowNoes));

            Show(() => new ResidentMasterEditDialog(Facility, "さくら苑", created.ResidentId, null),
                On<ResidentMasterEditDialog>(d => Get<TextBox>(d, "lastNameTextBox").Text == "試験", d =>
                {
                    // The stored birthday is shown in the yyyy/MM/dd form.
                    Assert.Equal("1940/02/10", Get<TextBox>(d, "birthdayTextBox").Text);
                    Get<TextBox>(d, "roomTextBox").Text = "201";
                    Get<CheckedListBox>(d, "groupCheckedListBox").SetItemChecked(1, false);
                    Click(d, "SaveButton");
                }));
            var updated = (await Residents()).Single(x => x.ResidentId == created.ResidentId);
            Assert.Equal("201", updated.Room);
            Assert.Empty(updated.AllocationGroupRowNoes);

            Show(() => new ResidentMasterEditDialog(Facility, "さくら苑", created.ResidentId, null),
                On<ResidentMasterEditDialog>(d => Get<TextBox>(d, "lastNameTextBox").Text == "試験", d => Click(d, "RemoveButton")));
            Assert.DoesNotContain(await Residents(), x => x.ResidentId == created.ResidentId);
        }

        [Fact]
        public async Task PatientIdDialog_SavesACodePerMachine_AndRefusesOneAnotherResidentHasThere()
        {
            // The resident is named by number, and the checks below look up Kato to confirm the
            // stored code.
            Func<Form> dialog = () => new ResidentIdDialog(Facility, 3, "加藤 正夫");
            Func<Form, Action> Enter(string code) => On<ResidentIdDialog>(d => Get<DataGridView>(d, "grid").Rows.Count > 0, d =>
            {
                // Column 6 of the first row holds the patient code being entered.
                Get<DataGridView>(d, "grid").Rows[0].Cells[6].Value = code;
                Click(d, "saveButton");
            });
            // A refused code keeps the dialog open with the edit, so the user can cancel it.
            Show(dialog, Enter("P0001"), On<ResidentIdDialog>(d => Click(d, "cancelButton")));
            var codes = new PatientCodeSettingsRestRepository();
            // The refused code was not stored: the first item's code is still empty.
            Assert.Equal(string.Empty, (await codes.PatientCodeSettingsInitializeAsync(Facility, 3, CancellationToken.None)).Result.Items[0].PatientCode);

            // No cancel step follows, so this Show returns only if the dialog closes by itself
            // after a successful save.
            Show(dialog, Enter("K-103"));
            var items = (await codes.PatientCodeSettingsInitializeAsync(Facility, 3, CancellationToken.None)).Result.Items;
            Assert.Equal(("M01", "K-103"), (items[0].MachineCode, items[0].PatientCode));
            Assert.True((await Residents()).Single(x => x.ResidentId == Kato).HasAnyPatientCode);
        }

        [Fact]
        public async Task GroupDialogs_AddRenameAllocateInBulk_AndSelect()
        {
            // Fills the group name dialog and saves; the same step is used for adding and for
            // renaming.
            Func<Form, Action> Name(string name) => On<GroupMasterNameEditDialog>(d =>
            {
                Get<TextBox>(d, "textBox1").Text = name;
                Click(d, "SaveButton");
            });
            // Rows are matched by the text of their first cell; Single fails if the name is
            // missing or repeated.
            DataGridViewRow Row(DataGridView grid, string name) => grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value as string == name);
            // Adding T-East a second time is refused with a message, which leaves the name dialog
            // open, so the next Name step enters T-West in that same dialog.
            var messages = Show(() => new GroupMasterListDialog(Facility, "さくら苑"),
                On<GroupMasterListDialog>(d => Get<DataGridView>(d, "grid").Rows.Count > 0, d => Click(d, "AddButton")),
                Name("T-East"),
                On<GroupMasterListDialog>(d => Click(d, "AddButton")),
                Name("T-East"),
                Name("T-West"),
                On<GroupMasterListDialog>(d =>
                {
                    Get<DataGridView>(d, "grid").CurrentCell = Row(Get<DataGridView>(d, "grid"), "T-East").Cells[0];
                    Click(d, "RenameButton");
                }),
                Name("T-North"),
                On<GroupMasterListDialog>(d => Click(d, "BulkAllocationButton")),
                On<GroupBulkAllocationDialog>(d => Get<DataGridView>(d, "grid").Rows.Count > 0, d =>
                {
                    var grid = Get<DataGridView>(d, "grid");
                    // The bulk allocation grid has one column per group, found here by its header
                    // text.
                    var column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "T-North");
                    grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["nameColumn"].Value as string == "加藤 正夫").Cells[column.Index].Value = true;
                    Click(d, "SaveButton");
                }),
                On<GroupMasterListDialog>(d => Click(d, "CloseButton")));
            Assert.Equal(new[] { "グループ名「T-East」は既に登録されています。" }, messages);
            var groups = (await new GroupMasterRepository().LoadMastersAsync(Facility, CancellationToken.None)).Result.GroupMasters;
            // T-East was renamed to T-North, so exactly these two test groups remain, in this
            // order.
            Assert.Equal(new[] { "T-North", "T-West" }, groups.Select(g => g.GroupName).Where(n => n.StartsWith("T-")));
            var north = groups.Single(g => g.GroupName == "T-North").RowNo;
            Assert.Contains(north, (await Residents()).Single(x => x.ResidentId == Kato).AllocationGroupRowNoes);

            // Kept in a variable so that its selection can be read after the dialog has closed.
            GroupMasterSelectCommonDialog select = null;
            // More than one row must be listed before the group is chosen.
            Show(() => select = new GroupMasterSelectCommonDialog(Facility, null), On<GroupMasterSelectCommonDialog>(d => Get<DataGridView>(d, "grid").Rows.Count > 1, d =>
            {
                Get<DataGridView>(d, "grid").CurrentCell = Row(Get<DataGridView>(d, "grid"), "T-North").Cells[0];
                Click(d, "SelectButton");
            }));
            Assert.Equal((north, "T-North"), (select.SelectGroupId, select.SelectGroupName));
            // Deletes the test groups so the other tests see the facility's original groups.
            foreach (var group in groups.Where(g => g.GroupName.StartsWith("T-")))
            {
                await new GroupMasterRepository().RemoveMasterAsync(Facility, group.RowNo, CancellationToken.None);
            }
        }

        [Fact]
        public async Task CustomQrDialog_AllocatesAQrNoOtherResidentHolds_AndReleasesIt()
        {
            Func<Form> dialog = () => new ResidentCustomQrDialog(Facility, Kato);
            var messages = Show(dialog,
                On<ResidentCustomQrDialog>(d =>
                {
                    // The first code is refused because another resident holds it, and the dialog
                    // stays open for the second attempt.
                    Get<TextBox>(d, "newQrTextBox").Text = "WB-0001";
                    Click(d, "SaveButton");
                }),
                On<ResidentCustomQrDialog>(d =>
                {
                    Get<TextBox>(d, "newQrTextBox").Text = "WB-T103";
                    Click(d, "SaveButton");
                }));
            // Line endings are normalised before comparing: "a\nb" becomes "a\r\nb", and "a\r\nb"
            // turns into "a\r\r\nb" and then back into "a\r\nb".
            Assert.Equal(new[] { "エラー種別:400\r\nこのQRは中村 一郎様に割り当てられています。" }, messages.Select(x => x.Replace("\n", "\r\n").Replace("\r\r", "\r")));
            Assert.Equal("WB-T103", (await Residents()).Single(x => x.ResidentId == Kato).CustomQr);

            // The step waits until the current QR is shown, so DeallocateButton acts on the loaded
            // value.
            Show(dialog, On<ResidentCustomQrDialog>(d => Get<TextBox>(d, "currentQrTextBox").Text == "WB-T103", d => Click(d, "DeallocateButton")));
            Assert.Null((await Residents()).Single(x => x.ResidentId == Kato).CustomQr);
        }

        [Fact]
        public async Task ViewAuthDialog_StoresWhichPharmacyMaySeeTheResident()
        {
            Show(() => new ResidentViewAuthSettingDialog(Facility, Kato, "加藤 正夫"), On<ResidentViewAuthSettingDialog>(d => Get<DataGridView>(d, "grid").Rows.Count == 2, d =>
            {
                // The second pharmacy is allowed and the first is left as loaded, which the stored
                // settings must then reflect.
                Get<DataGridView>(d, "grid").Rows[1].Cells["isAllowColumn"].Value = true;
                Click(d, "SaveButton");
            }));
            var settings = (await new PharmacyMasterRepository().ApprovedResidentSettingsLoadRev2Async(Facility, Kato, CancellationToken.None)).Result.Settings;
            Assert.Equal(new[] { ("P001", false), ("P002", true) }, settings.Select(x => (x.PharmacyCode, x.IsAllow)));
        }

        /// <summary>A CSV file in Shift-JIS, the encoding the import dialogs start with.</summary>
        private static string Csv(params string[] lines)
        {
            // A unique file name in the temp folder for each call.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // Code page 932 is Shift-JIS, and lines are joined with CRLF.
            File.WriteAllText(path, string.Join("\r\n", lines), Encoding.GetEncoding(932));
            return path;
        }

        /// <summary>
        /// Constrained to StaffCsvImportDialog, which ResidentCsvImportDialog must derive from for
        /// Import&lt;ResidentCsvImportDialog&gt; to compile.
        /// </summary>
        private static Func<Form, Action> Import<T>(string path, Action<T> options = null) where T : StaffCsvImportDialog
        {
            return On<T>(d =>
            {
                Get<TextBox>(d, "csvPathTextBox").Text = path;
                // Options are set after the path and before ImportButton is clicked.
                options?.Invoke(d);
                Click(d, "ImportButton");
            });
        }

        [Fact]
        public async Task ResidentCsvImport_AddsEveryLine_OrNoneWhenALineIsWrong()
        {
            var header = "姓,名,セイ,メイ,居室,生年月日";
            var messages = Show(() => new ResidentCsvImportDialog(Facility), Import<ResidentCsvImportDialog>(Csv(header, "取込,花子,ﾄﾘｺﾐ,ﾊﾅｺ,301,1936/05/06", "取込,,ﾄﾘｺﾐ,ｼﾞﾛｳ,302,")));
            Assert.Equal("3行目：姓と名を入力してください。", messages.Last());
            // The valid first line was not stored either: the import takes every line or none.
            Assert.DoesNotContain(await Residents(), x => x.LastName == "取込");

            // The room uses full-width digits and the phonetic names half-width katakana; the two
            // ticked options convert them to narrow digits and wide katakana respectively.
            messages = Show(() => new ResidentCsvImportDialog(Facility), Import<ResidentCsvImportDialog>(Csv(header, "取込,花子,ﾄﾘｺﾐ,ﾊﾅｺ,３０１,1936/05/06", "取込,次郎,ﾄﾘｺﾐ,ｼﾞﾛｳ,302,19370201"), d =>
            {
                Get<CheckBox>(d, "convertNamePhoneticToWideCheckBox").Checked = true;
                Get<CheckBox>(d, "convertRoomToNarrowCheckBox").Checked = true;
            }));
            Assert.Equal("CSVインポート処理が完了しました。", messages.Last());
            var imported = (await Residents()).Where(x => x.LastName == "取込").OrderBy(x => x.Room).ToArray();
            // The second birthday, given as 19370201 without separators, is stored as 1 February
            // 1937.
            Assert.Equal(new[] { ("301", "トリコミ", new DateTime(1936, 5, 6)), ("302", "トリコミ", new DateTime(1937, 2, 1)) }, imported.Select(x => (x.Room, x.LastNamePhonetic, x.Birthday.Value)));
            // The other screens' tests list the facility's residents.
            foreach (var resident in imported)
            {
                await new ResidentMasterRestRepository().ResidentMastersSettingsRemoveAsync(Facility, resident.ResidentId, new ResidentMasterSettingsRemoveRestInDto(), CancellationToken.None);
            }
        }

        [Fact]
        public async Task StaffCsvImport_AddsStaffWithJobAndConfirmRights()
        {
            // The 確認権限 and 承認権限 columns hold 1, which must be stored as true for both rights.
            var messages = Show(() => new StaffCsvImportDialog(Facility), Import<StaffCsvImportDialog>(Csv("姓,名,セイ,メイ,職種,確認承認パスワード,確認権限,承認権限", "取込,一郎,トリコミ,イチロウ,看護師,8888,1,1")));
            Assert.Equal("CSVインポート処理が完了しました。", messages.Last());
            var staff = (await Staffs()).Single(x => x.LastName == "取込");
            Assert.Equal(("看護師", true, true), (staff.JobName, staff.IsConfirm, staff.IsApproval));
            await new StaffMasterRestRepository().StaffMastersSettingsRemoveAsync(Facility, staff.StaffId, new StaffMasterSettingsRemoveRestInDto(), CancellationToken.None);
        }

        private sealed class ResidentSheet : ResidentQrLabelSheetDialog
        {
            public ResidentSheet() : base(Facility, new long[] { 1, 2 }) { }

            /// <summary>
            /// Exposes the protected CreateSheetPdfAsync; its result holds success, message and the
            /// PDF in Base64.
            /// </summary>
            public Task<(bool, string, string)?> Create(StateModel model) => CreateSheetPdfAsync(model);
        }

        private sealed class StaffSheet : StaffQrLabelSheetDialog
        {
            public StaffSheet() : base(Facility, new long[] { 1 }) { }

            public Task<(bool, string, string)?> Create(StateModel model) => CreateSheetPdfAsync(model);
        }

        [Fact]
        public async Task QrLabelSheets_OfResidentsAndStaff_ComeBackAsPdf()
        {
            // Not shown: no message loop runs here, so awaits in the dialogs must not be sent to a WindowsForms context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                // Both sheets are built from the same model.
                var model = new QrLabelSheetBaseClass.StateModel { SheetType = LabelSheetType.Type3, SelectPosition = 2, Unit = 2 };
                foreach (var sheet in new[] { await new ResidentSheet().Create(model), await new StaffSheet().Create(model) })
                {
                    var (isSuccess, message, pdf) = sheet.Value;
                    Assert.True(isSuccess, message);
                    // The decoded bytes must begin with the PDF header "%PDF".
                    Assert.StartsWith("%PDF", Encoding.ASCII.GetString(Convert.FromBase64String(pdf), 0, 4));
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }

        [Fact]
        public void QrLabelPrinting_SendsEachPersonsNameRoomAndQrToThePrinter()
        {
            var output = Path.GetTempFileName();
            // Printer output goes to this temporary file, which is read back after the step; the
            // variable is cleared again in finally.
            Environment.SetEnvironmentVariable("SATO_MLCOMPONENT_OUTPUT", output);
            try
            {
                var labels = new List<QrPrintDataClass>
                {
                    new QrPrintDataClass { qrData = "10000000003", name = "加藤 正夫 様", roomNo = "103" },
                    new QrPrintDataClass { qrData = "20000000002", name = "佐藤 健一", roomNo = string.Empty },
                };
                // A plain form gives the confirmation box a window and a message loop; closing it
                // ends Show.
                var messages = Show(() => new Form(), On<Form>(f =>
                {
                    QrLabelPrint.PrintPeopleAndConfirm("入居者", labels);
                    f.Close();
                }));
                // The confirmation names the kind of person and, in brackets, the number of
                // labels: [2] for the two entries.
                Assert.Equal("選択されている入居者のQRコードを印字します。\n宜しいですか？ [2]枚", messages.Single());
                var printed = File.ReadAllText(output);
                // The output is compared with LF line endings so the check holds whether the file
                // uses CRLF or LF.
                Assert.Contains("氏名=加藤 正夫 様\n  部屋番号=103\n  QR=10000000003", printed.Replace("\r\n", "\n"));
                Assert.Contains("QR=20000000002", printed);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SATO_MLCOMPONENT_OUTPUT", null);
            }
        }

        /// <summary>Clicks an item of the open context menu (Mono keeps every tool strip in ToolStripManager.toolstrips).</summary>
        private static void ClickMenuItem(string text)
        {
            var strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Takes the first item with the given text from any visible context menu; First throws
            // if none is open.
            var item = strips.Select(w => w.Target).OfType<ContextMenuStrip>().Where(m => m.Visible).SelectMany(m => m.Items.Cast<ToolStripItem>()).First(i => i.Text == text);
            item.PerformClick();
            ((ToolStripDropDown)item.Owner).Close();
        }

        [Fact]
        public async Task StaffEditor_RegistersWithJobAndConfirmRights_StaysOpenAsSet_AndRemoves()
        {
            // The parameter object is shared by the whole program, so the original auto-close
            // value is restored in finally.
            var parameter = Parameters.GetInstance().param.StaffMasterEditParameter;
            var autoClose = parameter.CreateSuccessAutoClose;
            Func<Form, Action> Confirm(string secret) => On<StaffConfirmApprovalSettingsDialog>(d =>
            {
                Get<CheckBox>(d, "isConfirmCheckBox").Checked = true;
                Get<TextBox>(d, "confirmSecretTextBox").Text = secret;
                Click(d, "OkButton");
            });
            var save = On<StaffMasterEditDialog>(d => Click(d, "SaveButton"));
            var approval = On<StaffMasterEditDialog>(d => Click(d, "ucCommandButton1"));
            try
            {
                var messages = Show(() => new StaffMasterEditDialog(Facility, "さくら苑", null),
                    On<StaffMasterEditDialog>(d => Click(d, "SettingsButton")),
                    On<StaffMasterEditSettingsDialog>(d =>
                    {
                        // Turning auto-close off keeps the editor open after registration, which
                        // the RemoveButton step at the end depends on.
                        Get<CheckBox>(d, "createSuccessAutoCloseCheckBox").Checked = false;
                        Click(d, "CloseButton");
                    }),
                    save,
                    On<StaffMasterEditDialog>(d =>
                    {
                        Get<TextBox>(d, "lastNameTextBox").Text = "試験";
                        Get<TextBox>(d, "firstNameTextBox").Text = "職員";
                        Click(d, "SelectJobButton");
                        ClickMenuItem("看護師");
                        // ucCommandButton1 opens the confirm and approval settings, answered by
                        // the Confirm step that follows.
                        Click(d, "ucCommandButton1");
                    }),
                    Confirm(string.Empty), save, approval,
                    Confirm("1111"), save, approval,
                    Confirm("7777"), save,
                    On<StaffMasterEditDialog>(d => Get<Button>(d, "RemoveButton").Visible, d => Click(d, "RemoveButton")));
                // The message for the registered staff member also shows the dialog stayed open;
                // the removal confirmation is answered Yes, its first button.
                Assert.Equal(new[]
                {
                    "姓と名を入力してください。",
                    "確認権限・承認権限のある職員には確認承認パスワードを入力してください。",
                    "この確認承認パスワードは他の職員が使用しています。",
                    "職員を登録しました。",
                    "職員を削除しますか？",
                }, messages);
            }
            finally
            {
                parameter.CreateSuccessAutoClose = autoClose;
            }
            Assert.DoesNotContain(await Staffs(), x => x.LastName == "試験");
        }

        [Fact]
        public async Task StaffEditor_RegistersALoginAccount_ItsLoginIdChanges_AndALockedOneIsUnlocked()
        {
            // The staff member is created through the repository, so the editor opens on a record
            // that has no account yet.
            var created = await new StaffMasterRestRepository().StaffMastersSettingsCreateAsync(Facility, new StaffMasterSettingsCreateRestInDto { LastName = "口座", FirstName = "試験" }, CancellationToken.None);
            var staffId = created.Result.StaffId.Value;
            Func<Form, Action> Account(string secret) => On<StaffMasterInputAccountDialog>(d =>
            {
                Get<TextBox>(d, "loginIdTextBox").Text = "acct-test";
                Get<TextBox>(d, "secretTextBox").Text = secret;
                // A role is chosen only while none is set, so the second attempt keeps the role
                // from the first.
                if (Get<TextBox>(d, "roleTextBox").Text.Length == 0)
                {
                    Click(d, "SelectRoleButton");
                    ClickMenuItem("介護職員");
                }
                Click(d, "RegisterAccountButton");
            });
            var messages = Show(() => new StaffMasterEditDialog(Facility, "さくら苑", staffId),
                On<StaffMasterEditDialog>(d => Get<Label>(d, "label3").Text == "未登録", d => Click(d, "RegisterAccountButton")),
                Account("short"), Account("acct1234"),
                On<StaffMasterEditDialog>(d => Get<Label>(d, "label3").Text == "acct-test", d => Click(d, "ucCommandButton2")),
                On<StaffAccountSettingsDialog>(d => Click(d, "LoginIdButton")),
                On<StaffAccountChangeLoginIdDialog>(d =>
                {
                    Get<TextBox>(d, "afterTextBox").Text = "acct-new";
                    Click(d, "DoButton");
                }),
                On<StaffAccountSettingsDialog>(d => Get<Label>(d, "loginIdValueLabel").Text == "acct-new", d => Click(d, "CloseButton")),
                On<StaffMasterEditDialog>(d => Get<Label>(d, "label3").Text == "acct-new", d => Click(d, "CloseButton")));
            // The first message is the refusal of the five-character password, which is outside
            // the 8 to 32 range.
            Assert.Equal("パスワード：文字数は8～32文字の範囲で指定してください。", messages[0]);
            Assert.Contains("ログインアカウントを登録しました。", messages);
            var account = (await new StaffMasterRestRepository().StaffMastersSettingsLoadAsync(Facility, staffId, CancellationToken.None)).Result;
            Assert.Equal(("acct-new", "介護職員"), (account.LoginId, account.Roles.Single().Name));

            // Opens the settings of an existing staff member whose account is locked;
            // authLockPanel is visible only while it is locked.
            Show(() => new StaffAccountSettingsDialog(Facility, Suzuki, true, true, true, true, false),
                On<StaffAccountSettingsDialog>(d => Get<Panel>(d, "authLockPanel").Visible, d => Click(d, "AuthUnlockButton")),
                On<StaffAccountSettingsDialog>(d => !Get<Panel>(d, "authLockPanel").Visible, d => Click(d, "CloseButton")));
            Assert.False((await new StaffMasterRestRepository().StaffMastersSettingsLoadAsync(Facility, Suzuki, CancellationToken.None)).Result.AuthFailedLocked);
            // Removes the staff member created at the start so other tests do not list it.
            await new StaffMasterRestRepository().StaffMastersSettingsRemoveAsync(Facility, staffId, new StaffMasterSettingsRemoveRestInDto(), CancellationToken.None);
        }
    }
}
