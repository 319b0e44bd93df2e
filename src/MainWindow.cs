/*
 * Runs a two-stage window that converts video files with the bundled HandBrakeCLI.exe. In stage
 * one the user picks a target device (iPod, iPhone or iPad). In stage two the user collects input
 * files and an output folder, and the convert button encodes the files one at a time. Stages are
 * switched by swapping the margins of the stage1 and stage2 panels rather than by hiding them.
 * During a run the UI thread starts one encoder process per file, a worker thread parses its
 * percent output and passes it to Update through the Dispatcher, and the UI thread keeps pumping
 * events so the stop button can set the shared stopped flag. Most other handlers swap button
 * images on hover and press.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;
using Color = System.Windows.Media.Color;
using MessageBox = System.Windows.MessageBox;
using PixelFormat = System.Windows.Media.PixelFormat;
using WindowsApp=System.Windows.Forms.Application;

namespace Vidyow
{
    public partial class MainWindow : Window
	{
		#region P/Invoke
		/// <summary>
		/// Used with ReleaseCapture by topBar_MouseDown to let the borderless window be dragged by
		/// its top bar.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg,int wParam, int lParam );

		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		public const int WM_NCLBUTTONDOWN=0xA1;
		public const int HT_CAPTION=0x2;
		#endregion

		#region Variables
		/// <summary>
		/// Start-up margins of the two stage panels; putting one panel at mainThick and the other
		/// at secThick decides which stage is on screen.
		/// </summary>
		private Thickness mainThick;
		private Thickness secThick;
		/// <summary>
		/// Device chosen in stage one; it selects the width value passed to the encoder in
		/// convBtn_MouseUp.
		/// </summary>
		private ConvType conv;
		/// <summary>
		/// Progress bar of the file now being encoded; Update writes to it from the Dispatcher
		/// callback.
		/// </summary>
		private ProgressBar currentProgress;
        
		/// <summary>
		/// Set by stopBtn_Click while the conversion loop pumps events; the loop polls it to abort
		/// the run, and Update polls it to clear the displays.
		/// </summary>
		private bool stopped = false;
        /// <summary>
        /// Full output path of the file now being encoded, so a stopped run can delete its partial
        /// output.
        /// </summary>
        private string current = "";
	
		/// <summary>
		/// Resting margins of the image buttons; hover handlers offset from these and leave
		/// handlers restore them exactly.
		/// </summary>
		private Thickness donateBtnThick;
		private Thickness iPodThick;
		private Thickness iPhoneThick;
		private Thickness iPadThick;
		private Thickness convBtnThick;

		private CallBack updateCallBack;
		private Thickness backBtnThick;
		#endregion

	    private enum ConvType
		{
			iPod,
			iPhone,
			iPad
		}
	
		private ObservableCollection<ConvData> convCollection = new ObservableCollection<ConvData>();

		public MainWindow()
		{
		    // Set before InitializeComponent so bindings in the markup resolve against this
		    // window, for example to ConvCollection.
		    DataContext = this;
            InitializeComponent();

            Uri uri = new Uri("PresentationFramework.Aero;V3.0.0.0;31bf3856ad364e35;component\\themes/Aero.NormalColor.xaml", UriKind.Relative);
            // Merges the Aero theme dictionary into the window's resources so standard controls
            // take that look.
            Resources.MergedDictionaries.Add(Application.LoadComponent(uri) as ResourceDictionary);
            
            //Initialise Thickness variables - Needed for manipulation of screen
            mainThick = stage1.Margin;
			secThick = stage2.Margin;
			iPodThick = iPodImg.Margin;
			iPhoneThick = iPhoneImg.Margin;
			iPadThick = iPadImg.Margin;
			convBtnThick = convBtn.Margin;
			donateBtnThick = donateBtn.Margin;
			backBtnThick = backBtn.Margin;

            // Only warns; the window still opens, and a later conversion would fail to start the
            // encoder.
            if (!File.Exists(WindowsApp.StartupPath + "\\HandBrakeCLI.exe")) MessageBox.Show("Missing files. Please re-install the application.");
		}

		#region Stage1

		private void donateBtn_MouseEnter(object sender, MouseEventArgs e)
		{
			donateBtn.Source = new BitmapImage(new Uri("/Designs/donate2.png", UriKind.Relative));
			// Raises the image by one unit (Top - 1, Bottom - 1) as hover feedback; MouseLeave
			// puts back the saved margin.
			donateBtn.Margin = new Thickness(donateBtnThick.Left, donateBtnThick.Top - 1, donateBtnThick.Right, donateBtnThick.Bottom - 1);
		}

		private void donateBtn_MouseLeave(object sender, MouseEventArgs e)
		{
			donateBtn.Source = new BitmapImage(new Uri("/Designs/donate1.png", UriKind.Relative));
			donateBtn.Margin = donateBtnThick;
		}

		private void donateBtn_MouseDown(object sender, MouseButtonEventArgs e)
		{
			donateBtn.Source = new BitmapImage(new Uri("/Designs/donate3.png", UriKind.Relative));
		}

		private void donateBtn_MouseUp(object sender, MouseButtonEventArgs e)
		{
			donateBtn.Source = new BitmapImage(new Uri("/Designs/donate1.png", UriKind.Relative));

            //Inittializing the variables for the "Donate" requests to Paypal
            // ReSharper disable ConvertToConstant.Local
            string myBusiness = "YOUR_PAYPAL_BUSINESS_ID";
            string myItem_name = "Donate%20to%20Vidyow";
            //IL = locale (country) code
            string myLanguajeCode = "IL";
            //coin type: USD
            string myCurrency_code = "USD";


            //Invoking the Paypal webpage containing the payement system
            string PayPalURL = "https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=" +
                        myBusiness + "&lc=" + myLanguajeCode + "&item_name=" + myItem_name + "&currency_code=" +
                        myCurrency_code + "&bn=" + "PP%2dDonationsBF";


            // The URL is opened through the shell, so the default browser shows the donation page.
            Process.Start(PayPalURL);

		}


		private void topBar_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Capture is released first, so the posted non-client button-down with HT_CAPTION
			// makes Windows start an ordinary window move as if the caption were pressed.
			ReleaseCapture();
			SendMessage(new System.Windows.Interop.WindowInteropHelper(this).Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
		}

		private void extImg_MouseEnter(object sender, MouseEventArgs e)
		{
			extImg.Source = new BitmapImage(new Uri("/Designs/exit2.png", UriKind.Relative));
		}

		private void extImg_MouseLeave(object sender, MouseEventArgs e)
		{
			extImg.Source = new BitmapImage(new Uri("/Designs/exit1.png", UriKind.Relative));
		}

		private void extImg_MouseDown(object sender, MouseButtonEventArgs e)
		{
			extImg.Source = new BitmapImage(new Uri("/Designs/exit3.png", UriKind.Relative));
		}

		private void extImg_MouseUp(object sender, MouseButtonEventArgs e)
		{
            // Answering No leaves everything running, including any conversion in progress.
            var result = MessageBox.Show("Are you sure you want to exit?","",MessageBoxButton.YesNo);
		    if (result == MessageBoxResult.No) return;
            extImg.Source = new BitmapImage(new Uri("/Designs/exit2.png", UriKind.Relative));
		    Close();
            //Close process if app still running 
            foreach (Process proc in Process.GetProcessesByName("HandBrakeCLI"))
			{
				proc.Kill();
			}
		}

		private void minImg_MouseEnter(object sender, MouseEventArgs e)
		{
			minImg.Source = new BitmapImage(new Uri("/Designs/minim2.png", UriKind.Relative));
		}

		private void minImg_MouseLeave(object sender, MouseEventArgs e)
		{
			minImg.Source = new BitmapImage(new Uri("/Designs/minim1.png", UriKind.Relative));
		}

		private void minImg_MouseDown(object sender, MouseButtonEventArgs e)
		{
			minImg.Source = new BitmapImage(new Uri("/Designs/minim3.png", UriKind.Relative));
		}

		private void minImg_MouseUp(object sender, MouseButtonEventArgs e)
		{
			minImg.Source = new BitmapImage(new Uri("/Designs/minim2.png", UriKind.Relative));
			WindowState = WindowState.Minimized;
		}

		private void iPodImg_MouseEnter(object sender, MouseEventArgs e)
		{
			iPodImg.Source = new BitmapImage(new Uri("/Designs/ipod2.png", UriKind.Relative));
			iPodImg.Margin = new Thickness(iPodThick.Left, iPodThick.Top - 1, iPodThick.Right, iPodThick.Bottom - 1);
		}

		private void iPodImg_MouseLeave(object sender, MouseEventArgs e)
		{
			iPodImg.Source = new BitmapImage(new Uri("/Designs/ipod1.png", UriKind.Relative));
			iPodImg.Margin = iPodThick;
		}

		private void iPodImg_MouseDown(object sender, MouseButtonEventArgs e)
		{
			iPodImg.Source = new BitmapImage(new Uri("/Designs/ipod3.png", UriKind.Relative));
		}

		private void iPodImg_MouseUp(object sender, MouseButtonEventArgs e)
		{
			iPodImg.Source = new BitmapImage(new Uri("/Designs/ipod2.png", UriKind.Relative));
			// The device is stored before the stage changes; convBtn_MouseUp reads it later to
			// build the arguments.
			conv = ConvType.iPod;
			LoadStage2();
		}

		private void iPhoneImg_MouseEnter(object sender, MouseEventArgs e)
		{
			iPhoneImg.Source = new BitmapImage(new Uri("/Designs/iphone2.png", UriKind.Relative));
			iPhoneImg.Margin = new Thickness(iPhoneThick.Left, iPhoneThick.Top - 1, iPhoneThick.Right, iPhoneThick.Bottom - 1);
		}

		private void iPhoneImg_MouseLeave(object sender, MouseEventArgs e)
		{
			iPhoneImg.Source = new BitmapImage(new Uri("/Designs/iphone1.png", UriKind.Relative));
			iPhoneImg.Margin = iPhoneThick;
		}

		private void iPhoneImg_MouseDown(object sender, MouseButtonEventArgs e)
		{
			iPhoneImg.Source = new BitmapImage(new Uri("/Designs/iphone3.png", UriKind.Relative));
		}

		private void iPhoneImg_MouseUp(object sender, MouseButtonEventArgs e)
		{
			iPhoneImg.Source = new BitmapImage(new Uri("/Designs/iphone2.png", UriKind.Relative));
			conv = ConvType.iPhone;
			LoadStage2();
		}

		private void iPadImg_MouseEnter(object sender, MouseEventArgs e)
		{
			iPadImg.Source = new BitmapImage(new Uri("/Designs/ipad2.png", UriKind.Relative));
			iPadImg.Margin = new Thickness(iPadThick.Left, iPadThick.Top - 1, iPadThick.Right, iPadThick.Bottom - 1);
		}

		private void iPadImg_MouseLeave(object sender, MouseEventArgs e)
		{
			iPadImg.Source = new BitmapImage(new Uri("/Designs/ipad1.png", UriKind.Relative));
			iPadImg.Margin = iPadThick;
		}

		private void iPadImg_MouseDown(object sender, MouseButtonEventArgs e)
		{
			iPadImg.Source = new BitmapImage(new Uri("/Designs/ipad3.png", UriKind.Relative));
		}

		private void iPadImg_MouseUp(object sender, MouseButtonEventArgs e)
		{
			iPadImg.Source = new BitmapImage(new Uri("/Designs/ipad2.png", UriKind.Relative));
			conv = ConvType.iPad;
			LoadStage2();
		}

		/// <summary>
		/// Swaps the panels' margins so stage two sits where stage one was, and defaults the output
		/// folder to the user's desktop.
		/// </summary>
		private void LoadStage2()
		{
			stage1.Margin = secThick;
			stage2.Margin = mainThick;
			donateBtn.Visibility = Visibility.Hidden;
			outputTxt.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		}
		#endregion

		#region Stage2
		private void convBtn_MouseEnter(object sender, MouseEventArgs e)
		{
			convBtn.Source = new BitmapImage(new Uri("/Designs/CnvrtBtnn2.png", UriKind.Relative));
			convBtn.Margin = new Thickness(convBtnThick.Left, convBtnThick.Top - 1, convBtnThick.Right, convBtnThick.Bottom - 1);
		}

		private void convBtn_MouseLeave(object sender, MouseEventArgs e)
		{
			convBtn.Source = new BitmapImage(new Uri("/Designs/CnvrtBtnn1.png", UriKind.Relative));
			convBtn.Margin = convBtnThick;
		}

		private void convBtn_MouseDown(object sender, MouseButtonEventArgs e)
		{
			convBtn.Source = new BitmapImage(new Uri("/Designs/CnvrtBtnn3.png", UriKind.Relative));
		}

		private void convBtn_MouseUp(object sender, MouseButtonEventArgs e)
		{
			// Rejects empty or very short paths: "C:" (2 characters) is refused, while "C:\" (3)
			// is accepted.
			if (outputTxt.Text.Length < 3)
			{
				MessageBox.Show("Please select an output folder.");
				return;
			}

			if (convCollection.Count <= 0)
			{
				MessageBox.Show("Please select at least one file to convert.");
				return;
			}
            
			stopped = false;
			convBtn.Source = new BitmapImage(new Uri("/Designs/CnvrtBtnn2.png", UriKind.Relative));
			DisableLayout();

			// Files are encoded one at a time: the next process starts only after the reader
			// thread for the current one has ended.
			for (int i = 0; i < convCollection.Count; i++)
			{
				var s = new Process();
				s.StartInfo.FileName = WindowsApp.StartupPath + "\\HandBrakeCLI.exe";
				var fileInfo = new FileInfo(convCollection[i].FilePath);
				
				// Strips only the last extension, so "clip.avi" becomes "clip.m4v", "a.b.mkv"
				// becomes "a.b.m4v", and a name with no dot just gets ".m4v" appended.
				var dotPos = fileInfo.Name.LastIndexOf('.');
				var inputNameNoType = dotPos < 0 ? fileInfo.Name : fileInfo.Name.Substring(0,dotPos);
				var newName = inputNameNoType + ".m4v";

			    string inputOutputParams=string.Format("-i \"{0}\" -o \"{1}\"  ", convCollection[i].FilePath, outputTxt.Text + "\\" + newName);
			    // The {0} placeholder is the value of the -X option: 1024 for iPad and 960 for
			    // iPod and iPhone.
			    const string standarBrakeParams="-e x264 -q 20.0 -r 29.97 --pfr  -a 1 -E faac -B 160 -6 dpl2 -R Auto -D 0.0 -f mp4 -4 -X {0} --loose-anamorphic -m";
                string options = "";
                switch (conv)
				{
					case ConvType.iPad:
						{
                            var iPadParams = String.Format(standarBrakeParams, "1024");
					        options = inputOutputParams + iPadParams;
                            break;
						}
					case ConvType.iPod:
					case ConvType.iPhone:
						{
						    var iPhonePodParams = string.Format(standarBrakeParams,"960");
                            options = inputOutputParams + iPhonePodParams;
                            break;
						}
				}

                // Recorded before starting, so a stop can delete this file even if it is only
                // partly written.
                current = outputTxt.Text + @"\" + newName;

				s.StartInfo.Arguments = options;
				s.StartInfo.CreateNoWindow = true;
				s.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				s.StartInfo.UseShellExecute = false;
				// Standard output is redirected so the reader thread can parse progress lines;
				// shell execute must be off for redirection.
				s.StartInfo.RedirectStandardOutput = true;
				s.Start();

				currentProgress = convCollection[i].ProgressBar;

				TextReader srOut = s.StandardOutput;
				// The reader thread ends when the process exits or when a parsed percent reaches
				// 100; the UI loop below waits on exactly that.
				Thread t = new Thread(() =>
				{
					while (!s.HasExited)
					{
						WindowsApp.DoEvents();
						String output = srOut.ReadLine();
						if (output != null && output.Contains("%"))
						{
							try
							{
								int indexOfPercent = output.IndexOf("%", StringComparison.Ordinal);
							    int indexOfComma = output.IndexOf(",", StringComparison.Ordinal);
								// Takes the text strictly between the first comma and the first
								// percent sign. For "x, 45.67 %" the comma is at 1 and the sign at
								// 9, so Substring(2, 7) gives " 45.67 ", which parses to 45.67 and
								// is truncated to 45. With no comma, the count starts from index
								// 0.
								String percentText = output.Substring((indexOfComma + 1), (indexOfPercent - 1 - indexOfComma));
								var exactPercent = double.Parse(percentText);
								int percent = (int)exactPercent;
								updateCallBack = Update;
								// Passes the file index i so Update can compute the total progress
								// on the UI thread.
								Dispatcher.Invoke(updateCallBack, new object[] { percent, output, i });

                                if (percent==100)
                                {
                                    return;
                                }
							}
                            catch
							{
							    //Do Nothing
							}
						}
						WindowsApp.DoEvents();
					}
				});
				t.Start();

				// Busy-waits on the UI thread but keeps pumping messages, so stopBtn_Click can run
				// and set stopped while the encoder works.
				while (t.IsAlive)
				{
					if (stopped == true)
					{
						// On stop, the reader thread is aborted and the encoder is killed. After a
						// short pause the partial output is deleted, and the method returns, so
						// the remaining files are skipped.
						t.Abort();
						EnableLayout();
						stopped = false;
						s.Kill();
						// Gives the killed process time to exit before the output file is deleted.
						Thread.Sleep(300);
                        if(File.Exists(current))
                        {
                            File.Delete(current);
                        }
						s.Dispose();

						return;
					}
					WindowsApp.DoEvents();
					Thread.Sleep(3);
				}
				s.Dispose();
			}
			EnableLayout();
		}

		private void stopBtn_Click(object sender, RoutedEventArgs e)
		{
            var result = MessageBox.Show("Are you sure you want to stop?", "", MessageBoxButton.YesNo);
		    if (result == MessageBoxResult.No) return;
            // Resets every file's bar and the total bar right away; the conversion loop does the
            // rest of the stop work when it next checks the flag.
            for (int i = 0; i < convCollection.Count; i++)
					{
						convCollection[i].ProgressBar.Value = 0;
					}
			progressBar.Value = 0;
			stopped = true;
		}

		private delegate void CallBack(int percent, string status, int i);

		/// <summary>
		/// Runs on the UI thread through Dispatcher.Invoke. Total progress gives each file an equal
		/// share: with 3 files and file index 1 at 50%, (100 + 50) / 3 = 50 in integer division.
		/// </summary>
		private void Update(int percent, string status, int i)
		{
			currentProgress.Value = percent;
			progressBar.Value = ((i * 100) + percent) / convCollection.Count;
			progLabel.Content = "Current Progress: " + currentProgress.Value + "%, Total Progress: " + progressBar.Value + "%";
			// A late update that arrives after a stop is wiped so the bars stay at zero.
			if (stopped == true)
			{
				currentProgress.Value = 0;
				progressBar.Value = 0;
				progLabel.Content = "";
			}
		}

		private void backBtn_MouseEnter(object sender, MouseEventArgs e)
		{
			backBtn.Source = new BitmapImage(new Uri("/Designs/back2.png", UriKind.Relative));
			backBtn.Margin = new Thickness(backBtnThick.Left, backBtnThick.Top - 1, backBtnThick.Right, backBtnThick.Bottom - 1);
		}

		private void backBtn_MouseLeave(object sender, MouseEventArgs e)
		{
			backBtn.Source = new BitmapImage(new Uri("/Designs/back1.png", UriKind.Relative));
			backBtn.Margin = backBtnThick;
		}

		private void backBtn_MouseUp(object sender, MouseButtonEventArgs e)
		{
			LoadStage1();
		}

		private void addBtn_MouseEnter(object sender, MouseEventArgs e)
		{
			addBtn.Source = new BitmapImage(new Uri("/Designs/plus2.png", UriKind.Relative));
		}

		private void addBtn_MouseLeave(object sender, MouseEventArgs e)
		{
			addBtn.Source = new BitmapImage(new Uri("/Designs/plus1.png", UriKind.Relative));
		}

		private void addBtn_MouseUp(object sender, MouseButtonEventArgs e)
		{
			var openFileDialog1 = new System.Windows.Forms.OpenFileDialog {Title = "Please select the files to Convert", Multiselect = true};
		    openFileDialog1.ShowDialog();
			// FileNames is empty when the dialog is cancelled, so nothing is added then.
			var paths=openFileDialog1.FileNames;
		    foreach (var path in paths)
            {
                AddItem(path);
            }
		}

		private void remBtn_MouseEnter(object sender, MouseEventArgs e)
		{
			remBtn.Source = new BitmapImage(new Uri("/Designs/minus2.png", UriKind.Relative));
		}

		private void remBtn_MouseLeave(object sender, MouseEventArgs e)
		{
			remBtn.Source = new BitmapImage(new Uri("/Designs/minus1.png", UriKind.Relative));
		}

		private void remBtn_MouseUp(object sender, MouseButtonEventArgs e)
		{
			var items = filesLst.SelectedItems;
			// The selection is copied to an array first, because removing items from the
			// collection changes SelectedItems while it would be looped over.
			var toRemove = new ConvData[items.Count];

			items.CopyTo(toRemove, 0);

			foreach (var convData in toRemove)
			{
				convCollection.Remove(convData);
			}
		}

		private void brwsBtn_Click(object sender, RoutedEventArgs e)
		{
			// Shows the Folder Browser Dialog.
			var folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			System.Windows.Forms.DialogResult result = folderBrowserDialog1.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK)
			{
				outputTxt.Text = folderBrowserDialog1.SelectedPath;
				outputTxt.Focus();
			}
		}

		/// <summary>
		/// Reverses LoadStage2 by swapping the panel margins back and showing the donate button
		/// again; the file list and output folder are kept.
		/// </summary>
		private void LoadStage1()
		{
			stage2.Margin = secThick;
			stage1.Margin = mainThick;
			donateBtn.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// Locks the inputs that could change the file list, folder or stage during a run, leaving
		/// only the stop button usable.
		/// </summary>
		private void DisableLayout()
		{
			outputTxt.IsEnabled = false;
			convBtn.IsEnabled = false;
			brwsBtn.IsEnabled = false;
			addBtn.IsEnabled = false;
			remBtn.IsEnabled = false;
			backBtn.IsEnabled = false;
			filesLst.IsEnabled = false;
			stopBtn.Visibility = Visibility.Visible;
		}

		private void EnableLayout()
		{
			outputTxt.IsEnabled = true;
			convBtn.IsEnabled = true;
			brwsBtn.IsEnabled = true;
			addBtn.IsEnabled = true;
			remBtn.IsEnabled = true;
			backBtn.IsEnabled = true;
			filesLst.IsEnabled = true;
			stopBtn.Visibility = Visibility.Hidden;
			progLabel.Content = "";
		}

		/// <summary>
		/// Each file gets its own ProgressBar, which the conversion loop later uses as
		/// currentProgress for that file.
		/// </summary>
		private ProgressBar AddItem(string file)
		{
			var fileInfo = new FileInfo(file);

			var progrssBar = new ProgressBar();
			convCollection.Add(new ConvData()
			{
				FilePath = file,
				FileName = fileInfo.Name,
				FileType = fileInfo.Extension,
				ProgressBar = progrssBar
			});
			return progrssBar;
		}

	    /// <summary>
	    /// One row of the file list: the full path is used for encoding, and the name and extension
	    /// are kept for display.
	    /// </summary>
	    public class ConvData
		{
			public string FilePath { get; set; }
			public string FileName { get; set; }
			public string FileType { get; set; }
			public ProgressBar ProgressBar { get; set; }
		}

	    /// <summary>
	    /// Public so that bindings against the window, whose DataContext is itself, can reach the
	    /// file list.
	    /// </summary>
	    public ObservableCollection<ConvData> ConvCollection
	    {
		    get { return convCollection; }
	    }


		private void linkLbl_MouseUp(object sender, MouseButtonEventArgs e)
		{
			Process.Start("http://www.video-converter.example/");
		}

		#endregion
	}
}
