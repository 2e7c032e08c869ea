namespace DosingChecker.FdsLogic {
    using System.Data;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CooperationLogicSoapClient : System.ServiceModel.ClientBase<DosingChecker.FdsLogic.CooperationLogicSoap>, DosingChecker.FdsLogic.CooperationLogicSoap {
        
        public CooperationLogicSoapClient() {
        }
        
        public CooperationLogicSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CooperationLogicSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CooperationLogicSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CooperationLogicSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet GetSyncInfo(string clientId, int areaCode, int facilityKind) {
            return base.Channel.GetSyncInfo(clientId, areaCode, facilityKind);
        }

        public System.Threading.Tasks.Task<System.Data.DataSet> GetSyncInfoAsync(string clientId, int areaCode, int facilityKind) {
            return base.Channel.GetSyncInfoAsync(clientId, areaCode, facilityKind);
        }
        
        public System.Data.DataSet GetResidentCooperationList(string clientId, int areaCode, int facilityKind) {
            return base.Channel.GetResidentCooperationList(clientId, areaCode, facilityKind);
        }

        public System.Threading.Tasks.Task<System.Data.DataSet> GetResidentCooperationListAsync(string clientId, int areaCode, int facilityKind) {
            return base.Channel.GetResidentCooperationListAsync(clientId, areaCode, facilityKind);
        }
        
        public System.Data.DataSet GetStaffCooperationList(string clientId, int areaCode, int facilityKind) {
            return base.Channel.GetStaffCooperationList(clientId, areaCode, facilityKind);
        }

        public System.Threading.Tasks.Task<System.Data.DataSet> GetStaffCooperationListAsync(string clientId, int areaCode, int facilityKind) {
            return base.Channel.GetStaffCooperationListAsync(clientId, areaCode, facilityKind);
        }

        public void SaveResidentCooperation(string clientId, int areaCode, int facilityKind, System.Data.DataSet ds, System.DateTime syncDate, System.DateTime EDate) {
            base.Channel.SaveResidentCooperation(clientId, areaCode, facilityKind, ds, syncDate, EDate);
        }

        public System.Threading.Tasks.Task SaveResidentCooperationAsync(string clientId, int areaCode, int facilityKind, System.Data.DataSet ds, System.DateTime syncDate, System.DateTime EDate) {
            return base.Channel.SaveResidentCooperationAsync(clientId, areaCode, facilityKind, ds, syncDate, EDate);
        }
        
        public void SaveStaffCooperation(string clientId, int areaCode, int facilityKind, System.Data.DataSet ds, System.DateTime syncDate, System.DateTime EDate) {
            base.Channel.SaveStaffCooperation(clientId, areaCode, facilityKind, ds, syncDate, EDate);
        }

        public System.Threading.Tasks.Task SaveStaffCooperationAsync(string clientId, int areaCode, int facilityKind, System.Data.DataSet ds, System.DateTime syncDate, System.DateTime EDate) {
            return base.Channel.SaveStaffCooperationAsync(clientId, areaCode, facilityKind, ds, syncDate, EDate);
        }
        
        public void SaveJobCategory(string clientId, System.Data.DataTable jobDs) {
            base.Channel.SaveJobCategory(clientId, jobDs);
        }
        
        public System.Threading.Tasks.Task SaveJobCategoryAsync(string clientId, System.Data.DataTable jobDs) {
            return base.Channel.SaveJobCategoryAsync(clientId, jobDs);
        }
        
        public bool CheckResidentUpdate(string clientId, int areaCode, int facilityKind, System.DateTime endDate) {
            return base.Channel.CheckResidentUpdate(clientId, areaCode, facilityKind, endDate);
        }

        public System.Threading.Tasks.Task<bool> CheckResidentUpdateAsync(string clientId, int areaCode, int facilityKind, System.DateTime endDate) {
            return base.Channel.CheckResidentUpdateAsync(clientId, areaCode, facilityKind, endDate);
        }

        public bool CheckStaffUpdate(string clientId, int areaCode, int facilityKind, System.DateTime endDate) {
            return base.Channel.CheckStaffUpdate(clientId, areaCode, facilityKind, endDate);
        }

        public System.Threading.Tasks.Task<bool> CheckStaffUpdateAsync(string clientId, int areaCode, int facilityKind, System.DateTime endDate) {
            return base.Channel.CheckStaffUpdateAsync(clientId, areaCode, facilityKind, endDate);
        }

        public string GetFacilitySettings(string clientId, int areaCode, int facilityCode) {
            return base.Channel.GetFacilitySettings(clientId, areaCode, facilityCode);
        }
        
        public System.Threading.Tasks.Task<string> GetFacilitySettingsAsync(string clientId, int areaCode, int facilityCode) {
            return base.Channel.GetFacilitySettingsAsync(clientId, areaCode, facilityCode);
        }

        public string CleansingResident(string clientId, int areaCode, int facilityCode, string fdsApiResidentsDataSet, System.DateTime syncDateTime) {
            return base.Channel.CleansingResident(clientId, areaCode, facilityCode, fdsApiResidentsDataSet, syncDateTime);
        }
        
        public System.Threading.Tasks.Task<string> CleansingResidentAsync(string clientId, int areaCode, int facilityCode, string fdsApiResidentsDataSet, System.DateTime syncDateTime) {
            return base.Channel.CleansingResidentAsync(clientId, areaCode, facilityCode, fdsApiResidentsDataSet, syncDateTime);
        }

        public string CheckFirstSyncResidentData(string clientId, string requestJson, string fdsApiDataSet) {
            return base.Channel.CheckFirstSyncResidentData(clientId, requestJson, fdsApiDataSet);
        }
        
        public System.Threading.Tasks.Task<string> CheckFirstSyncResidentDataAsync(string clientId, string requestJson, string fdsApiDataSet) {
            return base.Channel.CheckFirstSyncResidentDataAsync(clientId, requestJson, fdsApiDataSet);
        }
        
        public string SaveFirstSyncResident(string clientId, string requestJson, string fdsApiDataSet) {
            return base.Channel.SaveFirstSyncResident(clientId, requestJson, fdsApiDataSet);
        }

        public System.Threading.Tasks.Task<string> SaveFirstSyncResidentAsync(string clientId, string requestJson, string fdsApiDataSet) {
            return base.Channel.SaveFirstSyncResidentAsync(clientId, requestJson, fdsApiDataSet);
        }

        public string SyncResidents(string clientId, int areaCode, int facilityCode, System.DateTime syncDateTime, string fdsResidentsDataSet) {
            return base.Channel.SyncResidents(clientId, areaCode, facilityCode, syncDateTime, fdsResidentsDataSet);
        }

        public System.Threading.Tasks.Task<string> SyncResidentsAsync(string clientId, int areaCode, int facilityCode, System.DateTime syncDateTime, string fdsResidentsDataSet) {
            return base.Channel.SyncResidentsAsync(clientId, areaCode, facilityCode, syncDateTime, fdsResidentsDataSet);
        }
        
        public string CleansingStaff(string clientId, int areaCode, int facilityCode, string fdsApiStaffsDataSet, System.DateTime syncDateTime) {
            return base.Channel.CleansingStaff(clientId, areaCode, facilityCode, fdsApiStaffsDataSet, syncDateTime);
        }
        
        public System.Threading.Tasks.Task<string> CleansingStaffAsync(string clientId, int areaCode, int facilityCode, string fdsApiStaffsDataSet, System.DateTime syncDateTime) {
            return base.Channel.CleansingStaffAsync(clientId, areaCode, facilityCode, fdsApiStaffsDataSet, syncDateTime);
        }
        
        public string CheckFirstSyncStaffData(string clientId, string requestJson, string fdsApiDataSet) {
            return base.Channel.CheckFirstSyncStaffData(clientId, requestJson, fdsApiDataSet);
        }
        
        public System.Threading.Tasks.Task<string> CheckFirstSyncStaffDataAsync(string clientId, string requestJson, string fdsApiDataSet) {
            return base.Channel.CheckFirstSyncStaffDataAsync(clientId, requestJson, fdsApiDataSet);
        }
        
        public string SaveFirstSyncStaff(string clientId, string requestJson, string fdsApiStaffsDataSet) {
            return base.Channel.SaveFirstSyncStaff(clientId, requestJson, fdsApiStaffsDataSet);
        }

        public System.Threading.Tasks.Task<string> SaveFirstSyncStaffAsync(string clientId, string requestJson, string fdsApiStaffsDataSet) {
            return base.Channel.SaveFirstSyncStaffAsync(clientId, requestJson, fdsApiStaffsDataSet);
        }

        public string SyncStaffs(string clientId, int areaCode, int facilityCode, System.DateTime syncDateTime, string fdsApiStaffsDataSet) {
            return base.Channel.SyncStaffs(clientId, areaCode, facilityCode, syncDateTime, fdsApiStaffsDataSet);
        }
        
        public System.Threading.Tasks.Task<string> SyncStaffsAsync(string clientId, int areaCode, int facilityCode, System.DateTime syncDateTime, string fdsApiStaffsDataSet) {
            return base.Channel.SyncStaffsAsync(clientId, areaCode, facilityCode, syncDateTime, fdsApiStaffsDataSet);
        }
        
        public string SyncJobCategory(string clientId, string fdsJobCategoryDataSet) {
            return base.Channel.SyncJobCategory(clientId, fdsJobCategoryDataSet);
        }
        
        public System.Threading.Tasks.Task<string> SyncJobCategoryAsync(string clientId, string fdsJobCategoryDataSet) {
            return base.Channel.SyncJobCategoryAsync(clientId, fdsJobCategoryDataSet);
        }
        
        public System.DateTime GetServerDate() {
            return base.Channel.GetServerDate();
        }
        
        public System.Threading.Tasks.Task<System.DateTime> GetServerDateAsync() {
            return base.Channel.GetServerDateAsync();
        }
    }
}
