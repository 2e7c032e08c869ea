/*
 * Names each screen the header menu switches to; the daily plan screen reports DailyPlan and the
 * diagnostics screen Diagnostics through ScreenKind.
 */
namespace Common
{
    /// <summary>
    /// ヘッダーメニューから切り替える画面
    /// </summary>
    public enum ScreenMode
    {
        None,
        PlanByResident,
        DailyPlan,
        DosingResult,
        ResidentMaster,
        StaffMaster,
        TakingPointMaster,
        PharmacyMaster,
        Settings,
        ScreenShot,
        MedicineDictionary,
        Diagnostics,
        Summary,
        Management,
    }
}
