/*
 * Runs the application's screen controls against a local BffServer process and checks that each
 * screen loads its data, saves the user's edits and shows them again in a freshly opened screen.
 * BffStandInFixture finds the solution folder, takes a free loopback port, starts the server under
 * mono, waits for its "listening" line, logs in and keeps the JWT. UseStandIn then points the REST
 * client and the LoginInfo singleton at that server before every test. Screen<T> gives each
 * control a fixed facility selector and a progress sink, and the Test* subclasses expose protected
 * async operations and answer dialogs without a user.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Common.Models;
using DosingChecker;
using DosingChecker.Contents;
using DosingChecker.Controls;
using DosingChecker.Management;
using DosingChecker.Share;
using Velnelin.Fukuyakkun.DataModels.Master;
using Velnelin.Fukuyakkun.DataModels.WebMethodDto;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The BFF stand-in (stubs/BffServer) started once for the screens' tests on a free port of
    /// 127.0.0.1, and the demo/admin account signed in to it.
    /// </summary>
    public sealed class BffStandInFixture : IDisposable
    {
        /// <summary>
        /// The facility every test opens screens for; UseStandIn and Screen.Current both use it, so
        /// the approved facility and the selected one agree.
        /// </summary>
        public static readonly Guid FacilityId = new Guid("fa000000-0000-0000-0000-000000000001");

        private readonly Process _process;
        /// <summary>
        /// Every line the server writes to standard output, in arrival order; it is guarded by a
        /// lock because the output handler runs on another thread while tests read it.
        /// </summary>
        private readonly List<string> _output = new List<string>();
        private readonly string _baseAddress;
        private readonly string _jwt;

        public BffStandInFixture()
        {
            // Walks up from the test binaries' folder until the one holding the solution file is
            // found; the server executable's path is built from that folder.
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "DosingChecker.sln")))
            {
                root = root.Parent;
            }
            // Binding to port 0 makes the OS pick a free port, and the listener is stopped at once
            // so the server can bind it; the port is the executable's only argument.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // Set by the output handler once a line containing "listening" arrives, so the login
            // below is not sent before the server accepts connections.
            var ready = new ManualResetEventSlim();
            _process = new Process
            {
                StartInfo = new ProcessStartInfo("mono", $"\"{Path.Combine(root.FullName, "stubs", "BffServer", "bin", "Debug", "net48", "BffServer.exe")}\" {port}")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                },
            };
            _process.OutputDataReceived += (s, e) =>
            {
                // e.Data is null when the stream ends; it is stored as an empty string so Printed
                // and PrintedCount never see null.
                lock (_output) _output.Add(e.Data ?? string.Empty);
                if (e.Data?.Contains("listening") == true) ready.Set();
            };
            _process.Start();
            // Output lines are delivered only after this call, which must follow Start.
            _process.BeginOutputReadLine();
            // After 60 seconds without the ready line the process is killed and the constructor
            // throws, so every test in the collection fails instead of hanging.
            if (!ready.Wait(TimeSpan.FromSeconds(60)))
            {
                Dispose();
                throw new InvalidOperationException("BffServer did not start.");
            }

            _baseAddress = $"http://127.0.0.1:{port}/";
            // A constructor cannot await, so the login call blocks on Result; the JWT taken from
            // the response is reused by UseStandIn for all later requests.
            var login = RestConfiguration.CreateAuthenticationHttpClient(_baseAddress, "test", "1.0", TimeSpan.FromSeconds(30))
                .PostJsonAsync<AccountLoginRestOutDto>(
                    "Dosing/Front/PcApps/api/v1/pc/authentication/login",
                    new AccountLoginRestInDto { TenantLoginId = "demo", LoginId = "admin", Secret = "admin1234" },
                    CancellationToken.None)
                .Result;
            _jwt = login.Result.JwtToken;
        }

        public string BaseAddress => _baseAddress;

        /// <summary>Points the repositories at the stand-in with the account's JWT (other tests change both).</summary>
        public void UseStandIn()
        {
            // Called before every test because other tests change both the BFF client and the
            // login singleton; the only approved facility is the one with FacilityId.
            RestConfiguration.InitializeBffHttpClient(_baseAddress, _jwt, "test", "1.0", TimeSpan.FromSeconds(30));
            var facility = new FacilityTable { FacilityId = FacilityId, AreaCode = 1, FacilityCode = 1, AreaName = "東地区", FacilityName = "さくら苑" };
            LoginInfo.GetInstance().SetLoginArea(new AreaTable { ApprovedFacilities = new[] { facility } }, null, _jwt);
        }

        /// <summary>Whether the stand-in printed a line with the text (what it keeps but serves no route for).</summary>
        public bool Printed(string text)
        {
            // Tells whether any line so far contains the text, which is how tests check requests
            // the server records but offers no route to read back.
            lock (_output) return _output.Any(x => x.Contains(text));
        }

        /// <summary>How many lines the stand-in printed with the text (one per request of a route).</summary>
        public int PrintedCount(string text)
        {
            // Tests take this count before an action and compare it afterwards, so lines left by
            // earlier tests do not affect the result.
            lock (_output) return _output.Count(x => x.Contains(text));
        }

        public void Dispose()
        {
            // Kill only while the process still runs; Dispose is also reached from the
            // constructor's timeout path.
            if (!_process.HasExited) _process.Kill();
            _process.Dispose();
        }
    }

    /// <summary>
    /// xUnit creates one BffStandInFixture for every test in the "Screens" collection and disposes
    /// it after the last; parallelization is off because tests share the server, its output and
    /// global client state.
    /// </summary>
    [CollectionDefinition("Screens", DisableParallelization = true)]
    public class ScreensCollection : ICollectionFixture<BffStandInFixture>
    {
    }

    /// <summary>
    /// Each screen ContentManager opens, through its own code against the BFF stand-in: load,
    /// save, and load again in a new screen.
    /// </summary>
    [Collection("Screens")]
    public class ScreensTests : IDisposable
    {
        private static readonly Guid Facility = BffStandInFixture.FacilityId;
        private readonly BffStandInFixture _fixture;

        public ScreensTests(BffStandInFixture fixture)
        {
            _fixture = fixture;
            // Rebinds the client and login state for this test, since each test class instance is
            // created per test.
            _fixture.UseStandIn();
            // No message loop runs here, so awaits in the screens must not be sent to a
            // WindowsForms context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public void Dispose()
        {
            // Restores the default after each test so code that later creates controls gets the
            // Windows Forms context again.
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        private static T Find<T>(Control screen, string name) where T : Control
        {
            // Searches all nested controls; Single throws when no control or more than one has the
            // name, so a renamed control fails the test here.
            return (T)screen.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Returns the raw cell value, so checkbox cells are compared as boxed booleans.
        /// </summary>
        private static object Cell(DataGridView grid, int row, string column) => grid.Rows[row].Cells[column].Value;

        [Fact]
        public async Task MenuControl_ShowsMessages_AndStoresTheAgreement()
        {
            // The screen lists the two messages in order, shows the agreement panel and fills the
            // support panel; after Agree, a new screen hides the panel, showing the agreement was
            // stored on the server rather than in the control.
            var screen = new Screen<MenuControl>(s => new TestMenuControl(s)).Control;
            await screen.ActiveAsync(Facility);

            var grid = Find<DataGridView>(screen, "informationGrid");
            Assert.Equal(new[] { "新機能のご案内", "メンテナンスのお知らせ" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["SubjectColumn"].Value));
            Assert.True(Find<Panel>(screen, "agreementPanel").Visible);
            Assert.Equal("sp2024", Find<SupportPanelControl>(screen, "supportPanel").SecretTextBox.Text);

            await ((TestMenuControl)screen).Agree();

            var again = new Screen<MenuControl>(s => new TestMenuControl(s)).Control;
            await again.ActiveAsync(Facility);
            Assert.False(Find<Panel>(again, "agreementPanel").Visible);
        }

        [Fact]
        public async Task DailyDosingResults_ShowsTheDaysPlans_AndSavesTheTicks()
        {
            // Ticks one cell off in the second row and one on in the third; the reload checks both
            // changes and that the untouched first row kept its tick.
            var screen = await OpenDailyPlan();
            var grid = Find<DataGridView>(screen, "planGrid");
            Assert.Equal(new[] { "中村 一郎", "小林 ハル", "加藤 正夫" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ResidentNameColumn"].Value));
            Assert.Equal(true, Cell(grid, 0, "Timing1"));
            Assert.Equal(true, Cell(grid, 1, "Timing1"));
            Assert.Equal(false, Cell(grid, 2, "Timing4"));

            grid.Rows[1].Cells["Timing1"].Value = false;
            grid.Rows[2].Cells["Timing4"].Value = true;
            await ((TestDailyDosingResults)screen).Save();

            var again = Find<DataGridView>(await OpenDailyPlan(), "planGrid");
            Assert.Equal(true, Cell(again, 0, "Timing1"));
            Assert.Equal(false, Cell(again, 1, "Timing1"));
            Assert.Equal(true, Cell(again, 2, "Timing4"));
        }

        private static async Task<DailyDosingResults> OpenDailyPlan()
        {
            var screen = new Screen<DailyDosingResults>(s => new TestDailyDosingResults(s)).Control;
            // The date is set before activation so the first load already uses that day's plans.
            Find<DateTimePicker>(screen, "planDatePicker").Value = new DateTime(2024, 6, 3);
            await screen.ActiveAsync(Facility);
            return screen;
        }

        [Fact]
        public async Task PharmacyControl_ShowsPharmacyAndMachines_AndSavesThem()
        {
            // Checks the pharmacy list, the first pharmacy's name and its machines, then saves a
            // new name and adds machine M09; a new screen must show the new name and M09 after M01
            // and M02.
            var screen = new Screen<PharmacyControl>(s => new TestPharmacyControl(s)).Control;
            await screen.ActiveAsync(Facility);
            Assert.Equal(new[] { "P001", "P002" }, Find<DataGridView>(screen, "pharmacyGrid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            Assert.Equal("さくら調剤薬局", Find<TextBox>(screen, "pharmacyNameTextBox").Text);
            Assert.Equal(new[] { "M01", "M02" }, Find<DataGridView>(screen, "machineGrid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));

            Find<TextBox>(screen, "pharmacyNameTextBox").Text = "さくら調剤薬局 本店";
            await ((TestPharmacyControl)screen).SavePharmacy(SaveKind.Update);
            Find<TextBox>(screen, "machineCodeTextBox").Text = "M09";
            Find<TextBox>(screen, "remarksTextBox").Text = "9号機";
            await ((TestPharmacyControl)screen).CreateMachine();

            var again = new Screen<PharmacyControl>(s => new TestPharmacyControl(s)).Control;
            await again.ActiveAsync(Facility);
            Assert.Equal("さくら調剤薬局 本店", Find<TextBox>(again, "pharmacyNameTextBox").Text);
            Assert.Equal(new[] { "M01", "M02", "M09" }, Find<DataGridView>(again, "machineGrid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
        }

        [Fact]
        public async Task PharmacyControl_ARowsSelectionChangedRaisedAgain_LoadsThePharmacyOnce()
        {
            var screen = new Screen<PharmacyControl>(s => new TestPharmacyControl(s)).Control;
            await screen.ActiveAsync(Facility);
            var grid = Find<DataGridView>(screen, "pharmacyGrid");
            // The line the server prints for each load of the second pharmacy; the count before
            // the click is the baseline.
            const string load = "/pharmacies/9a000000-0000-0000-0000-000000000002 -> 200";
            var before = _fixture.PrintedCount(load);

            // Mono raises SelectionChanged more than once for one click on a row.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            // Setting CurrentCell raises SelectionChanged once, and invoking the protected
            // OnSelectionChanged through reflection raises it again, reproducing the repeated
            // event.
            typeof(DataGridView).GetMethod("OnSelectionChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
            // Polls up to 50 times at 100 ms until facilityGrid has rows, i.e. the load finished,
            // then waits 500 ms more so a second load would also have been printed.
            for (var i = 0; i < 50 && Find<DataGridView>(screen, "facilityGrid").Rows.Count == 0; i++) await Task.Delay(100);
            await Task.Delay(500);

            Assert.Equal("P002", Find<TextBox>(screen, "pharmacyCodeTextBox").Text);
            // Exactly one more request means the repeated event did not start a second load.
            Assert.Equal(before + 1, _fixture.PrintedCount(load));
        }

        [Fact]
        public Task PharmacyControl_AClickOnAnotherPharmacyWhileOneLoads_StopsThatLoad_AndShowsTheLastClicked() => ManagementPagesTests.OnOneThread(async () =>
        {
            // A reference screen that loads the second pharmacy directly; its grids are what the
            // raced screen must end up showing.
            var expected = (TestPharmacyControl)new Screen<PharmacyControl>(s => new TestPharmacyControl(s)).Control;
            await expected.ActiveAsync(Facility);
            var pharmacies = Find<DataGridView>(expected, "pharmacyGrid").Rows.Cast<DataGridViewRow>().Select(r => (Guid)r.Tag).ToArray();
            await expected.Select(pharmacies[1]);
            var screen = (TestPharmacyControl)new Screen<PharmacyControl>(s => new TestPharmacyControl(s)).Control;
            await screen.ActiveAsync(Facility);
            // Lets activation settle before counting facility allocation loads.
            await Task.Delay(500);
            const string facilities = "/facilityAllocations/trigger/load -> 200";
            var before = _fixture.PrintedCount(facilities);

            // P001 has its settings and awaits its machines when P002 is clicked.
            var overtaken = screen.Select(pharmacies[0]);
            for (var watch = Stopwatch.StartNew(); Find<TextBox>(screen, "pharmacyCodeTextBox").Text != "P001" && watch.Elapsed.TotalSeconds < 30;) await Task.Yield();
            await Task.WhenAll(overtaken, screen.Select(pharmacies[1]));
            await Task.Delay(500);

            // The final state matches the reference for both grids, and only one facility
            // allocation load was made, so the overtaken load stopped before reaching it.
            Assert.Equal("P002", Find<TextBox>(screen, "pharmacyCodeTextBox").Text);
            foreach (var grid in new[] { "machineGrid", "facilityGrid" })
            {
                Assert.Equal(Rows(Find<DataGridView>(expected, grid)), Rows(Find<DataGridView>(screen, grid)));
            }
            Assert.Equal(before + 1, _fixture.PrintedCount(facilities));
        });

        /// <summary>
        /// Joins each row's cell values with commas, so two grids compare as string arrays row by
        /// row.
        /// </summary>
        private static string[] Rows(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();

        [Fact]
        public async Task SettingsControl_ShowsNotifySettings_SavesThem_AndSendsATestMail()
        {
            // The Screen object is kept rather than only its control, because the captured dialog
            // messages are read from it at the end.
            var screen = new Screen<SettingsControl>(s => new TestSettingsControl(s));
            await screen.Control.ActiveAsync(Facility);
            Assert.True(Find<CheckBox>(screen.Control, "dosingLimitMailCheckBox").Checked);
            Assert.Equal(9m, Find<NumericUpDown>(screen.Control, "notifyHourUpDown").Value);
            var mailGrid = Find<DataGridView>(screen.Control, "mailGrid");
            Assert.Equal("nurse@example.jp", Cell(mailGrid, 0, "MailAddressColumn"));

            Find<CheckBox>(screen.Control, "dosingLimitMailCheckBox").Checked = false;
            Find<NumericUpDown>(screen.Control, "notifyHourUpDown").Value = 18;
            // Values follow the column order, with the mail address first.
            mailGrid.Rows.Add("ward@example.jp", "病棟", true, true);
            await ((TestSettingsControl)screen.Control).Save();
            await ((TestSettingsControl)screen.Control).SendTestMail("ward@example.jp");

            var again = new Screen<SettingsControl>(s => new TestSettingsControl(s)).Control;
            await again.ActiveAsync(Facility);
            Assert.False(Find<CheckBox>(again, "dosingLimitMailCheckBox").Checked);
            Assert.Equal(18m, Find<NumericUpDown>(again, "notifyHourUpDown").Value);
            Assert.Equal(new[] { "nurse@example.jp", "ward@example.jp" }, Find<DataGridView>(again, "mailGrid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            // The confirmation comes through the ShowInfoDialog override, which stores it in
            // Messages.
            Assert.Contains("テストメールを送信しました.", screen.Messages);
            // The server only prints test mails, so the output log is the sole evidence the mail
            // request arrived.
            Assert.True(_fixture.Printed("test mail to ward@example.jp"));
        }

        [Fact]
        public async Task DiagnosticsControl_ShowsWhatWasReadForAScannedDosing_AndSendsAMessage()
        {
            // The fake only records Open and Close; activation must have opened it.
            var scanner = new FakeQrScannerManager();
            var screen = new Screen<DiagnosticsControl>(s => new TestDiagnosticsControl(scanner, s));
            await screen.Control.ActiveAsync(Facility);
            Assert.True(scanner.IsOpened);

            // Raises the scan event as if the scanner had read this code; the grid is then polled
            // up to 200 times at 50 ms.
            EventDelegate.OnReceiveQrCodeEvent("d0000000-0000-0000-0000-000000000001");
            var grid = Find<DataGridView>(screen.Control, "readQrGrid");
            for (var i = 0; i < 200 && grid.Rows.Count == 0; i++) await Task.Delay(50);
            // Each row is a label and a value keyed by the first column; a repeated label would
            // make ToDictionary throw.
            var read = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value, r => (string)r.Cells[1].Value);
            Assert.Equal("中村 一郎", read["予定入居者"]);
            Assert.Equal("P001,M01,20240603,01", read["薬袋QR"]);

            Find<TextBox>(screen.Control, "messageTextBox").Text = "screens test message";
            await ((TestDiagnosticsControl)screen.Control).SendMessage();
            await screen.Control.AllowHidden();
            Assert.Contains("診断メッセージを送信しました.", screen.Messages);
            Assert.True(_fixture.Printed("screens test message"));
        }

        [Fact]
        public async Task ManagementControl_OpensAMobilePage_AndItsSaveIsLoadedAgain()
        {
            var screen = new Screen<ManagementControl>(s => new TestManagementControl(s)).Control;
            await screen.ActiveAsync(Facility);
            var menu = Find<TreeView>(screen, "menuTreeView");
            // The first menu node must have exactly four child pages.
            Assert.Equal(4, menu.Nodes[0].Nodes.Count);

            await ((TestManagementControl)screen).Show(ManagementKind.NextMobileFacilityParameter);
            var scanArea = Find<TrackBar>(screen, "generalQrScanAreaRangeTrackBar");
            Assert.Equal(5, scanArea.Value);
            scanArea.Value = 8;
            var save = Find<Button>(screen, "SaveButton");
            // The save runs through the button's protected OnClick, whose handler the test cannot
            // await, so it polls the update label until its text no longer ends with the
            // full-width colon, up to 10 seconds.
            typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(save, new object[] { EventArgs.Empty });
            var updated = Find<Label>(screen, "updateJstLabel");
            for (var i = 0; i < 200 && updated.Text.Trim().EndsWith("："); i++) await Task.Delay(50);

            // A new screen reopening the same page must read back the saved trackbar value of 8.
            var again = new Screen<ManagementControl>(s => new TestManagementControl(s)).Control;
            await again.ActiveAsync(Facility);
            await ((TestManagementControl)again).Show(ManagementKind.NextMobileFacilityParameter);
            Assert.Equal(8, Find<TrackBar>(again, "generalQrScanAreaRangeTrackBar").Value);
        }

        #region the screens' surroundings
        /// <summary>A screen with the facility selector and progress of a main window showing facility 1.</summary>
        internal sealed class Screen<T> : ISharedFacilitySelector, IContentProgress where T : BaseContentControl
        {
            /// <summary>
            /// The factory gets this Screen so the control can take it as both facility selector
            /// and progress sink, as the Test* constructors do with base(s, s).
            /// </summary>
            public Screen(Func<Screen<T>, T> create)
            {
                Control = create(this);
            }

            public T Control { get; }

            /// <summary>
            /// Every notice or warning the Test* screens would have shown, in order.
            /// </summary>
            public List<string> Messages { get; } = new List<string>();

            public ShortFacility Current { get; } = new ShortFacility { AreaCode = 1, FacilityCode = 1, FacilityId = Facility, FacilityName = "さくら苑" };

            public Guid FacilityId => Current.FacilityId;

            /// <summary>
            /// Never raised, so the selected facility stays Current throughout a test.
            /// </summary>
            public event DosingCheckerMain.FacilityEventHandler FacilityChanged;

            /// <summary>
            /// Selector visibility and progress calls are accepted and ignored, since no window
            /// shows them.
            /// </summary>
            public bool VisibleSelector { set { } }

            public void VisibleProgress() { }

            public void HiddenProgress() { }
        }

        /// <summary>
        /// Lets DiagnosticsControl open and close a scanner without hardware; scans are raised
        /// through EventDelegate instead.
        /// </summary>
        private sealed class FakeQrScannerManager : IQrScannerManager
        {
            public bool IsOpened { get; private set; }

            public void Open() => IsOpened = true;

            public void Close() => IsOpened = false;
        }

        // Each screen as the user answers its dialogs: confirmations are accepted, notices are kept.
        private sealed class TestMenuControl : MenuControl
        {
            private readonly List<string> _messages;
            /// <summary>
            /// Shares the Screen's Messages list so notices land where the test reads them; every
            /// OK/Cancel question is answered with OK.
            /// </summary>
            public TestMenuControl(Screen<MenuControl> s) : base(s, s) { _messages = s.Messages; }
            public Task Agree() => AgreeAsync();
            protected override bool ShowOkCancelDialog(string message) => true;
            protected override void ShowInfoDialog(string message) => _messages.Add(message);
            protected override void ShowWarningDialog(string message) => _messages.Add(message);
        }

        private sealed class TestDailyDosingResults : DailyDosingResults
        {
            private readonly List<string> _messages;
            /// <summary>
            /// Save calls the protected SaveAsync directly, without a save button.
            /// </summary>
            public TestDailyDosingResults(Screen<DailyDosingResults> s) : base(s, s) { _messages = s.Messages; }
            public Task Save() => SaveAsync();
            protected override bool ShowOkCancelDialog(string message) => true;
            protected override void ShowWarningDialog(string message) => _messages.Add(message);
        }

        private sealed class TestPharmacyControl : PharmacyControl
        {
            private readonly List<string> _messages;
            public TestPharmacyControl(Screen<PharmacyControl> s) : base(s, s) { _messages = s.Messages; }
            /// <summary>
            /// Select, SavePharmacy and CreateMachine expose the protected async operations so
            /// tests can await them or start them overlapping.
            /// </summary>
            public Task Select(Guid pharmacyId) => SelectPharmacyAsync(pharmacyId);
            public Task SavePharmacy(SaveKind kind) => SavePharmacyAsync(kind);
            public Task CreateMachine() => CreateMachineAsync();
            protected override bool ShowOkCancelDialog(string message) => true;
            protected override void ShowWarningDialog(string message) => _messages.Add(message);
        }

        private sealed class TestSettingsControl : SettingsControl
        {
            private readonly List<string> _messages;
            public TestSettingsControl(Screen<SettingsControl> s) : base(s, s) { _messages = s.Messages; }
            public Task Save() => SaveAsync();
            /// <summary>
            /// Sends the test mail to the given address through the protected SendTestMailAsync.
            /// </summary>
            public Task SendTestMail(string address) => SendTestMailAsync(address);
            protected override bool ShowOkCancelDialog(string message) => true;
            protected override void ShowInfoDialog(string message) => _messages.Add(message);
            protected override void ShowWarningDialog(string message) => _messages.Add(message);
        }

        private sealed class TestDiagnosticsControl : DiagnosticsControl
        {
            private readonly List<string> _messages;
            /// <summary>
            /// Takes the fake scanner first and passes it to the base before the Screen's two
            /// roles.
            /// </summary>
            public TestDiagnosticsControl(IQrScannerManager scanner, Screen<DiagnosticsControl> s) : base(scanner, s, s) { _messages = s.Messages; }
            public Task SendMessage() => SendDiagnosticsMessageAsync();
            protected override bool ShowOkCancelDialog(string message) => true;
            protected override void ShowInfoDialog(string message) => _messages.Add(message);
            protected override void ShowWarningDialog(string message) => _messages.Add(message);
        }

        private sealed class TestManagementControl : ManagementControl
        {
            public TestManagementControl(Screen<ManagementControl> s) : base(s, s) { }
            /// <summary>
            /// Opens a management page by kind, passing the kind's name as the second argument.
            /// </summary>
            public Task Show(ManagementKind kind) => ShowManagementAsync(kind, kind.ToString());
        }
        #endregion
    }
}
