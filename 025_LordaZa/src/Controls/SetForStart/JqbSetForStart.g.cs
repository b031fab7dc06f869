namespace LordaZa.Controls.SetForStart {
    
    
    public partial class JqbSetForStart : System.Windows.Controls.UserControl {
        
        private System.Windows.Window _thisParent = new System.Windows.Window();
        
        public event CtpSubDataLinkEventHandler CtpSubDataLinkEvent;
        
        public event CtpSubDataDelEventHandler CtpSubDataDelEvent;
        
        public event CtpSubDataLinkEventHandler2 CtpSubDataLinkEvent2;
        
        public event CtpSubDataDelEventHandler2 CtpSubDataDelEvent2;
        
        public int sendNum;
        
        public event YesEventHandler YesEvent;
        
        public event NoEventHandler NoEvent;
        
        public event ResetEventHandler ResetEvent;
        
        public delegate void CtpSubDataDelEventHandler(object sender, System.Windows.RoutedEventArgs e);
        
        public delegate void CtpSubDataDelEventHandler2(object sender, System.Windows.RoutedEventArgs e);
        
        public delegate void CtpSubDataLinkEventHandler(object sender, System.Windows.RoutedEventArgs e);
        
        public delegate void CtpSubDataLinkEventHandler2(object sender, System.Windows.RoutedEventArgs e);
        
        public delegate void NoEventHandler(object sender, System.Windows.RoutedEventArgs e);
        
        public delegate void ResetEventHandler(object sender, System.Windows.RoutedEventArgs e);
        
        public delegate void YesEventHandler(object sender, System.Windows.RoutedEventArgs e);
        
        public JqbSetForStart() {
            InitializeComponent();
            SetWindowProperty();
        }
        
        public JqbSetForStart(string message) : this() {
        }
        
        public System.Windows.Window ThisParent {
            get {
                return _thisParent;
            }
        }
        
        public void Show() {
            ThisParent.Show();
        }
        
        public void ShowDialog() {
            ThisParent.ShowDialog();
        }
        
        private void SetWindowProperty() {
            try {
                ThisParent.AllowsTransparency = true;
                ThisParent.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                ThisParent.WindowStyle = System.Windows.WindowStyle.None;
                ThisParent.Topmost = true;
                ThisParent.ShowInTaskbar = false;
                ThisParent.Background = null;
                ThisParent.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
                ThisParent.Content = this;
                ThisParent.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Window1_MouseLeftButtonDown);
            } catch (System.Exception ex) {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        
        private void Window1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            (sender as System.Windows.Window).DragMove();
        }
        
        private void buttonForCtpLink_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (CtpSubDataLinkEvent != null) {
                CtpSubDataLinkEvent(sender, e);
            }
        }
        
        private void buttonForCtpDel_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (CtpSubDataDelEvent != null) {
                CtpSubDataDelEvent(sender, e);
            }
        }
        
        private void buttonForCtpLink2_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (CtpSubDataLinkEvent2 != null) {
                CtpSubDataLinkEvent2(sender, e);
            }
        }
        
        private void buttonForCtpDel2_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (CtpSubDataDelEvent2 != null) {
                CtpSubDataDelEvent2(sender, e);
            }
        }
        
        private void closeButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            ThisParent.Close();
        }
        
        private void yesButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (YesEvent != null) {
                YesEvent(sender, e);
            }
            ThisParent.Close();
        }
        
        private void noButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (NoEvent != null) {
                NoEvent(sender, e);
            }
            ThisParent.Close();
        }
        
        private void buttonForReset_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (ResetEvent != null) {
                ResetEvent(sender, e);
            }
        }
        
        private void checkBoxForQiHuoTrade_Checked(object sender, System.Windows.RoutedEventArgs e) {
            checkBoxForQiHuoData.IsChecked = true;
        }
        
        private void checkBoxForGuPiaoTrade_Checked(object sender, System.Windows.RoutedEventArgs e) {
            checkBoxForGuPiaoData.IsChecked = true;
        }
        
        private void checkBoxForIbTrade_Checked(object sender, System.Windows.RoutedEventArgs e) {
            checkBoxForIbData.IsChecked = true;
        }
        
        private void checkBoxForQiHuoData_Unchecked(object sender, System.Windows.RoutedEventArgs e) {
            checkBoxForQiHuoTrade.IsChecked = false;
        }
        
        private void checkBoxForGuPiaoData_Unchecked(object sender, System.Windows.RoutedEventArgs e) {
            checkBoxForGuPiaoTrade.IsChecked = false;
        }
        
        private void checkBoxForIbData_Unchecked(object sender, System.Windows.RoutedEventArgs e) {
            checkBoxForIbTrade.IsChecked = false;
        }
    }
}
