namespace DosingChecker.FdsLogic {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FdsLogic.CooperationLogicSoap")]
    public interface CooperationLogicSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSyncInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetSyncInfo(string clientId, int areaCode, int facilityKind);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSyncInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSyncInfoAsync(string clientId, int areaCode, int facilityKind);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetResidentCooperationList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetResidentCooperationList(string clientId, int areaCode, int facilityKind);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetResidentCooperationList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetResidentCooperationListAsync(string clientId, int areaCode, int facilityKind);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStaffCooperationList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetStaffCooperationList(string clientId, int areaCode, int facilityKind);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStaffCooperationList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetStaffCooperationListAsync(string clientId, int areaCode, int facilityKind);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveResidentCooperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SaveResidentCooperation(string clientId, int areaCode, int facilityKind, System.Data.DataSet ds, System.DateTime syncDate, System.DateTime EDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveResidentCooperation", ReplyAction="*")]
        System.Threading.Tasks.Task SaveResidentCooperationAsync(string clientId, int areaCode, int facilityKind, System.Data.DataSet ds, System.DateTime syncDate, System.DateTime EDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveStaffCooperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SaveStaffCooperation(string clientId, int areaCode, int facilityKind, System.Data.DataSet ds, System.DateTime syncDate, System.DateTime EDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveStaffCooperation", ReplyAction="*")]
        System.Threading.Tasks.Task SaveStaffCooperationAsync(string clientId, int areaCode, int facilityKind, System.Data.DataSet ds, System.DateTime syncDate, System.DateTime EDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveJobCategory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SaveJobCategory(string clientId, System.Data.DataTable jobDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveJobCategory", ReplyAction="*")]
        System.Threading.Tasks.Task SaveJobCategoryAsync(string clientId, System.Data.DataTable jobDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckResidentUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CheckResidentUpdate(string clientId, int areaCode, int facilityKind, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckResidentUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> CheckResidentUpdateAsync(string clientId, int areaCode, int facilityKind, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckStaffUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CheckStaffUpdate(string clientId, int areaCode, int facilityKind, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckStaffUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> CheckStaffUpdateAsync(string clientId, int areaCode, int facilityKind, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFacilitySettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetFacilitySettings(string clientId, int areaCode, int facilityCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFacilitySettings", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetFacilitySettingsAsync(string clientId, int areaCode, int facilityCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CleansingResident", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CleansingResident(string clientId, int areaCode, int facilityCode, string fdsApiResidentsDataSet, System.DateTime syncDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CleansingResident", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CleansingResidentAsync(string clientId, int areaCode, int facilityCode, string fdsApiResidentsDataSet, System.DateTime syncDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckFirstSyncResidentData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CheckFirstSyncResidentData(string clientId, string requestJson, string fdsApiDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckFirstSyncResidentData", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CheckFirstSyncResidentDataAsync(string clientId, string requestJson, string fdsApiDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveFirstSyncResident", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SaveFirstSyncResident(string clientId, string requestJson, string fdsApiDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveFirstSyncResident", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SaveFirstSyncResidentAsync(string clientId, string requestJson, string fdsApiDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncResidents", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SyncResidents(string clientId, int areaCode, int facilityCode, System.DateTime syncDateTime, string fdsResidentsDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncResidents", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SyncResidentsAsync(string clientId, int areaCode, int facilityCode, System.DateTime syncDateTime, string fdsResidentsDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CleansingStaff", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CleansingStaff(string clientId, int areaCode, int facilityCode, string fdsApiStaffsDataSet, System.DateTime syncDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CleansingStaff", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CleansingStaffAsync(string clientId, int areaCode, int facilityCode, string fdsApiStaffsDataSet, System.DateTime syncDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckFirstSyncStaffData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CheckFirstSyncStaffData(string clientId, string requestJson, string fdsApiDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckFirstSyncStaffData", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CheckFirstSyncStaffDataAsync(string clientId, string requestJson, string fdsApiDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveFirstSyncStaff", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SaveFirstSyncStaff(string clientId, string requestJson, string fdsApiStaffsDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveFirstSyncStaff", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SaveFirstSyncStaffAsync(string clientId, string requestJson, string fdsApiStaffsDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncStaffs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SyncStaffs(string clientId, int areaCode, int facilityCode, System.DateTime syncDateTime, string fdsApiStaffsDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncStaffs", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SyncStaffsAsync(string clientId, int areaCode, int facilityCode, System.DateTime syncDateTime, string fdsApiStaffsDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncJobCategory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SyncJobCategory(string clientId, string fdsJobCategoryDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncJobCategory", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SyncJobCategoryAsync(string clientId, string fdsJobCategoryDataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServerDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.DateTime GetServerDate();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServerDate", ReplyAction="*")]
        System.Threading.Tasks.Task<System.DateTime> GetServerDateAsync();
    }
}
