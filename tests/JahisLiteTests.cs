/*
 * Screen tests of the JAHIS register and history forms and the medicine dictionary control, driven
 * as a user would drive them. User.Run starts its own STA thread with a message loop and runs the
 * test body once a hidden main window is shown. A 300 ms timer answers each dialog that opens,
 * through the test's Answer delegate or by reading a message box and pressing OK or Yes. Records
 * are entered through JahisLiteRegisterForm, or through its view model with RegisterView returning
 * fixed dialog answers, and read back through JahisLiteRepository. xUnit builds a new instance per
 * test, so the constructor resets the shared Parameters before each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Common.Models;
using DosingChecker;
using DosingChecker.Contents;
using DosingChecker.Share;
using Prescribe.DataMart.Models;
using Prescribe.JahisLite.View.History;
using Prescribe.JahisLite.View.Register;
using Prescribe.JahisLite.View.Register.SubView;
using PrescribeCommon;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Lite.Models;
using PrescribeCommon.Jahis.Models;
using PrescribeCommon.Models;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Repository;
using Xunit;
using ViewModel = Prescribe.JahisLite.View.Register.JahisLiteRegisterForm.JahisLiteRegisterViewModel;

namespace Tests
{
    /// <summary>
    /// JAHIS 登録 and JAHIS 履歴 of the plan screen on the JAHIS lite facility ひまわり荘, and お薬辞典,
    /// through their own forms against the BFF stand-in, with a timer playing the user at the dialogs.
    /// </summary>
    [Collection("Screens")]
    public class JahisLiteTests
    {
        /// <summary>
        /// The facility every test registers into and reads from; DictionaryScreen also reports it
        /// as the current facility.
        /// </summary>
        private static readonly Guid Lite = new Guid("fa000000-0000-0000-0000-000000000002");
        /// <summary>
        /// Used only to read back what the screens and view models saved, never to write.
        /// </summary>
        private readonly JahisLiteRepository _repository = new JahisLiteRepository();

        static JahisLiteTests()
        {
            // The screens log as in the program, which starts its log at Main.
            Velnelin.Common.Tools.LogOutput.GetInstance().Init(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "jahislitetests"), 1);
        }

        /// <summary>
        /// Runs before each test, so each one starts from a Parameters with only an encrypted
        /// client ID set and no leftover settings from an earlier test.
        /// </summary>
        public JahisLiteTests(BffStandInFixture fixture)
        {
            fixture.UseStandIn();
            // clientID is held as the output of SecurityTool.Encrypt, not as plain text.
            Parameters.GetInstance().param = new Parameters.Param { clientID = Velnelin.Common.Tools.SecurityTool.Encrypt("C001") };
        }

        /// <summary>A JAHIS prescription QR (format 7) of the patient with one usage per drug (name, YJ code).</summary>
        private static string[] JahisLines(string patient, params (string Name, string Yj)[] drugs)
        {
            // Four fixed header lines in which only the patient name varies, so every QR built
            // here differs only in patient and drugs.
            var lines = new List<string>
            {
                "1," + patient + ",2,19330708,100-0001,東京都千代田区,03-0000-0000,,A,45,ヨシダキヨ",
                "5,20241201,1",
                "11,ひまわり薬局,13,4,1234567,100-0002,東京都港区,03-1111-1111,1",
                "55,佐藤医師,内科,1",
            };
            // Each drug adds two lines sharing the number i + 1: one with its name and code, one
            // with a fixed usage. With two drugs the array has 4 + 2 × 2 = 8 lines.
            for (var i = 0; i < drugs.Length; i++)
            {
                lines.Add($"201,{i + 1},{drugs[i].Name},1,錠,4,{drugs[i].Yj},1");
                lines.Add($"301,{i + 1},1日1回朝食後,14,日分,1,1,,1");
            }
            return lines.ToArray();
        }

        /// <summary>
        /// Adds the fixed first line, joins with CRLF and ends with a CRLF, the form in which
        /// EventDelegate hands the text on.
        /// </summary>
        private static string Qr(params string[] lines) => "JAHISTC07,1\r\n" + string.Join("\r\n", lines) + "\r\n";

        [Fact]
        public async Task RegisterForm_ScannedResidentAndSplitJahisQr_SavedOnce()
        {
            // Eight lines in all, so Take(6) holds the header and the first drug's pair, and
            // Skip(6) holds only the second drug's pair; the second part is scanned first, so the
            // form must join the parts out of order.
            var lines = JahisLines("吉田キヨ", ("ノルバスク錠5mg", "2171022F1014"), ("ロキソニン錠60mg", "1149019F1021"));
            // The scanner hands on each code as PrefixSerial frames it: a medication label, then a
            // prescription in two split codes, then the same two again.
            var scans = new[]
            {
                "4,P001,M01,R101,20241201,01",
                Qr(new[] { "911,77,2,2" }.Concat(lines.Skip(6)).ToArray()),
                Qr(new[] { "911,77,2,1" }.Concat(lines.Take(6)).ToArray()),
            };
            // Saves the allocation dialog when it opens and returns true, so Step does not also
            // treat that window as a message box.
            var user = new User { Answer = form => form.GetType().Name == "ExpireAllocationSettingsForm" && User.Click(form, "SaveButton") };

            user.Run(async () =>
            {
                // A new JahisLiteParameterRev2 before the form is built, so the form reads default
                // settings and not ones left by another test.
                Parameters.GetInstance().param.JahisLiteParameterRev2 = new Parameters.JahisLiteParameter();
                var form = new JahisLiteRegisterForm(Lite, null);
                form.Show();
                var history = User.Find<DataGridView>(form, "historyListDataGridView");
                // The label scan carries R101, which the next wait expects the resident viewer to
                // show; the QR parts are sent only after that, so they attach to this resident.
                EventDelegate.OnReceiveQrCodeEvent(scans[0]);
                await User.Until(() => User.Find<JahisLiteRegisteredResidentInfoViewer>(form, "jahisLiteRegisteredResidentInfoViewer1").Resident?.ResidentLocalId == "R101");
                EventDelegate.OnReceiveQrCodeEvent(scans[1]);
                EventDelegate.OnReceiveQrCodeEvent(scans[2]);
                // One history row and the completion message together show that the joined QR was
                // saved once.
                await User.Until(() => history.Rows.Count == 1 && user.Messages.Contains("保存処理が完了しました。"));
                // Scanning the same two parts again must be refused with the message awaited
                // below; the Single on the saved histories later proves nothing more was stored.
                EventDelegate.OnReceiveQrCodeEvent(scans[1]);
                EventDelegate.OnReceiveQrCodeEvent(scans[2]);
                await User.Until(() => user.Messages.Any(x => x.StartsWith("この薬情QRは")));
                // 閉じる also stops the form hearing the scanner.
                User.Click(form, "closeCommandButton");
            });

            // The confirmation is the first message box, answered Yes by Step, before the
            // completion message.
            Assert.Equal("保存処理を実行しますか？", user.Messages[0]);
            var saved = Assert.Single((await _repository.BookHistoriesLoadAsync(Lite, 4, CancellationToken.None)).Result.Histories);
            Assert.Equal(JahisLiteAllocationTodayState.Alived, saved.TodayState);
            // The saved DataJson is parsed back into JahisInfo to check the patient and drugs that
            // came from the QR.
            var info = JsonNetHelper.FromJson<JahisInfo>((await _repository.BookLoadAsync(Lite, 4, saved.JahisInfoRowNo, CancellationToken.None)).Result.DataJson);
            Assert.Equal("吉田キヨ", info.FullName);
            // Flattens dispense, prescription, Rp and medicine in order, so the names must keep
            // the QR's drug order.
            Assert.Equal(new[] { "ノルバスク錠5mg", "ロキソニン錠60mg" }, info.JahisDispense.SelectMany(d => d.JahisDoctorsPrescription).SelectMany(p => p.JahisRp).SelectMany(rp => rp.JahisMedicine).Select(m => m.Medicine));
        }

        [Fact]
        public async Task HistoriesForm_ListsRecordsByInput_AllocationEditAndRemoveAreFiltered()
        {
            // Drives the view model directly; RegisterView supplies the dialog answers, confirms
            // everything and collects errors.
            var view = new RegisterView();
            var vm = new ViewModel();
            vm.SetRegisteredCallMode(Lite);
            // LiteManual makes the view model start in manual entry, which the usage and drug
            // steps below rely on.
            vm.Initialize(new Parameters.JahisLiteParameter { InitialRegisterType = (int)RegisterType.LiteManual }, _repository, null, view);
            // Two passes save two records for the same resident key, and the second save releases
            // the first, giving the states checked later.
            foreach (var (usage, drug, yj) in new[] { ("朝食後", "マグミット錠330mg", "2344009F1041"), ("夕食後", "ムコスタ錠100mg", "2329021F1021") })
            {
                await vm.ExecuteSearchResident(5);
                // ShowEditUsageDialog returns this tuple as is: accepted, the usage, 7 and 日分.
                view.UsageDialog = (true, usage, 7, "日分");
                vm.ExecuteAddUsageManualInput();
                // The single usage just added becomes the current one, so the drug added next goes
                // under it.
                view.CurrentUsage = vm.UsageList.Single();
                view.DrugDialog = (true, yj, drug, 1m, "錠");
                vm.ExecuteAddMedicationManualInput();
                vm.ExecuteEditDispense("ひまわり薬局", DateTime.Today);
                await vm.ExecuteSave();
            }
            // NotifyError is the only path into Errors, so an empty list means neither pass
            // reported an error.
            Assert.Empty(view.Errors);

            // Saving the second released the first (旧割当 割当解除, up to yesterday). The first is then
            // switched off (×無効) and the second removed.
            var user = new User
            {
                Answer = form => form.GetType().Name == "ExpireAllocationSettingsForm"
                    && (User.Find<RadioButton>(form, "stateDisableRaditButton").Checked = true)
                    && User.Click(form, "SaveButton"),
            };
            // Three snapshots of the state column: on opening, after the removal, and under the
            // alive-or-before filter.
            var shown = new List<string[]>();
            // The form opens on the record it is given (as お薬辞典's 手帳 cell gives it): the first saved, listed second.
            var first = (await _repository.BookHistoriesLoadAsync(Lite, 5, CancellationToken.None)).Result.Histories.Last().JahisInfoRowNo;
            user.Run(async () =>
            {
                using (var form = new JahisLiteHistoriesForm(Lite, 5) { InitialSelectedJahisInfoRowNo = first })
                {
                    form.Show();
                    var grid = User.Find<DataGridView>(form, "historyDataGridView");
                    // Reads the display text of the state column for every row in grid order.
                    string[] States() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["todayStateForDisplayDataGridViewTextBoxColumn"].Value).ToArray();
                    await User.Until(() => grid.Rows.Count == 2);
                    // The form selects the row it was given as InitialSelectedJahisInfoRowNo, not
                    // the top row.
                    Assert.Equal(first, ((JahisLiteHistoriesForm.History)grid.CurrentRow.DataBoundItem).JahisInfoRowNo);
                    shown.Add(States());
                    // A reload that comes while the grid moves to the row clicked ran in the book
                    // load's progress; with fewer rows the move ended out of range.
                    form.BeginInvoke(new Action(() => User.Find<RadioButton>(form, "historyFilterIsAliveOrBeforeFromRadioButton").Checked = true));
                    grid.CurrentCell = grid.Rows[1].Cells["FromDate"];
                    // The filter leaves one row, so the earlier move to row 1 must not end out of
                    // range.
                    await User.Until(() => grid.Rows.Count == 1);
                    User.Find<RadioButton>(form, "historyFilterIsAllRadioButton").Checked = true;
                    // OnCellContentClick is protected, so it is called through reflection; the
                    // AllocateButton of row 1, the first saved record, opens the allocation dialog
                    // that Answer switches to disabled and saves.
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["AllocateButton"].Index, 1) });
                    await User.Until(() => States().Contains("×無効"));
                    ((JahisLiteHistoriesForm.History)grid.Rows[0].DataBoundItem).Select = true;
                    User.Click(form, "RemoveButton");
                    await User.Until(() => States().Contains("×削除済"));
                    shown.Add(States());
                    User.Find<RadioButton>(form, "historyFilterIsAliveOrBeforeFromRadioButton").Checked = true;
                    shown.Add(States());
                }
            });

            // The first record shows as expired because the second save released it up to
            // yesterday.
            Assert.Equal(new[] { "〇有効", "×期限切れ" }, shown[0]);
            Assert.Equal(new[] { "×削除済", "×無効" }, shown[1]);
            // Under the alive-or-before filter neither the removed nor the disabled record is
            // listed.
            Assert.Empty(shown[2]);
            // The removal confirmation is the only message box of the run, since Answer handled
            // the allocation dialog.
            Assert.Equal(new[] { "削除しますか？" }, user.Messages);
        }

        [Fact]
        public async Task MedicineDictionary_SearchesByKeywordAndCode_ShowsDrugAndItsTakers()
        {
            // 松本 トミ (R103) takes カロナール, whose efficacy (痛み) ロキソニン shares.
            var view = new RegisterView();
            // One record for resident key 6 is saved from a QR, giving the dictionary's second tab
            // a taker to list.
            var vm = new ViewModel();
            vm.SetRegisteredCallMode(Lite);
            vm.Initialize(new Parameters.JahisLiteParameter(), _repository, null, view);
            await vm.ExecuteSearchResident(6);
            Assert.True(await vm.ExecuteLoadJahis(Qr(JahisLines("松本トミ", ("カロナール錠200", "1141007F1063")))));
            await vm.ExecuteSave();
            var login = LoginInfo.GetInstance();
            // Gives the login one approved facility, the test facility with JahisOption set to
            // Lite.
            login.SetLoginArea(new AreaTable { ApprovedFacilities = new[] { new FacilityTable { FacilityId = Lite, AreaCode = 1, FacilityCode = 2, FacilityName = "ひまわり荘", JahisOption = JahisOptionKind.Lite } } }, null, login.JwtToken);

            var user = new User();
            // One object serves as both the facility selector and the progress the control reports
            // to.
            var screen = new DictionaryScreen();
            var found = new List<string[]>();
            // Filled on the UI thread inside Run and checked only after Run returns.
            string name = null, takers = null, request = null;
            object notSame = null;
            user.Run(async () =>
            {
                using (var form = new Form())
                {
                    var control = new MedicineDictionaryControl(screen, screen) { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    // The result grid is the only DataGridView directly inside
                    // dictionaryResultList1.
                    var list = User.Find<Control>(control, "dictionaryResultList1").Controls.OfType<DataGridView>().Single();
                    // Three searches in turn: by keyword, by identifying code, and by a keyword
                    // expected to match nothing.
                    foreach (var (box, button, text) in new[] { ("searchKeywordTextBox", "keywordSearchButton", "60mg"), ("identifyingCodeTextBox", "identifyingCodeSearchButton", "lx"), ("searchKeywordTextBox", "keywordSearchButton", "zzz") })
                    {
                        User.Find<TextBox>(control, box).Text = text;
                        User.Click(control, button);
                        // The search button counts as done once it is enabled again.
                        await User.Until(() => User.Find<Button>(control, button).Enabled);
                        // Each entry holds the first-column values followed by the result label
                        // text.
                        found.Add(list.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).Concat(new[] { User.Find<Label>(control, "resultLabel").Text }).ToArray());
                        // Only after the second search, the code search, is a row opened and the
                        // takers tab read.
                        if (found.Count == 2)
                        {
                            // OnCellClick is protected, so the click on row 0, column 0 goes
                            // through reflection.
                            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new DataGridViewCellEventArgs(0, 0) });
                            var detail = User.Find<Control>(control, "dictionaryDetailViewer1");
                            // The detail is filled once the code appears among its text boxes; the
                            // first text box holds the name.
                            await User.Until(() => User.Texts(detail).Contains("1149019F1021"));
                            name = User.Texts(detail).First();
                            User.Find<TabControl>(control, "tab").SelectedIndex = 1;
                            var takerGrid = User.Find<DataGridView>(control, "grid");
                            User.Find<RadioButton>(control, "effectAllRadioButton").Checked = true;
                            await User.Until(() => takerGrid.Rows.Count > 0);
                            // Keeps only the R103 rows, each written as
                            // name:IsSameMedicine:HasEfficacy.
                            takers = string.Join(",", takerGrid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<Prescribe.DataMart.EffectSummary.Controls.EffectSummaryForLiteControl.EffectSummaryForLiteSummaryViewModel>()
                                .Where(x => x.ResidentLocalId == "R103").Select(x => $"{x.MedicationName}:{x.IsSameMedicine}:{x.HasEfficacy}"));
                            // FormattedValue of the check box cell for a row whose IsSameMedicine
                            // is false, checked below to be an image.
                            notSame = takerGrid.Rows.Cast<DataGridViewRow>().First(r => !((Prescribe.DataMart.EffectSummary.Controls.EffectSummaryForLiteControl.EffectSummaryForLiteSummaryViewModel)r.DataBoundItem).IsSameMedicine).Cells["isSameMedicineDataGridViewCheckBoxColumn"].FormattedValue;
                            var effect = User.Find<Control>(control, "effectSummaryForLiteControl");
                            // The three texts the effect summary shows for the request, joined
                            // with '|'.
                            request = string.Join("|", new[] { "termsOfMedicineTextBox", "termsOfMedicineCodeTextBox", "resultLabel" }.Select(x => User.Find<Control>(effect, x).Text));
                        }
                        // Clears the box so the next search starts from an empty field.
                        User.Find<TextBox>(control, box).Text = string.Empty;
                    }
                }
            });

            // The keyword search and the code search yield the same two rows and count.
            Assert.Equal(new[] { "ロキソニン錠60mg", "ロキソプロフェンNa錠60mg「サワイ」", "2 件の検索結果が見つかりました" }, found[0]);
            Assert.Equal(new[] { "ロキソニン錠60mg", "ロキソプロフェンNa錠60mg「サワイ」", "2 件の検索結果が見つかりました" }, found[1]);
            // a search that finds nothing empties the list
            Assert.Equal(new[] { "検索結果が存在しません" }, found[2]);
            Assert.Equal("ロキソニン錠60mg", name);
            // R103's drug is not the same medicine but shares its efficacy.
            Assert.Equal("カロナール錠200:False:True", takers);
            // a false 同一 shows an empty picture: Mono draws its red error image for a null one
            Assert.IsAssignableFrom<System.Drawing.Image>(notSame);
            Assert.Equal("ロキソニン錠60mg|1149019F1021|1件の検索結果を取得しました。", request);
        }

        [Fact]
        public void MedicineDictionary_KeysOtherThanEnter_LeaveProgressAndButtons()
        {
            // Hiding the progress pumps the message queue; done for every key, it let the keys typed
            // after one reach the box before it, so typed text came out reversed.
            var screen = new DictionaryScreen();
            // The control is never shown, so only the key handling runs, with no window.
            var control = new MedicineDictionaryControl(screen, screen);
            var box = User.Find<TextBox>(control, "searchKeywordTextBox");
            // Disabled first, so staying disabled shows that a plain key does not turn it back on.
            User.Find<Button>(control, "keywordSearchButton").Enabled = false;

            // OnKeyPress is protected, so it is invoked through reflection with a key other than
            // Enter.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs('l') });

            // Hidden counts HiddenProgress calls; zero means a plain key did not hide the
            // progress.
            Assert.Equal(0, screen.Hidden);
            Assert.False(User.Find<Button>(control, "keywordSearchButton").Enabled);
        }

        [Fact]
        public void MedicineDictionary_AShorterListAfterARowLowerDown_IsShown()
        {
            // Search "5mg", pick the second drug, then search "na", which finds one.
            using (var form = new Form())
            {
                var list = new Prescribe.DataMart.Controls.DictionaryResultList();
                form.Controls.Add(list);
                form.Show();
                var grid = list.Controls.OfType<DataGridView>().Single();
                list.SetData(new[] { new DrugListViewModel("2171022F1022", "アムロジピン錠5mg「サワイ」"), new DrugListViewModel("2171022F1014", "ノルバスク錠5mg") });
                // Selects the second row so that the shorter list set next has no row at that
                // index.
                grid.CurrentCell = grid.Rows[1].Cells[0];

                list.SetData(new[] { new DrugListViewModel("1149019F1560", "ロキソプロフェンNa錠60mg「サワイ」") });

                // The grid must show exactly the one new row after the selected row disappears.
                Assert.Equal("ロキソプロフェンNa錠60mg「サワイ」", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells[0].Value);
            }
        }

        #region the user and the screens' surroundings
        /// <summary>
        /// Runs a body on a UI thread of its own, as the program's, with a timer answering the
        /// windows that open: Answer first, else a message box is read and accepted (OK or Yes).
        /// </summary>
        private sealed class User
        {
            /// <summary>
            /// Returns true when it has dealt with a window itself; the default handles nothing.
            /// </summary>
            public Func<Form, bool> Answer = form => false;
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// Windows already seen once; a window is answered no earlier than the tick after it
            /// first appears.
            /// </summary>
            private readonly HashSet<Form> _seen = new HashSet<Form>();

            /// <summary>
            /// Blocks the test thread until the UI thread ends, then rethrows any error from the
            /// body or the screens.
            /// </summary>
            public void Run(Func<Task> body)
            {
                Exception error = null;
                var thread = new Thread(() =>
                {
                    StartTests.ContinueAwaitsOnThisThread();
                    // A WinForms timer ticks on the UI thread, so Step can touch the open windows
                    // directly.
                    var timer = new System.Windows.Forms.Timer { Interval = 300 };
                    timer.Tick += (s, e) => Step();
                    timer.Start();
                    // The main window of the run; the body starts once it is shown.
                    var main = new Form { ShowInTaskbar = false };
                    // Starting the body from Shown means the message loop is already running when
                    // the screens open.
                    main.Shown += async (s, e) =>
                    {
                        try
                        {
                            await body();
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                        // Closed from the timer's next tick, so a dialog's own loop that ran the
                        // body's last step has returned first.
                        timer.Tick += (s2, e2) => main.Close();
                    };
                    // An exception no handler of the screen catches fails the test.
                    ThreadExceptionEventHandler unhandled = (s, e) => error = error ?? e.Exception;
                    Application.ThreadException += unhandled;
                    // Installs the WinForms synchronization context when the first control is
                    // created, so awaits in the body resume on this UI thread.
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                    // Blocks until main is closed, which happens one tick after the body ends.
                    Application.Run(main);
                    Application.ThreadException -= unhandled;
                    timer.Dispose();
                });
                // WinForms needs a single-threaded apartment for its windows.
                thread.SetApartmentState(ApartmentState.STA);
                // A background thread does not keep the test process alive if the screen hangs
                // past the join.
                thread.IsBackground = true;
                thread.Start();
                // Waits up to two minutes for the screen run to end.
                Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the screen did not finish");
                if (error != null) throw error;
            }

            private void Step()
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(x => !x.IsDisposed && x.Visible && x.IsHandleCreated).ToList())
                {
                    // Skips a window on its first sighting, one that Answer handled, and any
                    // window whose type name lacks MessageBox.
                    if (_seen.Add(form) || Answer(form) || !form.GetType().Name.Contains("MessageBox"))
                    {
                        continue;
                    }
                    // Reads the private msgbox_text field when the box has one, else the window
                    // title.
                    Messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
                    // Clicks OK or Yes and returns, so at most one message box is answered per
                    // tick.
                    form.Controls.OfType<Button>().First(b => b.Text == "OK" || b.Text == "Yes").PerformClick();
                    return;
                }
            }

            /// <summary>
            /// Searches all descendants; First throws when none has the name, and the cast throws
            /// when the type differs.
            /// </summary>
            public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).First();

            /// <summary>The texts of the text boxes under the control, in the order they were added.</summary>
            public static string[] Texts(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => c is TextBox ? new[] { c.Text } : Texts(c)).ToArray();

            /// <summary>
            /// Returns true so that a click can end a chain of &amp;&amp; conditions inside Answer.
            /// </summary>
            public static bool Click(Control parent, string name)
            {
                Find<Button>(parent, name).PerformClick();
                return true;
            }

            /// <summary>
            /// Polls up to 300 times at 100 ms, about 30 s, then checks once more and fails the
            /// test if still not done.
            /// </summary>
            public static async Task Until(Func<bool> done)
            {
                for (var i = 0; i < 300 && !done(); i++)
                {
                    await Task.Delay(100);
                }
                Assert.True(done(), "the screen did not show what was awaited");
            }
        }

        /// <summary>The main window around the dictionary: facility ひまわり荘, progress counted.</summary>
        private sealed class DictionaryScreen : ISharedFacilitySelector, IContentProgress
        {
            /// <summary>
            /// Counts HiddenProgress calls for the key-press test.
            /// </summary>
            public int Hidden;

            public ShortFacility Current { get; } = new ShortFacility { AreaCode = 1, FacilityCode = 2, FacilityId = Lite, FacilityName = "ひまわり荘" };

            public Guid FacilityId => Current.FacilityId;

            /// <summary>
            /// Never raised, so the control keeps the one current facility.
            /// </summary>
            public event DosingCheckerMain.FacilityEventHandler FacilityChanged;

            public bool VisibleSelector { set { } }

            public void VisibleProgress() { }

            public void HiddenProgress() => Hidden++;
        }

        /// <summary>The register form's dialogs as the user answers them: confirmations accepted, typed usage and drug given.</summary>
        private sealed class RegisterView : IJahisLiteRegisterView
        {
            public readonly List<string> Errors = new List<string>();
            /// <summary>
            /// Returned unchanged by ShowEditUsageDialog, whatever arguments it gets.
            /// </summary>
            public (bool, string, int, string) UsageDialog;
            /// <summary>
            /// Returned unchanged by SearchDrug, so the typed code and name become the drug added.
            /// </summary>
            public (bool, string, string, decimal, string) DrugDialog;
            public JahisLiteRegisterForm.JahisLiteRegisterUsageItemViewModel CurrentUsage;

            public void VisibleProgress() { }
            public void InvisibleProgress() { }
            public void NotifyError(string message) => Errors.Add(message);
            public void NotifyWarning(string message) { }
            public void NotifyInfo(string message) { }
            public void RebindHistory() { }
            public void CloseForm() { }
            public void OnUpdateEvent() { }
            /// <summary>
            /// Every confirmation is accepted, so saves go ahead without a dialog.
            /// </summary>
            public bool ShowConfirm(string message) => true;
            public bool RemoveAuthentication() => true;
            public (bool result, string medicineCode, string medicine, decimal dosage, string dosageUnit) SearchDrug(string yjCode, string medicationName, decimal quantity, string quantityUnit) => DrugDialog;
            public (bool result, string usage, int dispensingQuantity, string dispensingUnit) ShowEditUsageDialog(string usage, int quantity, string quantityUnit) => UsageDialog;
            public JahisLiteRegisterForm.JahisLiteRegisterUsageItemViewModel CurrentUsageItem() => CurrentUsage;
            /// <summary>
            /// No medicine row is ever current, so no step here edits an existing drug.
            /// </summary>
            public JahisLiteRegisterForm.JahisLiteRegisterMedicationItemViewModel CurrentMedicineItem() => null;
        }
        #endregion
    }
}
