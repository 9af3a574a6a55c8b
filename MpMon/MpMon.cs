/*
 * Shows one ratio, a numerator over a denominator, as a borderless gauge of ten bar segments with
 * a percentage readout. On Load an XML file is deserialized into MpMonConfig and each target is
 * checked by ParseTargetValue. The window is then sized and clipped to a rounded region, and a
 * timer is started. Each check reads both targets, either as fixed numbers or as a WMI property,
 * and turns their ratio into a clamped percentage. It also tracks the lowest and highest
 * percentage and invalidates the form. OnPaint draws from the fields that Load and
 * CheckTargetValue set, while mouse handlers drag the window, switch opacity on hover and fill the
 * context menu's position label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;

using MpMon.Properties;

namespace MpMon
{
    public class MpMonForm : Form
    {
        /// <summary>
        /// Ticks on the UI thread; its Tick handler is attached in MpMonForm_Load, so no periodic
        /// checks run before the configuration is loaded.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Last computed ratio in percent, clamped: 0 to 100 for in-range values, -1 below range,
        /// 101 above it, and null when either value could not be read or the division gave NaN or
        /// infinity; OnPaint shows -1 as "UF", 101 as "OF" and null as "NA".
        /// </summary>
        private int? percentage = null; 
        /// <summary>
        /// This and the next field hold the lowest and highest percentage seen since start, with
        /// the same -1/101 clamping; they are never reset, stay unchanged while readings are null,
        /// and place the markers above and below the bar.
        /// </summary>
        private int? maxPercentage = null;
        private int? minPercentage = null;

        /// <summary>
        /// Fonts are created once and reused by every paint and by the title measurement in
        /// MpMonForm_Load.
        /// </summary>
        private Font titleFont = new System.Drawing.Font("MS UI Gothic", 9);
        private Font digitFont = new Font("Tahoma", 8);
        private Font reverseFont = new Font("Tahoma", 7);

        private const int scaleWidth = 2;
        private const int scaleHeight = 10;
        private const int scaleGap = 1;

        /// <summary>
        /// Left edge of the first bar segment; segment i starts at i * 21 + leftMargin, giving 20
        /// px of fill plus a 1 px gap, so segment 9 spans x 199 to 218.
        /// </summary>
        private const int leftMargin = 10;
        /// <summary>
        /// Top of the bar, which spans y 5 to 15, shifted down by 16 when a title is shown.
        /// </summary>
        private const int verticalMargin = 5;

        /// <summary>
        /// Stores the configuration path for MpMonForm_Load; the file is not opened until the form
        /// loads.
        /// </summary>
        public MpMonForm(string configFilename)
        {
            ////　設定ファイル名
            this.configFilename = configFilename;

            InitializeComponent();

            ////　ちらつき防止
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // With UserPaint and AllPaintingInWmPaint all drawing happens in OnPaint into a double
            // buffer, so the repaint after each Invalidate does not flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        #region "初期化"

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;

        //Form は ComponentModel.Component に対するオーバーライドを上書きして
        //コンポーネント一覧をクリーンアップします。
        protected override void Dispose(bool disposing)
        {
            // The container owns the context menu strip created in InitializeComponent, so
            // disposing it disposes the menu as well.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        //メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
        //Windows フォーム デザイナを使用して変更できます。  
        //コード エディタを使って変更しないでください。
        private System.ComponentModel.IContainer components;
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container ();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip (this.components);
            this.SuspendLayout ();
            // 
            // contextMenuStrip
            //
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size (128, 26);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler (this.contextMenuStrip_Opening);
            // 
            // MpMonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            // Designer size only; MpMonForm_Load replaces it with a width of 268 and a height
            // based on the configuration.
            this.ClientSize = new System.Drawing.Size (292, 273);
            // Right-click shows this strip; its items are added in MpMonForm_Load, not here.
            this.ContextMenuStrip = this.contextMenuStrip;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MpMonForm";
            // With no border and no taskbar button, the window is moved through the drag handlers
            // below and closed through the context menu's exit item.
            this.ShowInTaskbar = false;
            // A default only; MpMonForm_Load replaces it with the configured TopMost value.
            this.TopMost = true;
            // Load runs after the constructor when the form is first shown; everything that
            // depends on the configuration happens there.
            this.Load += new System.EventHandler (this.MpMonForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler (this.MpMonForm_MouseUp);
            this.MouseEnter += new System.EventHandler (this.MpMonForm_MouseEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler (this.MpMonForm_MouseDown);
            this.MouseLeave += new System.EventHandler (this.MpMonForm_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler (this.MpMonForm_MouseMove);
            this.ResumeLayout (false);
        }
        #endregion

        /// <summary>
        /// ウインドウドラッグ移動監視フラグ
        /// </summary>
        private bool move;
        
        /// <summary>
        /// ウインドウドラッグ移動位置フラグ
        /// </summary>
        private Point mouseLocation;

        /// <summary>
        /// 設定ファイル名
        /// </summary>
        private string configFilename;
        
        /// <summary>
        /// 設定の格納先
        /// </summary>
        private MpMonConfig mmc;
        
        /// <summary>
        /// 表示する文字列
        /// </summary>
        private string numeratorString;
        
        /// <summary>
        /// 表示する文字列
        /// </summary>
        private string denominatorString;
        
        /// <summary>
        /// タイトル描画に必要なサイズ
        /// </summary>
        private float titleWidth;

        /// <summary>
        /// フォームロード
        /// </summary>
        private void MpMonForm_Load(object sender, System.EventArgs e)
        {
            ////　設定ファイルの読み込み
            if (LoadConfigFile()) {
                ////　記載ミスがあったとき標準値に
                if (mmc.appearance == null) {
                    // A missing Appearance element leaves the field null, so a default Appearance
                    // is put in its place; most later code reads mmc.appearance without a null
                    // check.
                    mmc.appearance = new Appearance();
                }
            } else {
                // LoadConfigFile has already shown the error; returning here skips the sizing, the
                // timer and the menu.
                Application.Exit();
                return;
            }
            
            ////　ウインドウのサイズを設定
            int HEIGHT = 20;
            // Height example: the bar row alone is 20 px, the two value lines add 28 for 48, and a
            // title adds 16 more for 64.
            if (mmc.appearance.ShowValue) {
                HEIGHT += 12 + 16;
            }
            if (mmc.appearance.ShowTitle && !string.IsNullOrEmpty(mmc.appearance.Title)) {
                HEIGHT += 16;
                // The title width is measured once here; SetRegion and OnPaint both treat
                // titleWidth > 0 as "title shown", so it must be set before SetRegion runs.
                using (Graphics g = this.CreateGraphics()) {
                    SizeF sz = g.MeasureString(mmc.appearance.Title, titleFont);
                    titleWidth = sz.Width;
                }
            }
            // Width 268 matches SetRegion's outline, whose right arc ends at x 268.
            this.Size = new Size(268, HEIGHT);
            
            ////　位置の設定
            if (mmc.appearance.PosX != int.MinValue && mmc.appearance.PosY != int.MinValue) {
                // int.MinValue in either coordinate means no saved position, which leaves the form
                // at its default location.
                this.Location = new Point(mmc.appearance.PosX, mmc.appearance.PosY);
            }
            
            ////　最前面表示
            this.TopMost = mmc.appearance.TopMost;
            
            ////　透明度設定
            this.Opacity = mmc.appearance.ReverseOnMouseOpacity ? mmc.appearance.OnMouseOpacity :  1;
            
            ////　領域設定（透過）
            SetRegion();

            ////　目的値の初回チェック
            CheckTargetValue();
            
            ////　目的値定期チェックの設定
            timer.Tick += delegate(object _sender, System.EventArgs _e) {
                // Stopping and then starting the timer restarts the interval, so the next check
                // comes a full interval after this one ends, even when a WMI query is slow.
                timer.Stop();
                ////　目的値のチェック
                CheckTargetValue();
                timer.Start();
            };
            // Interval is in milliseconds; zero or a negative value falls back to 10000 ms, one
            // check every 10 seconds.
            if (mmc.appearance.Interval > 0) {
                timer.Interval = mmc.appearance.Interval;
            } else {
                timer.Interval = 10000;
            }
            timer.Start();

            #region "メニュー"
            
            ////　メニューをセット
            ToolStripStatusLabel label;
                
            ////　MpMon＋バージョン
            label = new ToolStripStatusLabel();
            // Items are added in a fixed order: version label, position label, separator, exit;
            // contextMenuStrip_Opening reads the position label at index 1, so inserting an item
            // before it breaks that update.
            label.Text     = "  MpMon Version " + Application.ProductVersion;
            // The icon is read from a resource stream embedded in this assembly.
            label.Image    = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("MpMon.MpMon16.BMP"));
            label.ForeColor = Color.SteelBlue;
            this.contextMenuStrip.Items.Add(label);
                    
            ////　表示位置
            label = new ToolStripStatusLabel();
            label.Text = "表示位置 : X = ####, Y = ####";
            label.ForeColor = Color.SteelBlue;
            // Placeholder text; contextMenuStrip_Opening overwrites it with the window's
            // coordinates each time the menu opens.
            this.contextMenuStrip.Items.Add(label);

            ////　区切り線
            ToolStripSeparator separator;
            separator = new ToolStripSeparator();
            this.contextMenuStrip.Items.Add(separator);

            ////　終了メニュー
            ToolStripMenuItem close;
            close = new ToolStripMenuItem();
            close.Text = "終了";
            close.Click += delegate(object _sender, System.EventArgs _e) {
                timer.Stop();
                Application.Exit();
            };
            this.contextMenuStrip.Items.Add(close);
            
            #endregion
        }
        
        #endregion

        /// <summary>
        /// ウインドウの領域を透過して表示するようにする
        /// </summary>
        private void SetRegion()
        {
            // Running vertical offset, which becomes 16 once a title tab is added so the bar
            // outline sits below it, matching vGap in OnPaint.
            int WINDOW_HEIGHT = 0;
            
            GraphicsPath path = new GraphicsPath();         //　フォーム全体の領域
            // Winding fill merges the overlapping arcs and rectangles into one solid area; with
            // the default alternate mode the overlaps would become holes in the region.
            path.FillMode = FillMode.Winding;               //　交差部分の結合に必要
            
            ////　タイトル部分
            if (titleWidth > 0) {
                // Title tab: a rectangle from x 19, WIDTH wide and 12 tall, capped by half-circles
                // of diameter 24 over x 7 to 31 and WIDTH + 7 to WIDTH + 31; capping WIDTH at 230
                // keeps the tab's right end at x 261, inside the 268 px window.
                int WIDTH = (int)(Math.Min(230, titleWidth));
                path.AddArc  ( 7, -1, 24, 24,  90, 180);
                path.AddArc  (WIDTH + 7, -1, 24, 24, -90, 180);
                path.AddRectangle(new Rectangle (19, 0, WIDTH, 12));
                WINDOW_HEIGHT += 16;
            }

            // Bar row: a left half-circle, a 250-wide rectangle from x 9 and a right half-circle
            // over x 248 to 268 form a 20 px tall pill across the whole width.
            path.AddArc  (-1, -1 + WINDOW_HEIGHT, 20, 21, 90, 180);            //　左上の角丸
            path.AddRectangle(new Rectangle( 9,      0 + WINDOW_HEIGHT, 250, 20));  //　左上から右上まで
            path.AddArc  (248, -1 + WINDOW_HEIGHT, 20, 21, -90, 180);          //　右上左下まで
            // Value area: a 12 px strip and a 16 px band with rounded ends below the bar, where
            // OnPaint writes the numerator and denominator text.
            if (mmc.appearance.ShowValue) {
                path.AddRectangle(new Rectangle( 11, 20 + WINDOW_HEIGHT, 209, 12));               //　グラフの下（細い1）
                path.AddRectangle(new Rectangle( 23, 32 + WINDOW_HEIGHT, 185, 16));               //　グラフの下（太い）
                path.AddArc (10, 24 + WINDOW_HEIGHT, 24, 24, 90, 180);                            //　左下の角丸
                path.AddArc  (196, 24 + WINDOW_HEIGHT, 24, 24, -90, 180);                         //　右下の角丸
            }
            // Pixels outside the path are not part of the window, so they are neither drawn nor
            // receive mouse input.
            this.Region = new Region(path);
        }

        /// <summary>
        /// 目的値のチェック
        /// </summary>
        private void CheckTargetValue()
        {
            // Both values start null, so a missing or unreadable target turns the whole reading
            // into "NA".
            double? numerator = null;
            double? denominator = null;
            
            ////　分子の取得
            if (mmc.numerator != null) {
                numerator = GetCurrentTargetValue(mmc.numerator, out numeratorString);
            } else {
                // A target removed by ParseTargetValue, or absent from the file, shows "NA" as its
                // value text.
                numeratorString = "NA";
            }

            ////　分母の取得
            if (mmc.denominator != null) {
                denominator = GetCurrentTargetValue(mmc.denominator, out denominatorString);
            } else {
                denominatorString = "NA";
            }

            // Example: numerator 30 and denominator 120 give d = 25; a denominator of 0 gives
            // infinity, or NaN for 0 / 0, and both leave the reading null.
            if (numerator != null && denominator != null) {
                double d;
                d = (double)(numerator) / (double)(denominator) * 100;
                if (Double.IsNaN(d) || Double.IsInfinity(d)) {
                    ////　数値化不能
                    percentage = null;
                } else {
                    // Reverse shows the complement, so 25 becomes 75, and the clamps swap: a ratio
                    // above 100 reads as underflow (-1) and one below zero as overflow (101).
                    if (mmc.appearance.Reverse) {
                        ////　反転=実数値を反転させる
                        if (d > 100) {
                            percentage = -1;
                        } else if (d < 0) {
                            percentage = 101;
                        } else {
                            percentage = 100 - Convert.ToInt32(d);
                        }
                    } else {
                        ////　通常=突き抜けの場合101,0未満の場合は-1
                        if (d > 100) {
                            percentage = 101;
                        } else if (d < 0) {
                            percentage = -1;
                        } else {
                            // Convert.ToInt32 rounds half to even, so 12.5 becomes 12 and 13.5
                            // becomes 14.
                            percentage = Convert.ToInt32(d);
                        }
                    }
                    ////　最小値・最大値の記録
                    if (minPercentage == null || minPercentage > percentage && minPercentage != null && percentage != null) {
                        // The markers follow the clamped and possibly reversed value that is
                        // displayed; percentage is non-null here, so each update reduces to a
                        // plain lower or higher comparison.
                        minPercentage = percentage;
                    }
                    if (maxPercentage == null || maxPercentage < percentage && maxPercentage != null && percentage != null) {
                        maxPercentage = percentage;
                    }
                }
            } else {
                //　どちらかの値が取得できていない
                percentage = null;
            }
            
            ////　表示を更新
            Invalidate();
        }

        /// <summary>
        /// 目的値の取得
        /// </summary>
        /// <param name="targetValue"></param>
        /// <param name="valueString"></param>
        /// <returns></returns>
        private double? GetCurrentTargetValue(TargetValue targetValue, out string valueString)
        {
            // Starts as "NA" so every path that returns null leaves that text for display.
            valueString = "NA";
            try {
                // "StaticValue" targets return the number ParseTargetValue already parsed, shown
                // with digit grouping, e.g. 1234567 as 1,234,567.
                if (targetValue.Type == "StaticValue") {
                    valueString = targetValue.staticValue.ToString("##,###,###,###,###,###,##0");
                    return targetValue.staticValue;
                } else {
                    // Type names the WMI namespace below root and wmiPath the class in the FROM
                    // clause, e.g. Type "cimv2" queries root\cimv2.
                    ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\" + targetValue.Type, "SELECT * FROM " + targetValue.wmiPath);
                    // Any failure from here on, such as an unknown namespace, class or property,
                    // or a null property value that cannot be unboxed, is caught below and returns
                    // null.
                    ManagementObjectCollection moc = mos.Get();
                    // Instances are counted in enumeration order and wmiInstanceNo selects the
                    // zero-based one; with fewer instances the loop just ends.
                    int i = 0;
                    foreach (ManagementObject item in moc) {
                        if (i == targetValue.wmiInstanceNo) {
                            // The CIM type is read first because item[...] returns a boxed value
                            // that only unboxes to its exact type; each case unboxes, formats and
                            // widens the value to double.
                            PropertyData pd = item.Properties[targetValue.wmiProperty];
                            switch (pd.Type) {
                                case System.Management.CimType.Real32:
                                    float float_value = (float)(item[targetValue.wmiProperty]);
                                    valueString = float_value.ToString();
                                    return float_value;
                                case System.Management.CimType.Real64:
                                    double double_value = (double)(item[targetValue.wmiProperty]);
                                    valueString = double_value.ToString();
                                    return double_value;
                                case System.Management.CimType.SInt16:
                                    short sint16_value = (short)(item[targetValue.wmiProperty]);
                                    valueString = sint16_value.ToString("##,##0");
                                    return sint16_value;
                                case System.Management.CimType.SInt32:
                                    int sint32_value = (int)(item[targetValue.wmiProperty]);
                                    valueString = sint32_value.ToString("#,###,###,##0");
                                    return sint32_value;
                                case System.Management.CimType.SInt64:
                                    long sint64_value = (long)(item[targetValue.wmiProperty]);
                                    valueString = sint64_value.ToString("##,###,###,###,###,###,##0");
                                    return sint64_value;
                                case System.Management.CimType.SInt8:
                                    sbyte sint8_value = (sbyte)(item[targetValue.wmiProperty]);
                                    valueString = sint8_value.ToString();
                                    return sint8_value;
                                case System.Management.CimType.UInt16:
                                    ushort uint16_value = (ushort)(item[targetValue.wmiProperty]);
                                    valueString = uint16_value.ToString("##,##0");
                                    return uint16_value;
                                case System.Management.CimType.UInt32:
                                    uint uint32_value = (uint)(item[targetValue.wmiProperty]);
                                    valueString = uint32_value.ToString("#,###,###,##0");
                                    return uint32_value;
                                case System.Management.CimType.UInt64:
                                    ulong uint64_value = (ulong)(item[targetValue.wmiProperty]);
                                    valueString = uint64_value.ToString("##,###,###,###,###,###,##0");
                                    return uint64_value;
                                case System.Management.CimType.UInt8:
                                    byte uint8_value = (byte)(item[targetValue.wmiProperty]);
                                    valueString = uint8_value.ToString();
                                    return uint8_value;
                                // Other CIM types, such as strings or dates, return null and keep
                                // "NA".
                                default:
                                    ////　プロパティの型が未定義
                                    return null;
                            }
                        }
                        i++;
                    }
                }
                ////　指定のインスタンスが見つからない
            } catch (Exception) {                
                ////　取得できない場合
                return null;
            }
            // Reached when the query returned fewer instances than wmiInstanceNo requires.
            return null;
        }

        #region "マウス操作"

        /// <summary>
        /// フォームでマウスのボタンが押されたときに発生するイベント
        /// </summary>
        private void MpMonForm_MouseDown (object sender, MouseEventArgs e)
        {
            // Any button starts a drag; the press point is kept in screen coordinates because
            // client coordinates shift as the form itself moves.
            this.move = true;
            this.mouseLocation = this.PointToScreen (e.Location);
        }

        /// <summary>
        /// フォーム上でマウスのボタンが離されたときに発生するイベント
        /// </summary>
        private void MpMonForm_MouseUp (object sender, MouseEventArgs e)
        {
            // Ends the drag; without this every later mouse move would keep moving the window.
            this.move = false;
        }
        
        /// <summary>
        /// フォーム上でマウスが移動したときに発生するイベント
        /// </summary>
        private void MpMonForm_MouseMove (object sender, MouseEventArgs e)
        {
            // Each move shifts the form by the pointer's screen delta since the last event, e.g.
            // from (500, 300) to (505, 298) moves it 5 right and 2 up, then keeps the new point as
            // the reference.
            if (this.move) {
                Point location = this.PointToScreen (e.Location);
                int offsetX = location.X - this.mouseLocation.X;
                int offsetY = location.Y - this.mouseLocation.Y;
                this.mouseLocation = location;
                this.Location = new Point(this.Location.X + offsetX, this.Location.Y + offsetY);
            }
        }

        #endregion

        #region "表示"

        /// <summary>
        /// ウインドウの描画
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Everything is drawn from fields set by CheckTargetValue and MpMonForm_Load; the
            // region from SetRegion clips anything drawn outside the window shape.
            base.OnPaint (e);
            
            ////　10段のスケールを描画
            int scaleNum;       //　描画するスケール数(0〜10)
            int vGap;           //　題名描画に伴う垂直オフセット
            
            ////　必要な垂直オフセットを求める
            if (titleWidth > 0) {
                // Shifts the whole gauge down by the same 16 px title band used in MpMonForm_Load
                // and SetRegion.
                vGap = 16;
            } else {
                vGap = 0;
            }

            ////　描画スケールを決定
            if (percentage < 0 || percentage == null) {
                // A null percentage makes the first comparison false and is caught by the second;
                // underflow and "NA" fill no segments.
                scaleNum = 0;       //　-1 or 'NA'
            } else if (percentage > 100) {
                scaleNum = 10;      //　101
            } else {
                // Each full 10 percent fills one segment, e.g. 47 gives 4 full segments.
                scaleNum = (int)percentage / 10;    //　0 〜 100 %
            }
            for (int i = 0; i < scaleNum; i++) {
                ////　段階に応じて色分けする
                Color linearFrom;
                Color linearTo;
                // Segments 0 to 4 are green, 5 to 7 yellow and 8 to 9 red, each drawn as a
                // vertical gradient from light to dark.
                if (i >= 0 && i <= 4) {
                    linearFrom = Color.FromArgb(200, 255, 200);
                    linearTo = Color.FromArgb(0, 80, 0);
                } else if (i >= 5 && i <= 7) {
                    linearFrom = Color.FromArgb(255, 255, 200);
                    linearTo = Color.FromArgb(80, 80, 0);
                } else {
                    linearFrom = Color.FromArgb(255, 200, 200);
                    linearTo = Color.FromArgb(80, 0, 0);
                }
                using (var brush = new LinearGradientBrush(new Rectangle(i * 21 + leftMargin, verticalMargin + vGap, 20, scaleHeight), linearFrom, linearTo, LinearGradientMode.Vertical)) {
                    e.Graphics.FillRectangle(brush, new Rectangle (i * 21 + leftMargin, verticalMargin + vGap, 20, scaleHeight));
                }
            }
            
            ////　端数のスケールを描画する
            if (percentage != null) {
                // A partial segment is drawn only for values that are not a multiple of 10; for
                // 47, segment 4 at x 94 gets 7 * 2 = 14 px of color and the remaining 6 px from x
                // 108 get the empty gray gradient.
                if (percentage >= 0 && percentage <= 100) {
                    if (percentage % 10 != 0) {
                        Color linearFrom;
                        Color linearTo;
                        // The partial segment takes the color band of its own position, so 47 is
                        // green there and 53 yellow.
                        if (scaleNum >= 0 && scaleNum <= 4) {
                            linearFrom = Color.FromArgb(200, 255, 200);
                            linearTo = Color.FromArgb(0, 80, 0);
                        } else if (scaleNum >= 5 && scaleNum <= 7) {
                            linearFrom = Color.FromArgb(255, 255, 200);
                            linearTo = Color.FromArgb(80, 80, 0);
                        } else {
                            linearFrom = Color.FromArgb(255, 200, 200);
                            linearTo = Color.FromArgb(80, 0, 0);
                        }
                        using (var brush = new LinearGradientBrush(new Rectangle(scaleNum * 21 + leftMargin, verticalMargin + vGap, (int)(percentage % 10) * 2, scaleHeight), linearFrom, linearTo, LinearGradientMode.Vertical)) {
                            e.Graphics.FillRectangle(brush, new Rectangle(scaleNum * 21 + leftMargin, verticalMargin + vGap, (int)(percentage % 10) * 2, scaleHeight));
                        }
                        using (var brush = new LinearGradientBrush(new Rectangle(scaleNum * 21 + leftMargin + ((int)(percentage % 10) * 2), verticalMargin + vGap, (10 - (int)(percentage % 10)) * 2, scaleHeight), Color.FromArgb(1, 1, 1), Color.FromArgb(80, 80, 80), LinearGradientMode.Vertical)) {
                            e.Graphics.FillRectangle(brush, new Rectangle(scaleNum * 21 + leftMargin + ((int)(percentage % 10) * 2), verticalMargin + vGap, (10 - (int)(percentage % 10)) * 2, scaleHeight));
                        }
                        // Counts the partial segment as drawn so the clearing loop starts after
                        // it, e.g. 47 clears segments 5 to 9.
                        scaleNum++;
                    }
                }
            }
            
            // The remaining segments are drawn as empty, in a dark gray gradient.
            for (int j = scaleNum; j < 10; j++) {
                ////　残りをクリアしておく
                using (var brush = new LinearGradientBrush(new Rectangle(j * 21 + leftMargin, verticalMargin + vGap, 20, scaleHeight), Color.FromArgb(1, 1, 1), Color.FromArgb(80, 80, 80), LinearGradientMode.Vertical)) {
                    e.Graphics.FillRectangle(brush, new Rectangle(j * 21 + leftMargin, verticalMargin + vGap, 20, scaleHeight));
                }
            }

            ////　最小値のマーク描画
            if (minPercentage != null) {
                // Minimum marker: a small downward triangle above the bar at the value's pixel,
                // e.g. 47 gives x = 4 * 21 + 7 * 2 + 10 - 1 = 107 with its tip at y 3; values
                // below or above range get a fixed sideways marker at the left edge (x 7 to 9) or
                // right edge (x 219 to 221).
                Point[] minPt = new Point[4];
                if (minPercentage > 100) {
                    minPt[0].X = 219;
                    minPt[0].Y = 1 + vGap;
                    minPt[1].X = 219 + 2;
                    minPt[1].Y = 3 + vGap;
                    minPt[2].X = 219;
                    minPt[2].Y = 3 + vGap;
                } else if (minPercentage < 0) {
                    minPt[0].X = 9;
                    minPt[0].Y = 1 + vGap;
                    minPt[1].X = 7;
                    minPt[1].Y = 3 + vGap;
                    minPt[2].X = 9;
                    minPt[2].Y = 3 + vGap;
                } else {
                    int j = (int)(minPercentage / 10 * 21 + minPercentage % 10 * 2 + leftMargin - 1);
                    minPt[0].X = j;
                    minPt[0].Y = 3 + vGap;
                    minPt[1].X = j - 2;
                    minPt[1].Y = 1 + vGap;
                    minPt[2].X = j + 2;
                    minPt[2].Y = 1 + vGap;
                }
                // The first point is repeated to close the outline drawn by DrawPolygon.
                minPt[3] = minPt[0];
                
                e.Graphics.FillPolygon (Brushes.SkyBlue, minPt);
                e.Graphics.DrawPolygon (Pens.SkyBlue, minPt);
            }
            
            ////　最大値のマーク描画
            if (maxPercentage != null) {
                // The maximum marker mirrors the minimum one below the bar, starting at y
                // verticalMargin + scaleHeight + 1 = 16, with its tip pointing up toward the bar.
                Point[] maxPt = new Point[4];
                if (maxPercentage > 100) {
                    maxPt[0].X = 219;
                    maxPt[0].Y = verticalMargin + scaleHeight + 1 + vGap;
                    maxPt[1].X = 219 + 2;
                    maxPt[1].Y = verticalMargin + scaleHeight + 1 + vGap;
                    maxPt[2].X = 219;
                    maxPt[2].Y = verticalMargin + scaleHeight + 3 + vGap;
                } else if (maxPercentage < 0) {
                    maxPt[0].X = 9;
                    maxPt[0].Y = verticalMargin + scaleHeight + 1 + vGap;
                    maxPt[1].X = 7;
                    maxPt[1].Y = verticalMargin + scaleHeight + 1 + vGap;
                    maxPt[2].X = 9;
                    maxPt[2].Y = verticalMargin + scaleHeight + 3 + vGap;
                } else {
                    int j = (int)(maxPercentage / 10 * 21 + maxPercentage % 10 * 2 + leftMargin - 1);
                    maxPt[0].X = j;
                    maxPt[0].Y = verticalMargin + scaleHeight + 1 + vGap;
                    maxPt[1].X = j - 2;
                    maxPt[1].Y = verticalMargin + scaleHeight + 3 + vGap;
                    maxPt[2].X = j + 2;
                    maxPt[2].Y = verticalMargin + scaleHeight + 3 + vGap;
                }
                maxPt[3] = maxPt[0];
                
                e.Graphics.FillPolygon (Brushes.Orange, maxPt);
                e.Graphics.DrawPolygon (Pens.Orange, maxPt);
            }
            
            ////　文字列描画の設定
            StringFormat sf_l = new StringFormat(StringFormatFlags.NoWrap);
            // One StringFormat serves all text, so each draw sets Alignment just before it.
            sf_l.LineAlignment = StringAlignment.Near;

            ////　文字列の描画
            if (titleWidth > 0) {
                sf_l.Alignment = StringAlignment.Near;
                // The title text is clipped to the same width, capped at 230, as the tab SetRegion
                // cut for it.
                e.Graphics.DrawString(mmc.appearance.Title, titleFont, Brushes.LightBlue, new RectangleF(19f, 2f, Math.Min(230, titleWidth), 12f), sf_l);
            }
            
            ////　反転文字列の描画
            if (mmc != null && mmc.appearance != null && mmc.appearance.Reverse) {
                // Reverse mode draws a small cyan "R" badge between the bar's end and the
                // percentage text.
                using (var brush = new LinearGradientBrush(new Rectangle(221, verticalMargin + vGap, 8, scaleHeight), Color.FromArgb(200, 255, 255), Color.FromArgb(0, 120, 120), LinearGradientMode.Vertical)) {
                    e.Graphics.FillRectangle(brush, new Rectangle(221, verticalMargin + vGap, 8, scaleHeight));
                }
                sf_l.Alignment = StringAlignment.Center;
                e.Graphics.DrawString("R", reverseFont, Brushes.Black, new RectangleF(221f, verticalMargin - 1 + vGap, 8f, 12f), sf_l);
            }
            
            ////　パーセンテージ文字列の描画
            String text;
            // Readout: "NA" for no reading, "UF" for underflow (-1) and "OF" for overflow (101)
            // are centered; numeric values are right-aligned with a percent sign.
            if (percentage == null) {
                text = "NA";
                sf_l.Alignment = StringAlignment.Center;
            } else if (percentage < 0) {
                text = "UF";
                sf_l.Alignment = StringAlignment.Center;
            } else if (percentage > 100) {
                text = "OF";
                sf_l.Alignment = StringAlignment.Center;
            } else {
                text = ((double)percentage.Value).ToString("##0.") + "%";
                sf_l.Alignment = StringAlignment.Far;
            }
            e.Graphics.DrawString(text, digitFont, Brushes.White, new RectangleF(229f, verticalMargin - 2 + vGap, 34f, 12f), sf_l);
            
            ////　値文字列の描画
            if (mmc != null && mmc.appearance != null && mmc.appearance.ShowValue) {
                sf_l.Alignment = StringAlignment.Center;
                // Laid out like a fraction: numerator text above the line at y 33 plus the title
                // offset, denominator text below it.
                e.Graphics.DrawString(numeratorString,   digitFont, Brushes.LightGreen, new RectangleF(31f,  20f + vGap, 168f, 12f), sf_l);
                e.Graphics.DrawString(denominatorString, digitFont, Brushes.LightGreen, new RectangleF(31f, 20f + vGap + 14, 168f, 12f), sf_l);
                e.Graphics.DrawLine(Pens.LightGreen, 31, 19 + vGap + 14, 199, 19 + vGap + 14);
            }
        }

        #endregion
        
        #region "設定読み込み"
        
        /// <summary>
        /// Deserializes the configuration file into mmc, then drops any target whose text cannot be
        /// parsed; returns false after showing a message box when the file cannot be opened or
        /// read.
        /// </summary>
        private bool LoadConfigFile()
        {
            FileStream fs = null;
            try {
                XmlSerializer serializer = new XmlSerializer(typeof(MpMonConfig));
                // Opened read-only; the finally block closes the stream after both success and
                // failure.
                fs = new FileStream (configFilename, FileMode.Open, FileAccess.Read);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // A DTD in the file is parsed, but with no resolver any external resource it
                // refers to is not loaded.
                readerSettings.DtdProcessing = DtdProcessing.Parse;
                readerSettings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(fs, readerSettings)) {
                    mmc = (MpMonConfig)serializer.Deserialize(reader);
                }
            } catch (Exception ex) {
                //　設定ファイルが読めなかった
                string msg = "設定ファイルの読み込みに失敗しました。\n\n";
                // XmlSerializer wraps parse errors in an outer exception, so the messages of the
                // whole inner-exception chain are joined to show the actual cause.
                for (Exception ex2 = ex; ex2 != null; ex2 = ex2.InnerException) {
                    msg += ex2.Message;
                }
                MessageBox.Show(msg, "MpMon", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }  finally {
                if (fs != null) {
                    fs.Close();
                }
            }
            
            ////　設定パラメータチェック
            if (!ParseTargetValue(mmc.numerator))
                mmc.numerator = null;
            // A target that fails ParseTargetValue is set to null, which CheckTargetValue treats
            // like an absent element and shows as "NA".
            if (!ParseTargetValue(mmc.denominator))
                mmc.denominator = null;

            return true;
        }

        /// <summary>
        /// Validates a target and fills its parsed fields in place; a null target counts as valid
        /// since there is nothing to parse, and false tells the caller to discard it.
        /// </summary>
        private bool ParseTargetValue(TargetValue targetValue)
        {
            //　<Numerator /> のように値が記述されていない場合は
            //　NullReferenceException を避けるため処理を打ち切る
            if (targetValue != null) {
                if (targetValue.Value == null) {
                    //　記載ミスと判断
                    return false;
                }
                // "StaticValue" needs a whole number such as "1024"; text like "1.5" makes
                // Convert.ToInt64 throw and the target is rejected.
                if (targetValue.Type == "StaticValue") {
                    try {
                        targetValue.staticValue = Convert.ToInt64(targetValue.Value);
                    } catch (Exception) {
                        //　数値に変換できない
                        return false;
                    }
                } else {
                    string[] splitted;
                    // Other types expect class, property and instance number separated by
                    // backslashes, e.g. "SomeClass\SomeProp\0"; two or four parts are rejected.
                    splitted = targetValue.Value.Split('\\');

                    if (splitted.Length != 3) {
                        return false;
                    }
                    targetValue.wmiPath = splitted[0];
                    targetValue.wmiProperty = splitted[1];
                    try {
                        // The instance number must parse as an int; GetCurrentTargetValue counts
                        // instances from zero up to it.
                        targetValue.wmiInstanceNo = Convert.ToInt32(splitted[2]);
                    } catch (Exception) {
                        //　数値に変換できない
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region "マウスオーバー不透明表示"
        
        /// <summary>
        /// Hover opacity applies only when OnMouseOpacity is strictly between 0 and 1; with
        /// ReverseOnMouseOpacity the window is translucent at rest and opaque under the pointer,
        /// otherwise the other way round.
        /// </summary>
        private void MpMonForm_MouseEnter(object sender, System.EventArgs e)
        {
            if (mmc.appearance.OnMouseOpacity > 0 && mmc.appearance.OnMouseOpacity < 1) {
                this.Opacity = (mmc.appearance.ReverseOnMouseOpacity) ? 1 : mmc.appearance.OnMouseOpacity;
            }
        }
        
        private void MpMonForm_MouseLeave(object sender, System.EventArgs e)
        {
            if (mmc.appearance.OnMouseOpacity > 0 && mmc.appearance.OnMouseOpacity < 1) {
                // Restores the resting opacity, the same value MpMonForm_Load set.
                this.Opacity = (mmc.appearance.ReverseOnMouseOpacity) ? mmc.appearance.OnMouseOpacity : 1;
            }
        }
        
        #endregion
        
        /// <summary>
        /// Refreshes the position label with the current location each time the menu opens, so it
        /// reflects any drag since the last opening.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            ToolStripStatusLabel label;
            label = (ToolStripStatusLabel)contextMenuStrip.Items[1];
            label.Text = "表示位置 : X = " + this.Location.X.ToString() + ", Y = " + this.Location.Y.ToString();
        }
    }
}
