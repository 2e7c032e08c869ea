namespace DosingChecker.FdsServer {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FdsServer.ChojuDataSoap")]
    public interface ChojuDataSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStaffBelongInfoDataSetDT", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetStaffBelongInfoDataSetDT(string custID, string corpCd, string officeCd, System.DateTime baseDateTime, bool equal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStaffBelongInfoDataSetDT", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetStaffBelongInfoDataSetDTAsync(string custID, string corpCd, string officeCd, System.DateTime baseDateTime, bool equal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRiyoshaBelongInfoDataSetDT", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetRiyoshaBelongInfoDataSetDT(string custID, string corpCd, string officeCd, System.DateTime baseDateTime, bool equal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRiyoshaBelongInfoDataSetDT", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetRiyoshaBelongInfoDataSetDTAsync(string custID, string corpCd, string officeCd, System.DateTime baseDateTime, bool equal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetShokushuInfoDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetShokushuInfoDataSet(string custID, string jobCd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetShokushuInfoDataSet", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetShokushuInfoDataSetAsync(string custID, string jobCd);
    }
}
