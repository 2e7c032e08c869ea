namespace DosingChecker.FdsServer {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ChojuDataSoapClient : System.ServiceModel.ClientBase<DosingChecker.FdsServer.ChojuDataSoap>, DosingChecker.FdsServer.ChojuDataSoap {
        public ChojuDataSoapClient() {
        }
        
        public ChojuDataSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ChojuDataSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ChojuDataSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ChojuDataSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet GetStaffBelongInfoDataSetDT(string custID, string corpCd, string officeCd, System.DateTime baseDateTime, bool equal) {
            return base.Channel.GetStaffBelongInfoDataSetDT(custID, corpCd, officeCd, baseDateTime, equal);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetStaffBelongInfoDataSetDTAsync(string custID, string corpCd, string officeCd, System.DateTime baseDateTime, bool equal) {
            return base.Channel.GetStaffBelongInfoDataSetDTAsync(custID, corpCd, officeCd, baseDateTime, equal);
        }
        
        public System.Data.DataSet GetRiyoshaBelongInfoDataSetDT(string custID, string corpCd, string officeCd, System.DateTime baseDateTime, bool equal) {
            return base.Channel.GetRiyoshaBelongInfoDataSetDT(custID, corpCd, officeCd, baseDateTime, equal);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetRiyoshaBelongInfoDataSetDTAsync(string custID, string corpCd, string officeCd, System.DateTime baseDateTime, bool equal) {
            return base.Channel.GetRiyoshaBelongInfoDataSetDTAsync(custID, corpCd, officeCd, baseDateTime, equal);
        }
        
        public System.Data.DataSet GetShokushuInfoDataSet(string custID, string jobCd) {
            return base.Channel.GetShokushuInfoDataSet(custID, jobCd);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetShokushuInfoDataSetAsync(string custID, string jobCd) {
            return base.Channel.GetShokushuInfoDataSetAsync(custID, jobCd);
        }
    }
}
