namespace DALTELIX.BLL.ShortMessageInterFace {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSMS", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class SendSMSRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSMSResponse", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class SendSMSResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBalanceFee", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class GetBalanceFeeRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBalanceFeeResponse", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class GetBalanceFeeResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBalanceFeeByMonth", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class GetBalanceFeeByMonthRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBalanceFeeByMonthResponse", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class GetBalanceFeeByMonthResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePwd", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class UpdatePwdRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePwdResponse", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class UpdatePwdResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReceiveSMS", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class ReceiveSMSRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReceiveSMSResponse", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class ReceiveSMSResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSMS", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class SendSMSRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSMSResponse", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class SendSMSResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBalanceFee", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class GetBalanceFeeRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBalanceFeeResponse", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class GetBalanceFeeResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBalanceFeeByMonth", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class GetBalanceFeeByMonthRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBalanceFeeByMonthResponse", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class GetBalanceFeeByMonthResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePwd", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class UpdatePwdRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePwdResponse", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class UpdatePwdResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReceiveSMS", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class ReceiveSMSRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReceiveSMSResponse", WrapperNamespace="http://i.send1.net/", IsWrapped=true)]
    public partial class ReceiveSMSResponse1 {
    }
}
