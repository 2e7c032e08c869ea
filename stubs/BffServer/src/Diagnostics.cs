// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The routes of the diagnostics screen: DiagnosticsRepository (delayed echo, client log,
// diagnostics message) and DosingResultListRepository.GetDiagnosticsReadQrhAsync (what was read
// for a dosing).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>
        /// Answers after the given milliseconds (0 to 60000) with the given status code; 200 carries
        /// the server's time. Other requests are served while it waits.
        /// </summary>
        [Route("POST", Api + "diagnostics/delayEcho/{delayMillisecond}/{responseCode}")]
        private DelayEchoRestOutDto DelayEcho(BffRequest request)
        {
            if (!int.TryParse(request.PathValues["delayMillisecond"], out var delay) || delay < 0 || delay > 60000
                || !int.TryParse(request.PathValues["responseCode"], out var code) || code < 200 || code > 599)
            {
                throw new BffException(HttpStatusCode.BadRequest);
            }

            // The handler runs holding the store's lock; it lets go of it while it waits.
            Monitor.Exit(_store);
            try
            {
                Thread.Sleep(delay);
            }
            finally
            {
                Monitor.Enter(_store);
            }

            if (code != (int)HttpStatusCode.OK)
            {
                throw new BffException((HttpStatusCode)code);
            }
            return new DelayEchoRestOutDto { Now = DateTimeOffset.Now };
        }

        /// <summary>Keeps the client's log: the body's gzip (base64) unpacked; one that is not gzip gets 400.</summary>
        [Route("POST", Api + "diagnostics/clientLog")]
        private SendClientLogRestOutDto SendClientLog(BffRequest request)
        {
            var req = request.Body<SendClientLogRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            string text;
            try
            {
                using (var gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(req.CompressGzipBase64 ?? string.Empty)), CompressionMode.Decompress))
                using (var reader = new StreamReader(gzip, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidDataException || ex is IOException)
            {
                throw new BffException(HttpStatusCode.BadRequest, "ログの形式が正しくありません。");
            }

            _store.ClientLogs.Add(new ClientLog
            {
                ReceiveDateTime = DateTime.Now,
                AccountId = request.Account.AccountId,
                SendJst = req.SendJst,
                FileName = req.FileName,
                Text = text,
            });
            Console.WriteLine($"client log {req.FileName}: {text.Length} chars");
            return new SendClientLogRestOutDto { IsSuccess = true };
        }

        [Route("POST", Api + "diagnostics/diagnosticsMessage")]
        private SendDiagnosticsMessageRestOutDto SendDiagnosticsMessage(BffRequest request)
        {
            var req = request.Body<SendDiagnosticsMessageRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            if (string.IsNullOrWhiteSpace(req.Message))
            {
                return new SendDiagnosticsMessageRestOutDto { IsSuccess = false, UserMessage = "メッセージを入力してください。" };
            }
            _store.DiagnosticsMessages.Add(new DiagnosticsMessage
            {
                ReceiveDateTime = DateTime.Now,
                AccountId = request.Account.AccountId,
                Category = req.Category,
                SubCategory = req.SubCategory,
                Message = req.Message,
            });
            Console.WriteLine($"diagnostics message [{req.Category}/{req.SubCategory}] {req.Message}");
            return new SendDiagnosticsMessageRestOutDto { IsSuccess = true };
        }

        /// <summary>What was read for a dosing of the facility; the QR values are empty while it is not done.</summary>
        [Route("GET", Api + "facilities/{facilityId}/dosingResults/{dosingId}/diagnostics/readQr")]
        private DiagnosticsReadQrResponseDto GetDiagnosticsReadQr(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingResultDiagnosticsFormIsRead);
            var dosingId = PathGuid(request, "dosingId");
            var dosing = _store.Dosings.SingleOrDefault(d => d.DosingId == dosingId && d.FacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "服用記録が見つかりません。");

            string FullName(Guid? residentId)
            {
                var r = _store.Residents.SingleOrDefault(x => x.ResidentId == residentId);
                return r == null ? null : r.LastName + " " + r.FirstName;
            }

            return new DiagnosticsReadQrResponseDto
            {
                DosingRowNo = dosing.RowNo,
                DosingId = dosing.DosingId,
                PlanResidentFullName = FullName(dosing.ResidentId),
                MedicationResidentFullName = FullName(dosing.Result?.MedicationResidentId),
                ResidentQr = dosing.Result?.ResidentQr,
                StaffQr = dosing.Result?.StaffQr,
                MedicationQr = dosing.Result?.MedicationQr,
                ModeDisplay = dosing.Result?.Mode,
            };
        }
    }
}
