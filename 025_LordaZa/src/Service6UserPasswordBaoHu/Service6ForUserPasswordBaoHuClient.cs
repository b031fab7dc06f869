/*
 * Wraps a remote user-account and password service in a client proxy that exposes each of its six
 * operations in three styles: a blocking call, a Begin/End pair over IAsyncResult, and an
 * event-based call that finishes by raising a Completed event. Every style goes through the
 * Channel property of the ClientBase base class. On the event-based path, the arguments are packed
 * into an object array and handed to InvokeAsync together with a begin, an end and a completion
 * delegate. Private OnBegin and OnEnd helpers unpack those arguments and repack the result. The
 * three delegates for each operation are instance fields, built the first time they are needed and
 * reused by later calls on the same client.
 */
namespace LordaZa.Service6UserPasswordBaoHu {
    /// <summary>
    /// The class derives from ClientBase for the contract and also implements the contract itself,
    /// so an instance can be passed wherever the interface is expected. Every operation, whatever
    /// its style, travels over the single channel that the base class owns for this instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Service6ForUserPasswordBaoHuClient : System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>, LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu {
        
        /// <summary>
        /// The begin delegate for the GetAuthStatus event-based call. It stays null until
        /// GetAuthStatusAsync first runs and is then kept for the life of this client.
        /// </summary>
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate onBeginGetAuthStatusDelegate;
        
        /// <summary>
        /// The end delegate that InvokeAsync calls once the GetAuthStatus reply has arrived. It
        /// turns the typed result into the object array that the base class expects.
        /// </summary>
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate onEndGetAuthStatusDelegate;
        
        /// <summary>
        /// The callback that the base class posts when a GetAuthStatus call completes. It receives
        /// the InvokeAsyncCompletedEventArgs as its state object and forwards it to
        /// OnGetAuthStatusCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback onGetAuthStatusCompletedDelegate;
        
        /// <summary>
        /// The delegate trio for GetMembershipUserIsCreated. Like every other trio in this class,
        /// it is filled lazily by the matching Async method and is never reset.
        /// </summary>
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate onBeginGetMembershipUserIsCreatedDelegate;
        
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate onEndGetMembershipUserIsCreatedDelegate;
        
        private System.Threading.SendOrPostCallback onGetMembershipUserIsCreatedCompletedDelegate;
        
        /// <summary>
        /// The delegate trio for ChangePasswordBool. Its begin delegate expects a two-element
        /// argument array in the order old password, then new password.
        /// </summary>
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate onBeginChangePasswordBoolDelegate;
        
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate onEndChangePasswordBoolDelegate;
        
        private System.Threading.SendOrPostCallback onChangePasswordBoolCompletedDelegate;
        
        /// <summary>
        /// The delegate trio for ChangePasswordAnswer. Its begin delegate expects the argument
        /// array in the order password, then new answer.
        /// </summary>
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate onBeginChangePasswordAnswerDelegate;
        
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate onEndChangePasswordAnswerDelegate;
        
        private System.Threading.SendOrPostCallback onChangePasswordAnswerCompletedDelegate;
        
        /// <summary>
        /// The delegate trio for ResetPassword. Its begin delegate expects the argument array in
        /// the order user name, then old answer.
        /// </summary>
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate onBeginResetPasswordDelegate;
        
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate onEndResetPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onResetPasswordCompletedDelegate;
        
        /// <summary>
        /// The delegate trio for CreateUserForCustom. Its begin delegate expects the argument array
        /// in the order user name, then password.
        /// </summary>
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate onBeginCreateUserForCustomDelegate;
        
        private System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate onEndCreateUserForCustomDelegate;
        
        private System.Threading.SendOrPostCallback onCreateUserForCustomCompletedDelegate;
        

        /// <summary>
        /// Raised once for each completed GetAuthStatusAsync call, whether it succeeded, failed or
        /// was cancelled. Handlers must check Error before reading the result. If no handler is
        /// attached when the call completes, the outcome is dropped.
        /// </summary>
        public event System.EventHandler<LordaZa.Service6UserPasswordBaoHu.GetAuthStatusCompletedEventArgs> GetAuthStatusCompleted;

        public event System.EventHandler<LordaZa.Service6UserPasswordBaoHu.GetMembershipUserIsCreatedCompletedEventArgs> GetMembershipUserIsCreatedCompleted;

