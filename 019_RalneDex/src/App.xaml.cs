namespace RalneDex {
	using System;
	using System.Text;
	
	
	/// <summary>
	/// App
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
	public class App : System.Windows.Application {
        public App()
        {
            try
            {
                this.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(Application_DispatcherUnhandledException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            }
            catch (Exception e)
            {
                JqbLogHelp.SaveLogTxt(e.ToString());
            }
        }


 
        protected override void OnStartup(System.Windows.StartupEventArgs e)
        {
            try
            {
                base.OnStartup(e);
                System.Windows.FrameworkElement.LanguageProperty.OverrideMetadata(typeof(System.Windows.FrameworkElement), new System.Windows.FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));

                MainWindow window = new MainWindow(e);
                window.Show();
            }
            catch (Exception ee)
            {
                JqbLogHelp.SaveLogTxt(ee.ToString());
            }
        }

        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("DispatcherUnhandledException:{0}\r\n", e.Exception.Message);
                if (e.Exception.InnerException != null)
                {
                    sb.AppendFormat("InnerException:{0}\r\n", e.Exception.InnerException.Message);
                }
                sb.AppendFormat("InnerException:{0}\r\n", e.Exception.StackTrace);

                JqbLogHelp.SaveLogTxt(sb.ToString());

                e.Handled = true;
            }
            catch (Exception ee)
            {
                JqbLogHelp.SaveLogTxt(ee.ToString());
            }
        }


        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Exception excCurr = e.ExceptionObject as Exception;
                string myMsg = "CurrentDomainUnhandledException";
                JqbLogHelp.SaveLogTxt(myMsg + excCurr.Message + Environment.NewLine + excCurr.StackTrace);
            }
            catch (Exception ee)
            {
                JqbLogHelp.SaveLogTxt("CurrentDomain_UnhandledException:" + ee.ToString());
            }
  
        }


        public static void Send(string excString)
        {
            JqbLogHelp.SaveLogTxt(excString,@"RalneDexErrorLogForTextWriter.txt", @"RalneDexErrorLogForMail.txt");
        }



		/// <summary>
		/// Application Entry Point.
		/// </summary>
		[System.STAThreadAttribute()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static void Main() {
			App app = new App();
			app.Run();
		}
	}
}
