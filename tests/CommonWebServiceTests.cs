/*
 * Tests for the shared Parameters settings file and for the REST repository's request and error
 * reporting. The settings test loads from a fresh temporary folder, so the first Load has to write
 * a file. It then changes values, saves and loads again to see them kept, and its finally block
 * resets the shared Parameters instance and deletes the folder. The repository tests point the BFF
 * HTTP client at a LoopbackServer whose Answer delegate picks each reply, call
 * PharmacyMasterRepository through CreateTakingPoint, and check the recorded request, the parsed
 * result and which RecordingBehavior callback ran.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Common;
using Newtonsoft.Json.Linq;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Xunit;

namespace Tests
{
    public class CommonWebServiceTests
    {
        [Fact]
        public void Parameters_FirstLoadWritesDefaults_AndSaveKeepsMigrationFlagsAndClient()
        {
            // A folder named by a new GUID in "N" form (32 hex digits) that does not exist yet, so
            // Load finds no file and must write the defaults.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var path = Path.Combine(dir, "ParamDosing.xml");
            // Parameters hands out one shared instance, so every change to param here is undone in
            // the finally block before other tests read it.
            var p = Parameters.GetInstance();
            try
            {
                p.param = new Parameters.Param();
                p.Load(path, 0);
                Assert.True(File.Exists(path));
                Assert.False(p.param.IsMigrationDosingResultPlanVisibleColumn);
                Assert.False(p.param.IsMigration20220517);

                p.param.IsMigrationDosingResultPlanVisibleColumn = true;
                p.param.IsMigration20220517 = true;
                p.param.ResidentMasterColumnVisible.NfcStatus = false;
                p.param.clientID = "client-1";
                p.Save(path);

                p.param = new Parameters.Param();
                // Loading with 999 as the second argument still leaves webServiceDebug at 0, as
                // the next assertion checks.
                p.Load(path, 999);
                Assert.Equal(0, p.param.webServiceDebug);
                Assert.True(p.param.IsMigrationDosingResultPlanVisibleColumn);
                Assert.True(p.param.IsMigration20220517);
                Assert.False(p.param.ResidentMasterColumnVisible.NfcStatus);
                // The single clientID that was saved comes back as a one-element clientIdList.
                Assert.Equal(new[] { "client-1" }, p.param.clientIdList);
            }
            finally
            {
                p.param = new Parameters.Param();
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Records only which callback ran and drops the message; comparing Calls to a one-element
        /// array proves that exactly one callback fires per failed call.
        /// </summary>
        private sealed class RecordingBehavior : IIllegalHttpStatusCodeBehavior
        {
            public List<string> Calls { get; } = new List<string>();
            public void BadRequest400(string message) => Calls.Add("400");
            public void Unauthorized401(string message) => Calls.Add("401");
            public void Forbidden403(string message) => Calls.Add("403");
            public void NotFound404(string message) => Calls.Add("404");
            public void InternalServerError500(string message) => Calls.Add("500");
            public void ServiceUnavailable503(string message) => Calls.Add("503");
            public void OtherBadStatusCode(int statusCode, string message) => Calls.Add("other " + statusCode);
            public void TimeoutFailed(string message) => Calls.Add("timeout");
            public void RequestFailed(string message) => Calls.Add("failed");
        }

        private static Task<BffRestResult<TakingPointMasterCreateRestOutDto>> CreateTakingPoint(LoopbackServer server, RecordingBehavior behavior, Guid facilityId)
        {
            // Called before each request so that the client targets the current test's server; the
            // one-second timeout is what the 2500 ms sleep in the timeout case runs past.
            RestConfiguration.InitializeBffHttpClient(server.BaseAddress, "jwt-token", "pf", "1.0", TimeSpan.FromSeconds(1));
            var request = new TakingPointMasterCreateRestInDto { PharmacyId = Guid.Empty, Name = "朝食後", Color = 255, Visible = true };
            return new PharmacyMasterRepository(behavior).TakeTimingMastersCreateAsync(facilityId, request, CancellationToken.None);
        }

        [Fact]
        public async Task Repository_PostsJsonToItsRoute_AndReadsTheAnswer()
        {
            using (var server = new LoopbackServer())
            {
                var newId = Guid.NewGuid();
                server.Answer = (r, b) => (200, "{\"newId\":\"" + newId + "\"}");
                var behavior = new RecordingBehavior();
                var facilityId = Guid.NewGuid();

                var result = await CreateTakingPoint(server, behavior, facilityId);

                // Single also proves that the repository sent exactly one request and did not
                // retry.
                var sent = server.Requests.Single();
                Assert.Equal("POST", sent.Method);
                Assert.Equal($"/Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPoints/trigger/create", sent.Path);
                // The JSON body uses camelCase names such as name and color.
                var body = JObject.Parse(sent.Body);
                Assert.Equal("朝食後", (string)body["name"]);
                Assert.Equal(255, (int)body["color"]);
                Assert.True(result.IsSuccessfulStatusCode);
                Assert.Equal(newId, result.Result.NewId);
                Assert.Empty(behavior.Calls);
            }
        }

        [Theory]
        [InlineData(400, "400")]
        [InlineData(401, "401")]
        [InlineData(0, "timeout")]
        public async Task Repository_ReportsFailureToTheBehavior(int status, string expected)
        {
            using (var server = new LoopbackServer())
            {
                server.Answer = (r, b) =>
                {
                    // Status 0 marks the timeout case: the server sleeps 2.5 s, past the client's
                    // 1 s timeout, so its 200 answer arrives too late and the behavior hears
                    // "timeout" instead of a status.
                    if (status == 0) Thread.Sleep(2500);
                    return (status == 0 ? 200 : status, "{\"message\":\"bad\"}");
                };
                var behavior = new RecordingBehavior();

                var result = await CreateTakingPoint(server, behavior, Guid.NewGuid());

                Assert.False(result.IsSuccessfulStatusCode);
                Assert.Equal(new[] { expected }, behavior.Calls);
            }
        }
    }
}
