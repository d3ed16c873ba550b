#pragma warning disable 1591

namespace Galrobex.GridComputing.GridServices {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class GridServiceClient : System.ServiceModel.ClientBase<IGridService>, IGridService {
        
        private BeginOperationDelegate onBeginStartNewJobDelegate;
        
        private EndOperationDelegate onEndStartNewJobDelegate;

        private System.Threading.SendOrPostCallback onStartNewJobCompletedDelegate;

        private BeginOperationDelegate onBeginJoinTaskDelegate;
        
        private EndOperationDelegate onEndJoinTaskDelegate;

        private System.Threading.SendOrPostCallback onJoinTaskCompletedDelegate;

        private BeginOperationDelegate onBeginDisconnectDelegate;
        
        private EndOperationDelegate onEndDisconnectDelegate;

        private System.Threading.SendOrPostCallback onDisconnectCompletedDelegate;

        private BeginOperationDelegate onBeginRegisterDelegate;
        
        private EndOperationDelegate onEndRegisterDelegate;

        private System.Threading.SendOrPostCallback onRegisterCompletedDelegate;

        private BeginOperationDelegate onBeginUpdateJobProgressDelegate;
        
        private EndOperationDelegate onEndUpdateJobProgressDelegate;

        private System.Threading.SendOrPostCallback onUpdateJobProgressCompletedDelegate;

        private BeginOperationDelegate onBeginDownload100KBDelegate;
        
        private EndOperationDelegate onEndDownload100KBDelegate;

        private System.Threading.SendOrPostCallback onDownload100KBCompletedDelegate;

        private BeginOperationDelegate onBeginLockEnterDelegate;
        
        private EndOperationDelegate onEndLockEnterDelegate;

        private System.Threading.SendOrPostCallback onLockEnterCompletedDelegate;

        private BeginOperationDelegate onBeginLockExitDelegate;
        
        private EndOperationDelegate onEndLockExitDelegate;

        private System.Threading.SendOrPostCallback onLockExitCompletedDelegate;

        private BeginOperationDelegate onBeginLockUpdateDelegate;
        
        private EndOperationDelegate onEndLockUpdateDelegate;

        private System.Threading.SendOrPostCallback onLockUpdateCompletedDelegate;

        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        public GridServiceClient() {
        }

        public GridServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public GridServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GridServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GridServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<StartNewJobCompletedEventArgs> StartNewJobCompleted;
        
        public event System.EventHandler<JoinTaskCompletedEventArgs> JoinTaskCompleted;
        
        public event System.EventHandler<DisconnectCompletedEventArgs> DisconnectCompleted;
        
        public event System.EventHandler<RegisterCompletedEventArgs> RegisterCompleted;
        
        public event System.EventHandler<UpdateJobProgressCompletedEventArgs> UpdateJobProgressCompleted;
        
        public event System.EventHandler<Download100KBCompletedEventArgs> Download100KBCompleted;
        
        public event System.EventHandler<LockEnterCompletedEventArgs> LockEnterCompleted;
        
        public event System.EventHandler<LockExitCompletedEventArgs> LockExitCompleted;
        