        /// <summary>
        /// Raised after each ChangePasswordBoolAsync call. A service or transport failure arrives
        /// in the args' Error rather than being thrown to the caller of ChangePasswordBoolAsync.
        /// </summary>
        public event System.EventHandler<LordaZa.Service6UserPasswordBaoHu.ChangePasswordBoolCompletedEventArgs> ChangePasswordBoolCompleted;

        public event System.EventHandler<LordaZa.Service6UserPasswordBaoHu.ChangePasswordAnswerCompletedEventArgs> ChangePasswordAnswerCompleted;

        public event System.EventHandler<LordaZa.Service6UserPasswordBaoHu.ResetPasswordCompletedEventArgs> ResetPasswordCompleted;

        /// <summary>
        /// The args type is written without its namespace. It resolves to the same type family as
        /// the other events because the class sits in that namespace.
        /// </summary>
        public event System.EventHandler<CreateUserForCustomCompletedEventArgs> CreateUserForCustomCompleted;
        
        /// <summary>
        /// Builds the client from the application configuration, which ClientBase searches for an
        /// endpoint for this contract.
        /// </summary>
        public Service6ForUserPasswordBaoHuClient() {
        }
        
        /// <summary>
        /// Uses the named endpoint element from configuration, which lets one of several configured
        /// endpoints be chosen.
        /// </summary>
        public Service6ForUserPasswordBaoHuClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Takes the binding and settings from the named configuration element but sends to the
        /// given address string instead of the configured one.
        /// </summary>
        public Service6ForUserPasswordBaoHuClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service6ForUserPasswordBaoHuClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Needs no configuration file at all, because the binding and the address are both
        /// supplied in code.
        /// </summary>
        public Service6ForUserPasswordBaoHuClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GetAuthStatus() {
            // Blocks until the service replies. The first use of Channel causes the base class to
            // create and open the channel. Faults and communication errors are thrown straight to
            // the caller.
            return base.Channel.GetAuthStatus();
        }
        
        /// <summary>
        /// The Advanced browsable state only hides this member from editor completion lists by
        /// default. It is still public and callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAuthStatus(System.AsyncCallback callback, object asyncState) {
            // Returns at once. The caller must later pass the same IAsyncResult to
            // EndGetAuthStatus to collect the string or the exception.
            return base.Channel.BeginGetAuthStatus(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetAuthStatus(System.IAsyncResult result) {
            return base.Channel.EndGetAuthStatus(result);
        }
        
        /// <summary>
        /// inValues is ignored here because the operation takes no arguments, which is why
        /// GetAuthStatusAsync passes null for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetAuthStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAuthStatus(callback, asyncState);
        }
        
        private object[] OnEndGetAuthStatus(System.IAsyncResult result) {
            // Calling End rethrows any failure of the call. InvokeAsync catches that failure and
            // reports it through the completion args' Error instead of through results.
            string retVal = this.EndGetAuthStatus(result);
            // The one-element array becomes e.Results in the completion args, so the result must
            // stay at index 0.
            return new object[] {
                    retVal};
        }
        
        private void OnGetAuthStatusCompleted(object state) {
            // The null check means a call made with no subscriber still runs on the service, but
            // its result is never delivered anywhere.
            if ((this.GetAuthStatusCompleted != null)) {
                // The state object is always the InvokeAsyncCompletedEventArgs built by the base
                // class, so this cast relies on being reached only through InvokeAsync.
                System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.InvokeAsyncCompletedEventArgs)(state));
                // Results, error, cancellation flag and userState are copied unchanged into the
                // operation-specific args type that subscribers receive.
                this.GetAuthStatusCompleted(this, new LordaZa.Service6UserPasswordBaoHu.GetAuthStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below, with a null userState, so handlers cannot tell overlapping
        /// calls apart by their state.
        /// </summary>
        public void GetAuthStatusAsync() {
            this.GetAuthStatusAsync(null);
        }
        
        public void GetAuthStatusAsync(object userState) {
            // Each delegate is created only on the first call, and every later call on this
            // instance reuses the cached one.
            if ((this.onBeginGetAuthStatusDelegate == null)) {
                this.onBeginGetAuthStatusDelegate = new System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate(this.OnBeginGetAuthStatus);
            }
            if ((this.onEndGetAuthStatusDelegate == null)) {
                this.onEndGetAuthStatusDelegate = new System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate(this.OnEndGetAuthStatus);
            }
            if ((this.onGetAuthStatusCompletedDelegate == null)) {
                this.onGetAuthStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAuthStatusCompleted);
            }
            // Returns immediately. The base class starts the call through the begin delegate, runs
            // the end delegate when the reply arrives, and then posts the completion callback,
            // carrying userState back as e.UserState.
            base.InvokeAsync(this.onBeginGetAuthStatusDelegate, null, this.onEndGetAuthStatusDelegate, this.onGetAuthStatusCompletedDelegate, userState);
        }
        
