/*
 * Maps each RoleKind member to a Japanese display label, and every other value gets a fallback
 * label.
 */
namespace Velnelin.Fukuyakkun.V1.Shared.Roles
{
    public static class RoleKindExtensions {
        public static string ToName(this RoleKind o) {
            switch (o) {
            case RoleKind.System:
                return "システム管理";
            case RoleKind.Office:
                return "本部";
            case RoleKind.Facility:
                return "施設内共有";
            case RoleKind.FacilityManager:
                return "施設管理者";
            case RoleKind.Staff:
                return "職員個別";
            case RoleKind.Pharmacy:
                return "薬局";
            case RoleKind.Support:
                return "サポート";
            case RoleKind.Mobile:
                return "モバイル端末";
            // Any value outside the eight named members lands here, including 0 from
            // default(RoleKind), and gets 不明.
            default:
                return "不明";
            }
        }
    }
}