        public event System.EventHandler<LockUpdateCompletedEventArgs> LockUpdateCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGridService.BeginStartNewJob(object agent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartNewJob(agent, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaskDescriptor IGridService.EndStartNewJob(System.IAsyncResult result) {
            return base.Channel.EndStartNewJob(result);
        }
        
        private System.IAsyncResult OnBeginStartNewJob(object[] inValues, System.AsyncCallback callback, object asyncState) {
            object agent = ((object)(inValues[0]));
            return ((IGridService)(this)).BeginStartNewJob(agent, callback, asyncState);
        }
        
        private object[] OnEndStartNewJob(System.IAsyncResult result) {
            TaskDescriptor retVal = ((IGridService)(this)).EndStartNewJob(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStartNewJobCompleted(object state) {
            if ((this.StartNewJobCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.StartNewJobCompleted(this, new StartNewJobCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartNewJobAsync(object agent) {
            this.StartNewJobAsync(agent, null);
        }
        
        public void StartNewJobAsync(object agent, object userState) {
            if ((this.onBeginStartNewJobDelegate == null)) {
                this.onBeginStartNewJobDelegate = new BeginOperationDelegate(this.OnBeginStartNewJob);
            }
            if ((this.onEndStartNewJobDelegate == null)) {
                this.onEndStartNewJobDelegate = new EndOperationDelegate(this.OnEndStartNewJob);
            }
            if ((this.onStartNewJobCompletedDelegate == null)) {
                this.onStartNewJobCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartNewJobCompleted);
            }
            base.InvokeAsync(this.onBeginStartNewJobDelegate, new object[] {
                        agent}, this.onEndStartNewJobDelegate, this.onStartNewJobCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGridService.BeginJoinTask(object agent, TaskResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginJoinTask(agent, result, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int IGridService.EndJoinTask(System.IAsyncResult result) {
            return base.Channel.EndJoinTask(result);
        }
        
        private System.IAsyncResult OnBeginJoinTask(object[] inValues, System.AsyncCallback callback, object asyncState) {
            object agent = ((object)(inValues[0]));
            TaskResult result = ((TaskResult)(inValues[1]));
            return ((IGridService)(this)).BeginJoinTask(agent, result, callback, asyncState);
        }
        
        private object[] OnEndJoinTask(System.IAsyncResult result) {
            int retVal = ((IGridService)(this)).EndJoinTask(result);
            return new object[] {
                    retVal};
        }
        
        private void OnJoinTaskCompleted(object state) {
            if ((this.JoinTaskCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.JoinTaskCompleted(this, new JoinTaskCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void JoinTaskAsync(object agent, TaskResult result) {
            this.JoinTaskAsync(agent, result, null);
        }
        
        public void JoinTaskAsync(object agent, TaskResult result, object userState) {
            if ((this.onBeginJoinTaskDelegate == null)) {
                this.onBeginJoinTaskDelegate = new BeginOperationDelegate(this.OnBeginJoinTask);
            }
            if ((this.onEndJoinTaskDelegate == null)) {
                this.onEndJoinTaskDelegate = new EndOperationDelegate(this.OnEndJoinTask);
            }
            if ((this.onJoinTaskCompletedDelegate == null)) {
                this.onJoinTaskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnJoinTaskCompleted);
            }
            base.InvokeAsync(this.onBeginJoinTaskDelegate, new object[] {
                        agent,
                        result}, this.onEndJoinTaskDelegate, this.onJoinTaskCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGridService.BeginDisconnect(object agent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisconnect(agent, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int IGridService.EndDisconnect(System.IAsyncResult result) {
            return base.Channel.EndDisconnect(result);
        }
        
        private System.IAsyncResult OnBeginDisconnect(object[] inValues, System.AsyncCallback callback, object asyncState) {
            object agent = ((object)(inValues[0]));
            return ((IGridService)(this)).BeginDisconnect(agent, callback, asyncState);
        }
        
        private object[] OnEndDisconnect(System.IAsyncResult result) {
            int retVal = ((IGridService)(this)).EndDisconnect(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDisconnectCompleted(object state) {
            if ((this.DisconnectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DisconnectCompleted(this, new DisconnectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DisconnectAsync(object agent) {
            this.DisconnectAsync(agent, null);
        }
        
        public void DisconnectAsync(object agent, object userState) {
            if ((this.onBeginDisconnectDelegate == null)) {
                this.onBeginDisconnectDelegate = new BeginOperationDelegate(this.OnBeginDisconnect);
            }
            if ((this.onEndDisconnectDelegate == null)) {
                this.onEndDisconnectDelegate = new EndOperationDelegate(this.OnEndDisconnect);
            }
            if ((this.onDisconnectCompletedDelegate == null)) {
                this.onDisconnectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDisconnectCompleted);
            }
            base.InvokeAsync(this.onBeginDisconnectDelegate, new object[] {
                        agent}, this.onEndDisconnectDelegate, this.onDisconnectCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGridService.BeginRegister(object agent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegister(agent, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Guid IGridService.EndRegister(System.IAsyncResult result) {
            return base.Channel.EndRegister(result);
        }
        
        private System.IAsyncResult OnBeginRegister(object[] inValues, System.AsyncCallback callback, object asyncState) {
            object agent = ((object)(inValues[0]));
            return ((IGridService)(this)).BeginRegister(agent, callback, asyncState);
        }
        
        private object[] OnEndRegister(System.IAsyncResult result) {
            System.Guid retVal = ((IGridService)(this)).EndRegister(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterCompleted(object state) {
            if ((this.RegisterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterCompleted(this, new RegisterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterAsync(object agent) {
            this.RegisterAsync(agent, null);
        }
        
        public void RegisterAsync(object agent, object userState) {
            if ((this.onBeginRegisterDelegate == null)) {
                this.onBeginRegisterDelegate = new BeginOperationDelegate(this.OnBeginRegister);
            }
            if ((this.onEndRegisterDelegate == null)) {
                this.onEndRegisterDelegate = new EndOperationDelegate(this.OnEndRegister);
            }
            if ((this.onRegisterCompletedDelegate == null)) {
                this.onRegisterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterDelegate, new object[] {
                        agent}, this.onEndRegisterDelegate, this.onRegisterCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGridService.BeginUpdateJobProgress(object agent, TaskProgress taskProgress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateJobProgress(agent, taskProgress, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int IGridService.EndUpdateJobProgress(System.IAsyncResult result) {
            return base.Channel.EndUpdateJobProgress(result);
        }
        
        private System.IAsyncResult OnBeginUpdateJobProgress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            object agent = ((object)(inValues[0]));
            TaskProgress taskProgress = ((TaskProgress)(inValues[1]));
            return ((IGridService)(this)).BeginUpdateJobProgress(agent, taskProgress, callback, asyncState);
        }
        
        private object[] OnEndUpdateJobProgress(System.IAsyncResult result) {
            int retVal = ((IGridService)(this)).EndUpdateJobProgress(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateJobProgressCompleted(object state) {
            if ((this.UpdateJobProgressCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateJobProgressCompleted(this, new UpdateJobProgressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateJobProgressAsync(object agent, TaskProgress taskProgress) {
            this.UpdateJobProgressAsync(agent, taskProgress, null);
        }
        
        public void UpdateJobProgressAsync(object agent, TaskProgress taskProgress, object userState) {
            if ((this.onBeginUpdateJobProgressDelegate == null)) {
                this.onBeginUpdateJobProgressDelegate = new BeginOperationDelegate(this.OnBeginUpdateJobProgress);
            }
            if ((this.onEndUpdateJobProgressDelegate == null)) {
                this.onEndUpdateJobProgressDelegate = new EndOperationDelegate(this.OnEndUpdateJobProgress);
            }
            if ((this.onUpdateJobProgressCompletedDelegate == null)) {
                this.onUpdateJobProgressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateJobProgressCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateJobProgressDelegate, new object[] {
                        agent,
                        taskProgress}, this.onEndUpdateJobProgressDelegate, this.onUpdateJobProgressCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGridService.BeginDownload100KB(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownload100KB(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] IGridService.EndDownload100KB(System.IAsyncResult result) {
            return base.Channel.EndDownload100KB(result);
        }
        
        private System.IAsyncResult OnBeginDownload100KB(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IGridService)(this)).BeginDownload100KB(callback, asyncState);
        }
        
        private object[] OnEndDownload100KB(System.IAsyncResult result) {
            byte[] retVal = ((IGridService)(this)).EndDownload100KB(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownload100KBCompleted(object state) {
            if ((this.Download100KBCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.Download100KBCompleted(this, new Download100KBCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Download100KBAsync() {
            this.Download100KBAsync(null);
        }
        
        public void Download100KBAsync(object userState) {
            if ((this.onBeginDownload100KBDelegate == null)) {
                this.onBeginDownload100KBDelegate = new BeginOperationDelegate(this.OnBeginDownload100KB);
            }
            if ((this.onEndDownload100KBDelegate == null)) {
                this.onEndDownload100KBDelegate = new EndOperationDelegate(this.OnEndDownload100KB);
            }
            if ((this.onDownload100KBCompletedDelegate == null)) {
                this.onDownload100KBCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownload100KBCompleted);
            }
            base.InvokeAsync(this.onBeginDownload100KBDelegate, null, this.onEndDownload100KBDelegate, this.onDownload100KBCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGridService.BeginLockEnter(System.Guid clientId, string typeName, string lockName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLockEnter(clientId, typeName, lockName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IGridService.EndLockEnter(System.IAsyncResult result) {
            return base.Channel.EndLockEnter(result);
        }
        
        private System.IAsyncResult OnBeginLockEnter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid clientId = ((System.Guid)(inValues[0]));
            string typeName = ((string)(inValues[1]));
            string lockName = ((string)(inValues[2]));
            return ((IGridService)(this)).BeginLockEnter(clientId, typeName, lockName, callback, asyncState);
        }
        
        private object[] OnEndLockEnter(System.IAsyncResult result) {
            bool retVal = ((IGridService)(this)).EndLockEnter(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLockEnterCompleted(object state) {
            if ((this.LockEnterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LockEnterCompleted(this, new LockEnterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LockEnterAsync(System.Guid clientId, string typeName, string lockName) {
            this.LockEnterAsync(clientId, typeName, lockName, null);
        }
        
        public void LockEnterAsync(System.Guid clientId, string typeName, string lockName, object userState) {
            if ((this.onBeginLockEnterDelegate == null)) {
                this.onBeginLockEnterDelegate = new BeginOperationDelegate(this.OnBeginLockEnter);
            }
            if ((this.onEndLockEnterDelegate == null)) {
                this.onEndLockEnterDelegate = new EndOperationDelegate(this.OnEndLockEnter);
            }
            if ((this.onLockEnterCompletedDelegate == null)) {
                this.onLockEnterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLockEnterCompleted);
            }
            base.InvokeAsync(this.onBeginLockEnterDelegate, new object[] {
                        clientId,
                        typeName,
                        lockName}, this.onEndLockEnterDelegate, this.onLockEnterCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGridService.BeginLockExit(System.Guid clientId, string typeName, string lockName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLockExit(clientId, typeName, lockName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int IGridService.EndLockExit(System.IAsyncResult result) {
            return base.Channel.EndLockExit(result);
        }
        
        private System.IAsyncResult OnBeginLockExit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid clientId = ((System.Guid)(inValues[0]));
            string typeName = ((string)(inValues[1]));
            string lockName = ((string)(inValues[2]));
            return ((IGridService)(this)).BeginLockExit(clientId, typeName, lockName, callback, asyncState);
        }
        
        private object[] OnEndLockExit(System.IAsyncResult result) {
            int retVal = ((IGridService)(this)).EndLockExit(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLockExitCompleted(object state) {
            if ((this.LockExitCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LockExitCompleted(this, new LockExitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LockExitAsync(System.Guid clientId, string typeName, string lockName) {
            this.LockExitAsync(clientId, typeName, lockName, null);
        }
        
        public void LockExitAsync(System.Guid clientId, string typeName, string lockName, object userState) {
            if ((this.onBeginLockExitDelegate == null)) {
                this.onBeginLockExitDelegate = new BeginOperationDelegate(this.OnBeginLockExit);
            }
            if ((this.onEndLockExitDelegate == null)) {
                this.onEndLockExitDelegate = new EndOperationDelegate(this.OnEndLockExit);
            }
            if ((this.onLockExitCompletedDelegate == null)) {
                this.onLockExitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLockExitCompleted);
            }
            base.InvokeAsync(this.onBeginLockExitDelegate, new object[] {
                        clientId,
                        typeName,
                        lockName}, this.onEndLockExitDelegate, this.onLockExitCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGridService.BeginLockUpdate(System.Guid clientId, string typeName, string lockName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLockUpdate(clientId, typeName, lockName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int IGridService.EndLockUpdate(System.IAsyncResult result) {
            return base.Channel.EndLockUpdate(result);
        }
        
        private System.IAsyncResult OnBeginLockUpdate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid clientId = ((System.Guid)(inValues[0]));
            string typeName = ((string)(inValues[1]));
            string lockName = ((string)(inValues[2]));
            return ((IGridService)(this)).BeginLockUpdate(clientId, typeName, lockName, callback, asyncState);
        }
        
        private object[] OnEndLockUpdate(System.IAsyncResult result) {
            int retVal = ((IGridService)(this)).EndLockUpdate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLockUpdateCompleted(object state) {
            if ((this.LockUpdateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LockUpdateCompleted(this, new LockUpdateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LockUpdateAsync(System.Guid clientId, string typeName, string lockName) {
            this.LockUpdateAsync(clientId, typeName, lockName, null);
        }
        
        public void LockUpdateAsync(System.Guid clientId, string typeName, string lockName, object userState) {
            if ((this.onBeginLockUpdateDelegate == null)) {
                this.onBeginLockUpdateDelegate = new BeginOperationDelegate(this.OnBeginLockUpdate);
            }
            if ((this.onEndLockUpdateDelegate == null)) {
                this.onEndLockUpdateDelegate = new EndOperationDelegate(this.OnEndLockUpdate);
            }
            if ((this.onLockUpdateCompletedDelegate == null)) {
                this.onLockUpdateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLockUpdateCompleted);
            }
            base.InvokeAsync(this.onBeginLockUpdateDelegate, new object[] {
                        clientId,
                        typeName,
                        lockName}, this.onEndLockUpdateDelegate, this.onLockUpdateCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }

        protected override IGridService CreateChannel() {
            return new GridServiceClientChannel(this);
        }
        
        private class GridServiceClientChannel : ChannelBase<IGridService>, IGridService {
            
            public GridServiceClientChannel(System.ServiceModel.ClientBase<IGridService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginStartNewJob(object agent, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = agent;
                System.IAsyncResult _result = base.BeginInvoke("StartNewJob", _args, callback, asyncState);
                return _result;
            }
            
            public TaskDescriptor EndStartNewJob(System.IAsyncResult result) {
                object[] _args = new object[0];
                TaskDescriptor _result = ((TaskDescriptor)(base.EndInvoke("StartNewJob", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginJoinTask(object agent, TaskResult result, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = agent;
                _args[1] = result;
                System.IAsyncResult _result = base.BeginInvoke("JoinTask", _args, callback, asyncState);
                return _result;
            }
            
            public int EndJoinTask(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("JoinTask", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDisconnect(object agent, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = agent;
                System.IAsyncResult _result = base.BeginInvoke("Disconnect", _args, callback, asyncState);
                return _result;
            }
            
            public int EndDisconnect(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("Disconnect", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRegister(object agent, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = agent;
                System.IAsyncResult _result = base.BeginInvoke("Register", _args, callback, asyncState);
                return _result;
            }
            
            public System.Guid EndRegister(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Guid _result = ((System.Guid)(base.EndInvoke("Register", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateJobProgress(object agent, TaskProgress taskProgress, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = agent;
                _args[1] = taskProgress;
                System.IAsyncResult _result = base.BeginInvoke("UpdateJobProgress", _args, callback, asyncState);
                return _result;
            }
            
            public int EndUpdateJobProgress(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("UpdateJobProgress", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDownload100KB(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("Download100KB", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndDownload100KB(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("Download100KB", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLockEnter(System.Guid clientId, string typeName, string lockName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = clientId;
                _args[1] = typeName;
                _args[2] = lockName;
                System.IAsyncResult _result = base.BeginInvoke("LockEnter", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndLockEnter(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("LockEnter", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLockExit(System.Guid clientId, string typeName, string lockName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = clientId;
                _args[1] = typeName;
                _args[2] = lockName;
                System.IAsyncResult _result = base.BeginInvoke("LockExit", _args, callback, asyncState);
                return _result;
            }
            
            public int EndLockExit(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("LockExit", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLockUpdate(System.Guid clientId, string typeName, string lockName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = clientId;
                _args[1] = typeName;
                _args[2] = lockName;
                System.IAsyncResult _result = base.BeginInvoke("LockUpdate", _args, callback, asyncState);
                return _result;
            }
            
            public int EndLockUpdate(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("LockUpdate", _args, result)));
                return _result;
            }
        }
    }
}
#pragma warning restore 1591
