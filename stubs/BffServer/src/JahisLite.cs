// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The routes of JahisLiteRepository: the JAHIS lite register and history screens (residents, saved
// prescriptions, QR parse, save, remove, allocation), the residents who take a drug of the same kind,
// and the drug data mart of the dictionary (search, details). The QR parse reads the text with the
// project's own JAHIS parser (Velnelin.Jahis.Parser.Std).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Prescribe.Jahis.Models;
using PrescribeCommon;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Lite.Helper;
using PrescribeCommon.Jahis.Lite.Models;
using PrescribeCommon.Jahis.Models;
using PrescribeCommon.Models;
using PrescribeCommon.WebMethodDto.Prescription;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using Velnelin.Jahis.Parser.Std;
using Velnelin.Jahis.Parser.Std.Records;
using WebService.Rest.Dto;
using static WebService.Rest.Dto.JahisLiteEffectSummariesRestOutDto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        private const string JahisLiteApi = Api + "facilities/{facilityId}/jahis/lite/";

        /// <summary>The Japanese font of the book report, installed with fonts-ipafont-gothic.</summary>
        private const string ReportFontPath = "/usr/share/fonts/opentype/ipafont-gothic/ipag.ttf";

        /// <summary>The facility of the path: 403 unless the account may use JAHIS lite and the facility's JAHIS option is Lite.</summary>
        private Facility JahisLiteFacility(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinLegacyJahisLiteIsUse);
            if (facility.JahisOption != JahisOptionKind.Lite)
            {
                throw new BffException(HttpStatusCode.Forbidden, "この施設ではJAHIS簡易版を利用できません。");
            }
            return facility;
        }

        /// <summary>The resident of the path's {residentRowNo} in the facility; 404 when there is none.</summary>
        private Resident JahisLiteResident(BffRequest request, Facility facility)
        {
            long.TryParse(request.PathValues["residentRowNo"], out var rowNo);
            return ResidentOfRowNo(facility, rowNo)
                ?? throw new BffException(HttpStatusCode.NotFound, "入居者が見つかりません。");
        }

        /// <summary>The saved prescription of the resident; 404 when there is none.</summary>
        private JahisInfo JahisLiteBook(Resident resident, long jahisInfoRowNo)
        {
            return _store.JahisBooks.SingleOrDefault(b => b.RowNo == jahisInfoRowNo && b.ResidentRowNo == resident.RowNo)
                ?? throw new BffException(HttpStatusCode.NotFound, "薬情が見つかりません。");
        }

        private static T JahisResidentItem<T>(Resident r) where T : JahisResidentRestItem, new()
        {
            return new T
            {
                Row = r.RowNo,
                Id = r.ResidentId,
                LocalId = r.LocalId,
                LastName = r.LastName,
                FirstName = r.FirstName,
                LastNamePhonetic = r.LastNamePhonetic,
                FirstNamePhonetic = r.FirstNamePhonetic,
                Room = r.Room,
                Birthday = r.Birthday,
            };
        }

        private static IEnumerable<JahisRp> RpsOf(JahisInfo book)
        {
            return book.JahisDispense.SelectMany(d => d.JahisDoctorsPrescription).SelectMany(p => p.JahisRp);
        }

        [Route("GET", JahisLiteApi + "master/residents/{residentRowNo}")]
        private JahisResidentRestOutDto JahisLiteResidentLoad(BffRequest request)
        {
            var facility = JahisLiteFacility(request);
            return JahisResidentItem<JahisResidentRestOutDto>(JahisLiteResident(request, facility));
        }

        /// <summary>The resident a medication QR (not a JAHIS one) names, read on the register screen.</summary>
        [Route("GET", JahisLiteApi + "master/residentByMedicationQr")]
        private JahisResidentByMedicationQrRestOutDto JahisLiteResidentByMedicationQr(BffRequest request)
        {
            var facility = JahisLiteFacility(request);
            var qr = ParseMedicationQr(request.Query["qr"], true, true);
            if (!qr.IsSuccess)
            {
                return new JahisResidentByMedicationQrRestOutDto { Message = qr.FailedReason };
            }
            var resident = ResidentOfMedicationQr(facility, qr);
            return resident == null
                ? new JahisResidentByMedicationQrRestOutDto { Message = $"QRコードの入居者（{qr.FormattedPatientCode}）がこの施設に見つかりません。" }
                : new JahisResidentByMedicationQrRestOutDto { IsSuccess = true, Resident = JahisResidentItem<JahisResidentRestItem>(resident) };
        }

        /// <summary>
        /// The resident's saved prescriptions, newest first, each with its state today computed from its
        /// allocation (a removed one is Removed), and what the account may do with them.
        /// </summary>
        [Route("GET", JahisLiteApi + "residents/{residentRowNo}/books/histories")]
        private JahisLiteHistoriesRestOutDto JahisLiteHistories(BffRequest request)
        {
            var facility = JahisLiteFacility(request);
            var resident = JahisLiteResident(request, facility);
            var canUse = HasPermission(request, PermissionIds.WinLegacyJahisLiteIsUse);
            return new JahisLiteHistoriesRestOutDto
            {
                Permission = new JahisLiteHistoriesPermissionItem
                {
                    EditAllocate = canUse,
                    Remove = canUse,
                    Report = canUse,
                    DataMart = facility.DataMartOption && HasPermission(request, PermissionIds.WinDrugDictionaryFormIsRead),
                },
                Histories = _store.JahisBooks
                    .Where(b => b.ResidentRowNo == resident.RowNo)
                    .OrderByDescending(b => b.LiteAllocation.RegisteredDateTime)
                    .Select(b => new JahisLiteHistoriesRestItem
                    {
                        RowNo = b.LiteAllocation.RowNo,
                        JahisInfoRowNo = b.RowNo,
                        ResidentRowNo = b.ResidentRowNo,
                        PharmacyRowNo = b.LiteAllocation.PharmacyRowNo,
                        RegisteredDateTime = b.LiteAllocation.RegisteredDateTime,
                        TodayState = b.EditState.IsRemove()
                            ? JahisLiteAllocationTodayState.Removed
                            : JahisLiteAllocationHelper.CalcTodayStateOfAllocation(b.LiteAllocation, RpsOf(b).Select(rp => rp.JahisLiteAllocation)).todayState,
                        AllocationKind = b.LiteAllocation.AllocationKind,
                        Condition = b.LiteAllocation.Condition,
                        Remarks = b.LiteAllocation.Remarks,
                    })
                    .ToArray(),
            };
        }

        [Route("GET", JahisLiteApi + "residents/{residentRowNo}/books/{jahisInfoRowNo}/data")]
        private JahisLiteRegisteredDataRestOutDto JahisLiteBookLoad(BffRequest request)
        {
            var facility = JahisLiteFacility(request);
            long.TryParse(request.PathValues["jahisInfoRowNo"], out var jahisInfoRowNo);
            var book = JahisLiteBook(JahisLiteResident(request, facility), jahisInfoRowNo);
            return new JahisLiteRegisteredDataRestOutDto { DataJson = JsonNetHelper.ToJson(book) };
        }

        /// <summary>The saved prescription as a PDF (Base64): a plain listing, the report renderer's stand-in.</summary>
        [Route("GET", JahisLiteApi + "residents/{residentRowNo}/books/{jahisInfoRowNo}/report")]
        private JahisLiteBookReportRestOutDto JahisLiteReport(BffRequest request)
        {
            var facility = JahisLiteFacility(request);
            long.TryParse(request.PathValues["jahisInfoRowNo"], out var jahisInfoRowNo);
            var book = JahisLiteBook(JahisLiteResident(request, facility), jahisInfoRowNo);

            var font = File.Exists(ReportFontPath)
                ? new Font(BaseFont.CreateFont(ReportFontPath, BaseFont.IDENTITY_H, BaseFont.EMBEDDED), 10)
                : FontFactory.GetFont(FontFactory.HELVETICA, 10);
            using (var stream = new MemoryStream())
            {
                var document = new Document(PageSize.A4);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                document.Add(new Paragraph($"お薬手帳 {book.RowNo}　{book.FullName}　登録 {book.RegisterDate:yyyy/MM/dd}　{facility.FacilityName}", font));
                foreach (var dispense in book.JahisDispense)
                {
                    document.Add(new Paragraph($"調剤日 {dispense.DispenseDate:yyyy/MM/dd}　{dispense.DispenseFacility}", font));
                    foreach (var rp in dispense.JahisDoctorsPrescription.SelectMany(p => p.JahisRp))
                    {
                        document.Add(new Paragraph($"　{rp.Usage}　{rp.DispensingQuantity}{rp.DispensingUnit}", font));
                        foreach (var medicine in rp.JahisMedicine)
                        {
                            document.Add(new Paragraph($"　　{medicine.Medicine}　{medicine.Dosage}{medicine.DosageUnit}", font));
                        }
                    }
                }
                document.Close();
                return new JahisLiteBookReportRestOutDto { Pdf = Convert.ToBase64String(stream.ToArray()) };
            }
        }

        /// <summary>
        /// Reads a JAHIS QR text with the project's parser. A text already saved in the facility is
        /// Registered (for this resident) or OtherResident; a text the parser refuses is ParserFailed;
        /// otherwise the prescription comes back as a new record of the resident.
        /// </summary>
        [Route("POST", JahisLiteApi + "residents/{residentRowNo}/registered/parse")]
        private JahisLiteParseRestOutDto JahisLiteParse(BffRequest request)
        {
            var facility = JahisLiteFacility(request);
            var resident = JahisLiteResident(request, facility);
            var qr = request.Body<JahisLiteParseRestInDto>()?.Qr ?? string.Empty;
            var empty = JsonNetHelper.ToJson(new JahisInfo());

            var saved = _store.JahisBooksOf(facility.FacilityId).FirstOrDefault(b => !b.EditState.IsRemove() && qr.Length > 0 && b.QrRawData == qr);
            if (saved != null)
            {
                return new JahisLiteParseRestOutDto
                {
                    ResultType = saved.ResidentRowNo == resident.RowNo ? ParseJahisLiteResultType.Registered : ParseJahisLiteResultType.OtherResident,
                    DataJson = JsonNetHelper.ToJson(saved),
                };
            }

            JahisParserModel model;
            try
            {
                model = new JahisParser().Parse(qr);
            }
            catch (FormatException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return new JahisLiteParseRestOutDto { ResultType = ParseJahisLiteResultType.ParserFailed, DataJson = empty };
            }

            try
            {
                var info = ToJahisInfo(model, resident.RowNo);
                info.QrRawData = qr;
                return new JahisLiteParseRestOutDto { ResultType = ParseJahisLiteResultType.NothingJahisInfo, DataJson = JsonNetHelper.ToJson(info) };
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return new JahisLiteParseRestOutDto { ResultType = ParseJahisLiteResultType.Error, DataJson = empty };
            }
        }

        /// <summary>The parsed QR as a JAHIS lite record of the resident: patient, dispenses, prescriptions, usages and medicines.</summary>
        private static JahisInfo ToJahisInfo(JahisParserModel model, long residentRowNo)
        {
            var patient = model.PatientInfo001;
            var info = new JahisInfo
            {
                RegisterType = RegisterType.LiteQrRead,
                ResidentRowNo = residentRowNo,
                Version = model.VersionRecord.VersionRawString,
                FullName = patient.FullName,
                Birthday = patient.Birthday?.Date ?? DateTime.MinValue,
                Gender = (JahisGender)(int)patient.GenderCode,
                ZipCode = patient.ZipCode,
                Address = patient.Address,
                Telephone = patient.Telephone,
                EmergencyContactAddress = patient.EmergencyContactAddress,
                BloodType = patient.BloodType,
                Weight = patient.Weight == 0 ? string.Empty : patient.Weight.ToString(),
                FullNamePhonetic = patient.FullPhoneticName,
            };
            info.LiteAllocation.ResidentRowNo = residentRowNo;
            foreach (var group in model.DispenseGroupList)
            {
                var dispense = new JahisDispense(info)
                {
                    SequenceNo = info.JahisDispense.Count + 1,
                    DispenseDate = group.DispenseDate005.DispenseDate?.Date ?? DateTime.MinValue,
                    DispenseFacility = group.DispenseFacility011.FacilityName,
                    DispenseFacilityPrefecture = group.DispenseFacility011.PrefectureCode,
                    DispenseFacilityFacilityCode = group.DispenseFacility011.FacilityCode,
                    DispenseFacilityZipCode = group.DispenseFacility011.FacilityZipCode,
                    DispenseFacilityAddress = group.DispenseFacility011.FacilityAddress,
                    DispenseFacilityTelephone = group.DispenseFacility011.FacilityTelephone,
                    DispenseStaffFullName = group.DispenseStaff015.FullName,
                    DispenseStaffContactAddress = group.DispenseStaff015.ContactAddress,
                    PrescribeFacility = group.PrescribeFacility051.FacilityName,
                    PrescribePrefecture = group.PrescribeFacility051.PrefectureCode,
                    PrescribeFacilityCode = group.PrescribeFacility051.FacilityCode,
                };
                info.JahisDispense.Add(dispense);
                foreach (var doctor in group.DoctorsPrescriptionGroupList)
                {
                    var prescription = new JahisDoctorsPrescription(dispense)
                    {
                        SequenceNo = dispense.JahisDoctorsPrescription.Count + 1,
                        FullName = doctor.PrescribeDoctor055.FullName,
                        Department = doctor.PrescribeDoctor055.TreatmentDepartment,
                    };
                    dispense.JahisDoctorsPrescription.Add(prescription);
                    foreach (var rpGroup in doctor.RpGroupList)
                    {
                        var rp = new JahisRp(prescription)
                        {
                            RpNo = rpGroup.RpNo,
                            Usage = rpGroup.Usage301.Name,
                            DispensingQuantity = rpGroup.Usage301.DispensingQuantity,
                            DispensingUnit = rpGroup.Usage301.DispensingUnit,
                            DosageFormCode = (JahisDosageFormType)(int)rpGroup.Usage301.DosageFormCode,
                            UsageCodeType = (JahisUsageType)(int)rpGroup.Usage301.UsageCodeType,
                            UsageCode = rpGroup.Usage301.UsageCode,
                        };
                        prescription.JahisRp.Add(rp);
                        foreach (var medicine in rpGroup.MedicineGroupList.Select(m => m.Medicine201))
                        {
                            rp.JahisMedicine.Add(new JahisMedicine(rp)
                            {
                                SequenceNo = rp.JahisMedicine.Count + 1,
                                RpNo = medicine.RpNo,
                                Medicine = medicine.MedicineName,
                                Dosage = medicine.Dosage,
                                DosageUnit = medicine.DosageUnit,
                                MedicineCodeType = (JahisMedicineCodeType)(int)medicine.MedicineCodeType,
                                MedicineCode = medicine.MedicineCode,
                            });
                        }
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Saves a record as the register screen or the history allocation edit sends it (checked by
        /// the project's JahisLiteValidater): a new one is stored with new row numbers, after the
        /// resident's current allocations are released up to the given date when asked; an existing
        /// one has its allocation conditions and remarks updated; a removed one is marked removed.
        /// </summary>
        [Route("PUT", JahisLiteApi + "residents/{residentRowNo}/registered/save")]
        private JahisLiteSaveRestOutDto JahisLiteSave(BffRequest request)
        {
            var facility = JahisLiteFacility(request);
            var resident = JahisLiteResident(request, facility);
            var body = request.Body<JahisLiteSaveRestInDto>();
            var info = body?.JahisInfo ?? throw new BffException(HttpStatusCode.BadRequest);
            JahisConverter.MapToObjectReferences(info);
            var (valid, message) = new JahisLiteValidater().Validate(info);
            if (!valid || info.ResidentRowNo != resident.RowNo)
            {
                throw new BffException(HttpStatusCode.BadRequest, $"薬情の内容が正しくありません。{message}");
            }

            if (info.EditState.IsAdd())
            {
                if (body.IsOldDeallocate)
                {
                    foreach (var old in _store.JahisBooks.Where(b => b.ResidentRowNo == resident.RowNo && !b.EditState.IsRemove()))
                    {
                        ReleaseAllocation(old.LiteAllocation.Condition, body.OldDeallocateExpiredToDate.Date);
                        foreach (var rp in RpsOf(old))
                        {
                            ReleaseAllocation(rp.JahisLiteAllocation.Condition, body.OldDeallocateExpiredToDate.Date);
                        }
                    }
                }
                _store.AddJahisBook(info);
                return new JahisLiteSaveRestOutDto { JahisInfoRowNo = info.RowNo, ResidentRowNo = resident.RowNo, DataJson = JsonNetHelper.ToJson(info) };
            }

            var saved = JahisLiteBook(resident, info.RowNo);
            if (saved.EditState.IsRemove())
            {
                throw new BffException(HttpStatusCode.BadRequest, "既に削除された薬情です。");
            }
            if (info.EditState.IsRemove())
            {
                saved.EditState = ObjectEditState.Remove;
            }
            else
            {
                saved.LiteAllocation.Condition = info.LiteAllocation.Condition;
                saved.LiteAllocation.Remarks = info.LiteAllocation.Remarks;
                foreach (var rp in RpsOf(saved))
                {
                    var sent = RpsOf(info).FirstOrDefault(x => x.RowNo == rp.RowNo);
                    if (sent != null)
                    {
                        rp.JahisLiteAllocation.Condition = sent.JahisLiteAllocation.Condition;
                    }
                }
            }
            return new JahisLiteSaveRestOutDto { JahisInfoRowNo = saved.RowNo, ResidentRowNo = resident.RowNo, DataJson = JsonNetHelper.ToJson(saved) };
        }

        /// <summary>Ends an allocation in force or not yet started on the given day; one that would start after it is released.</summary>
        private static void ReleaseAllocation(JahisLiteCondition condition, DateTime toDate)
        {
            var state = JahisLiteAllocationHelper.CalcTodayState(condition.ExpireAllocation, condition.From.ExpireAllocationKind, condition.From.ExpireDate, condition.To.ExpireAllocationKind, condition.To.ExpireDate);
            if (state != JahisLiteAllocationTodayState.Alived && state != JahisLiteAllocationTodayState.BeforeFrom)
            {
                return;
            }
            if (condition.From.ExpireAllocationKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date && condition.From.ExpireDate > toDate)
            {
                condition.ExpireAllocation = false;
                return;
            }
            if (condition.To.ExpireAllocationKind != JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date || condition.To.ExpireDate > toDate)
            {
                // An open start keeps its kind; its date is kept from passing the end, as Validate requires.
                condition.To.ExpireAllocationKind = JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date;
                condition.SetDate(condition.From.ExpireDate > toDate ? toDate : condition.From.ExpireDate, toDate);
            }
        }

        [Route("DELETE", JahisLiteApi + "residents/{residentRowNo}/registered/remove")]
        private JahisLiteRemoveRestOutDto JahisLiteRemove(BffRequest request)
        {
            var facility = JahisLiteFacility(request);
            var resident = JahisLiteResident(request, facility);
            var body = request.Body<JahisLiteRemoveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var book = JahisLiteBook(resident, body.JahisInfoRowNo);
            if (book.LiteAllocation.RowNo != body.AllocationRowNo)
            {
                throw new BffException(HttpStatusCode.NotFound, "薬情の割当が見つかりません。");
            }
            book.EditState = ObjectEditState.Remove;
            return new JahisLiteRemoveRestOutDto();
        }

        /// <summary>Sets the allocation condition of a saved prescription; a removed one or a reversed period is refused with a message.</summary>
        [Route("PUT", JahisLiteApi + "residents/{residentRowNo}/registered/saveAllocation")]
        private JahisLiteSaveAllocationRestOutDto JahisLiteSaveAllocation(BffRequest request)
        {
            var facility = JahisLiteFacility(request);
            var resident = JahisLiteResident(request, facility);
            var body = request.Body<JahisLiteSaveAllocationRestInDto>();
            if (body?.Condition == null)
            {
                throw new BffException(HttpStatusCode.BadRequest);
            }
            var book = _store.JahisBooks.SingleOrDefault(b => b.RowNo == body.JahisInfoRowNo && b.ResidentRowNo == resident.RowNo && b.LiteAllocation.RowNo == body.AllocationRowNo);
            if (book == null || book.EditState.IsRemove())
            {
                return new JahisLiteSaveAllocationRestOutDto { Message = "割当を設定する薬情が見つかりません。削除された可能性があります。" };
            }
            var (valid, message) = body.Condition.Validate();
            if (!valid)
            {
                return new JahisLiteSaveAllocationRestOutDto { Message = message };
            }
            book.LiteAllocation.Condition = body.Condition;
            return new JahisLiteSaveAllocationRestOutDto { IsSuccess = true };
        }

        /// <summary>
        /// The residents of the facility whose saved prescriptions hold the drug of the query, one of
        /// its generics or brand, or a drug sharing an effect class with it (the shared classes are listed).
        /// </summary>
        [Route("GET", JahisLiteApi + "effectSummaries")]
        private JahisLiteEffectSummariesRestOutDto JahisLiteEffectSummaries(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDrugDictionaryFormIsRead);
            int.TryParse(request.Query["codeType"], out var codeType);
            var drug = _store.FindDrug((JahisMedicineCodeType)codeType, request.Query["code"]);
            var summaries = new List<JahisLiteEffectSummaryRestItem>();
            foreach (var book in drug == null ? Enumerable.Empty<JahisInfo>() : _store.JahisBooksOf(facility.FacilityId).Where(b => !b.EditState.IsRemove()))
            {
                var resident = _store.Residents.Single(r => r.RowNo == book.ResidentRowNo);
                foreach (var rp in RpsOf(book))
                {
                    foreach (var medicine in rp.JahisMedicine)
                    {
                        var taken = _store.FindDrug(medicine.MedicineCodeType, medicine.MedicineCode);
                        if (taken == null)
                        {
                            continue;
                        }
                        var isSame = taken.YjCode == drug.YjCode || (!string.IsNullOrEmpty(drug.GenericCode) && taken.GenericCode == drug.GenericCode);
                        var shared = drug.EffectCodes.Intersect(taken.EffectCodes).ToArray();
                        if (!isSame && shared.Length == 0)
                        {
                            continue;
                        }
                        var condition = book.LiteAllocation.AllocationKind.IsLump() ? book.LiteAllocation.Condition : rp.JahisLiteAllocation.Condition;
                        summaries.Add(new JahisLiteEffectSummaryRestItem
                        {
                            Resident = new JahisLiteEffectSummaryResident
                            {
                                RowNo = resident.RowNo,
                                Name = JahisHelper.JoinToFullName(resident.LastName, resident.FirstName),
                                Phonetic = JahisHelper.JoinToFullName(resident.LastNamePhonetic, resident.FirstNamePhonetic),
                                Room = resident.Room,
                                LocalId = resident.LocalId,
                                Facility = facility.FacilityName,
                            },
                            JahisInfoRowNo = book.RowNo,
                            AllocationKind = book.LiteAllocation.AllocationKind,
                            RegisteredDate = book.RegisterDate,
                            PharmacyRowNo = book.LiteAllocation.PharmacyRowNo,
                            AllocationRowNo = book.LiteAllocation.RowNo,
                            AllocationCondition = new JahisLiteEffectSummaryAllocationCondition
                            {
                                ExpireAllocation = condition.ExpireAllocation,
                                FromExpireAllocationKind = (ExpireAllocationKindEnum)(int)condition.From.ExpireAllocationKind,
                                FromExpireDate = condition.From.ExpireDate,
                                ToExpireAllocationKind = (ExpireAllocationKindEnum)(int)condition.To.ExpireAllocationKind,
                                ToExpireDate = condition.To.ExpireDate,
                            },
                            YjCode = taken.YjCode,
                            MedicationName = SecurityTool.Encrypt(medicine.Medicine),
                            Effects = shared,
                            IsSameMedicine = isSame,
                        });
                    }
                }
            }
            return new JahisLiteEffectSummariesRestOutDto { Summaries = summaries.ToArray() };
        }

        /// <summary>403 unless the account may open the dictionary or JAHIS lite and one of its facilities has the data mart option.</summary>
        private void RequireDataMart(BffRequest request)
        {
            if (!HasPermission(request, PermissionIds.WinDrugDictionaryFormIsRead) && !HasPermission(request, PermissionIds.WinLegacyJahisLiteIsUse))
            {
                throw new BffException(HttpStatusCode.Forbidden, "この操作を行う権限がありません。");
            }
            if (!_store.Facilities.Any(f => f.DataMartOption && request.Account.ApprovedFacilityIds.Contains(f.FacilityId)))
            {
                throw new BffException(HttpStatusCode.Forbidden, "お薬辞典を利用できる施設がありません。");
            }
        }

        /// <summary>A text compared without regard to letter case and full or half width.</summary>
        private static string SearchForm(string text)
        {
            return (text ?? string.Empty).Normalize(NormalizationForm.FormKC).ToUpperInvariant();
        }

        /// <summary>
        /// Drugs by keyword (every space separated word in the name or the common name), by the
        /// identifying code printed on them (spaces ignored) or by generic code, in name order.
        /// </summary>
        [Route("GET", Api + "dataMart/drugSearch")]
        private JahisDataMartDrugSearchRestOutDto DataMartDrugSearch(BffRequest request)
        {
            RequireDataMart(request);
            int.TryParse(request.Query["type"], out var type);
            var keyword = SearchForm(request.Query["keyword"]);
            IEnumerable<DataMartDrug> found;
            switch ((DataMartDrugSearchType)type)
            {
                case DataMartDrugSearchType.Keyword:
                    var words = keyword.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    found = _store.DataMartDrugs.Where(d => words.Length > 0 && words.All(w => SearchForm(d.DrugName).Contains(w) || SearchForm(d.CommonName).Contains(w)));
                    break;
                case DataMartDrugSearchType.Code:
                    var code = keyword.Replace(" ", string.Empty);
                    found = _store.DataMartDrugs.Where(d => code.Length > 0 && SearchForm(d.IdentifyingCode).Replace(" ", string.Empty).Contains(code));
                    break;
                case DataMartDrugSearchType.GenericCode:
                    found = _store.DataMartDrugs.Where(d => keyword.Length > 0 && SearchForm(d.GenericCode) == keyword);
                    break;
                default:
                    throw new BffException(HttpStatusCode.BadRequest, "検索区分が正しくありません。");
            }
            return new JahisDataMartDrugSearchRestOutDto
            {
                ResultKind = DataMartDrugSearchResponseKind.Success,
                Data = new DataMartDrugSearchResponse
                {
                    Result = ((int)DataMartDrugSearchResponseKind.Success).ToString(),
                    DrugList = found.OrderBy(d => d.DrugName).Select(d => new DataMartDrugList { YjCode = d.YjCode, DrugName = d.DrugName }).ToList(),
                },
            };
        }

        /// <summary>A drug's details by YJ, receipt or 薬価基準 (the YJ code here) code; NotFound with a message when there is none.</summary>
        [Route("GET", Api + "dataMart/drugInfo")]
        private JahisDataMartDrugInfoRestOutDto DataMartDrugInfo(BffRequest request)
        {
            RequireDataMart(request);
            int.TryParse(request.Query["type"], out var type);
            var codeType = (DataMartDrugInfoType)type == DataMartDrugInfoType.Receipt ? JahisMedicineCodeType.Receipt
                : (DataMartDrugInfoType)type == DataMartDrugInfoType.Yakka ? JahisMedicineCodeType.Kosei
                : JahisMedicineCodeType.Yj;
            var drug = _store.FindDrug(codeType, request.Query["code"]);
            if (drug == null)
            {
                return new JahisDataMartDrugInfoRestOutDto { ResultKind = DrugInfoResponseKind.NotFound, Message = $"薬剤情報（{request.Query["code"]}）が見つかりません。" };
            }
            var existGeneric = !drug.IsGeneric && _store.DataMartDrugs.Any(d => d.IsGeneric && !string.IsNullOrEmpty(drug.GenericCode) && d.GenericCode == drug.GenericCode);
            return new JahisDataMartDrugInfoRestOutDto
            {
                ResultKind = DrugInfoResponseKind.Found,
                Data = new DataMartDrugInfoResponse
                {
                    Result = ((int)DrugInfoResponseKind.Found).ToString(),
                    YjCode = drug.YjCode,
                    DrugName = drug.DrugName,
                    DrugCommonName = drug.CommonName,
                    DrugMaker = drug.Maker,
                    DrugSimpleEffects = drug.SimpleEffects,
                    DrugEffects = drug.Effects,
                    DrugAdverseReaction = drug.AdverseReaction,
                    DrugEffectsExplanation = drug.EffectsExplanation,
                    DrugAttention = drug.Attention,
                    TransitionalMeasuresDate = string.Empty,
                    IsGeneric = drug.IsGeneric ? "1" : "0",
                    ExistGeneric = existGeneric ? "1" : "0",
                    GenericCode = drug.GenericCode,
                    SameDrugCode = drug.SameDrugCode,
                    PrimaryFlag = drug.IsGeneric ? "0" : "1",
                },
            };
        }
    }
}
