using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Collections.ObjectModel;
using System.IO;

namespace WebAccountCC
{
    /// <summary>
    /// Window1.xaml 的互動邏輯
    /// </summary>
    public partial class Window1 : Window
    {
        public static string LocalmsiEasyFacePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\pelravel\EasyFace\";
        private const int GWL_EXSTYLE = -20;
        public const int WS_EX_TOOLWINDOW = 0x0080;
        public const int WS_EX_APPWINDOW = 0x00040000;
        private enum Mode { FaceLogin, Ignore };
        Mode ViewMode;
        double hdDPI = 96;
        double reDPIscale = 1.000000;
        double DPI = 96;
        double thisWidth = 600;
        double thisHeight = 500;

        public ObservableCollection<WebAccount> AccountsInView
        {
            get { return accountsInView; }
            set { accountsInView = value; }
        }
        public ObservableCollection<WebAccount> FaceLoginAccounts = new ObservableCollection<WebAccount>();
        public ObservableCollection<WebAccount> IgnoreAccounts = new ObservableCollection<WebAccount>();
        private ObservableCollection<WebAccount> accountsInView = new ObservableCollection<WebAccount>();

        [DllImport("User32.dll", EntryPoint = "SetParent")]
        private static extern IntPtr SetParent(IntPtr hWnd, IntPtr hParent);

        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("DataTransform.dll", CharSet = CharSet.Unicode)]
        public static extern bool Encryption(string Data, ref int length);

        [DllImport("DataTransform.dll", CharSet = CharSet.Unicode)]
        public static extern bool Decryption(string Data, ref int length);

        [DllImport("user32.dll", EntryPoint = "EnableWindow")]
        private static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);

        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        private static extern IntPtr SetFocus(IntPtr hWnd);


        public Window1()
        {
            InitializeComponent();

            gridInputPanel.Opacity = 0;

            // 得到系统的dpi值
            WindowInteropHelper mywindow = new WindowInteropHelper(this);
            IntPtr ptr = mywindow.Handle;

            System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(ptr);
            hdDPI = g.DpiX;
            g.Dispose();
            reDPIscale = 1;
            ResetSizeWithDPI(hdDPI * reDPIscale,true);

            // 加载WebAccount
            LoadWebAccounts();
            foreach(WebAccount wa in FaceLoginAccounts)
            {
                AccountsInView.Add(wa);
            }

            // 设置显示模式为FaceLogin
            SetViewMode(Mode.FaceLogin);
        }

