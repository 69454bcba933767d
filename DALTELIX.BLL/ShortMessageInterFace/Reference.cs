namespace DALTELIX.BLL.ShortMessageInterFace {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://i.send1.net/", ConfigurationName="ShortMessageInterFace.ServiceHttpGet")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface ServiceHttpGet {
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ServiceHttpGet/SendSMSRequest", ReplyAction="http://i.send1.net/ServiceHttpGet/SendSMSResponse")]
        SendSMSResponse SendSMS(SendSMSRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ServiceHttpGet/GetBalanceFeeRequest", ReplyAction="http://i.send1.net/ServiceHttpGet/GetBalanceFeeResponse")]
        GetBalanceFeeResponse GetBalanceFee(GetBalanceFeeRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ServiceHttpGet/GetBalanceFeeByMonthRequest", ReplyAction="http://i.send1.net/ServiceHttpGet/GetBalanceFeeByMonthResponse")]
        GetBalanceFeeByMonthResponse GetBalanceFeeByMonth(GetBalanceFeeByMonthRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ServiceHttpGet/UpdatePwdRequest", ReplyAction="http://i.send1.net/ServiceHttpGet/UpdatePwdResponse")]
        UpdatePwdResponse UpdatePwd(UpdatePwdRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ServiceHttpGet/ReceiveSMSRequest", ReplyAction="http://i.send1.net/ServiceHttpGet/ReceiveSMSResponse")]
        ReceiveSMSResponse ReceiveSMS(ReceiveSMSRequest request);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://i.send1.net/", ConfigurationName="ShortMessageInterFace.ServiceHttpPost")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface ServiceHttpPost {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ServiceHttpPost/SendSMSRequest", ReplyAction="http://i.send1.net/ServiceHttpPost/SendSMSResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SendSMSResponse1 SendSMS(SendSMSRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ServiceHttpPost/GetBalanceFeeRequest", ReplyAction="http://i.send1.net/ServiceHttpPost/GetBalanceFeeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetBalanceFeeResponse1 GetBalanceFee(GetBalanceFeeRequest1 request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ServiceHttpPost/GetBalanceFeeByMonthRequest", ReplyAction="http://i.send1.net/ServiceHttpPost/GetBalanceFeeByMonthResponse")]
        GetBalanceFeeByMonthResponse1 GetBalanceFeeByMonth(GetBalanceFeeByMonthRequest1 request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ServiceHttpPost/UpdatePwdRequest", ReplyAction="http://i.send1.net/ServiceHttpPost/UpdatePwdResponse")]
        UpdatePwdResponse1 UpdatePwd(UpdatePwdRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ServiceHttpPost/ReceiveSMSRequest", ReplyAction="http://i.send1.net/ServiceHttpPost/ReceiveSMSResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReceiveSMSResponse1 ReceiveSMS(ReceiveSMSRequest1 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://i.send1.net/", ConfigurationName="ShortMessageInterFace.ServiceSoap")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/SendSMS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string SendSMS(string regnum, string pwd, string content, string phone, string time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/GetBalanceFee", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string GetBalanceFee(string RegNum, string pwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/GetBalanceFeeByMonth", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string GetBalanceFeeByMonth(string RegNum, string pwd, string startTime, string endTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/UpdatePwd", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string UpdatePwd(string RegNum, string OldPwd, string NewPwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://i.send1.net/ReceiveSMS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Data.DataSet ReceiveSMS(string regnum, string pwd, string startTime, string endTime);
    }
}
