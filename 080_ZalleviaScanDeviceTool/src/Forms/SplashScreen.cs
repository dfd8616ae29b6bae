using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Zallevia.Scan.DeviceTool.Forms
{
  /// <summary>
  ///   Provides a form for the splash screen with no borders that fades in when shown.
  /// </summary>
  public class SplashScreen
  {
    #region SplashForm Definition

    /// <summary>
    /// Private class used to hold an instance of a splash form and display it.
    /// </summary>
    private class SplashForm : Form
    {
      private delegate void UpdateDisplayDelegate();

      /// <summary>
      /// Alpha applied to the whole image, raised in steps of 15 from 0; 17 steps reach exactly
      /// 255, which ends the fade.
      /// </summary>
      private byte transparency;
      private readonly Bitmap splashImage;
      private System.Threading.Timer splashTimer;
      private readonly int fadeInTime;
      private readonly IContainer components = null;

      /// <summary>
      /// Constructor - takes in a background bitmap and fade in time
      /// </summary>
      /// <param name="splashImage"> Background image of the form </param>
      /// <param name="fadeInTime"> Time taken to fade in </param>
      public SplashForm(Bitmap splashImage, int fadeInTime)
      {
        InitializeComponent();

        // Set the windows size to the size of the source image
        ClientSize = new Size(splashImage.Width, splashImage.Height);

        this.splashImage = splashImage;
        this.fadeInTime  = fadeInTime;
      }

      /// <summary>
      /// Constructor - takes in a background bitmap and fade in time
      /// </summary>
      /// <param name="splashImage"> Background image of the form </param>
      /// <param name="fadeInTime"> Time taken to fade in </param>
      /// <param name="location"> Where should the form be centered on</param>
      public SplashForm(Bitmap splashImage, int fadeInTime, Point location)
      {
        InitializeComponent();

        // Set the windows size to the size of the source image
        ClientSize = new Size(splashImage.Width, splashImage.Height);

        StartPosition = FormStartPosition.Manual;
        // Subtracts half the window size so that the given point becomes the centre, not the
        // top-left corner.
        Location      = new Point(location.X - (Width / 2), location.Y - (Height / 2));
        this.splashImage = splashImage;
        this.fadeInTime  = fadeInTime;
      }

      /// <summary>
      /// Starts the fade timer once the window handle exists, because BeginInvoke from the timer
      /// thread needs a handle. The base method is not called here.
      /// </summary>
      protected override void OnHandleCreated(EventArgs e)
      {
        // Get the window ready for fade in
        int period = Math.Max(1, fadeInTime / 17);
        // Splits the fade time into 17 ticks to match the 17 alpha steps: 850 ms gives a period of
        // 50 ms. The timer callbacks run on a thread-pool thread.
        splashTimer = new System.Threading.Timer(TimerTick, null, 0, period);
      }

      protected override void Dispose(bool disposing)
      {
        if (disposing && (components != null))
        {
          components.Dispose();
        }
        if (disposing && splashTimer != null)
        {
          splashTimer.Dispose();
        }
        base.Dispose(disposing);
      }

      private void TimerTick(object state)
      {
        // Exact comparison holds only because 255 is a multiple of 15; a different step would skip
        // 255 and the byte would wrap around.
        if (transparency != 255)
        {
          transparency += 15;

          // This is on a different thread, must call form in thread safe manner
          try
          {
            BeginInvoke(new UpdateDisplayDelegate(UpdateFormDisplay));
          }
          catch (InvalidOperationException)
          {
            // The form has already been closed; its timer is disposed with it.
          }
        }
        else
        {
          splashTimer.Dispose();
        }
      }

      protected override CreateParams CreateParams
      {
        get
        {
          // Add the layered extended style (WS_EX_LAYERED) to this window 
          var baseParams = base.CreateParams;
          // A layered window is needed for UpdateLayeredWindow to draw the per-pixel alpha image.
          baseParams.ExStyle |= 0x00080000;
          return baseParams;
        }
      }

      private void UpdateFormDisplay()
      {
        // Get dc for this window
        IntPtr screenDC = APIWrapper.GetDC(IntPtr.Zero);
        IntPtr memDC    = APIWrapper.CreateCompatibleDC(screenDC);

        try
        {
          using (var bmp = new Bitmap(splashImage))
          {
            // The background colour has alpha 0, so transparent pixels in the image stay
            // transparent.
            var hBmp      = bmp.GetHbitmap(Color.FromArgb(0));
            var hOldHBmp  = APIWrapper.SelectObject(memDC, hBmp);
            var size      = bmp.Size;
            var pointSrc  = new Point(0, 0);
            var pointDst  = new Point(this.Left, this.Top);
            var blendFunc = new APIWrapper.BLENDFUNCTION
            {
              BlendOp             = APIWrapper.AC_SRC_OVER,
              BlendFlags          = 0,
              SourceConstantAlpha = this.transparency,
              AlphaFormat         = APIWrapper.AC_SRC_ALPHA
            };

            // Update the display of window 
            APIWrapper.UpdateLayeredWindow(Handle, screenDC, ref pointDst, ref size, memDC, ref pointSrc, 0,
                                           ref blendFunc, APIWrapper.ULW_ALPHA);

            bmp.Dispose();
            APIWrapper.ReleaseDC(IntPtr.Zero, screenDC);

            if (hBmp != IntPtr.Zero)
            {
              // The old bitmap must be selected back into the memory DC before the new one is
              // deleted, since GDI cannot delete a bitmap that is still selected.
              APIWrapper.SelectObject(memDC, hOldHBmp);
              APIWrapper.DeleteObject(hBmp);
            }
            APIWrapper.DeleteDC(memDC);
          }
        }
        catch (Exception ex)
        {
          Debug.WriteLine(ex.Message);
        }
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
        this.SuspendLayout();
        // 
        // SplashForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode       = AutoScaleMode.Font;
        this.ClientSize          = new Size(323, 197);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name            = "SplashForm";
        this.ShowInTaskbar   = false;
        this.StartPosition   = FormStartPosition.CenterScreen;
        this.ResumeLayout(false);
      }
      #endregion
    }
    #endregion

    #region Private Variables
    private readonly Thread worker;
    private readonly Bitmap splashImage;
    private SplashForm splashForm;
    private readonly int fadeInTime;
    private readonly Point location;
    private readonly object sync = new object();
    private bool stopRequested;
    #endregion

    #region Constructors

    /// <summary>
    /// Public interface constructor - takes in the image to show and the time to fade the
    /// window in.  Builds up the window, but doesn't show anything yet
    /// </summary>
    /// <param name="splashImage"> Background image of the form </param>
    /// <param name="fadeInTime"> Fade in time in here </param>
    public SplashScreen(Bitmap splashImage, int fadeInTime)
    {
      this.splashImage = splashImage;
      this.fadeInTime  = fadeInTime;
      // Build up the split thread
      worker = new Thread(SplashThread1) { IsBackground = true, Name = "SplashForm Thread"};
    }

    /// <summary>
    /// Public interface constructor - takes in the image to show and the time to fade the
    /// window in.  Builds up the window, but doesn't show anything yet
    /// </summary>
    /// <param name="splashImage"> Background image of the form </param>
    /// <param name="fadeInTime"> Fade in time in here </param>
    /// <param name="location">This parameter is the center position of the splash window.</param>
    public SplashScreen(Bitmap splashImage, int fadeInTime, Point location)
    {
      this.splashImage        = splashImage;
      this.fadeInTime         = fadeInTime;
      this.location           = location;
      // Build up the split thread
      worker = new Thread(SplashThread2) { IsBackground = true, Name = "SplashForm Thread" };
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Interface method - tells the window to start.  Returns immediately
    /// </summary>
    public void StartSplash()
    {
      worker.Start();
    }

    /// <summary>
    /// Interface method - tells the window to stop.
    /// </summary>
    public void StopSplash()
    {
      // Closing has to run on the splash thread. If the form is not ready yet, the request is
      // recorded and the splash thread closes the form itself.
      lock (sync)
      {
        stopRequested = true;
        if (splashForm != null)
        {
          splashForm.BeginInvoke(new CloseSplashFormDelegate(CloseSplashForm));
        }
      }
    }

    private delegate void CloseSplashFormDelegate();


    // Entry point for the split window thread 
    private void SplashThread1()
    {
      // Create the form and run it 
      RunSplashForm(new SplashForm(splashImage, fadeInTime));
    }
    // Entry point for the split window thread 
    private void SplashThread2()
    {
      // Create the form and run it 
      RunSplashForm(new SplashForm(splashImage, fadeInTime, location));
    }

    // Creates the handle, publishes the form and runs it unless a stop was already requested
    private void RunSplashForm(SplashForm form)
    {
      IntPtr handle = form.Handle;
      lock (sync)
      {
        splashForm = form;
        if (stopRequested)
        {
          form.Dispose();
          return;
        }
      }
      Application.Run(form);
    }

    private void CloseSplashForm()
    {
      splashForm.Close();
    }

    #endregion

    #region API Wrapper

    /// <summary>
    /// Windows APIs encapsulated in a class
    /// </summary>
    private class APIWrapper
    {
      #region API Definition/Stuct

      /// <summary>
      /// BLENDFUNC - controls blending by specifying the blending functions for source
      /// and destination bitmaps.
      /// See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/gdi/bitmaps_08mp.asp
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack = 1)]
      public struct BLENDFUNCTION
      {
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
      }

      // BLENDFUNC.AlphaFormat
      public const byte AC_SRC_OVER   = 0x00;
      public const byte AC_SRC_ALPHA = 0x01;

      // UpdateLayeredWindow.dwFlags
      public const int ULW_ALPHA = 0x00000002;

      [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
      public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst,
                                                    ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc,
                                                    Int32 crKey, ref BLENDFUNCTION pblend, Int32 dwFlags);

      [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
      public static extern IntPtr GetDC(IntPtr hWnd);

      [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
      public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

      [DllImport("user32.dll", ExactSpelling = true)]
      public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

      [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
      public static extern bool DeleteDC(IntPtr hdc);

      [DllImport("gdi32.dll", ExactSpelling = true)]
      public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

      [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
      public static extern bool DeleteObject(IntPtr hObject);

      #endregion
    }
    #endregion
  }
}
