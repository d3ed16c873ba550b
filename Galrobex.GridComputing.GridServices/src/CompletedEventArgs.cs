/*
 * Defines the argument types of the grid service client's XxxCompleted events. A generic base
 * keeps the array of outputs it is given and exposes its first element as a typed Result, but only
 * after the call's outcome has been checked. Each per-operation class fixes T to that operation's
 * return type and passes its four constructor arguments straight to the base. That is why handlers
 * that test e.Error first, as the example's Print and MainWindow's download handler do, can read
 * Result without a try block.
 */
namespace Galrobex.GridComputing.GridServices {
    
    
    /// <summary>
    /// What every XxxCompleted event of GridServiceClient carries: Result raises the call's error,
    /// if there was one, and otherwise gives the operation's return value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GridServiceCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outputs of the call as plain objects; Result reads only index 0, so for these
        /// single-return operations it must hold at least the return value.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Error, Cancelled and UserState come from AsyncCompletedEventArgs; MainWindow, for
        /// instance, reads UserState back as the Stopwatch it passed to Download100KBAsync.
        /// </summary>
        public GridServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public T Result {
            get {
                // Throws InvalidOperationException when Cancelled is set and
                // TargetInvocationException wrapping Error when Error is not null, so a failed
                // call never reaches the cast below; the tests assert the
                // TargetInvocationException case.
                base.RaiseExceptionIfNecessary();
                // For int, Guid and bool this unboxes the stored object, so the element must be a
                // boxed value of exactly that type.
                return ((T)(this.results[0]));
            }
        }
    }
    
    public partial class StartNewJobCompletedEventArgs : GridServiceCompletedEventArgs<TaskDescriptor> {
        /// <summary>
        /// StartNewJob's result is the TaskDescriptor data contract; the other subclasses differ
        /// only in T.
        /// </summary>
        public StartNewJobCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class JoinTaskCompletedEventArgs : GridServiceCompletedEventArgs<int> {
        public JoinTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class DisconnectCompletedEventArgs : GridServiceCompletedEventArgs<int> {
        public DisconnectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class RegisterCompletedEventArgs : GridServiceCompletedEventArgs<System.Guid> {
        /// <summary>
        /// Register answers a Guid, which the tests expect not to be Guid.Empty.
        /// </summary>
        public RegisterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class UpdateJobProgressCompletedEventArgs : GridServiceCompletedEventArgs<int> {
        public UpdateJobProgressCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class Download100KBCompletedEventArgs : GridServiceCompletedEventArgs<byte[]> {
        public Download100KBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class LockEnterCompletedEventArgs : GridServiceCompletedEventArgs<bool> {
        /// <summary>
        /// LockEnter is the one operation whose result is a bool; the lock operations not named
        /// Enter give an int.
        /// </summary>
        public LockEnterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class LockExitCompletedEventArgs : GridServiceCompletedEventArgs<int> {
        public LockExitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class LockUpdateCompletedEventArgs : GridServiceCompletedEventArgs<int> {
        public LockUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
}
