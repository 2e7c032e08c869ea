/*
 * Numbers the management screens; the values are not consecutive and fall into separate ranges
 * (1–3, 991, 1001, 2001–2004), so code that stores or compares them must keep these exact numbers.
 */
namespace DosingChecker.Management
{
    /// <summary>
    /// 管理画面の種類
    /// </summary>
    public enum ManagementKind
    {
        RoleList = 1,

        AccountList = 2,

        JobMaster = 3,

        LanrilorSettings = 991,

        ProofitTakeTimingMasterReceiveList = 1001,

        NextMobileFacilityParameter = 2001,

        NextMobileFacilityPermissions = 2002,

        NextMobileFacilityModeSettings = 2003,

        NextMobileFacilityDevices = 2004,
    }
}
