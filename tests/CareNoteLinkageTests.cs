using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DosingChecker.Fds;
using DosingChecker.Lanrilor;
using Newtonsoft.Json;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Xunit;

namespace Tests
{
    /// <summary>The FDS stand-in (stubs/FdsServer) on a free port of 127.0.0.1.</summary>
    public sealed class FdsStandInFixture : IDisposable
    {
        private readonly Process _process;

        public FdsStandInFixture()
        {
            // Walks up from the test output folder until it reaches the folder holding the
            // solution file, which is the base for the server's build path.
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "DosingChecker.sln"))) root = root.Parent;
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so the child process can listen on that number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var ready = new ManualResetEventSlim();
            _process = new Process
            {
                StartInfo = new ProcessStartInfo("mono", $"\"{Path.Combine(root.FullName, "stubs", "FdsServer", "bin", "Debug", "net48", "FdsServer.exe")}\" {port}") { UseShellExecute = false, RedirectStandardOutput = true },
            };
            // The server counts as ready on its first output line containing "listening";
            // redirecting output and calling BeginOutputReadLine are what make these lines arrive.
            _process.OutputDataReceived += (s, e) => { if (e.Data?.Contains("listening") == true) ready.Set(); };
            _process.Start();
            _process.BeginOutputReadLine();
            // Waits up to 60 seconds for that line and throws otherwise, so the class fails early
            // instead of each test timing out.
            if (!ready.Wait(TimeSpan.FromSeconds(60))) throw new InvalidOperationException("FdsServer did not start.");
            // Url is set only once the server listens; the tests store it encrypted as the
            // program's FDS address.
            Url = $"http://127.0.0.1:{port}/ChojuData.asmx";
        }

        public string Url { get; }

        public void Dispose()
        {
            // HasExited is checked first because Kill on a process that has already exited throws.
            if (!_process.HasExited) _process.Kill();
            _process.Dispose();
        }
    }

    /// <summary>
    /// FDS sync (さくら苑, FDS) and Lanrilor allocation (ひまわり荘, Lanrilor) as the resident and staff
    /// screens open them, each test against a BFF stand-in of its own (the syncs change its residents
    /// and staff) and the FDS stand-in, the program's FDS address setting pointing at it.
    /// </summary>
    [Collection("Screens")]
    public class CareNoteLinkageTests : IClassFixture<FdsStandInFixture>, IDisposable
    {
        private static readonly ShortFacility Sakura = new ShortFacility { AreaCode = 1, FacilityCode = 1, FacilityId = BffStandInFixture.FacilityId, FacilityName = "さくら苑" };
        /// <summary>
        /// Facility id used by the Lanrilor tests and by the two test dialogs below.
        /// </summary>
        private static readonly Guid Himawari = new Guid("fa000000-0000-0000-0000-000000000002");

        private readonly FdsStandInFixture _fds;
        private readonly BffStandInFixture _bff = new BffStandInFixture();

        public CareNoteLinkageTests(FdsStandInFixture fds)
        {
            _fds = fds;
            _bff.UseStandIn();
            Parameters.GetInstance().param.fdsCoopUrl = SecurityTool.Encrypt(fds.Url);
            Parameters.GetInstance().param.FdsReadXmlMode = false;
        }

        public void Dispose()
        {
            _bff.Dispose();
            // A fresh Param undoes both settings, so later tests in the Screens collection start
            // from defaults.
            Parameters.GetInstance().param = new Parameters.Param();
        }

        [Fact]
        public void FdsResidentFirstSync_NeedsALinkForEachFdsResident_ThenTakesInTheirData()
        {
            var messages = FirstSyncResidents();

            // The first execute is refused because one FDS resident has no link; the second, after
            // FirstSyncResidents links it, asks for confirmation and completes.
            Assert.Equal(new[] { "連携先が選ばれていない利用者があります。", "表示中の連携先で利用者の初回同期を行います。よろしいですか？", "利用者の初回同期が完了しました。" }, messages);
            var residents = Call(new ResidentMasterRestRepository().ResidentMastersLoadAsync(Sakura.FacilityId, null, "room", CancellationToken.None)).Result;
            Assert.Equal(new[] { "中村 一郎", "小林 はる", "加藤 正男" }, residents.Residents.Select(r => $"{r.LastName} {r.FirstName}"));
            // After a first sync, the permissions allow the regular sync and no longer offer
            // another first sync.
            Assert.True(residents.Permission.CanFdsSync);
            Assert.False(residents.Permission.CanFdsFirstSync);
        }

        [Fact]
        public void FdsResidentSync_ReportsEachLinkedResident()
        {
            FirstSyncResidents();
            string[][] rows = null;

            // Steps: run the sync, wait for three result rows and capture them, then close. A step
            // returning false is simply tried again on a later tick.
            var messages = Play(() => new FdsResidentSyncFacade(string.Empty).ExecuteSync(Sakura),
                Click<FdsResidentSyncForm>("ExecuteButton"),
                Act<FdsResidentSyncForm>(f => (rows = Rows(f, "LocalIdColumn", "LastNameColumn", "FirstNameColumn", "ResultDescriptionColumn")).Length == 3),
                Click<FdsResidentSyncForm>("CloseButton"));

            Assert.Equal(new[] { "FDSから利用者を同期します。よろしいですか？", "利用者の同期が完了しました。" }, messages);
            Assert.Equal(new[] { "R001 中村 一郎 変更なし", "R002 小林 はる 変更なし", "R003 加藤 正男 変更なし" }, rows.Select(r => string.Join(" ", r)));
        }

        [Fact]
        public void FdsStaffFirstSync_RefusesOneStaffForTwo_ThenRegistersTheUnlinked()
        {
            // Starts true, so the assertion also fails if the callback never runs.
            var jobsSyncedOnRefusal = true;
            var messages = FirstSyncStaffs(duplicateFirst: true, afterRefusal: () => jobsSyncedOnRefusal = _bff.Printed("/fds/jobs/sync"));

            Assert.Contains("同じ職員が複数の従業員の連携先に選ばれています。", messages);
            Assert.Equal("従業員の初回同期が完了しました。", messages.Last());
            Assert.False(jobsSyncedOnRefusal);  // a refused first sync stores nothing
            var staffs = Call(new StaffMasterRestRepository().StaffMastersLoadAsync(Sakura.FacilityId, CancellationToken.None)).Result.Staffs;
            // Three staff are linked to local ids, and F003 is registered as well because it was
            // left unlinked.
            Assert.Equal(new[] { "S001 介護職", "S002 看護師", "S003 介護職", "F003 介護職" }, staffs.Select(s => $"{s.LocalId} {s.JobName}"));
        }

        [Fact]
        public void FdsStaffSync_NamesEachStaffMembersJob()
        {
            FirstSyncStaffs(duplicateFirst: false);
            string[] remarks = null;

            Play(() => new FdsStaffSyncFacade(string.Empty).ExecuteSync(Sakura),
                Click<FdsStaffSyncForm>("ExecuteButton"),
                Act<FdsStaffSyncForm>(f => (remarks = Rows(f, "RemarksColumn").Select(r => r[0]).ToArray()).Length == 3),
                Click<FdsStaffSyncForm>("CloseButton"));

            Assert.Equal(new[] { "FDS職員CD F001 職種：介護職", "FDS職員CD F002 職種：看護師", "FDS職員CD F003 職種：介護職" }, remarks);
        }

        [Fact]
        public void XmlStaffDialog_InXmlMode_TheSyncTakesTheStaffAndJobsTyped()
        {
            FirstSyncStaffs(duplicateFirst: false);
            var client = FdsSoapClientCreator.Create(_fds.Url);
            var staffs = client.GetStaffBelongInfoDataSetDT("fds-user-01", "C01", "O01", DateTime.Today.AddHours(15.5), true);
            staffs.Tables[0].Rows[1]["given"] = "健二";
            Parameters.GetInstance().param.FdsReadXmlMode = true;
            string[] results = null;

            // The first ReadButton click sends empty text boxes, which produces the failure
            // message asserted below. The second execute fills both boxes with the data sets as
            // XML before reading.
            var messages = Play(() => new FdsStaffSyncFacade(string.Empty).ExecuteSync(Sakura),
                Click<FdsStaffSyncForm>("ExecuteButton"),
                Act<XmlStaffDialog>(d => Click(d, "ReadButton")),
                Click<FdsStaffSyncForm>("ExecuteButton"),
                Act<XmlStaffDialog>(d =>
                {
                    d.Controls["stafflTextBox"].Text = Xml(staffs);
                    d.Controls["jobTextBox"].Text = Xml(client.GetShokushuInfoDataSet("fds-user-01", string.Empty));
                    return Click(d, "ReadButton");
                }),
                Act<FdsStaffSyncForm>(f => (results = Rows(f, "FirstNameColumn", "ResultDescriptionColumn").Select(r => string.Join(" ", r)).ToArray()).Length == 3),
                Click<FdsStaffSyncForm>("CloseButton"));

            Assert.Contains("FDSから従業員を取得できませんでした。", messages);
            // Only the row whose name was changed is reported as updated; the other two are
            // unchanged.
            Assert.Equal(new[] { "花子 変更なし", "健二 更新", "拓也 変更なし" }, results);
        }

        [Fact]
        public void FdsSync_WithNoFdsAddress_WarnsAndCloses()
        {
            Parameters.GetInstance().param.fdsCoopUrl = SecurityTool.Encrypt(string.Empty);

            // With an empty address, ExecuteFirstSync returns false after a single warning, and no
            // sync form opens.
            var messages = Play(() => Assert.False(new FdsResidentSyncFacade(string.Empty).ExecuteFirstSync(Sakura)));

            Assert.Equal(new[] { "連携先URLが設定されていません。" }, messages);
        }

        [Fact]
        public void WsUploadedFileList_SendsJsonFiles_AndOnlyOneThatWasReadCanBeChosen()
        {
            TestUploadedFileList dialog = null;

            // Each SendFileButton click on this TestUploadedFileList sends the next queued file:
            // the broken JSON first, then the valid one. Choosing after the first send gives a
            // message and leaves the dialog open; after the second send, two rows are listed and
            // the choice closes it with OK.
            var messages = Play(() => (dialog = new TestUploadedFileList(WsUploadedFileListDialog.FileKind.Resident,
                    ("broken.json", "[{\"wsUserCode\": "), ("residents.json", JsonConvert.SerializeObject(WsResidents())))).ShowDialog(),
                Click<WsUploadedFileListDialog>("SendFileButton"),
                Act<WsUploadedFileListDialog>(d => Grid(d).Rows.Count == 1 && Click(d, "FileSelectButton")),
                Click<WsUploadedFileListDialog>("SendFileButton"),
                Act<WsUploadedFileListDialog>(d => Grid(d).Rows.Count == 2 && Click(d, "FileSelectButton")));

            Assert.Equal(new[] { "ファイルが存在しませんでした。", "選択したファイルは利用することができません。" }, messages);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            var sent = Call(new LanrilorRestRepository().ImportJsonGetAsync(Himawari, dialog.UploadFileId.Value, CancellationToken.None)).Result;
            Assert.Equal("residents.json", sent.FileName);
            Assert.True(sent.IsSuccess);
        }

        [Fact]
        public void LanrilorResidentAllocation_MatchesBySettings_AndSavesAllocationsAndAdditions()
        {
            var repository = new LanrilorRestRepository();
            // The residents file is uploaded beforehand, so the allocation dialog's file list has
            // exactly one row to choose.
            Call(repository.ImportResidentsJsonUploadAsync(Himawari, new WsRev2ImportJsonUploadRestRequestDto { FileName = "residents.json", JsonText = JsonConvert.SerializeObject(WsResidents()) }, CancellationToken.None));
            string[] before = null, after = null;

            // Room comparison is turned off and the comparison run again. After that, the second
            // row matches an existing resident and is allocated instead of added.
            var messages = Play(() => new LanrilorResidentAllocationDialog(Himawari, "ひまわり荘").ShowDialog(),
                Click<LanrilorResidentAllocationDialog>("FileSelectButton"),
                Act<WsUploadedFileListDialog>(d => Grid(d).Rows.Count == 1 && Click(d, "FileSelectButton")),
                Act<LanrilorResidentAllocationDialog>(d => (before = Results(d)).Length == 4),
                Act<LanrilorResidentAllocationDialog>(d => { ((CheckBox)d.Controls["compareRoomCheckBox"]).Checked = false; return Click(d, "CompareButton"); }),
                Act<LanrilorResidentAllocationDialog>(d => Results(d)[1] == "一致 U0002 割当" && Click(d, "SyncButton")),
                Act<LanrilorResidentAllocationDialog>(d => (after = Results(d)).All(r => !r.StartsWith("一致") && !r.StartsWith("新規")) && Click(d, "CloseButton")));

            // U0009 carries institution code Z0009 rather than Z0001, so it is shown as another
            // facility's and is never synced.
            Assert.Equal(new[] { "一致 U0001 割当", "新規 U0002 追加", "新規 U0003 追加", "他施設 U0009 －" }, before);
            // One addition and two allocations, the counts left after the comparison without
            // rooms.
            Assert.Equal(new[] { "追加 1件、割当 2件、無視 0件 を同期しますか？", "同期が完了しました。" }, messages);
            Assert.Equal(new[] { "登録済 U0001 －", "登録済 U0002 －", "登録済 U0003 －", "他施設 U0009 －" }, after);
            var residents = Call(new ResidentMasterRestRepository().ResidentMastersLoadAsync(Himawari, null, "room", CancellationToken.None)).Result.Residents;
            // The facility's four residents in room order after the sync, including the one just
            // added.
            Assert.Equal(new[] { "吉田", "山本", "松本", "井上" }, residents.Select(r => r.LastName));
        }

        [Fact]
        public void LanrilorStaffAllocation_AnAllocationNeedsItsTarget()
        {
            // Two staff of institution Z0001; the second is later set to allocation with no target
            // chosen.
            var staffs = new[] { ("W001", "高橋 直子"), ("W003", "小川 優") }.Select(s => new WsLinkWsStaffModel { WsHozinCode = "H001", WsZikikanCode = "Z0001", WsStaffCode = s.Item1, WsStaffName = s.Item2 });
            Call(new LanrilorRestRepository().ImportStaffsJsonUploadAsync(Himawari, new WsRev2ImportJsonUploadRestRequestDto { FileName = "staffs.json", JsonText = JsonConvert.SerializeObject(staffs) }, CancellationToken.None));
            string[] after = null;

            var messages = Play(() => new LanrilorStaffAllocationDialog(Himawari, "ひまわり荘").ShowDialog(),
                Click<LanrilorStaffAllocationDialog>("FileSelectButton"),
                Act<WsUploadedFileListDialog>(d => Grid(d).Rows.Count == 1 && Click(d, "FileSelectButton")),
                Act<LanrilorStaffAllocationDialog>(d => Results(d).Length == 2 && SetAction(d, 1, "割当") && Click(d, "SyncButton")),
                Act<LanrilorStaffAllocationDialog>(d => SetAction(d, 1, "追加") && Click(d, "SyncButton")),
                Act<LanrilorStaffAllocationDialog>(d => (after = Results(d))[1].StartsWith("登録済") && Click(d, "CloseButton")));

            Assert.Equal(new[] { "小川 優 の割当先が選択されていません。", "追加 1件、割当 1件、無視 0件 を同期しますか？", "同期が完了しました。" }, messages);
            Assert.Equal(new[] { "登録済 W001 －", "登録済 W003 －" }, after);
        }

        [Fact]
        public void WsZikikanUploadChoose_SendsAnInstitutionsFile_AndChoosesAValidLine()
        {
            // Two JSON lines, the second with an empty WsZikikanCode; the grid is expected to list
            // only the first.
            var lines = "{\"wsHozinCode\":\"H001\",\"wsZikikanCode\":\"Z0001\",\"wsKKikanName\":\"ひまわり荘\"}\n{\"wsHozinCode\":\"H001\",\"wsZikikanCode\":\"\"}\n";
            TestZikikanChoose dialog = null;

            Play(() => (dialog = new TestZikikanChoose(("zikikan.json", lines))).ShowDialog(),
                Click<WsZikikanUploadChooseDialog>("SendFileButton"),
                Act<WsZikikanUploadChooseDialog>(d => Grid(d, "dataGridView1").Rows.Count == 1 && Click(d, "SelectButton")));

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // LineNumber counts from 1, so the chosen line is the file's first.
            Assert.Equal(("Z0001", "ひまわり荘", 1), (dialog.SelectedItem.WsZikikanCd, dialog.SelectedItem.WsKikanName, dialog.SelectedItem.LineNumber));
            var summary = Call(new LanrilorRestRepository().GetImportZikikanManyJsonFileUploadSummariesAsync(CancellationToken.None)).Result.Summaries.Single();
            // The upload's single summary is still not valid as a whole, though its valid line
            // could be chosen.
            Assert.False(summary.IsValid);
        }

        #region the user at the dialogs
        /// <summary>Resident first sync: 初回同期 with D0003 unlinked (refused), then linked to R003.</summary>
        private static List<string> FirstSyncResidents()
        {
            return Play(() => new FdsResidentSyncFacade(string.Empty).ExecuteFirstSync(Sakura),
                Act<FdsResidentFirstSyncForm>(f => Grid(f).Rows.Count == 3 && Click(f, "ExecuteButton")),
                Act<FdsResidentFirstSyncForm>(f =>
                {
                    // The link is set on the bound RowModel rather than the cell, and the item is
                    // found by its local id prefix; Single throws unless exactly one item matches.
                    var link = (DataGridViewComboBoxColumn)Grid(f).Columns["LinkColumn"];
                    ((FdsResidentFirstSyncForm.RowModel)Grid(f).Rows[2].DataBoundItem).Link = link.Items.Cast<string>().Single(x => x.StartsWith("R003"));
                    return Click(f, "ExecuteButton");
                }));
        }

        /// <summary>Staff first sync with the links found (F003 unlinked), after one try linking S001 to F002 too.</summary>
        private static List<string> FirstSyncStaffs(bool duplicateFirst, Action afterRefusal = null)
        {
            var steps = new List<Func<Form, bool>>();
            if (duplicateFirst)
            {
                steps.Add(Act<FdsStaffFirstSyncForm>(f => Grid(f).Rows.Count == 3 && SetStaffLink(f, "S001") && Click(f, "ExecuteButton")));
                steps.Add(Act<FdsStaffFirstSyncForm>(f => { afterRefusal?.Invoke(); return SetStaffLink(f, "S002"); }));
            }
            steps.Add(Act<FdsStaffFirstSyncForm>(f => Grid(f).Rows.Count == 3 && Click(f, "ExecuteButton")));
            // The assertion runs on Play's thread; if it fails, Play catches it there and rethrows
            // it on the test thread.
            return Play(() => Assert.True(new FdsStaffSyncFacade(string.Empty).ExecuteFirstSync(Sakura)), steps.ToArray());
        }

        private static bool SetStaffLink(FdsStaffFirstSyncForm form, string localId)
        {
            var link = (DataGridViewComboBoxColumn)Grid(form).Columns["LinkColumn"];
            ((FdsStaffFirstSyncForm.RowModel)Grid(form).Rows[1].DataBoundItem).Link = link.Items.Cast<string>().Single(x => x.StartsWith(localId));
            return true;
        }

        private static WsLinkWsResidentModel[] WsResidents()
        {
            // Every resident has WsHozinCode H001 and, unless another code is given, WsZikikanCode
            // Z0001.
            WsLinkWsResidentModel Resident(string code, string name, string kana, int birthday, string room, string zikikan = "Z0001")
                => new WsLinkWsResidentModel { WsHozinCode = "H001", WsZikikanCode = zikikan, WsUserCode = code, WsUserName = name, WsUserNameKana = kana, WsBirthday = birthday, WsRoomNo = room };
            return new[]
            {
                Resident("U0001", "吉田 キヨ", "ヨシダ キヨ", 19330708, "201"),
                Resident("U0002", "山本 茂", "ヤマモト シゲル", 19400214, "205"),
                Resident("U0003", "井上 サダ", "イノウエ サダ", 19350101, "204"),
                Resident("U0009", "大野 太郎", "オオノ タロウ", 19300505, "301", "Z0009"),
            };
        }

        /// <summary>Each row of an allocation dialog: result, code and action.</summary>
        private static string[] Results(Form dialog)
        {
            // Cell 1, taken by index, is expected to hold the code shown between the result and
            // the action.
            return Grid(dialog).Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells["resultColumn"].Value} {r.Cells[1].Value} {r.Cells["actionColumn"].Value}").ToArray();
        }

        private static bool SetAction(Form dialog, int row, string action)
        {
            Grid(dialog).Rows[row].Cells["actionColumn"].Value = action;
            return true;
        }

        private static string[][] Rows(Form form, params string[] columns)
        {
            // Convert.ToString gives an empty string for a null cell value, so empty cells still
            // join cleanly.
            return Grid(form).Rows.Cast<DataGridViewRow>().Select(r => columns.Select(c => Convert.ToString(r.Cells[c].Value)).ToArray()).ToArray();
        }

        /// <summary>
        /// Find searches nested controls too; Single throws unless exactly one control has the
        /// name.
        /// </summary>
        private static DataGridView Grid(Control form, string name = "grid") => (DataGridView)form.Controls.Find(name, true).Single();

        private static string Xml(DataSet dataSet)
        {
            using (var writer = new StringWriter())
            {
                // WriteSchema puts the table schema before the rows, so the dialog reads the
                // column types as well as the values.
                dataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
        }

        private static bool Click(Control form, string name)
        {
            // Posted, so the timer's tick ends before the dialogs the click opens run their own loops.
            var button = (Button)form.Controls.Find(name, true).Single();
            // OnClick is raised through reflection rather than through PerformClick, and
            // BeginInvoke queues it on the button's thread.
            button.BeginInvoke(new Action(() => typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty })));
            return true;
        }

        private static Func<Form, bool> Click<T>(string name) where T : Form => Act<T>(f => Click(f, name));

        /// <summary>
        /// A step written for one form type returns false on any other, so it waits until that form
        /// is the newest.
        /// </summary>
        private static Func<Form, bool> Act<T>(Func<T, bool> act) where T : Form => f => f is T t && act(t);

        /// <summary>
        /// Blocks on the task's result; a faulted task throws AggregateException here.
        /// </summary>
        private static T Call<T>(System.Threading.Tasks.Task<T> task) where T : class => task.Result;

        /// <summary>
        /// Runs what the user opens on a thread of its own with a message loop, as the program does,
        /// a timer playing the user: each tick answers a message box (Yes or OK, its text kept) or
        /// takes the next step on the newest dialog, once the step finds what it waits for.
        /// </summary>
        private static List<string> Play(Action open, params Func<Form, bool>[] steps)
        {
            var messages = new List<string>();
            var queue = new Queue<Func<Form, bool>>(steps);
            Exception error = null;
            // Counts the ticks to skip after a step succeeds. Set to 2, it goes 2 then 1 (both
            // skipped), then 0 passes the check, goes negative, and the next step runs.
            var settle = 0;
            var thread = new Thread(() =>
            {
                StartTests.ContinueAwaitsOnThisThread();
                // A Windows Forms timer ticks on this thread's message loop, so it keeps firing
                // inside each modal dialog that open starts.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // Only shown forms with a handle count; the last of them is taken as the
                    // newest.
                    var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.IsDisposed && f.IsHandleCreated).ToList();
                    // Message boxes are found by type name and answered before any step runs, so a
                    // step never sees one.
                    var box = forms.FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    if (box != null)
                    {
                        // The box's text is read from a private msgbox_text field when the type
                        // has one; otherwise the form's Text is recorded.
                        messages.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string ?? box.Text);
                        var yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK");
                        // Yes or OK is clicked; a box with neither button is closed instead.
                        if (yes != null) yes.PerformClick(); else box.Close();
                        return;
                    }
                    // a step taken is let settle for two ticks (its click runs, the dialogs it opens show)
                    if (settle-- > 0) return;
                    try
                    {
                        // The head step runs against the newest form and is dequeued only when it
                        // returns true.
                        if (queue.Count > 0 && forms.Count > 0 && queue.Peek()(forms.Last()))
                        {
                            queue.Dequeue();
                            settle = 2;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A step's exception is recorded with the messages, so it appears in the
                        // failure text. The step stays queued and is tried again.
                        messages.Add(ex.ToString());
                    }
                };
                timer.Start();
                try
                {
                    // open blocks while its dialog's modal loop runs; the timer's ticks drive the
                    // dialog from inside that loop.
                    open();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                timer.Dispose();
            });
            // Windows Forms dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the test process alive if a dialog hangs.
            thread.IsBackground = true;
            thread.Start();
            // Allows two minutes for the whole play. On timeout, the message names the steps left,
            // the open forms and the texts recorded so far.
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), $"the dialog did not close: {queue.Count} steps left, {string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "" : "(hidden)")))}; {string.Join(" / ", messages)}");
            // An exception from open, such as a failed Assert inside it, is rethrown on the test
            // thread.
            if (error != null) throw error;
            // Every step must have been taken, or the test fails.
            Assert.Empty(queue);
            return messages;
        }

        /// <summary>The uploaded-file list with the files the user picks, one a click of ファイル送信.</summary>
        private sealed class TestUploadedFileList : WsUploadedFileListDialog
        {
            /// <summary>
            /// Each ChooseSendFile call dequeues the next file name and text; a further call throws
            /// on the empty queue.
            /// </summary>
            private readonly Queue<(string, string)> _files;
            public TestUploadedFileList(FileKind kind, params (string, string)[] files) : base(kind, Himawari, "ひまわり荘") { _files = new Queue<(string, string)>(files); }
            protected override (string FileName, string Text)? ChooseSendFile() => _files.Dequeue();
        }

        private sealed class TestZikikanChoose : WsZikikanUploadChooseDialog
        {
            /// <summary>
            /// The same file is offered on every call.
            /// </summary>
            private readonly (string, string) _file;
            public TestZikikanChoose((string, string) file) { _file = file; }
            protected override (string FileName, string Text)? ChooseSendFile() => _file;
        }
        #endregion
    }
}
