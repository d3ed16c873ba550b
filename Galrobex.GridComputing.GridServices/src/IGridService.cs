namespace Galrobex.GridComputing.GridServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Galrobex.GridComputing.GridServices.IGridService")]
    public interface IGridService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGridService/StartNewJob", ReplyAction="http://tempuri.org/IGridService/StartNewJobResponse")]
        System.IAsyncResult BeginStartNewJob(object agent, System.AsyncCallback callback, object asyncState);
        
        TaskDescriptor EndStartNewJob(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGridService/JoinTask", ReplyAction="http://tempuri.org/IGridService/JoinTaskResponse")]
        System.IAsyncResult BeginJoinTask(object agent, TaskResult result, System.AsyncCallback callback, object asyncState);
        
        int EndJoinTask(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGridService/Disconnect", ReplyAction="http://tempuri.org/IGridService/DisconnectResponse")]
        System.IAsyncResult BeginDisconnect(object agent, System.AsyncCallback callback, object asyncState);
        
        int EndDisconnect(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGridService/Register", ReplyAction="http://tempuri.org/IGridService/RegisterResponse")]
        System.IAsyncResult BeginRegister(object agent, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndRegister(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGridService/UpdateJobProgress", ReplyAction="http://tempuri.org/IGridService/UpdateJobProgressResponse")]
        System.IAsyncResult BeginUpdateJobProgress(object agent, TaskProgress taskProgress, System.AsyncCallback callback, object asyncState);
        
        int EndUpdateJobProgress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGridService/Download100KB", ReplyAction="http://tempuri.org/IGridService/Download100KBResponse")]
        System.IAsyncResult BeginDownload100KB(System.AsyncCallback callback, object asyncState);
        
        byte[] EndDownload100KB(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGridService/LockEnter", ReplyAction="http://tempuri.org/IGridService/LockEnterResponse")]
        System.IAsyncResult BeginLockEnter(System.Guid clientId, string typeName, string lockName, System.AsyncCallback callback, object asyncState);
        
        bool EndLockEnter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGridService/LockExit", ReplyAction="http://tempuri.org/IGridService/LockExitResponse")]
        System.IAsyncResult BeginLockExit(System.Guid clientId, string typeName, string lockName, System.AsyncCallback callback, object asyncState);
        
        int EndLockExit(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGridService/LockUpdate", ReplyAction="http://tempuri.org/IGridService/LockUpdateResponse")]
        System.IAsyncResult BeginLockUpdate(System.Guid clientId, string typeName, string lockName, System.AsyncCallback callback, object asyncState);
        
        int EndLockUpdate(System.IAsyncResult result);
    }
}