#region function
        #region 设置按键

        private void SetViewMode(Mode viewMode)
        {
            switch (viewMode)
            {
                case Mode.FaceLogin:
                    ViewMode = Mode.FaceLogin;

                    ImageBrush faceLogin = new ImageBrush();
                    faceLogin.ImageSource = (ImageSource)FindResource("LongButton_Rover");
                    btnFaceLogin.Background = faceLogin;

                    ImageBrush ignore = new ImageBrush();
                    ignore.ImageSource = (ImageSource)FindResource("LongButton_Normal");
                    btnIgnore.Background = ignore;

                    break;

                case Mode.Ignore:
                    ViewMode = Mode.Ignore;

                    ImageBrush faceLogin1 = new ImageBrush();
                    faceLogin1.ImageSource = (ImageSource)FindResource("LongButton_Normal");
                    btnFaceLogin.Background = faceLogin1;

                    ImageBrush ignore1 = new ImageBrush();
                    ignore1.ImageSource = (ImageSource)FindResource("LongButton_Rover");
                    btnIgnore.Background = ignore1;
                    break;
            }
        }

        #endregion

        #region InputPanel的操作
        private void SetInputPanelOpacity(double opacity)
        {
            if (gridInputPanel.Opacity != opacity)
            {
                DoubleAnimation da = new DoubleAnimation(opacity, new Duration(new TimeSpan(0, 0, 0, 0, 200)));
                gridInputPanel.BeginAnimation(Window.OpacityProperty, da);
            }
        }

        private void SetFLComOpacity(double opacity)
        {
            if (gridFLComPanel.Opacity != opacity)
            {
                DoubleAnimation da = new DoubleAnimation(opacity, new Duration(new TimeSpan(0, 0, 0, 0, 200)));
                gridFLComPanel.BeginAnimation(Window.OpacityProperty, da);
            }
        }
        #endregion

        #region 加载/保存WebAccount

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            lvMain.Items.Refresh();

            // 設顯window失去焦點,否則遮罩視窗會沒反應
            IntPtr winHwnd = FindWindow("pelravel EasyFace2", null);
            if (!(winHwnd.Equals(IntPtr.Zero)))
            {
                SetFocus(winHwnd);
            }
        }        

        private void LoadWebAccounts()
        {
            Collection<WebAccount> webAccounts = new Collection<WebAccount>();
            LoadAccountsFromXML(webAccounts);
            foreach (WebAccount wa in webAccounts)
            {
                if (wa.NoAction)
                {
                    IgnoreAccounts.Add(wa);
                }
                else
                {
                    FaceLoginAccounts.Add(wa);
                }
            }
        }

        private void LoadAccountsFromXML(Collection<WebAccount> WebAccounts)
        {
            String wa_xml = Window1.LocalmsiEasyFacePath + "WebAccount.xml";

            if (File.Exists(wa_xml))
            {
                XElement doc = XElement.Load(wa_xml);

                var accounts = doc.Elements();

                foreach (XElement root in accounts)
                {
                    // for each Account
                    var attrs = root.Attributes();
                    WebAccount wa = new WebAccount();

                    //for each attribute of Account
                    foreach (XAttribute attr in attrs)
                    {
                        switch (attr.Name.ToString())
                        {
                            case "Icon":
                                wa.Icon = attr.Value;
                                break;

                            case "Caption":
                                wa.Caption = attr.Value;
                                break;

                            case "NoAction":
                                if (attr.Value.ToLower() == "true")
                                {
                                    wa.NoAction = true;
                                }
                                else
                                {
                                    wa.NoAction = false;
                                }
                                break;

                            case "UserName":
                                wa.Username = attr.Value;
                                break;

                            case "WebSite":
                                wa.WebSite = attr.Value;
                                break;

                            default:
#if DEBUG
                                System.Diagnostics.Debug.WriteLine(attr.Name.ToString() + "\t" + attr.Value);
#endif
                                break;
                        }
                    }

                    //Password需额外载入处理
                    if (root.Value != String.Empty)
                    {
                        int length = root.Value.Length;

                        // 解密
                        string EncryptionString = root.Value;
                        if (Decryption(EncryptionString, ref length) == true)
                        {
                            int index = EncryptionString.IndexOf('\0');
                            wa.Password = EncryptionString.Substring(0, index);
                        }
                        else
                        {
                            wa.Password = String.Empty;
                        }
                    }
                    else
                    {
                        wa.Password = String.Empty;
                    }

                    //将账户添加到账户列表中
                    WebAccounts.Add(wa);                    
                }
            }
        }

        private void SaveWebAccounts()
        {
            XElement doc =
            new XElement("WebAccount");
            //FaceLogin
            foreach (WebAccount wa in FaceLoginAccounts)
            {
                XElement account =
                new XElement("Account",
                    new XAttribute("Icon", wa.Icon),
                    new XAttribute("Caption", wa.Caption),
                    new XAttribute("NoAction", wa.NoAction),
                    new XAttribute("WebSite", wa.WebSite),
                    new XAttribute("UserName",wa.Username));

                // 加密
                String EncryptionString = new String(new char[600]);
                EncryptionString = wa.Password + EncryptionString.Substring(wa.Password.Length, EncryptionString.Length - wa.Password.Length);
                int length = wa.Password.Length;
                Encryption(EncryptionString, ref length);
                int index = EncryptionString.IndexOf('\0');
                account.Value = EncryptionString.Substring(0, index);

                doc.Add(account);
            }

            //IgnoreAccount
            foreach (WebAccount wa in IgnoreAccounts)
            {
                XElement account =
                new XElement("Account",
                    new XAttribute("Icon", wa.Icon),
                    new XAttribute("Caption", wa.Caption),
                    new XAttribute("NoAction", wa.NoAction),
                    new XAttribute("WebSite", wa.WebSite),
                    new XAttribute("UserName", ""));
                account.Value = String.Empty;

                doc.Add(account);
            }

            {
                String wa_xml = LocalmsiEasyFacePath + "WebAccount.xml";
                doc.Save(wa_xml);
            }
        }
        #endregion
