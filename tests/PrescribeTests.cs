/*
 * Drives the JAHIS-lite register form's view model the way a user would, through the test view and
 * repository that NewViewModel builds. A run first searches the resident, which fills the full
 * name from the repository's resident load. It then either loads a QR, whose parse returns
 * ParsedQr as JSON, or adds usage and medicine through dialog answers queued on the view. Saving
 * hands the request to the repository, which keeps it and replies with a renumbered copy, so tests
 * check both what was sent and the view model's state afterwards. Further tests cover switching
 * register types, the allocation end-date rule and the history filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Common;
using Prescribe.JahisLite.View.Register;
using PrescribeCommon;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Lite.Models;
using PrescribeCommon.Jahis.Models;
using PrescribeCommon.WebMethodDto.Prescription;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using Xunit;
using Kind = PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation.ExpireAllocationKindEnum;
using ViewModel = Prescribe.JahisLite.View.Register.JahisLiteRegisterForm.JahisLiteRegisterViewModel;

namespace Tests
{
    public class PrescribeTests
    {
        /// <summary>
        /// Row number used for the resident search and echoed by the repository's resident load;
        /// ParsedQr carries it too, so the parsed record belongs to the searched resident.
        /// </summary>
        private const long ResidentRowNo = 12;

        // --- jobs: registering a JAHIS-lite record from a QR and by hand ---

        [Fact]
        public async Task RegisterForm_QrRead_SavesLumpRecordWithDefaultPeriod()
        {
            var (vm, repo, view) = NewViewModel(RegisterType.LiteQrRead);
            await vm.ExecuteSearchResident(ResidentRowNo);

            // The QR text is not inspected by the repository, which always returns ParsedQr; its
            // Rp of 14 days ends 13 days after today because today counts as the first day.
            Assert.True(await vm.ExecuteLoadJahis("JAHISTC07,1"));
            Assert.Equal(ObjectEditState.Add, vm.EditState);
            // 14 days from today, the default kinds being Date/Date.
            Assert.Equal(DateTime.Today.AddDays(13), Assert.Single(vm.UsageList).Allocation.ToDate);
            Assert.Equal(DateTime.Today.AddDays(13), vm.LumpAllocation.ToDate);

            // The save reply carries row numbers 100 and 200, after which the view model moves to
            // Exist and shows the registered label.
            await vm.ExecuteSave();

            // Errors reach the view through NotifyError, so an empty list means the save raised
            // none.
            Assert.Empty(view.Errors);
            var saved = repo.Saved.JahisInfo;
            Assert.Equal(RegisterType.LiteQrRead, saved.RegisterType);
            // A QR record is saved with a lump allocation, matching the LumpAllocation end checked
            // above.
            Assert.Equal(JahisLiteAllocationKind.Lump, saved.LiteAllocation.AllocationKind);
            Assert.Equal(ObjectEditState.Exist, vm.EditState);
            Assert.Equal("登録済", vm.State);
        }

        [Fact]
        public async Task RegisterForm_ManualInput_SavesTypedUsageAndMedicine()
        {
            var (vm, repo, view) = NewViewModel(RegisterType.LiteManual);
            await vm.ExecuteSearchResident(ResidentRowNo);
            // The full name joins the resident load's last and first names with a full-width
            // space.
            Assert.Equal("山田\u3000太郎", vm.JahisFullName);

            // Dialog answers are queued before each command, because the view model reads them
            // from ShowEditUsageDialog and SearchDrug when it opens the dialog.
            view.UsageDialog = (true, "1日1回朝食後", 7, "日分");
            vm.ExecuteAddUsageManualInput();
            // The medicine is added under the usage the view reports as current, so the new usage
            // row is selected first.
            view.CurrentUsage = vm.UsageList.Single();
            view.DrugDialog = (true, "1234567F1234", "薬B", 1m, "錠");
            vm.ExecuteAddMedicationManualInput();
            // The dispensing facility and date are entered separately before save.
            vm.ExecuteEditDispense("B薬局", DateTime.Today);
            await vm.ExecuteSave();

            Assert.Empty(view.Errors);
            var saved = repo.Saved.JahisInfo;
            Assert.Equal(RegisterType.LiteManual, saved.RegisterType);
            Assert.Equal("山田\u3000太郎", saved.FullName);
            var dispense = Assert.Single(saved.JahisDispense);
            Assert.Equal("B薬局", dispense.DispenseFacility);
            var rp = Assert.Single(Assert.Single(dispense.JahisDoctorsPrescription).JahisRp);
            Assert.Equal(("1日1回朝食後", 7), (rp.Usage, rp.DispensingQuantity));
            // Seven days starting today end six days later.
            Assert.Equal(DateTime.Today.AddDays(6), rp.JahisLiteAllocation.Condition.To.ExpireDate);
            var medicine = Assert.Single(rp.JahisMedicine);
            // The code from the drug dialog is saved with the Yj code type.
            Assert.Equal((JahisMedicineCodeType.Yj, "1234567F1234"), (medicine.MedicineCodeType, medicine.MedicineCode));
        }

        // --- register types ---

        [Theory]
        [InlineData(RegisterType.LiteQrRead, RegisterType.LiteManual, "入力登録", ObjectEditState.Add)]
        [InlineData(RegisterType.LiteManual, RegisterType.LiteQrRead, "QR登録", ObjectEditState.Invalid)]
        public void RegisterType_SwitchFlipsModeAndStartsEmptyRecord(RegisterType from, RegisterType to, string label, ObjectEditState state)
        {
            var (vm, _, view) = NewViewModel(from);

            // Switching flips between the two lite types, starts an empty record and reports one
            // info message; the QR record starts Invalid while the manual one starts in Add.
            vm.ExecuteSwitchRegisterType();

            Assert.Equal(to, vm.CurrentRegisterType);
            Assert.Equal(label, vm.RegisterTypeForDisplay);
            Assert.Equal(state, vm.EditState);
            Assert.Single(view.Infos);
        }

        [Theory]
        [InlineData(RegisterType.Invalid)]
        [InlineData(RegisterType.Jahis)]
        [InlineData(RegisterType.Manual)]
        public void RegisterType_NonLiteInitialTypeIsRejected(RegisterType type)
        {
            // Initialize, called inside NewViewModel, throws for any type other than the two lite
            // types, so no view model is returned.
            Assert.Throws<ArgumentOutOfRangeException>(() => NewViewModel(type));
        }

        // --- expiry-allocation rules ---

        [Theory]
        [InlineData(Kind.Date, 14, 13, true)]
        [InlineData(Kind.Date, 0, 0, true)]      // a quantity of 0 counts as one day
        [InlineData(Kind.Infinity, 14, 13, false)]
        public void Allocation_SetComputesEndFromQuantity_EndShownOnlyForDate(Kind toKind, int quantity, int days, bool hasEnd)
        {
            var c = new JahisLiteRegisterForm.JahisLiteEditAllocationConditionViewModel();

            // Starts today with kind Date; the end is today plus quantity minus one, never before
            // today, so 14 gives 13 days on and 0 gives today.
            c.Set(true, Kind.Date, toKind, DateTime.Today, quantity);

            Assert.Equal(DateTime.Today.AddDays(days), c.ToDate);
            // ToDate is computed even for an Infinity end, but ToDateOrNull shows it only when the
            // end kind is Date.
            Assert.Equal(hasEnd ? DateTime.Today.AddDays(days) : (DateTime?)null, c.ToDateOrNull);
        }

        [Theory]
        [InlineData(JahisLiteAllocationTodayState.Alived, true)]
        [InlineData(JahisLiteAllocationTodayState.BeforeFrom, true)]
        [InlineData(JahisLiteAllocationTodayState.Over, false)]
        [InlineData(JahisLiteAllocationTodayState.Deallocate, false)]
        public void Histories_AliveOrBeforeFromFilter_HidesEndedAllocations(JahisLiteAllocationTodayState state, bool shown)
        {
            var (vm, _, _) = NewViewModel(RegisterType.LiteQrRead);
            var item = new JahisLiteHistoriesRestItem { JahisInfoRowNo = 1, TodayState = state };
            // Only the end kind is set; whether the item is listed depends on TodayState alone.
            item.Condition.To.ExpireAllocationKind = Kind.Infinity;

            vm.Histories = JahisLiteRegisterForm.JahisLiteHistoriesViewModel.Convert(new[] { item });
            // The filter is a flag combination, and an item is listed when its state is one of the
            // set flags, so Over and Deallocate items are hidden.
            vm.HistoryFilterCondition = JahisLiteAllocationTodayState.Alived | JahisLiteAllocationTodayState.BeforeFrom;

            Assert.Equal(shown, vm.FilterHistories.Any());
            Assert.Null(vm.Histories.Single().ToDate);  // an unlimited end carries no date
        }

        // --- helpers ---

        private static (ViewModel vm, FakeJahisLiteRepository repo, FakeRegisterView view) NewViewModel(RegisterType type)
        {
            var repo = new FakeJahisLiteRepository();
            var view = new FakeRegisterView();
            var vm = new ViewModel();
            // A fresh Guid for each view model, set before Initialize reads the parameter object.
            vm.SetRegisteredCallMode(Guid.NewGuid());
            // Type and kinds go in as ints; allocation on with Date start and end is what gives
            // the QR test its dated end. The third argument is passed as null.
            vm.Initialize(new Parameters.JahisLiteParameter
            {
                InitialRegisterType = (int)type,
                InitialIsAllocation = true,
                InitialFromKind = (int)Kind.Date,
                InitialToKind = (int)Kind.Date,
            }, repo, null, view);
            return (vm, repo, view);
        }

        /// <summary>
        /// Wraps a result as a 200 reply, the only status the repository here answers with.
        /// </summary>
        private static BffRestResult<T> Ok<T>(T result) => new BffRestResult<T>(HttpStatusCode.OK, result);

        /// <summary>A record as the server returns it after parsing a JAHIS QR.</summary>
        private static JahisInfo ParsedQr()
        {
            // A minimal parsed record: one dispense, prescription, Rp of 14 days and medicine,
            // each linked child to parent.
            var ji = new JahisInfo { ResidentRowNo = ResidentRowNo, FullName = "山田\u3000太郎" };
            ji.LiteAllocation.ResidentRowNo = ResidentRowNo;
            var dispense = new JahisDispense(ji) { DispenseDate = DateTime.Today, DispenseFacility = "A薬局" };
            ji.JahisDispense.Add(dispense);
            var prescription = new Prescribe.Jahis.Models.JahisDoctorsPrescription(dispense);
            dispense.JahisDoctorsPrescription.Add(prescription);
            var rp = new JahisRp(prescription) { Usage = "1日3回毎食後", DispensingQuantity = 14, DispensingUnit = "日分" };
            prescription.JahisRp.Add(rp);
            rp.JahisMedicine.Add(new JahisMedicine(rp) { Medicine = "薬A", Dosage = 3, DosageUnit = "錠", MedicineCodeType = JahisMedicineCodeType.Yj, MedicineCode = "1111111F1111" });
            return ji;
        }

        private class FakeRegisterView : IJahisLiteRegisterView
        {
            /// <summary>
            /// Errors and infos are collected for assertions; warnings, progress and the other UI
            /// calls do nothing.
            /// </summary>
            public readonly List<string> Errors = new List<string>();
            public readonly List<string> Infos = new List<string>();
            /// <summary>
            /// Answers returned by the usage and drug dialogs, in the order of the dialog methods'
            /// named results.
            /// </summary>
            public (bool, string, int, string) UsageDialog;
            public (bool, string, string, decimal, string) DrugDialog;
            public JahisLiteRegisterForm.JahisLiteRegisterUsageItemViewModel CurrentUsage;

            public void VisibleProgress() { }
            public void InvisibleProgress() { }
            public void NotifyError(string message) => Errors.Add(message);
            public void NotifyWarning(string message) { }
            public void NotifyInfo(string message) => Infos.Add(message);
            public void RebindHistory() { }
            public void CloseForm() { }
            public void OnUpdateEvent() { }
            /// <summary>
            /// Confirmations and authentication removal are always accepted, so flows that ask
            /// never stop.
            /// </summary>
            public bool ShowConfirm(string message) => true;
            public bool RemoveAuthentication() => true;
            public (bool result, string medicineCode, string medicine, decimal dosage, string dosageUnit) SearchDrug(string yjCode, string medicationName, decimal quantity, string quantityUnit) => DrugDialog;
            public (bool result, string usage, int dispensingQuantity, string dispensingUnit) ShowEditUsageDialog(string usage, int quantity, string quantityUnit) => UsageDialog;
            public JahisLiteRegisterForm.JahisLiteRegisterUsageItemViewModel CurrentUsageItem() => CurrentUsage;
            /// <summary>
            /// No medicine row is ever current.
            /// </summary>
            public JahisLiteRegisterForm.JahisLiteRegisterMedicationItemViewModel CurrentMedicineItem() => null;
        }

        /// <summary>Answers the calls the register form makes; the save stores the record and sends it back numbered.</summary>
        private class FakeJahisLiteRepository : IJahisLiteRepository
        {
            /// <summary>
            /// The last save request exactly as the view model sent it.
            /// </summary>
            public JahisLiteSaveRestInDto Saved;

            /// <summary>
            /// Returns the requested row with fixed names, whatever facility is given.
            /// </summary>
            public Task<BffRestResult<JahisResidentRestOutDto>> ResidentLoadAsync(Guid facilityId, long residentRowNo, CancellationToken cx)
                => Task.FromResult(Ok(new JahisResidentRestOutDto { Row = residentRowNo, LastName = "山田", FirstName = "太郎" }));

            public Task<BffRestResult<JahisLiteHistoriesRestOutDto>> BookHistoriesLoadAsync(Guid facilityId, long residentRowNo, CancellationToken cx)
                => Task.FromResult(Ok(new JahisLiteHistoriesRestOutDto()));

            /// <summary>
            /// Every parse returns a fresh JSON of ParsedQr with result type NothingJahisInfo,
            /// whatever QR text is sent.
            /// </summary>
            public Task<BffRestResult<JahisLiteParseRestOutDto>> ParseAsync(Guid facilityId, long residentRowNo, JahisLiteParseRestInDto req, CancellationToken cx)
                => Task.FromResult(Ok(new JahisLiteParseRestOutDto { ResultType = ParseJahisLiteResultType.NothingJahisInfo, DataJson = JsonNetHelper.ToJson(ParsedQr()) }));

            public Task<BffRestResult<JahisLiteSaveRestOutDto>> SaveAsync(Guid facilityId, long residentRowNo, JahisLiteSaveRestInDto req, CancellationToken cx)
            {
                Saved = req;
                // The JSON round trip makes a separate copy, so numbering the reply leaves Saved
                // untouched.
                var stored = JsonNetHelper.FromJson<JahisInfo>(JsonNetHelper.ToJson(req.JahisInfo));
                // Row numbers 100 and 200 mark the reply as stored.
                stored.RowNo = 100;
                stored.LiteAllocation.RowNo = 200;
                return Task.FromResult(Ok(new JahisLiteSaveRestOutDto { JahisInfoRowNo = 100, ResidentRowNo = residentRowNo, DataJson = JsonNetHelper.ToJson(stored) }));
            }

            /// <summary>
            /// The remaining calls throw NotSupportedException, so any test that reaches them fails
            /// at once.
            /// </summary>
            public Task<BffRestResult<JahisResidentByMedicationQrRestOutDto>> ResidentByMedicationQrAsync(Guid facilityId, string qr, CancellationToken cx) => throw new NotSupportedException();
            public Task<BffRestResult<JahisLiteRegisteredDataRestOutDto>> BookLoadAsync(Guid facilityId, long residentRowNo, long jahisInfoRowNo, CancellationToken cx) => throw new NotSupportedException();
            public Task<BffRestResult<JahisLiteBookReportRestOutDto>> ReportAsync(Guid facilityId, long residentRowNo, long jahisInfoRowNo, CancellationToken cx) => throw new NotSupportedException();
            public Task<BffRestResult<JahisLiteEffectSummariesRestOutDto>> EffectSummariesAsync(Guid facilityId, JahisMedicineCodeType codeType, string code, CancellationToken cx) => throw new NotSupportedException();
            public Task<BffRestResult<JahisLiteRemoveRestOutDto>> RemoveAsync(Guid facilityId, long residentRowNo, JahisLiteRemoveRestInDto req, CancellationToken cx) => throw new NotSupportedException();
            public Task<BffRestResult<JahisLiteSaveAllocationRestOutDto>> SaveAllocationAsync(Guid facilityId, long residentRowNo, JahisLiteSaveAllocationRestInDto req, CancellationToken cx) => throw new NotSupportedException();
            public Task<BffRestResult<JahisDataMartDrugInfoRestOutDto>> DataMartDrugInfoAsync(DataMartDrugInfoType type, string code, CancellationToken cx) => throw new NotSupportedException();
            public Task<BffRestResult<JahisDataMartDrugSearchRestOutDto>> DataMartDrugSearchAsync(DataMartDrugSearchType type, string keyword, CancellationToken cx) => throw new NotSupportedException();
        }
    }
}
