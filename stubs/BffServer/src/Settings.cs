// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The routes of the settings screen (SettingsRepository): what the account may do there, and a
// facility's notify settings with their mail addresses and test mail.
using System;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        [Route("GET", Api + "facilities/{facilityId}/settings/initialize")]
        private SettingsInitializeRestOutDto SettingsInitialize(BffRequest request)
        {
            ApprovedFacility(request);
            return new SettingsInitializeRestOutDto
            {
                CanReasonAny = HasPermission(request, PermissionIds.WinDosingReasonMasterIsWrite),
                CanNotifyMailRead = HasPermission(request, PermissionIds.WinSettingsNotifyMailFormIsRead),
                CanNotifyMailSave = HasPermission(request, PermissionIds.WinSettingsNotifyMailFormIsWrite),
                CanSettingsRead = HasPermission(request, PermissionIds.WinSettingsBaseFormIsRead),
                CanSettingsSave = HasPermission(request, PermissionIds.WinSettingsBaseFormIsWrite),
            };
        }

        /// <summary>The facility's stored notify settings; a facility that never saved has all off and no address.</summary>
        [Route("GET", Api + "facilities/{facilityId}/settings/notify/load")]
        private NotifySettingsLoadRestOutDto GetNotifySettings(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinSettingsNotifyMailFormIsRead);
            var settings = Store.Copy(StoredNotifySettings(facility));
            settings.IsSuccess = true;
            foreach (var m in settings.MailAddresses)
            {
                m.Crud = NotifyMailSaveCrudType.NoChanged;
            }
            return settings;
        }

        /// <summary>
        /// Stores the switches and applies each mail address by its Crud (Add, Update, Remove by RowNo).
        /// An address without '@' or a time outside the day is refused and nothing is stored.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/settings/notify/save")]
        private NotifySettingsSaveRestOutDto SaveNotifySettings(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinSettingsNotifyMailFormIsWrite);
            var req = request.Body<NotifySettingsSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var mails = req.MailAddresses ?? Array.Empty<NotifyMailAddressRestItem>();
            if (req.NotifyDosingLimitTimeMinute < 0 || req.NotifyDosingLimitTimeMinute >= 24 * 60)
            {
                return new NotifySettingsSaveRestOutDto { IsSuccess = false, UserMessage = "通知時刻が正しくありません。" };
            }
            var invalid = mails.FirstOrDefault(m => m.Crud != NotifyMailSaveCrudType.Remove && !IsMailAddress(m.MailAddress));
            if (invalid != null)
            {
                return new NotifySettingsSaveRestOutDto { IsSuccess = false, UserMessage = $"メールアドレス[{invalid.MailAddress}]が正しくありません。" };
            }

            var s = StoredNotifySettings(facility);
            foreach (var m in mails)
            {
                var stored = s.MailAddresses.SingleOrDefault(x => x.RowNo == m.RowNo);
                switch (m.Crud)
                {
                    case NotifyMailSaveCrudType.Add:
                        var rowNo = _store.NotifySettings.SelectMany(x => x.MailAddresses).Select(x => x.RowNo).DefaultIfEmpty(0).Max() + 1;
                        s.MailAddresses = s.MailAddresses.Concat(new[] { NewMailAddress(facility, rowNo, m) }).ToArray();
                        break;
                    case NotifyMailSaveCrudType.Update when stored != null:
                        s.MailAddresses = s.MailAddresses.Select(x => x == stored ? NewMailAddress(facility, x.RowNo, m) : x).ToArray();
                        break;
                    case NotifyMailSaveCrudType.Remove when stored != null:
                        s.MailAddresses = s.MailAddresses.Where(x => x != stored).ToArray();
                        break;
                }
            }

            s.EnabledNotifyDosingLimitMail = req.EnabledNotifyDosingLimitMail;
            s.ContainsDosingLimitInName = req.ContainsDosingLimitInName;
            s.NotifyDosingLimitTimeMinute = req.NotifyDosingLimitTimeMinute;
            s.EnabledNotifyDosingLimitPns = req.EnabledNotifyDosingLimitPns;
            s.EnabledNotifyDosingLimitBoard = req.EnabledNotifyDosingLimitBoard;
            s.EnabledNotifyDosingLimitBoardConfirm = req.EnabledNotifyDosingLimitBoardConfirm;
            s.EnabledNotifyDosingLimitBoardAutoConfirm = req.EnabledNotifyDosingLimitBoardAutoConfirm;
            s.EnabledNotifyDosingResultMail = req.EnabledNotifyDosingResultMail;
            s.DosingResultConditions = req.DosingResultConditions;
            s.DosingResultErrorConditions = req.DosingResultErrorConditions;
            s.NotifyDosingResultInResidentName = req.NotifyDosingResultInResidentName;
            s.NotifyDosingResultInStaffName = req.NotifyDosingResultInStaffName;
            // The result switches left out (null) keep what is stored.
            s.EnabledNotifyDosingResultPns = req.EnabledNotifyDosingResultPns ?? s.EnabledNotifyDosingResultPns;
            s.EnabledNotifyDosingResultBoard = req.EnabledNotifyDosingResultBoard ?? s.EnabledNotifyDosingResultBoard;
            s.EnabledNotifyDosingResultBoardConfirm = req.EnabledNotifyDosingResultBoardConfirm ?? s.EnabledNotifyDosingResultBoardConfirm;
            s.EnabledNotifyDosingResultBoardAutoConfirm = req.EnabledNotifyDosingResultBoardAutoConfirm ?? s.EnabledNotifyDosingResultBoardAutoConfirm;
            return new NotifySettingsSaveRestOutDto { IsSuccess = true };
        }

        /// <summary>The stand-in sends no mail: it keeps the test mail it was asked to send.</summary>
        [Route("POST", Api + "facilities/{facilityId}/settings/notify/sendTestMail")]
        private NotifyTestMailRestOutDto NotifyTestMail(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinSettingsNotifyMailFormIsRead);
            var req = request.Body<NotifyTestMailRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            if (!IsMailAddress(req.MailAddress))
            {
                return new NotifyTestMailRestOutDto { IsSuccess = false, UserMessage = $"メールアドレス[{req.MailAddress}]が正しくありません。" };
            }
            _store.SentMails.Add(new SentMail
            {
                SendDateTime = DateTime.Now,
                FacilityId = facility.FacilityId,
                MailAddress = req.MailAddress.Trim(),
                Subject = $"【テスト送信】{facility.FacilityName} 通知メール",
            });
            Console.WriteLine($"test mail to {req.MailAddress.Trim()} ({facility.FacilityName})");
            return new NotifyTestMailRestOutDto { IsSuccess = true };
        }

        private NotifySettingsLoadRestOutDto StoredNotifySettings(Facility facility)
        {
            var s = _store.NotifySettings.SingleOrDefault(x => x.FacilityId == facility.FacilityId);
            if (s == null)
            {
                s = new NotifySettingsLoadRestOutDto { FacilityId = facility.FacilityId };
                _store.NotifySettings.Add(s);
            }
            s.AreaCode = facility.AreaCode;
            s.FacilityCode = facility.FacilityCode;
            return s;
        }

        private static NotifyMailAddressRestItem NewMailAddress(Facility facility, long rowNo, NotifyMailAddressRestItem m)
        {
            return new NotifyMailAddressRestItem
            {
                RowNo = rowNo,
                FacilityId = facility.FacilityId,
                AreaCode = facility.AreaCode,
                FacilityCode = facility.FacilityCode,
                MailAddress = m.MailAddress.Trim(),
                Remarks = m.Remarks,
                EnabledDosingLimit = m.EnabledDosingLimit,
                EnabledDosingResult = m.EnabledDosingResult,
            };
        }

        private static bool IsMailAddress(string value)
        {
            var at = value?.Trim().IndexOf('@') ?? -1;
            return at > 0 && at < value.Trim().Length - 1 && !value.Trim().Contains(" ");
        }
    }
}
