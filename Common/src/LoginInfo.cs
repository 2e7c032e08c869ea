/*
 * Process-wide singleton that holds the signed-in area, the decoded token model and the raw token.
 * SetLoginArea sets all three at once. The derived properties read LoginArea's approved
 * facilities, so they throw NullReferenceException if read before SetLoginArea.
 */
using Common.Models;
using PrescribeCommon.Models;
using System.Linq;

namespace Common
{
    public class LoginInfo
    {
        private static readonly LoginInfo Instance = new LoginInfo();

        private LoginInfo()
        {
        }

        public void SetLoginArea(AreaTable area, FkV1JwtDto jwtModel, string jwtToken)
        {
            LoginArea = area;
            User = jwtModel;
            JwtToken = jwtToken;
        }

        public AreaTable LoginArea { get; private set; }

        public FkV1JwtDto User { get; set; }

        public string JwtToken { get; set; }

        public System.Collections.Generic.List<FacilityTable> LocationList
        {
            // Builds a new list on every read, so changes to the list never reach LoginArea.
            get { return LoginArea.ApprovedFacilities.ToList(); }
        }

        /// <summary>
        /// Gives the option of the first facility that IsEnabled accepts, or the enum's default
        /// value when no facility matches.
        /// </summary>
        public JahisOptionKind IsAnyFacilityJahisOptionEnabled => LocationList?.FirstOrDefault(x => x.JahisOption.IsEnabled())?.JahisOption ?? default;

        public int AreaCodeSingleOrMinusOne
        {
            get
            {
                // Example: area codes 3 and 3 give 3; 3 and 5 give -1; no facilities give -1.
                var s = LocationList.Select(x => x.AreaCode).Distinct().ToArray();
                if (!s.Any()) return -1;
                if (s.Length < 2) return s.Single();
                return -1;

            }
        }

        public int FacilityCodeSingleOrMinusOne
        {
            get
            {
                // Same rule applied to facility codes.
                var s = LocationList.Select(x => x.FacilityCode).Distinct().ToArray();
                if (!s.Any()) return -1;
                if (s.Length < 2) return s.Single();
                return -1;
            }
        }

        public static LoginInfo GetInstance()
        {
            return Instance;
        }
    }
}
