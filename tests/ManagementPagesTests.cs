/*
 * Drives the management screen's pages end to end. Each test builds a ManagementControl subclass,
 * opens one page by raising the menu tree's AfterSelect through reflection, then sets controls and
 * raises button clicks the same way, polling grids with Until while the pages load asynchronously.
 * All of it runs inside OnOneThread, whose QueueContext queues every posted continuation onto one
 * STA thread, so page handlers and test steps interleave but never overlap. The constructor calls
 * UseStandIn and turns off WindowsFormsSynchronizationContext.AutoInstall, and Dispose restores
 * both. The PROOFIT test instead points the HTTP client at a TestRoutes listener of its own.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Velnelin.Fukuyakkun.DataModels.Master;
using DosingChecker;
using DosingChecker.Contents;
using DosingChecker.Management;
using DosingChecker.Share;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The pages of the management screen the master kinds name, opened from ManagementControl's
    /// menu against the BFF stand-in: what each lists, and what its buttons store.
    /// </summary>
    [Collection("Screens")]
    public class ManagementPagesTests : IDisposable
    {
        /// <summary>
        /// Shared by the "Screens" collection; the selection test reads its PrintedCount for a path
        /// before and after a reselection.
        /// </summary>
        private readonly BffStandInFixture _fixture;

        public ManagementPagesTests(BffStandInFixture fixture)
        {
            _fixture = fixture;
            _fixture.UseStandIn();
            // Turned off so that controls created by the tests do not have their awaits sent to a
            // WindowsForms context, which would need a message loop these tests never run; the
            // tests' own QueueContext carries the continuations instead.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        /// <summary>The repositories are pointed at the stand-in again, for the tests that follow (the PROOFIT test moves them).</summary>
        public void Dispose()
        {
            _fixture.UseStandIn();
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        [Fact]
        public Task JobMaster_AddsRenamesAndOrdersJobs_RemovedOnesOnlyWhenAsked() => OnOneThread(async () =>
        {
            // The page loads asynchronously, so nothing is read until a known job is listed and
            // the create button is shown.
            var page = await Open("職種マスタ");
            var grid = Find<DataGridView>(page, "jobGrid");
            await Until(() => Column(grid, "JobName").Contains("看護師") && Find<Button>(page, "CreateButton").Visible);
            // Removed jobs stay hidden until removedCheckBox is ticked further down, where this
            // same name is expected to appear.
            Assert.DoesNotContain("事務員", Column(grid, "JobName"));

            Find<TextBox>(page, "jobNameTextBox").Text = "機能訓練指導員";
            Click(page, "CreateButton");
            // The new job is appended as the last row, and UpdateButton becoming enabled is what
            // shows that the new row has been selected for editing.
            await Until(() => Column(grid, "JobName").LastOrDefault() == "機能訓練指導員" && Find<Button>(page, "UpdateButton").Enabled);
            Find<TextBox>(page, "jobNameTextBox").Text = "機能訓練士";
            Click(page, "UpdateButton");
            await Until(() => Column(grid, "JobName").LastOrDefault() == "機能訓練士" && Find<Button>(page, "UpdateButton").Enabled);
            // Moves the renamed job up one place and stores the order; the wait below on the
            // current row being index 0 comes before the page is opened again, so the reopened
            // page reads the stored order.
            Click(page, "UpButton");
            Click(page, "SortOrderSaveButton");
            await Until(() => grid.CurrentRow?.Index == 0);

            var again = await Open("職種マスタ");
            var names = Column(Find<DataGridView>(again, "jobGrid"), "JobName");
            // The reopened page fills its grid asynchronously, so names is reassigned inside the
            // condition and keeps the last list that was read.
            await Until(() => (names = Column(Find<DataGridView>(again, "jobGrid"), "JobName")).Contains("看護師"));
            Find<CheckBox>(again, "removedCheckBox").Checked = true;
            await Until(() => (names = Column(Find<DataGridView>(again, "jobGrid"), "JobName")).Contains("事務員"));
            // With removed jobs shown, the renamed job must sit third from the end of the whole
            // list; with 10 rows, for example, that is index 7.
            Assert.Equal(names.Count - 3, names.IndexOf("機能訓練士"));
        });

        [Fact]
        public Task RoleList_SavesTheTicksOfTheSelectedRole() => OnOneThread(async () =>
        {
            var page = await Open("ロール");
            var roles = Find<DataGridView>(page, "roleGrid");
            // Three roles are expected; the first is skipped in the next check and the other two
            // must both be of the 職員個別 kind.
            await Until(() => roles.Rows.Count == 3);
            Assert.Equal(new[] { "職員個別", "職員個別" }, Column(roles, "KindStr").Skip(1));
            // Making the third row current loads that role into the detail controls; the role name
            // text box showing 看護職員 marks the load as finished.
            roles.CurrentCell = roles.Rows[2].Cells[0];
            var permissions = Find<DataGridView>(page, "permissionGrid");
            await Until(() => Find<TextBox>(page, "roleNameTextBox").Text == "看護職員");
            // The permission rows are bound to PermissionAllocationRev2Dto objects, so the test
            // finds the allocation for win.form.plan.write by its bound item and flips
            // IsAllocation on the object itself rather than on a grid cell.
            var item = permissions.Rows.Cast<DataGridViewRow>().Select(r => (RoleSettingsLoadRev2RestOutDto.PermissionAllocationRev2Dto)r.DataBoundItem).Single(x => x.PermissionId == "win.form.plan.write");
            Assert.False(item.IsAllocation);
            item.IsAllocation = true;
            Click(page, "SaveButton");

            // After the save the grid must hold a different DTO instance (x != item) with
            // IsAllocation set, which proves the tick came back from a reload instead of being
            // read from the object the test edited.
            await Until(() => Find<TextBox>(page, "roleNameTextBox").Text == "看護職員" && permissions.Rows.Cast<DataGridViewRow>()
                .Any(r => r.DataBoundItem is RoleSettingsLoadRev2RestOutDto.PermissionAllocationRev2Dto x && x.PermissionId == "win.form.plan.write" && x.IsAllocation && x != item));
        });

        [Fact]
        public Task RoleAndJobLists_ARowsSelectionChangedRaisedAgain_ReadTheRowOnce() => OnOneThread(async () =>
        {
            // Each tuple holds a page title, its grid, the text box showing the selected row, and
            // the request path whose count is compared; the same check runs on both pages.
            foreach (var (title, list, name, load) in new[] { ("ロール", "roleGrid", "roleNameTextBox", "/roles/a0000000-0000-0000-0000-000000000002/trigger/loadRev2 ->"), ("職種マスタ", "jobGrid", "jobNameTextBox", "/jobMasters/settings/trigger/load") })
            {
                var page = await Open(title);
                var grid = Find<DataGridView>(page, list);
                // Waits until the detail text box shows the first row's first column, meaning the
                // initial selection has finished loading.
                await Until(() => grid.Rows.Count > 1 && Find<TextBox>(page, name).Text == Column(grid, grid.Columns[0].Name)[0]);
                // The pause lets any late load from the first selection land before the count is
                // taken, so it is not charged to the switch below.
                await Task.Delay(300);
                var before = _fixture.PrintedCount(load);

                // Mono raises SelectionChanged more than once for one click on a row.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // The protected OnSelectionChanged is reached through reflection and raised a
                // second time for the row just made current, reproducing a repeated event for one
                // click.
                typeof(DataGridView).GetMethod("OnSelectionChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
                await Until(() => Find<TextBox>(page, name).Text == Column(grid, grid.Columns[0].Name)[1]);
                // Gives a load triggered by the repeated event time to arrive, so the count below
                // would show it.
                await Task.Delay(300);

                // Switching rows must cost exactly one load: before + 1, not before + 2.
                Assert.Equal(before + 1, _fixture.PrintedCount(load));
            }
        });

        [Fact]
        public Task AccountList_ListsTheAccounts_NarrowedByTheTextTyped() => OnOneThread(async () =>
        {
            var page = await Open("アカウント");
            var grid = Find<DataGridView>(page, "accountGrid");
            await Until(() => grid.Rows.Count > 0);
            // Rows are checked in the order the grid lists them.
            Assert.Equal(new[] { "admin", "nofacility", "manager", "suzuki" }, Column(grid, "LoginId"));
            Assert.Equal("佐藤 健一", grid.Rows[1].Cells["StaffName"].Value);

            Find<TextBox>(page, "filterTextBox").Text = "山田";
            // The filter is applied as soon as the text changes, so the grid is asserted at once
            // without Until.
            Assert.Equal(new[] { "admin" }, Column(grid, "LoginId"));
        });

        [Fact]
        public Task LanrilorSettings_OffersNoCreationForAFacilityThatCantLink_AndSavesALinkedOne() => OnOneThread(async () =>
        {
            var page = await Open("Lanrilor 連携設定");
            var grid = Find<DataGridView>(page, "facilityGrid");
            // Two facilities are listed; the first row is made current explicitly before its
            // controls are checked.
            await Until(() => grid.Rows.Count == 2);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            // For the first facility, sysKbnTextBox stays editable and CreateButton is disabled,
            // which is the "no creation" case of the test's name.
            Assert.True(Find<TextBox>(page, "sysKbnTextBox").Enabled);
            Assert.False(Find<Button>(page, "CreateButton").Enabled);

            grid.CurrentCell = grid.Rows[1].Cells[0];
            // Selecting the second facility loads its hozin code (H001) and locks sysKbnTextBox.
            await Until(() => Find<TextBox>(page, "hozinCodeTextBox").Text == "H001" && !Find<TextBox>(page, "sysKbnTextBox").Enabled);
            Find<CheckBox>(page, "linkStartCheckBox").Checked = true;
            Click(page, "SaveButton");
            // After saving with linkStartCheckBox ticked, the reloaded status text of that row
            // ends with 連携中, and sysKbnTextBox then reads "1".
            await Until(() => ((string)grid.Rows[1].Cells["DosingResultLinkStatusText"].Value).EndsWith("連携中"));
            Assert.Equal("1", Find<TextBox>(page, "sysKbnTextBox").Text);
        });

        [Fact]
        public Task ProofitReceiveList_ShowsTheReceivedMasters_AndTheTimingsOfTheOneSelected() => OnOneThread(async () =>
        {
            // This id ties the second listed master to the route that returns timing data; a
            // request for any other receive id gets an empty list.
            var receiveId = Guid.NewGuid();
            // The first item has a completion time and the second has completedJst null, which the
            // grid must show as 未取込.
            var latest = "{\"isSuccess\":true,\"canRead\":true,\"canDiagnostics\":true,\"items\":[" +
                "{\"identCode\":\"ID01\",\"takeTimingMasterPharmacyCode\":\"P001\",\"takeTimingReceiveId\":\"" + Guid.NewGuid() + "\",\"completedJst\":\"2024-06-01T09:00:00+09:00\"}," +
                "{\"identCode\":\"ID02\",\"takeTimingMasterPharmacyCode\":\"P002\",\"takeTimingReceiveId\":\"" + receiveId + "\",\"completedJst\":null}]}";
            // The timings are served out of order (index 2 before index 1); the check at the end
            // expects them sorted by indexFromOne.
            var data = "{\"isSuccess\":true,\"items\":[{\"indexFromOne\":2,\"takeTimingName\":\"夕食後\"},{\"indexFromOne\":1,\"takeTimingName\":\"朝食後\"}]}";
            // Routes: a path ending in latestStatus/trigger/load gets latest, a takeTimingData
            // receives load gets data or an empty list depending on the id at its end, and every
            // other path gets null, which TestRoutes answers with 404.
            using (var server = new TestRoutes(path => path.EndsWith("latestStatus/trigger/load") ? latest
                : path.Contains("takeTimingData/receives/trigger/load") ? (path.EndsWith(receiveId.ToString()) ? data : "{\"isSuccess\":true,\"items\":[]}") : null))
            {
                // Points the BFF client at this listener; Dispose calls UseStandIn again so the
                // later tests are not left talking to it.
                RestConfiguration.InitializeBffHttpClient(server.BaseAddress, "jwt", "test", "1.0", TimeSpan.FromSeconds(30));
                var screen = new TestManagementControl(new Surroundings());
                // Opens the page through ShowManagementAsync directly, skipping ActiveAsync and
                // the menu, and once this await returns the grid is filled, so it is read without
                // Until.
                await screen.Show(ManagementKind.ProofitTakeTimingMasterReceiveList);
                var page = screen.Page;
                var grid = Find<DataGridView>(page, "receiveGrid");
                Assert.Equal(new[] { "ID01", "ID02" }, Column(grid, "IdentCode"));
                Assert.Null(grid.Rows[1].Cells["CompletedJst"].Value);
                Assert.Equal("未取込", grid.Rows[1].Cells["CompletedJst"].FormattedValue);

                // Selecting the second master requests the timings for receiveId, the only request
                // that returns data.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                var timings = Find<DataGridView>(page, "receiveDataGrid");
                await Until(() => Column(timings, "TakeTimingName").SequenceEqual(new[] { "朝食後", "夕食後" }));
            }
        });

        #region the screen's surroundings
        /// <summary>
        /// Runs the test on one thread that also runs every continuation posted back to it, as the
        /// program's UI thread does: the pages' handlers and the test's steps take turns, never at once.
        /// </summary>
        internal static Task OnOneThread(Func<Task> test)
        {
            // Completed with the test's outcome; it is the task the xUnit test returns.
            var done = new TaskCompletionSource<bool>();
            // Holds every continuation posted to QueueContext; the new thread consumes it until
            // CompleteAdding is called.
            var queue = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                // Installed before test() starts so that every await inside the test captures this
                // context and resumes on this thread.
                SynchronizationContext.SetSynchronizationContext(new QueueContext(queue));
                // Runs on the default scheduler, not the queue, so the outcome is recorded even
                // though the queue is about to stop; CompleteAdding then ends the foreach below
                // and lets the thread exit.
                test().ContinueWith(t =>
                {
                    if (t.IsFaulted) done.TrySetException(t.Exception.InnerExceptions); else done.TrySetResult(true);
                    queue.CompleteAdding();
                }, TaskScheduler.Default);
                foreach (var step in queue.GetConsumingEnumerable())
                {
                    try
                    {
                        step();
                    }
                    catch (Exception ex)
                    {
                        // A step that throws fails the test, but the loop keeps draining;
                        // TrySetException means only the first outcome to arrive counts.
                        done.TrySetException(ex);
                    }
                }
            });
            // WinForms controls are created on this thread, and they expect a single-threaded
            // apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return done.Task;
        }

        private sealed class QueueContext : SynchronizationContext
        {
            private readonly BlockingCollection<Action> _queue;

            public QueueContext(BlockingCollection<Action> queue) => _queue = queue;

            public override void Post(SendOrPostCallback d, object state)
            {
                try
                {
                    // Add throws InvalidOperationException once CompleteAdding has been called,
                    // which is what the catch below absorbs.
                    _queue.Add(() => d(state));
                }
                catch (InvalidOperationException)
                {
                    // The test has ended: what its pages still had to do is dropped.
                }
            }

            /// <summary>
            /// Copies share the same queue, so work posted to a copy still runs on the test's
            /// thread.
            /// </summary>
            public override SynchronizationContext CreateCopy() => this;
        }

        /// <summary>The management screen of facility 1, its page of the title chosen in its menu and loading.</summary>
        private static async Task<Control> Open(string title)
        {
            // A fresh screen per call; ActiveAsync loads it for BffStandInFixture.FacilityId
            // before the menu is searched.
            var screen = new TestManagementControl(new Surroundings());
            await screen.ActiveAsync(BffStandInFixture.FacilityId);
            var menu = Find<TreeView>(screen, "menuTreeView");
            // Only second-level menu nodes are searched, and Single fails the test if the title
            // matches none or several of them.
            var node = menu.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == title);
            // Raises AfterSelect through the protected OnAfterSelect, as a user's selection would,
            // and then waits until the chosen page has been placed in contentPanel.
            typeof(TreeView).GetMethod("OnAfterSelect", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { new TreeViewEventArgs(node) });
            await Until(() => screen.Page != null);
            return screen.Page;
        }

        /// <summary>
        /// Searches all descendants; Single throws when no control or more than one control has the
        /// name.
        /// </summary>
        private static T Find<T>(Control page, string name) where T : Control => (T)page.Controls.Find(name, true).Single();

        /// <summary>
        /// A cell whose value is null gives a null entry, so the list always has one entry per row.
        /// </summary>
        private static System.Collections.Generic.List<string> Column(DataGridView grid, string column)
            => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value?.ToString()).ToList();

        /// <summary>
        /// Calls the protected OnClick so the Click event is raised directly, whether or not the
        /// button could be selected.
        /// </summary>
        private static void Click(Control page, string name)
            => typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<Button>(page, name), new object[] { EventArgs.Empty });

        private static async Task Until(Func<bool> condition)
        {
            // Polls every 50 ms for at most 600 rounds, about 30 seconds; the final Assert
            // evaluates the condition once more, so a timeout fails the test instead of passing
            // silently.
            for (var i = 0; i < 600 && !condition(); i++) await Task.Delay(50);
            Assert.True(condition());
        }

        private sealed class TestManagementControl : ManagementControl
        {
            /// <summary>
            /// One Surroundings object serves the control both as facility selector and as progress
            /// display.
            /// </summary>
            public TestManagementControl(Surroundings s) : base(s, s) { }

            /// <summary>
            /// Passes the kind's enum name as the page title.
            /// </summary>
            public Task Show(ManagementKind kind) => ShowManagementAsync(kind, kind.ToString());

            /// <summary>
            /// Null while contentPanel holds no page, which is what Open waits on.
            /// </summary>
            public Control Page => Controls.Find("contentPanel", true).Single().Controls.Cast<Control>().SingleOrDefault();
        }

        private sealed class Surroundings : ISharedFacilitySelector, IContentProgress
        {
            /// <summary>
            /// A fixed facility whose FacilityId is BffStandInFixture.FacilityId, the same id Open
            /// passes to ActiveAsync.
            /// </summary>
            public ShortFacility Current { get; } = new ShortFacility { AreaCode = 1, FacilityCode = 1, FacilityId = BffStandInFixture.FacilityId, FacilityName = "さくら苑" };

            public Guid FacilityId => Current.FacilityId;

            /// <summary>
            /// Never raised here, so the screen never sees a facility change.
            /// </summary>
            public event DosingCheckerMain.FacilityEventHandler FacilityChanged;

            /// <summary>
            /// The screen may set this, but the value is ignored.
            /// </summary>
            public bool VisibleSelector { set { } }

            public void VisibleProgress() { }

            public void HiddenProgress() { }
        }

        /// <summary>A server of the test's own answering GET paths (with their query) the function knows; 404 for the others.</summary>
        private sealed class TestRoutes : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();

            public TestRoutes(Func<string, string> answer)
            {
                // Binding port 0 lets the OS pick a free loopback port; the probe is stopped so
                // that HttpListener can take that port under the prefix.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                BaseAddress = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
                probe.Stop();
                _listener.Prefixes.Add(BaseAddress);
                _listener.Start();
                // Serves one request at a time on a pool thread for as long as the listener is
                // listening; Dispose closes the listener.
                Task.Run(() =>
                {
                    while (_listener.IsListening)
                    {
                        var context = _listener.GetContext();
                        // The answer function receives the path together with its query string.
                        var body = answer(context.Request.Url.PathAndQuery);
                        // A null answer becomes a 404 whose body is "{}"; any other answer is sent
                        // as UTF-8 JSON with status 200.
                        var bytes = Encoding.UTF8.GetBytes(body ?? "{}");
                        context.Response.StatusCode = body == null ? 404 : 200;
                        context.Response.ContentType = "application/json; charset=utf-8";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                });
            }

            public string BaseAddress { get; }

            public void Dispose() => _listener.Close();
        }
        #endregion
    }
}
