using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DosingChecker;
using DosingChecker.Contents;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Xunit;

// Windows Forms under Mono is driven from one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The program's start as Program.Main joins it (settings, connect-server dialog, login, main
    /// window), against the BFF stand-in, with a timer playing the user at each window.
    /// </summary>
    [Collection("Screens")]
    public class StartTests
    {
        private readonly BffStandInFixture _fixture;

        public StartTests(BffStandInFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>What the user answers at each window, and what the windows showed.</summary>
        private sealed class User
        {
            public Queue<(string LoginId, string Secret)> Logins = new Queue<(string, string)>();
            public List<string> Messages = new List<string>();
            public Dictionary<string, bool> HeaderButtons;
            public string MessageBar;
            public string BaseAddress;

            private readonly HashSet<Form> _seen = new HashSet<Form>();

            public void Step()
            {
                // A window is answered only from the tick after it was first seen, once its own
                // message loop runs.
                var open = Application.OpenForms.Cast<Form>().Where(x => !x.IsDisposed && x.Visible && x.IsHandleCreated).ToList();
                var ready = open.Where(x => !_seen.Add(x)).ToList();
                foreach (var form in ready)
                {
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
                        Messages.Add(text ?? form.Text);
                        form.Close();
                        return;
                    }
                }
                foreach (var form in ready)
                {
                    switch (form)
                    {
                        case DialogConnectServerSetting connect:
                            Set(connect, "urlTextBox", BaseAddress);
                            Set(connect, "clientIdTextBox", "C001");
                            Set(connect, "clientNameTextBox", "Demo");
                            Click(connect, "okButton");
                            return;
                        case Logon logon when Get<Button>(logon, "okButton").Enabled && Logins.Count > 0:
                            var (loginId, secret) = Logins.Dequeue();
                            Set(logon, "tenantLoginIdTextBox", "demo");
                            Set(logon, "loginIdTextBox", loginId);
                            Set(logon, "secretTextBox", secret);
                            Click(logon, "okButton");
                            return;
                        // Closed once the home screen shows the stand-in's messages, which load after the
                        // window has finished loading.
                        case DosingCheckerMain main when main.Controls.Find("informationGrid", true).OfType<DataGridView>().Any(x => x.Rows.Count > 0):
                            HeaderButtons = Get<Control>(main, "ucHeaderMenu").Controls.Find("menuFlowLayoutPanel", true).Single()
                                .Controls.OfType<ucImageButton>().ToDictionary(x => x.Name, x => x.Visible);
                            MessageBar = main.Controls.Find("messageLabel", false).Single().Text;
                            Application.Exit();
                            return;
                    }
                }
            }

            private static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

            private static void Set(Control form, string name, string text) => Get<TextBox>(form, name).Text = text;

            private static void Click(Control form, string name) => Get<Button>(form, name).PerformClick();
        }

        /// <summary>Runs Program.Main in a new working folder, where C:\Velnelin paths are file names, with the user at the windows.</summary>
        private User RunProgram(params (string, string)[] logins)
        {
            var user = new User { BaseAddress = _fixture.BaseAddress };
            foreach (var login in logins) user.Logins.Enqueue(login);
            var folder = Path.Combine(Path.GetTempPath(), "start" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            Parameters.GetInstance().param = new Parameters.Param();
            // Main runs on a thread of its own, as in the program, so its message loops and
            // awaits have no other test's context.
            Exception error = null;
            var thread = new Thread(() =>
            {
                ContinueAwaitsOnThisThread();
                var timer = new System.Windows.Forms.Timer { Interval = 300 };
                timer.Tick += (s, e) => user.Step();
                timer.Start();
                try
                {
                    typeof(DosingCheckerMain).Assembly.GetType("DosingChecker.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            var ended = thread.Join(TimeSpan.FromMinutes(2));
            Environment.CurrentDirectory = before;
            Assert.True(ended, "the program did not reach the end of its start");
            if (error != null) throw error;
            return user;
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts every await's continuation to one control, made by
        /// the first thread that used Windows Forms (another test's); in the program that is Main's thread, so
        /// a test's own UI thread makes it there.
        /// </summary>
        internal static void ContinueAwaitsOnThisThread()
        {
            var invoke = new Control();
            invoke.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, invoke);
        }

        [Fact]
        public void Start_WrongSecretStaysOnLogon_RightSecretOpensMainWindowWithPermittedMenu()
        {
            var user = RunProgram(("admin", "wrong"), ("admin", "admin1234"));

            Assert.Equal(new[] { "テナントID、ログインIDまたはパスワードが正しくありません。" }, user.Messages);
            Assert.Equal(_fixture.BaseAddress, WebService.Initial.GetInstance().GetBffBaseUrl());
            Assert.Equal(2, LoginInfo.GetInstance().LocationList.Count);
            // The account has every menu permission; settings, screenshot and diagnostics stay hidden.
            Assert.True(user.HeaderButtons["ucImageButton_Plan"]);
            Assert.True(user.HeaderButtons["ucImageButton_Management"]);
            Assert.False(user.HeaderButtons["ucImageButton_Param"]);
            Assert.False(user.HeaderButtons["ucImageButton_Diagnostics"]);
            // The log's warnings reach the main window's message bar (the update check finds no updater here).
            Assert.Contains("[更新確認]", user.MessageBar);
        }

        [Fact]
        public void Start_AccountWithoutFacilityEndsStartUp()
        {
            var user = RunProgram(("nofacility", "nofacility1234"));

            Assert.Null(user.HeaderButtons);
            Assert.Equal(new[] { "ログインが完了しましたが、本アカウントで利用可能な施設が存在しません。\r\n弊社サポートまで連絡をお願いいたします。" }, user.Messages);
        }

        [Fact]
        public async System.Threading.Tasks.Task SecretChange_NextLoginNeedsTheNewSecret()
        {
            var login = RestConfiguration.CreateAuthenticationHttpClient(_fixture.BaseAddress, "test", "1.0", TimeSpan.FromSeconds(30));
            async System.Threading.Tasks.Task<AccountLoginRestOutDto> Login(string secret) => (await login.PostJsonAsync<AccountLoginRestOutDto>(
                "Dosing/Front/PcApps/api/v1/pc/authentication/login",
                new AccountLoginRestInDto { TenantLoginId = "demo", LoginId = "nofacility", Secret = secret },
                CancellationToken.None)).Result;

            RestConfiguration.InitializeBffHttpClient(_fixture.BaseAddress, (await Login("nofacility1234")).JwtToken, "test", "1.0", TimeSpan.FromSeconds(30));
            var repository = new AuthenticationRepository();
            Assert.False((await repository.ChangeSelfSecretAsync(new SelfSecretChangeRestInDto { BeforeSecret = "wrong", AfterSecret = "changed5678" }, CancellationToken.None)).IsSuccessfulStatusCode);
            Assert.True((await repository.ChangeSelfSecretAsync(new SelfSecretChangeRestInDto { BeforeSecret = "nofacility1234", AfterSecret = "changed5678" }, CancellationToken.None)).IsSuccessfulStatusCode);

            Assert.False((await Login("nofacility1234")).IsSuccess);
            Assert.True((await Login("changed5678")).IsSuccess);
            Assert.True((await repository.ChangeSelfSecretAsync(new SelfSecretChangeRestInDto { BeforeSecret = "changed5678", AfterSecret = "nofacility1234" }, CancellationToken.None)).IsSuccessfulStatusCode);
        }
    }
}