#endregion


#region event
        private void btnFaceLogin_Click(object sender, RoutedEventArgs e)
        {
            if (ViewMode != Mode.FaceLogin)
            {
                SetInputPanelOpacity(0.0);

                AccountsInView.Clear();
                foreach (WebAccount wa in FaceLoginAccounts)
                {
                    AccountsInView.Add(wa);
                }
                SetViewMode(Mode.FaceLogin);

                SetFLComOpacity(1.0);

                CleanInputsAndSelects();
            }
        }

        private void btnIgnore_Click(object sender, RoutedEventArgs e)
        {
            if (ViewMode != Mode.Ignore)
            {
                SetInputPanelOpacity(0.0);

                AccountsInView.Clear();
                foreach (WebAccount wa in IgnoreAccounts)
                {
                    AccountsInView.Add(wa);
                }
                SetViewMode(Mode.Ignore);

                SetFLComOpacity(0.0);

                CleanInputsAndSelects();
            }
        }

        // 清空Input和List的select
        private void CleanInputsAndSelects()
        {
            tboxCaption.Text = String.Empty;
            tboxUsername.Text = String.Empty;
            tboxPassword.Password = String.Empty;
        }

        private void lvMain_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DependencyObject d = (DependencyObject)e.OriginalSource;
            while ((d != null) && !(d is ListViewItem))
            {
                d = System.Windows.Media.VisualTreeHelper.GetParent(d);
            }

            if (d == null)
            {
                return;
            }

            SetInputPanelOpacity(1.0);

            WebAccount wa = (WebAccount)(lvMain.ItemContainerGenerator.ItemFromContainer(d));
            tboxCaption.Text = wa.Caption;
            tboxUsername.Text = wa.Username;
            tboxPassword.Password = wa.Password;
        }

        private void btnMoveTo_Click(object sender, RoutedEventArgs e)
        {
            if (ViewMode == Mode.FaceLogin)
            {
                #region MoveTo In
                if (lvMain.SelectedIndex != -1)
                {
                    WebAccount wa = lvMain.Items[lvMain.SelectedIndex] as WebAccount;

                    // Move WebAccount
                    FaceLoginAccounts.Remove(wa);
                    wa.Username = String.Empty;
                    wa.Password = String.Empty;
                    wa.NoAction = true;
                    IgnoreAccounts.Add(wa);

                    AccountsInView.Clear();
                    // 資料要重新載入,否則splistbox的項目位置不會更新                    
                    foreach (WebAccount tmpwa in FaceLoginAccounts)
                    {
                        AccountsInView.Add(tmpwa);
                    }

                    ViewMode = Mode.FaceLogin;

                    CleanInputsAndSelects();

                    // 保存修改
                    try
                    {
                        SaveWebAccounts();

                        SetInputPanelOpacity(0.0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        SetInputPanelOpacity(1.0);
                    }
                }
                #endregion
            }
            else
            {
                #region MoveTo FaceLogin
                if (lvMain.SelectedIndex != -1 && tboxCaption.Text != String.Empty && tboxUsername.Text != String.Empty && tboxPassword.Password != String.Empty)
                {
                    WebAccount wa = lvMain.Items[lvMain.SelectedIndex] as WebAccount;

                    // Move WebAccount
                    IgnoreAccounts.Remove(wa);
                    wa.Username = tboxUsername.Text;
                    wa.Password = tboxPassword.Password;
                    wa.NoAction = false;
                    FaceLoginAccounts.Add(wa);

                    AccountsInView.Clear();
                    // 資料要重新載入,否則splistbox的項目位置不會更新
                    foreach (WebAccount tmpwa in IgnoreAccounts)
                    {
                        AccountsInView.Add(tmpwa);
                    }

                    ViewMode = Mode.Ignore;

                    CleanInputsAndSelects();

                    // 保存修改
                    try
                    {
                        SaveWebAccounts();

                        SetInputPanelOpacity(0.0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        SetInputPanelOpacity(1.0);
                    }
                }
                #endregion
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (ViewMode == Mode.FaceLogin)
            {
                if (lvMain.SelectedIndex != -1 && tboxUsername.Text != String.Empty && tboxPassword.Password != String.Empty)
                {
                    WebAccount wa = lvMain.Items[lvMain.SelectedIndex] as WebAccount;
                    wa.Caption = tboxCaption.Text;
                    wa.Username = tboxUsername.Text;
                    wa.Password = tboxPassword.Password;

                    lvMain.Items.Refresh();

                    // 保存修改
                    try
                    {
                        SaveWebAccounts();

                        SetInputPanelOpacity(0.0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        SetInputPanelOpacity(1.0);
                    }
                }
            }
            else if (ViewMode == Mode.Ignore)
            {
                if (lvMain.SelectedIndex != -1)
                {
                    WebAccount wa = lvMain.Items[lvMain.SelectedIndex] as WebAccount;
                    wa.Caption = tboxCaption.Text;
                    wa.Username = String.Empty;
                    wa.Password = String.Empty;

                    lvMain.Items.Refresh();

                    // 保存修改
                    try
                    {
                        SaveWebAccounts();

                        SetInputPanelOpacity(0.0); 
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        SetInputPanelOpacity(1.0);
                    }
                }
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (lvMain.SelectedIndex != -1)
            {
                // 跳出对话框
                string msg = (string)FindResource("DeleteMsg");
                if (MessageBox.Show(msg, "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    #region (do it)
                    if (ViewMode == Mode.FaceLogin)
                    {
                        WebAccount wa = lvMain.Items[lvMain.SelectedIndex] as WebAccount;
                        FaceLoginAccounts.Remove(wa);

                        // delete icon
                        if (File.Exists(wa.Icon))
                            File.Delete(wa.Icon);

                        AccountsInView.Clear();
                        foreach (WebAccount tmpwa in FaceLoginAccounts)
                        {
                            AccountsInView.Add(tmpwa);
                        }

                        ViewMode = Mode.FaceLogin;

                        CleanInputsAndSelects();

                        // 保存修改
                        try
                        {
                            SaveWebAccounts();

                            SetInputPanelOpacity(0.0);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            SetInputPanelOpacity(1.0);
                        }

                    }
                    else
                    {
                        WebAccount wa = lvMain.Items[lvMain.SelectedIndex] as WebAccount;
                        IgnoreAccounts.Remove(wa);

                        // delete icon
                        if (File.Exists(wa.Icon))
                            File.Delete(wa.Icon);

                        AccountsInView.Clear();
                        foreach (WebAccount tmpwa in IgnoreAccounts)
                        {
                            AccountsInView.Add(tmpwa);
                        }

                        ViewMode = Mode.Ignore;

                        CleanInputsAndSelects();

                        // 保存修改
                        try
                        {
                            SaveWebAccounts();

                            SetInputPanelOpacity(0.0);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            SetInputPanelOpacity(1.0);
                        }
                    }
                    #endregion
                }
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            Application.Current.Shutdown();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            int value = GetWindowLong(hwnd, GWL_EXSTYLE);
            SetWindowLong(hwnd, GWL_EXSTYLE, value | WS_EX_TOOLWINDOW);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            IntPtr winHwnd = FindWindow("pelravel EasyFace2", null);
            if (!(winHwnd.Equals(IntPtr.Zero)))
            {
                EnableWindow(winHwnd, true);
                SetFocus(winHwnd);
            }

            base.OnClosing(e);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            e.Handled = true;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        #region button action

        private void btnClose_MouseLeave(object sender, MouseEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("CloseBtn_Normal");
            btnClose.Background = close;
        }

        private void btnClose_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("CloseBtn_Down");
            btnClose.Background = close;
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("CloseBtn_Normal");
            btnClose.Background = close;
        }

        private void btnClose_MouseMove(object sender, MouseEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("CloseBtn_Rover");
            btnClose.Background = close;
        }

        private void btnSave_MouseLeave(object sender, MouseEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Normal");
            btnSave.Background = close;
        }

        private void btnSave_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Down");
            btnSave.Background = close;
        }

        private void btnSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Normal");
            btnSave.Background = close;
        }

        private void btnSave_MouseMove(object sender, MouseEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Rover");
            btnSave.Background = close;
        }

        private void btnDelete_MouseLeave(object sender, MouseEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Normal");
            btnDelete.Background = close;
        }

        private void btnDelete_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Down");
            btnDelete.Background = close;
        }

        private void btnDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Normal");
            btnDelete.Background = close;
        }

        private void btnDelete_MouseMove(object sender, MouseEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Rover");
            btnDelete.Background = close;
        }

        private void btnMoveTo_MouseLeave(object sender, MouseEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Normal");
            btnMoveTo.Background = close;
        }

        private void btnMoveTo_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Down");
            btnMoveTo.Background = close;
        }

        private void btnMoveTo_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Normal");
            btnMoveTo.Background = close;
        }

        private void btnMoveTo_MouseMove(object sender, MouseEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("Button_Rover");
            btnMoveTo.Background = close;
        }

        private void btnFaceLogin_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewMode == Mode.FaceLogin)
            {
                ImageBrush faceLogin = new ImageBrush();
                faceLogin.ImageSource = (ImageSource)FindResource("LongButton_Rover");
                btnFaceLogin.Background = faceLogin;
            }
            else
            {
                ImageBrush close = new ImageBrush();
                close.ImageSource = (ImageSource)this.FindResource("LongButton_Normal");
                btnFaceLogin.Background = close;
            }
        }

        private void btnFaceLogin_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("LongButton_Down");
            btnFaceLogin.Background = close;
        }

        private void btnFaceLogin_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ViewMode == Mode.FaceLogin)
            {
                ImageBrush faceLogin = new ImageBrush();
                faceLogin.ImageSource = (ImageSource)FindResource("LongButton_Rover");
                btnFaceLogin.Background = faceLogin;
            }
            else
            {
                ImageBrush close = new ImageBrush();
                close.ImageSource = (ImageSource)FindResource("LongButton_Normal");
                btnFaceLogin.Background = close;
            }
        }

        private void btnFaceLogin_MouseMove(object sender, MouseEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("LongButton_Rover");
            btnFaceLogin.Background = close;
        }

        private void btnIgnore_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewMode == Mode.Ignore)
            {
                ImageBrush ignore = new ImageBrush();
                ignore.ImageSource = (ImageSource)FindResource("LongButton_Rover");
                btnIgnore.Background = ignore;
            }
            else
            {
                ImageBrush close = new ImageBrush();
                close.ImageSource = (ImageSource)this.FindResource("LongButton_Normal");
                btnIgnore.Background = close;
            }
        }

        private void btnIgnore_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("LongButton_Down");
            btnIgnore.Background = close;
        }

        private void btnIgnore_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ViewMode == Mode.Ignore)
            {
                ImageBrush ignore = new ImageBrush();
                ignore.ImageSource = (ImageSource)FindResource("LongButton_Rover");
                btnIgnore.Background = ignore;
            }
            else
            {
                ImageBrush close = new ImageBrush();
                close.ImageSource = (ImageSource)this.FindResource("LongButton_Normal");
                btnIgnore.Background = close;
            }
        }

        private void btnIgnore_MouseMove(object sender, MouseEventArgs e)
        {
            ImageBrush close = new ImageBrush();
            close.ImageSource = (ImageSource)this.FindResource("LongButton_Rover");
            btnIgnore.Background = close;
        }
        #endregion
#endregion
        private void ResetSizeWithDPI(double Dpi, bool ToChangeSize)
        {
            if (Dpi != DPI)
            {
                if (ToChangeSize)
                {
                    Width = (600 / Dpi * 96);
                    Height = (500 / Dpi * 96);
                    thisWidth = Width;
                    thisHeight = Height;
                }
                aScaleUI.ScaleX = 96 / Dpi;
                aScaleUI.ScaleY = 96 / Dpi;
                DPI = Dpi;
            }
        }
    }
}