        public bool GetMembershipUserIsCreated(string userName) {
            // Sends the user name as given and returns the service's bool answer, blocking the
            // calling thread while it waits.
            return base.Channel.GetMembershipUserIsCreated(userName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMembershipUserIsCreated(string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMembershipUserIsCreated(userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndGetMembershipUserIsCreated(System.IAsyncResult result) {
            return base.Channel.EndGetMembershipUserIsCreated(result);
        }
        
        private System.IAsyncResult OnBeginGetMembershipUserIsCreated(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast assumes that index 0 holds the string that GetMembershipUserIsCreatedAsync
            // put there. Any other packing would fail here at run time.
            string userName = ((string)(inValues[0]));
            return this.BeginGetMembershipUserIsCreated(userName, callback, asyncState);
        }
        
        private object[] OnEndGetMembershipUserIsCreated(System.IAsyncResult result) {
            // The bool is boxed into the results array. Any unboxing is left to the args type that
            // the completed event receives.
            bool retVal = this.EndGetMembershipUserIsCreated(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMembershipUserIsCreatedCompleted(object state) {
            if ((this.GetMembershipUserIsCreatedCompleted != null)) {
                System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMembershipUserIsCreatedCompleted(this, new LordaZa.Service6UserPasswordBaoHu.GetMembershipUserIsCreatedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState, which leaves the event's UserState null.
        /// </summary>
        public void GetMembershipUserIsCreatedAsync(string userName) {
            this.GetMembershipUserIsCreatedAsync(userName, null);
        }
        
        public void GetMembershipUserIsCreatedAsync(string userName, object userState) {
            if ((this.onBeginGetMembershipUserIsCreatedDelegate == null)) {
                this.onBeginGetMembershipUserIsCreatedDelegate = new System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate(this.OnBeginGetMembershipUserIsCreated);
            }
            if ((this.onEndGetMembershipUserIsCreatedDelegate == null)) {
                this.onEndGetMembershipUserIsCreatedDelegate = new System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate(this.OnEndGetMembershipUserIsCreated);
            }
            if ((this.onGetMembershipUserIsCreatedCompletedDelegate == null)) {
                this.onGetMembershipUserIsCreatedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMembershipUserIsCreatedCompleted);
            }
            // Packs the single argument into a new array on every call, so the cached delegates
            // hold no per-call data.
            base.InvokeAsync(this.onBeginGetMembershipUserIsCreatedDelegate, new object[] {
                        userName}, this.onEndGetMembershipUserIsCreatedDelegate, this.onGetMembershipUserIsCreatedCompletedDelegate, userState);
        }
        
        public bool ChangePasswordBool(string oldPassword, string newPassword) {
            // Returns the service's bool for the password change. Only the service decides what
            // true and false mean.
            return base.Channel.ChangePasswordBool(oldPassword, newPassword);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangePasswordBool(string oldPassword, string newPassword, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangePasswordBool(oldPassword, newPassword, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndChangePasswordBool(System.IAsyncResult result) {
            return base.Channel.EndChangePasswordBool(result);
        }
        
        private System.IAsyncResult OnBeginChangePasswordBool(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The order of the casts must match the packing in ChangePasswordBoolAsync. Given the
            // array {"a", "b"}, oldPassword is "a" and newPassword is "b".
            string oldPassword = ((string)(inValues[0]));
            string newPassword = ((string)(inValues[1]));
            // Both values are strings, so swapping the packing order would still compile and run,
            // only with the two passwords exchanged.
            return this.BeginChangePasswordBool(oldPassword, newPassword, callback, asyncState);
        }
        
        private object[] OnEndChangePasswordBool(System.IAsyncResult result) {
            bool retVal = this.EndChangePasswordBool(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ChangePasswordBoolCompleted on the context that the base class captured when the
        /// call started, provided a handler is attached.
        /// </summary>
        private void OnChangePasswordBoolCompleted(object state) {
            if ((this.ChangePasswordBoolCompleted != null)) {
                System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangePasswordBoolCompleted(this, new LordaZa.Service6UserPasswordBaoHu.ChangePasswordBoolCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangePasswordBoolAsync(string oldPassword, string newPassword) {
            this.ChangePasswordBoolAsync(oldPassword, newPassword, null);
        }
        
        /// <summary>
        /// Running the three lazy checks in sequence ensures all three delegates exist before
        /// InvokeAsync is reached.
        /// </summary>
        public void ChangePasswordBoolAsync(string oldPassword, string newPassword, object userState) {
            if ((this.onBeginChangePasswordBoolDelegate == null)) {
                this.onBeginChangePasswordBoolDelegate = new System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate(this.OnBeginChangePasswordBool);
            }
            if ((this.onEndChangePasswordBoolDelegate == null)) {
                this.onEndChangePasswordBoolDelegate = new System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate(this.OnEndChangePasswordBool);
            }
            if ((this.onChangePasswordBoolCompletedDelegate == null)) {
                this.onChangePasswordBoolCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangePasswordBoolCompleted);
            }
            // The array order old password, new password is what OnBeginChangePasswordBool reads
            // back by index, so the two methods must change together.
            base.InvokeAsync(this.onBeginChangePasswordBoolDelegate, new object[] {
                        oldPassword,
                        newPassword}, this.onEndChangePasswordBoolDelegate, this.onChangePasswordBoolCompletedDelegate, userState);
        }
        
        public bool ChangePasswordAnswer(string password, string newAnswer) {
            // Blocking form. Both strings go to the service exactly as given.
            return base.Channel.ChangePasswordAnswer(password, newAnswer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangePasswordAnswer(string password, string newAnswer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangePasswordAnswer(password, newAnswer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndChangePasswordAnswer(System.IAsyncResult result) {
            return base.Channel.EndChangePasswordAnswer(result);
        }
        
        private System.IAsyncResult OnBeginChangePasswordAnswer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The indexes here follow the packing in ChangePasswordAnswerAsync: index 0 is the
            // password and index 1 is the new answer.
            string password = ((string)(inValues[0]));
            string newAnswer = ((string)(inValues[1]));
            return this.BeginChangePasswordAnswer(password, newAnswer, callback, asyncState);
        }
        
        private object[] OnEndChangePasswordAnswer(System.IAsyncResult result) {
            // Any error from End is surfaced to the base class, which reports it in the completed
            // event's Error instead of in results.
            bool retVal = this.EndChangePasswordAnswer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnChangePasswordAnswerCompleted(object state) {
            if ((this.ChangePasswordAnswerCompleted != null)) {
                System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangePasswordAnswerCompleted(this, new LordaZa.Service6UserPasswordBaoHu.ChangePasswordAnswerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangePasswordAnswerAsync(string password, string newAnswer) {
            this.ChangePasswordAnswerAsync(password, newAnswer, null);
        }
        
        /// <summary>
        /// Follows the same lazy-delegate pattern as the other Async methods, so the first call on
        /// an instance allocates three delegates and later calls allocate none.
        /// </summary>
        public void ChangePasswordAnswerAsync(string password, string newAnswer, object userState) {
            if ((this.onBeginChangePasswordAnswerDelegate == null)) {
                this.onBeginChangePasswordAnswerDelegate = new System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate(this.OnBeginChangePasswordAnswer);
            }
            if ((this.onEndChangePasswordAnswerDelegate == null)) {
                this.onEndChangePasswordAnswerDelegate = new System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate(this.OnEndChangePasswordAnswer);
            }
            if ((this.onChangePasswordAnswerCompletedDelegate == null)) {
                this.onChangePasswordAnswerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangePasswordAnswerCompleted);
            }
            // The password comes before the new answer. Exchanging them here without also changing
            // OnBeginChangePasswordAnswer would silently swap the two values sent.
            base.InvokeAsync(this.onBeginChangePasswordAnswerDelegate, new object[] {
                        password,
                        newAnswer}, this.onEndChangePasswordAnswerDelegate, this.onChangePasswordAnswerCompletedDelegate, userState);
        }
        
        public bool ResetPassword(string userName, string oldAnswer) {
            // Sends the user name and old answer and returns the service's bool. Exceptions reach
            // the caller directly.
            return base.Channel.ResetPassword(userName, oldAnswer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetPassword(string userName, string oldAnswer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetPassword(userName, oldAnswer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndResetPassword(System.IAsyncResult result) {
            return base.Channel.EndResetPassword(result);
        }
        
        private System.IAsyncResult OnBeginResetPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // This unpacking pairs with ResetPasswordAsync. For example, {"u", "x"} yields
            // userName "u" and oldAnswer "x".
            string userName = ((string)(inValues[0]));
            string oldAnswer = ((string)(inValues[1]));
            return this.BeginResetPassword(userName, oldAnswer, callback, asyncState);
        }
        
        private object[] OnEndResetPassword(System.IAsyncResult result) {
            bool retVal = this.EndResetPassword(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns the base completion args into ResetPasswordCompletedEventArgs, but only when a
        /// handler is attached.
        /// </summary>
        private void OnResetPasswordCompleted(object state) {
            if ((this.ResetPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.InvokeAsyncCompletedEventArgs)(state));
                this.ResetPasswordCompleted(this, new LordaZa.Service6UserPasswordBaoHu.ResetPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetPasswordAsync(string userName, string oldAnswer) {
            this.ResetPasswordAsync(userName, oldAnswer, null);
        }
        
        /// <summary>
        /// Caller-supplied userState is handed back untouched in the event args, letting one
        /// handler match each completion to the call that started it.
        /// </summary>
        public void ResetPasswordAsync(string userName, string oldAnswer, object userState) {
            if ((this.onBeginResetPasswordDelegate == null)) {
                this.onBeginResetPasswordDelegate = new System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.BeginOperationDelegate(this.OnBeginResetPassword);
            }
            if ((this.onEndResetPasswordDelegate == null)) {
                this.onEndResetPasswordDelegate = new System.ServiceModel.ClientBase<LordaZa.Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu>.EndOperationDelegate(this.OnEndResetPassword);
            }
            if ((this.onResetPasswordCompletedDelegate == null)) {
                this.onResetPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetPasswordCompleted);
            }
            // The array order user name, old answer is the contract between this method and
            // OnBeginResetPassword.
            base.InvokeAsync(this.onBeginResetPasswordDelegate, new object[] {
                        userName,
                        oldAnswer}, this.onEndResetPasswordDelegate, this.onResetPasswordCompletedDelegate, userState);
        }
        
        public bool CreateUserForCustom(string userName, string password) {
            // Blocking call that sends a user name and password and returns the service's bool
            // outcome.
            return base.Channel.CreateUserForCustom(userName, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateUserForCustom(string userName, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateUserForCustom(userName, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCreateUserForCustom(System.IAsyncResult result) {
            return base.Channel.EndCreateUserForCustom(result);
        }
        
        private System.IAsyncResult OnBeginCreateUserForCustom(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            // Index 1 carries the password because CreateUserForCustomAsync packs it second.
            string password = ((string)(inValues[1]));
            return this.BeginCreateUserForCustom(userName, password, callback, asyncState);
        }
        
        private object[] OnEndCreateUserForCustom(System.IAsyncResult result) {
            bool retVal = this.EndCreateUserForCustom(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateUserForCustomCompleted(object state) {
            if ((this.CreateUserForCustomCompleted != null)) {
                // The short type name resolves to the base class's nested
                // InvokeAsyncCompletedEventArgs, the same type the other completion methods name
                // in full.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateUserForCustomCompleted(this, new CreateUserForCustomCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateUserForCustomAsync(string userName, string password) {
            this.CreateUserForCustomAsync(userName, password, null);
        }
        
        public void CreateUserForCustomAsync(string userName, string password, object userState) {
            if ((this.onBeginCreateUserForCustomDelegate == null)) {
                // The unqualified delegate types here resolve to the nested types inherited from
                // ClientBase, so they are the same as the fully qualified ones used elsewhere.
                this.onBeginCreateUserForCustomDelegate = new BeginOperationDelegate(this.OnBeginCreateUserForCustom);
            }
            if ((this.onEndCreateUserForCustomDelegate == null)) {
                this.onEndCreateUserForCustomDelegate = new EndOperationDelegate(this.OnEndCreateUserForCustom);
            }
            if ((this.onCreateUserForCustomCompletedDelegate == null)) {
                this.onCreateUserForCustomCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateUserForCustomCompleted);
            }
            // The user name goes first and the password second, which is the order
            // OnBeginCreateUserForCustom reads back.
            base.InvokeAsync(this.onBeginCreateUserForCustomDelegate, new object[] {
                        userName,
                        password}, this.onEndCreateUserForCustomDelegate, this.onCreateUserForCustomCompletedDelegate, userState);
        }
    }
}
