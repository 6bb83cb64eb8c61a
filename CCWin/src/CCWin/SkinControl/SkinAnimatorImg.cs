/*
 * Animates a multi-frame image strip inside a panel by showing one frame at a time. The strip is
 * cut into FrameNumber equal slices, across its width by default or down its height when YAxis is
 * set. Two timers drive the cycle. startTimer waits StartTime ms and then starts frameTimer, which
 * advances currentFrame each FrameRate ms. After the last frame it wraps to 0, stops, and re-arms
 * startTimer if AnimatorStart is still on. OnPaint copies the slice at currentFrame into an
 * off-screen buffer, stretching it if asked, and draws that buffer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace CCWin.SkinControl
{
    public class SkinAnimatorImg : Panel {
        public SkinAnimatorImg()
        {
            // This must run first, because FrameRate, StartTime and AnimatorStart all read
            // frameTimer and startTimer, which are created here.
            InitializeComponent();
            Init();
        }
        public void Init()
        {
            // UserPaint together with AllPaintingInWmPaint sends all drawing through OnPaint, and
            // SupportsTransparentBackColor permits a transparent BackColor.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }
        bool stretch;
        /// <summary>
        /// 是否将帧图像拉伸绘制。
        /// </summary>
        [Category("Skin"), Description("是否将帧图像拉伸绘制。"), DefaultValue(false)]
        public bool Stretch
        {
            get { return stretch; }
            set
            {
                stretch = value;
                Invalidate();     
            }
        }
        int currentFrame;
        /// <summary>
        /// 当前帧。
        /// </summary>
        [Category("Skin"), Description("当前帧。"), DefaultValue(true)]
        public int OneFrame
        {
            // This exposes the 0-based index as 1-based, so a currentFrame of 0 reads as 1.
            get { return currentFrame + 1; }
            set
            {
                // Clamps to a 0-based index. With FrameNumber 4: setting 9 stores 3, and setting 0
                // stores 0.
                currentFrame = value > FrameNumber ? FrameNumber - 1 : value < 1 ? 0 : value - 1;
                Invalidate();             
            }

        }
        private bool animatorStart = true;
        /// <summary>
        /// 是否开启动画效果。
        /// </summary>
        [Category("Skin"), Description("是否开启动画效果。"), DefaultValue(true)]
        public bool AnimatorStart
        {
            get { return animatorStart; }
            set
            {
                // Turning this on only re-arms startTimer, so frames resume after one StartTime
                // wait. Turning it off halts both timers and shows the first frame.
                startTimer.Enabled = animatorStart = value;
                if (!value) { frameTimer.Enabled = false; currentFrame = 0; Invalidate(); }
            }
        }

        int frameNumber = 4;
        /// <summary>
        /// 帧数。
        /// </summary>
        [Category("Skin"), Description("帧数。"),DefaultValue(4)]
        public int FrameNumber
        {
            get { return frameNumber; }
            set
            {
                // Values below 1 become 1, so the divisions in OnPaint never divide by zero.
                frameNumber = value < 1 ? 1 : value;
               Invalidate();
            }
        }

        bool yAxis;
        /// <summary>
        /// 是否为Y轴切割。
        /// </summary>
        [Category("Skin"), Description("是否为Y轴切割。"), DefaultValue(false)]
        public bool YAxis
        {
            get { return yAxis; }
            set
            {
                yAxis = value;
                Invalidate();
            }

        }
        Image image;
        [Category("Skin"), Description("多帧图像。")]
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Invalidate();
            }

        }
        /// <summary>
        /// 帧速率(毫秒)。
        /// </summary>
        [Category("Skin"), Description("帧速率(毫秒)。"), DefaultValue(100)]
        public int FrameRate
        {
            // This is the delay between successive frames within one run.
            get { return this.frameTimer.Interval; }
            set { this.frameTimer.Interval = value; }
        }
        /// <summary>
        /// 动画结束后再执行的时间(毫秒).
        /// </summary>
        [Category("Skin"), Description("动画结束后再执行的时间(毫秒)。"), DefaultValue(100)]
        public int StartTime
        {
            // This is the wait before the first run and between runs.
            get { return this.startTimer.Interval; }
            set { this.startTimer.Interval = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g=e.Graphics;
            Bitmap myImage;
            if (this.Image != null)
                myImage = (Bitmap)this.Image;
            else
                return;
            // A 400×50 strip with 4 frames gives 100×50 frames. Pixels left over by the integer
            // division are never drawn.
            int frameWidth = YAxis ? myImage.Width : myImage.Width / FrameNumber;
            int frameHeight = YAxis ? myImage.Height / FrameNumber : myImage.Height;
            // With Stretch on, the buffer takes the control's size so the frame can fill it.
            int bufferWidth = Stretch ? this.Width : frameWidth;
            int bufferHeight = Stretch ? this.Height : frameHeight;
            // A fresh buffer is built on every paint, which is why both it and its Graphics are
            // disposed at the end.
            Bitmap backgroundImage = new Bitmap(bufferWidth,bufferHeight);
            Graphics backGroundG = Graphics.FromImage(backgroundImage);
            backGroundG.InterpolationMode = InterpolationMode.High;
            backGroundG.SmoothingMode = SmoothingMode.HighQuality;
            backGroundG.Clear(Color.Transparent);
            // With a 400-wide strip of 4 frames, frame 2 starts at X 200.
            int srcX = YAxis ? 0 : currentFrame * frameWidth;
            int srcY = YAxis ? currentFrame * frameHeight : 0;
            backGroundG.DrawImage(myImage, new Rectangle(0, 0, bufferWidth, bufferHeight), new Rectangle(srcX, srcY, frameWidth, frameHeight), GraphicsUnit.Pixel);
            // The buffer is drawn at the top-left. Without Stretch it keeps the frame's own size
            // and does not fill the control.
            g.DrawImage(backgroundImage, 0,0);
            backGroundG.Dispose();//释放掉 backGroundG
            backgroundImage.Dispose();
        }
        private void FrameTimer_Tick(object sender, EventArgs e)
        {
            // startTimer stays stopped while a run is in progress, so it cannot restart frameTimer
            // partway through.
            startTimer.Stop();
            currentFrame++;
            // With FrameNumber 4, ticks move the frame 0→1→2→3, and the fourth tick wraps to 0 and
            // ends the run.
            if (currentFrame >= FrameNumber)
            {
                currentFrame = 0;
                this.frameTimer.Stop();
                if (AnimatorStart)
                {
                    this.startTimer.Start();
                }
            }
            Invalidate();
        }
        private System.Windows.Forms.Timer frameTimer;
        private System.Windows.Forms.Timer startTimer;
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.frameTimer = new System.Windows.Forms.Timer(this.components);
            this.startTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.frameTimer.Tick += new System.EventHandler(this.FrameTimer_Tick);
            this.startTimer.Enabled = true;
            this.startTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            this.ResumeLayout(false);
        }

        private void StartTimer_Tick(object sender, EventArgs e)
        {
            // The first frame change comes one FrameRate interval after this call.
            frameTimer.Start();
        }
        protected override void Dispose(bool disposing)
        {
            // components owns both timers, so disposing it also releases them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
