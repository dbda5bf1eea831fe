/*
 * Defines two user controls. The shadowed label paints its text twice on each Paint: first in a
 * shadow colour shifted by the shadow distance, then in ForeColor on top. Mouse enter and leave
 * swap its colours and font, and a left-button press shifts both layers until release, which
 * raises LabelClick. The stopwatch reads its time from a System.Diagnostics.Stopwatch that a 10 ms
 * Windows Forms timer samples, splitting it into minutes, seconds and hundredths and restarting
 * the Stopwatch at each full minute. Its buttons toggle start/pause, reset, take laps, and a
 * reached limit halts counting and recolours the display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace DormeLor
{
    [DefaultEvent("LabelClick")]
    [ToolboxBitmap(typeof(PELNOVOShadowedLabel), "PELNOVOShadowedLabel.bmp")]
    public class PELNOVOShadowedLabel : UserControl
    {
        /// <summary>
        /// Holds designer-created components; it stays null here because InitializeComponent for
        /// this class creates none, so Dispose skips it.
        /// </summary>
        private IContainer components = null;

        #region Properties
        /// <summary>
        /// True between a left-button MouseDown and MouseUp while the control is enabled; the draw
        /// methods read it to add the press offsets.
        /// </summary>
        private bool IsMousePressed { get; set; }
        /// <summary>
        /// Set by OnMouseEnter and cleared by OnMouseLeave; it selects the hover shadow colour and
        /// HoverFont during painting.
        /// </summary>
        private bool IsMouseOver { get; set; }

        private int shadowDistanceX = 1;
        private int shadowDistanceY = 1;
        private Color shadowColor = Color.FromArgb(255, 128, 0);
        private Color shadowHoverColor = Color.White;
        private Color foreColorHover = Color.Red;
        private bool isChangeCursorToHandOnHover = false;
        private bool useMouseOverEffects = false;
        private string labelText;
        private int textOffsetX = 0;
        private int textOffsetY = 0;
        /// <summary>
        /// Remembers ForeColor at mouse enter so OnMouseLeave can put it back after ForeColorHover
        /// has replaced it.
        /// </summary>
        private Color previousForeColor = DefaultForeColor;

        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Задаёт цвет для тени.\r\n[EN] Sets the color for the shadow.")]
        [DefaultValue(typeof(Color), "#FFFF8000")]
        public Color ShadowColor
        {
            // Setters of the appearance properties call Invalidate so the next Paint draws with
            // the new value.
            get
            {
                return shadowColor;
            }
            set
            {
                shadowColor = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Задаёт цвет для тени при наведении курсора мыши.\r\n[EN] Sets the hover color for the shadow.")]
        [DefaultValue(typeof(Color), "#FFFFFFFF")]
        public Color ShadowHoverColor
        {
            get
            {
                return shadowHoverColor;
            }
            set
            {
                shadowHoverColor = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Задаёт цвет шрифта при наведении курсора мыши.\r\n[EN] Sets the font color on mouseover.")]
        [DefaultValue(typeof(Color), "#FFFF0000")]
        public Color ForeColorHover
        {
            get
            {
                return foreColorHover;
            }
            set
            {
                foreColorHover = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Only read in OnMouseEnter and OnMouseLeave, so a change takes effect on the next enter
        /// or leave and does not repaint.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Свойство определяет, следует ли автоматически менять курсор мыши на изображение руки при наведении курсора мыши.\r\n[EN] The property determines whether the mouse cursor should automatically change to an image of a hand when hovering the mouse cursor.")]
        [DefaultValue(false)]
        public bool IsChangeCursorToHandOnHover
        {
            get
            {
                return isChangeCursorToHandOnHover;
            }
            set
            {
                isChangeCursorToHandOnHover = value;
            }
        }

        /// <summary>
        /// Not invalidated on change; it is read at the next mouse enter or leave and at the next
        /// paint.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Свойство определяет, следует ли использовать эффекты при наведении курсора мыши.\r\n[EN] The property determines whether mouseover effects should be used.")]
        [DefaultValue(false)]
        public bool UseMouseOverEffects
        {
            get
            {
                return useMouseOverEffects;
            }
            set
            {
                useMouseOverEffects = value;
            }
        }

        /// <summary>
        /// Added to the text position when drawing the shadow. With ShadowDistanceX = 1 and
        /// TextOffsetX = 0, the shadow starts at x = 1 and the text at x = 0, so one pixel of
        /// shadow shows on the right.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Дистанция тени, по оси X.\r\n[EN] Shadow distance, along the X axis.")]
        [DefaultValue(1)]
        public int ShadowDistanceX
        {
            get
            {
                return shadowDistanceX;
            }
            set
            {
                shadowDistanceX = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Дистанция тени, по оси Y.\r\n[EN] Shadow distance, along the Y axis.")]
        [DefaultValue(1)]
        public int ShadowDistanceY
        {
            get
            {
                return shadowDistanceY;
            }
            set
            {
                shadowDistanceY = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Drawn by both DrawShadow and DrawText; the constructor starts it as the control's Name.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Текст для отображения в метке.\r\n[EN] Text to display in the label.")]
        public string LabelText
        {
            get
            {
                return labelText;
            }
            set
            {
                labelText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Base origin of the text in client pixels; both layers start from it, and the shadow adds
        /// its distance.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Смещение текста по оси X.\r\n[EN] Label text offset along the X axis.")]
        [DisplayName("TextOffsetX")]
        [DefaultValue(0)]
        public int TextOffsetX
        {
            get
            {
                return textOffsetX;
            }
            set
            {
                textOffsetX = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Смещение текста по оси Y.\r\n[EN] Label text offset along the Y axis.")]
        [DisplayName("TextOffsetY")]
        [DefaultValue(0)]
        public int TextOffsetY
        {
            get
            {
                return textOffsetY;
            }
            set
            {
                textOffsetY = value;
                Invalidate();
            }
        }

        /// <summary>
        /// When true, both layers shift by PressTextOffsetX/Y while the left button is held.
        /// Example: offsets 0, press offsets 2 and shadow distance 1 put the text at (2,2) and the
        /// shadow at (3,3).
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Свойство определяет, следует ли использовать эффекты при нажатии на метку.\r\n[EN] The property determines whether effects should be used when the label is clicked.")]
        [DisplayName("UsePressEffects")]
        [DefaultValue(false)]
        public bool UsePressEffects { get; set; }

        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Смещение текста метки по оси X во время нажатия на метку.\r\n[EN] Label text offset along the X axis when clicking on the label.")]
        [DisplayName("PressTextOffsetX")]
        [DefaultValue(2)]
        public int PressTextOffsetX { get; set; } = 2;

        [Category("Appearance")]
        [Browsable(true)]
        [Description("[RU] Смещение текста метки по оси Y во время нажатия на метку.\r\n[EN] Label text offset along the Y axis when clicking on the label.")]
        [DisplayName("PressTextOffsetY")]
        [DefaultValue(2)]
        public int PressTextOffsetY { get; set; } = 2;

        /// <summary>
        /// Assigned in the constructor from the current Font's family and size. It is used while
        /// the pointer is over the control with mouse-over effects on, and in the pressed branch of
        /// DrawText whenever the pointer is over.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("")]
        [DisplayName("HoverFont")]
        [DefaultValue(typeof(Font), "Microsoft Sans Serif; 8,25pt")]
        public Font HoverFont { get; set; }
        #endregion

        /// <summary>
        /// Raised from the MouseUp handler on left-button release, not from the standard Click
        /// event.
        /// </summary>
        [Category("Action")]
        [Browsable(true)]
        [Description("[RU] Событие клика левой кнопки мыши по тексту метки.\r\n[EN] Left mouse button click event on label text.")]
        [DisplayName("LabelClick")]
        public event EventHandler LabelClick;

        /// <summary>
        /// InitializeComponent runs first so that Name already holds "PELNOVOShadowedLabel" when
        /// it is copied into LabelText.
        /// </summary>
        public PELNOVOShadowedLabel()
        {
            InitializeComponent();
            LabelText = this.Name;
            HoverFont = new Font(this.Font.FontFamily, this.Font.Size);
        }

        /// <summary>
        /// Draws the shadow layer. The Font(Font, FontStyle) constructor builds a new font from
        /// HoverFont or Font with the control Font's style, and both that font and the brush are
        /// disposed here. Hover colour applies only when the pointer is over and
        /// UseMouseOverEffects is set. Press offsets add to the shadow distance.
        /// </summary>
        private void DrawShadow(Graphics g)
        {
            Font usedFont = new Font(IsMouseOver && UseMouseOverEffects ? HoverFont : Font, Font.Style);
            if (IsMouseOver && UseMouseOverEffects)
            {
                SolidBrush shadowTextBrush = new SolidBrush(ShadowHoverColor);
                if (IsMousePressed && UsePressEffects)
                {
                    g.DrawString(LabelText, usedFont, shadowTextBrush, new System.Drawing.PointF(TextOffsetX + PressTextOffsetX + ShadowDistanceX, TextOffsetY + PressTextOffsetY + ShadowDistanceY));
                }
                else
                {
                    g.DrawString(LabelText, usedFont, shadowTextBrush, new System.Drawing.PointF(TextOffsetX + ShadowDistanceX, TextOffsetY + ShadowDistanceY));
                }
                shadowTextBrush.Dispose();
            }
            else
            {
                SolidBrush shadowTextBrush = new SolidBrush(ShadowColor);
                if (IsMousePressed && UsePressEffects)
                {
                    g.DrawString(LabelText, usedFont, shadowTextBrush, new System.Drawing.PointF(TextOffsetX + PressTextOffsetX + ShadowDistanceX, TextOffsetY + PressTextOffsetY + ShadowDistanceY));
                }
                else
                {
                    g.DrawString(LabelText, usedFont, shadowTextBrush, new System.Drawing.PointF(TextOffsetX + ShadowDistanceX, TextOffsetY + ShadowDistanceY));
                }
                shadowTextBrush.Dispose();
            }
            usedFont.Dispose();
        }

        /// <summary>
        /// Draws the visible text after the shadow so it lies on top. Colour needs no hover branch
        /// because OnMouseEnter has already swapped ForeColor to ForeColorHover. Position uses
        /// integer Point, unlike the PointF used for the shadow.
        /// </summary>
        private void DrawText(Graphics g)
        {
            Brush textBrush = new SolidBrush(ForeColor);
            if (IsMousePressed && UsePressEffects)
            {
                g.DrawString(LabelText, (IsMouseOver ? HoverFont : Font), textBrush, new System.Drawing.Point(TextOffsetX + PressTextOffsetX, TextOffsetY + PressTextOffsetY));
            }
            else
            {
                if (UseMouseOverEffects)
                {
                    g.DrawString(LabelText, (IsMouseOver ? HoverFont : Font), textBrush, new System.Drawing.Point(TextOffsetX, TextOffsetY));
                }
                else
                {
                    g.DrawString(LabelText, Font, textBrush, new System.Drawing.Point(TextOffsetX, TextOffsetY));
                }
            }
            textBrush.Dispose();
        }

        /// <summary>
        /// Order matters: drawing the text before the shadow would let the shadow cover it.
        /// </summary>
        private void PELNOVOShadowedLabel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DrawShadow(g);
            DrawText(g);
        }

        /// <summary>
        /// Both layers measure from Font, so a font change must repaint.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsMouseOver = true;
            if (IsChangeCursorToHandOnHover)
            {
                this.Cursor = Cursors.Hand;
            }
            // The ForeColor swap is skipped in the designer, so hovering at design time cannot
            // alter the serialized ForeColor.
            if (UseMouseOverEffects && !DesignMode)
            {
                previousForeColor = ForeColor;
                ForeColor = ForeColorHover;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsMouseOver = false;
            if (IsChangeCursorToHandOnHover)
            {
                this.Cursor = Cursors.Default;
            }
            // Restores the colour saved on enter; the same DesignMode check keeps enter and leave
            // paired.
            if (UseMouseOverEffects && !DesignMode)
            {
                ForeColor = previousForeColor;
                Invalidate();
            }
        }

        private void PELNOVOShadowedLabel_Load(object sender, EventArgs e)
        {
            // Double buffering lets the two DrawString passes reach the screen as one frame.
            DoubleBuffered = true;
        }

        private void PELNOVOShadowedLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // A disabled control ignores presses, so it neither shifts the text nor raises
            // LabelClick.
            if (!this.Enabled)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                IsMousePressed = true;
                Invalidate();
            }
        }

        private void PELNOVOShadowedLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                IsMousePressed = false;
                Invalidate();
                // The repaint is requested before subscribers run, so the text returns to its
                // unpressed position even if a handler takes time.
                LabelClick?.Invoke(this, new EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Load, Paint, MouseDown and MouseUp to the handlers above; all custom drawing and
        /// the press behaviour depend on these subscriptions.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "PELNOVOShadowedLabel";
            this.Size = new Size(147, 25);
            this.Load += new EventHandler(this.PELNOVOShadowedLabel_Load);
            this.Paint += new PaintEventHandler(this.PELNOVOShadowedLabel_Paint);
            this.MouseDown += new MouseEventHandler(this.PELNOVOShadowedLabel_MouseDown);
            this.MouseUp += new MouseEventHandler(this.PELNOVOShadowedLabel_MouseUp);
            this.ResumeLayout(false);
        }
    }

    [ToolboxBitmap(typeof(PELNOVOStopwatchControl), "PELNOVOStopwatchControl.bmp")]
    public class PELNOVOStopwatchControl : UserControl
    {
        /// <summary>
        /// Signature of the DeltaStopwatch (lap) event, carrying lap number and time values in
        /// PELNOVOStopwatchDeltaEventArgs.
        /// </summary>
        public delegate void PELNOVOStopwatchDeltaStopwatch(object sender, PELNOVOStopwatchDeltaEventArgs e);

        private IContainer components = null;
        private Label LabelTimer;
        private Button ButtonDelta;
        private Button ButtonStart;
        private Button ButtonStop;
        /// <summary>
        /// Fires every 10 ms only to sample stopWatch and refresh the display; the time itself
        /// comes from stopWatch, not from counting ticks.
        /// </summary>
        private System.Windows.Forms.Timer TimerStopwatch;

        private bool isRunning;
        /// <summary>
        /// Current* values are refreshed on each tick. currentMillis is milliseconds since the last
        /// minute rollover, because the Stopwatch is reset and restarted at every full minute.
        /// </summary>
        private long currentSeconds;
        private long currentMinutes;
        private long currentMillis;
        private long currentHundredthsOfASecond;
        /// <summary>
        /// Snapshot of the current values taken at the last lap; the next lap subtracts
        /// previousMinutes and previousMillis from CurrentMinutes and CurrentMillis.
        /// </summary>
        private long previousSeconds;
        private long previousMinutes;
        private long previousMillis;
        private long previousHundredthsOfASecond;
        /// <summary>
        /// Lap counter incremented before each DeltaStopwatch event, so the first lap reports 1.
        /// ResetCurrentValues sets it back to 0.
        /// </summary>
        private long deltaNumber = 0;
        private bool enableDeltaButton = true;

        /// <summary>
        /// Together with LimitSeconds this defines when LimitReached fires. If both are 0, neither
        /// check in the tick handler can pass, so no limit applies.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Лимит по количеству минут.\r\n[EN] Limit on number of minutes.")]
        [DisplayName("LimitMinutes")]
        [Browsable(true)]
        [DefaultValue(10)]
        public long LimitMinutes { get; set; } = 10;

        [Category("Appearance")]
        [Description("[RU] Лимит по количеству секунд.\r\n[EN] Limit on number of seconds.")]
        [DisplayName("LimitSeconds")]
        [Browsable(true)]
        [DefaultValue(0)]
        public long LimitSeconds { get; set; }

        [Category("Appearance")]
        [Description("[RU] Цвет кнопок секундомера.\r\n[EN] Stopwatch buttons color.")]
        [DisplayName("ButtonsBackgroundColor")]
        [Browsable(true)]
        public Color ButtonsBackgroundColor
        {
            // All three buttons are set together, so ButtonDelta's colour stands for all of them.
            get
            {
                return ButtonDelta.BackColor;
            }
            set
            {
                ButtonStart.BackColor = value;
                ButtonStop.BackColor = value;
                ButtonDelta.BackColor = value;
            }
        }

        [Category("Appearance")]
        [Description("[RU] Цвет шрифта секундомера в момент достижения лимита по минутам и/или секундам.\r\n[EN] The stopwatch font color when the minutes and/or seconds limit is reached.")]
        [DisplayName("LimitFontColor")]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "#FFFF0000")]
        public Color LimitFontColor { get; set; } = Color.Red;

        [Category("Appearance")]
        [Description("[RU] Разрешить ли кнопку дельты.\r\n[EN] Whether to allow the delta button.")]
        [DisplayName("EnableDeltaButton")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool EnableDeltaButton
        {
            get
            {
                return enableDeltaButton;
            }
            // Re-lays the buttons from ButtonDelta's position and resizes the control. With the
            // designer sizes, enabled gives Start at 203, Stop at 243 and Width 283. Disabled
            // moves Start to 163, Stop to 203 and Width to 243.
            set
            {
                if (value)
                {
                    // While paused or stopped the lap button is only shown; ButtonStart_Click
                    // enables it on the next start.
                    if (IsRunning)
                    {
                        ButtonDelta.Visible = true;
                        ButtonDelta.Enabled = true;
                    }
                    else
                    {
                        ButtonDelta.Visible = true;
                    }
                    ButtonStart.Left = ButtonDelta.Right + 5;
                    ButtonStop.Left = ButtonStart.Right + 5;
                    Width = ButtonStop.Right + 5;
                }
                else
                {
                    ButtonDelta.Visible = false;
                    ButtonStart.Left = ButtonDelta.Left;
                    ButtonStop.Left = ButtonStart.Right + 5;
                    Width = ButtonStop.Right + 5;
                }
                enableDeltaButton = value;
            }
        }

        [Category("Action")]
        [Description("[RU] Возникает при нажатии кнопки \"Старт\" секундомера.\r\n[EN] Occurs when you press the \"Start\" button of the stopwatch.")]
        [DisplayName("StartStopwatch")]
        public event EventHandler StartStopwatch;

        [Category("Action")]
        [Description("[RU] Возникает при нажатии кнопки \"Пауза\" секундомера.\r\n[EN] Occurs when you press the \"Pause\" button of the stopwatch.")]
        [DisplayName("PauseStopwatch")]
        public event EventHandler PauseStopwatch;

        [Category("Action")]
        [Description("[RU] Возникает при нажатии кнопки \"Стоп\" секундомера.\r\n[EN] Occurs when you press the Stopwatch button.")]
        [DisplayName("StopStopwatch")]
        public event EventHandler StopStopwatch;

        [Category("Action")]
        [Description("[RU] Возникает при нажатии кнопки \"Дельта\" секундомера.\r\n[EN] Occurs when you press the \"Delta\" button of the stopwatch.")]
        [DisplayName("DeltaStopwatch")]
        public event PELNOVOStopwatchDeltaStopwatch DeltaStopwatch;

        [Category("Action")]
        [Description("[RU] Возникает при достижении установленного лимита времени для минут и/или секунд, задаваыемых свойствами LimitMinutes и LimitSeconds.\r\n[EN] Occurs when the set time limit for minutes and/or seconds, specified by the LimitMinutes and LimitSeconds properties, is reached.")]
        [DisplayName("LimitReached")]
        public event EventHandler LimitReached;

        public bool IsRunning
        {
            get
            {
                return isRunning;
            }
        }

        public long CurrentSeconds
        {
            get
            {
                return currentSeconds;
            }
        }

        public long CurrentMinutes
        {
            get
            {
                return currentMinutes;
            }
        }

        public long CurrentMillis
        {
            get
            {
                return currentMillis;
            }
        }

        public long CurrentHundredthsOfASecond
        {
            get
            {
                return currentHundredthsOfASecond;
            }
        }

        /// <summary>
        /// Set when the limit is reached. It makes the next start clear the frozen values and
        /// restore the label colour, instead of resuming from them.
        /// </summary>
        private bool IsResetToInitialValues { get; set; }

        private readonly string timeFormat = "{0}:{1}.{2}";
        /// <summary>
        /// Pausing stops it without reset, so a later Start resumes from the elapsed time.
        /// </summary>
        private Stopwatch stopWatch = new Stopwatch();
        /// <summary>
        /// Milliseconds past the full minute at the last rollover. The Stopwatch restarts from 0
        /// there, so each tick adds them back to its elapsed time.
        /// </summary>
        private long carriedMillis;

        public PELNOVOStopwatchControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the displayed time, the lap counter and the previous* lap snapshot.
        /// </summary>
        private void ResetCurrentValues()
        {
            currentMillis = 0;
            currentSeconds = 0;
            currentMinutes = 0;
            currentHundredthsOfASecond = 0;
            deltaNumber = 0;
            carriedMillis = 0;
            ResetPreviousValues();
        }

        private void ResetPreviousValues()
        {
            previousMillis = 0;
            previousMinutes = 0;
            previousSeconds = 0;
            previousHundredthsOfASecond = 0;
        }

        private void StopwatchStopAndSetIsRunningToFalse()
        {
            isRunning = false;
            stopWatch.Stop();
            TimerStopwatch.Stop();
        }

        private void SetStartTextForButtonStart()
        {
            ButtonStart.Text = "►";
        }

        private void SetPauseTextForButtonStart()
        {
            ButtonStart.Text = "||";
        }

        /// <summary>
        /// Stopping stopWatch without Reset keeps its elapsed time, and the lap button is disabled
        /// because a paused time gives no new lap.
        /// </summary>
        private void Pause()
        {
            StopwatchStopAndSetIsRunningToFalse();
            if (EnableDeltaButton)
            {
                ButtonDelta.Enabled = false;
            }
            SetStartTextForButtonStart();
        }

        /// <summary>
        /// Full reset: Stopwatch, current values and lap counter go to zero, Stop is disabled and
        /// the lap button hidden. The caller must call ShowTime to show 00:00.00.
        /// </summary>
        private void Stop()
        {
            StopwatchStopAndSetIsRunningToFalse();
            stopWatch.Reset();
            ResetCurrentValues();
            ButtonStop.Enabled = false;
            if (EnableDeltaButton)
            {
                ButtonDelta.Visible = false;
                ButtonDelta.Enabled = false;
            }
            SetStartTextForButtonStart();
        }

        private void ShowTime()
        {
            // Each part is padded to two digits. Example: 3 minutes, 7 seconds and 5 hundredths
            // give "03:07.05". Minutes above 99 just widen the text.
            LabelTimer.Text = String.Format(timeFormat, CurrentMinutes.ToString().PadLeft(2, '0'), CurrentSeconds.ToString().PadLeft(2, '0'), CurrentHundredthsOfASecond.ToString().PadLeft(2, '0'));
        }

        private void StopwatchStopWithReset()
        {
            stopWatch.Stop();
            stopWatch.Reset();
        }

        /// <summary>
        /// Halts counting but keeps the current values on screen in LimitFontColor. Start remains
        /// usable while Stop and lap are disabled, and IsResetToInitialValues makes the next start
        /// begin from zero. The display is refreshed before LimitReached is raised.
        /// </summary>
        private void SetStateLimitExceeded()
        {
            StopwatchStopWithReset();
            TimerStopwatch.Stop();
            LabelTimer.ForeColor = LimitFontColor;
            ButtonStart.Enabled = true;
            SetStartTextForButtonStart();
            if (EnableDeltaButton)
            {
                ButtonDelta.Enabled = false;
            }
            ButtonStop.Enabled = false;
            IsResetToInitialValues = true;
            isRunning = false;
            ShowTime();
            LimitReached?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// millisDelta is taken before previousMillis is overwritten; in reverse order it would
        /// always be 0. CurrentMillis counts only within the minute, so the minutes are added.
        /// Example: a lap at 0:50 and the next at 1:10 give 20000, after which the snapshot
        /// equals the current values.
        /// </summary>
        private void ButtonDelta_Click(object sender, EventArgs e)
        {
            long millisDelta = CurrentMinutes * 60000 + CurrentMillis - (previousMinutes * 60000 + previousMillis);
            previousHundredthsOfASecond = CurrentHundredthsOfASecond;
            previousMillis = CurrentMillis;
            previousSeconds = CurrentSeconds;
            previousMinutes = CurrentMinutes;
            deltaNumber++;
            DeltaStopwatch?.Invoke(this, new PELNOVOStopwatchDeltaEventArgs(deltaNumber, previousMillis, previousSeconds, previousMinutes, previousHundredthsOfASecond, millisDelta));
        }

        private void ButtonStart_Click(object sender, EventArgs e)
        {
            // The same button pauses when running, raising PauseStopwatch instead of
            // StartStopwatch.
            if (IsRunning)
            {
                Pause();
                PauseStopwatch?.Invoke(this, new EventArgs());
                return;
            }
            if (IsResetToInitialValues)
            {
                ResetCurrentValues();
                LabelTimer.ForeColor = this.ForeColor;
                IsResetToInitialValues = false;
            }
            // Starts from the preserved elapsed time after a pause, or from zero after Stop or a
            // limit reset.
            stopWatch.Start();
            TimerStopwatch.Start();
            isRunning = true;
            SetPauseTextForButtonStart();
            ButtonStop.Enabled = true;
            if (EnableDeltaButton)
            {
                ButtonDelta.Visible = true;
                ButtonDelta.Enabled = true;
            }
            StartStopwatch?.Invoke(this, new EventArgs());
        }

        private void ButtonStop_Click(object sender, EventArgs e)
        {
            Stop();
            ShowTime();
            StopStopwatch?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Derives seconds and hundredths from the Stopwatch's milliseconds. Example: 7345 ms gives
        /// 7 seconds and 734 / 10 hundredths, so 734 % 100 = 34, shown as "00:07.34".
        /// </summary>
        private void TimerStopwatch_Tick(object sender, EventArgs e)
        {
            currentMillis = stopWatch.ElapsedMilliseconds + carriedMillis;
            currentSeconds = CurrentMillis / 1000;
            long allTimerHundredthsOfASecond = CurrentMillis / 10;
            currentHundredthsOfASecond = allTimerHundredthsOfASecond % 100;
            // Checks a seconds limit within the limit minute. With LimitMinutes 1 and LimitSeconds
            // 30, it fires once CurrentMinutes is 1 and CurrentSeconds reaches 30. With
            // LimitMinutes 0, it fires in the first minute.
            if (LimitSeconds > 0 && CurrentSeconds >= LimitSeconds)
            {
                if (LimitMinutes == 0 || (LimitMinutes > 0 && LimitMinutes == CurrentMinutes))
                {
                    SetStateLimitExceeded();
                    return;
                }
            }
            // Minute rollover: seconds go back to 0, minutes go up, and the Stopwatch restarts, so
            // CurrentMillis counts again within the new minute, from the milliseconds past 60000
            // that carriedMillis keeps.
            if (CurrentSeconds >= 60)
            {
                currentSeconds = 0;
                currentMinutes++;
                // Checks a whole-minute limit at rollover. With the defaults 10 and 0, it fires
                // when minutes reach 10, showing 10:00.xx.
                if (LimitMinutes > 0 && CurrentMinutes >= LimitMinutes)
                {
                    if (LimitSeconds == 0 || (LimitSeconds > 0 && LimitSeconds == CurrentSeconds))
                    {
                        SetStateLimitExceeded();
                        return;
                    }
                }
                carriedMillis = CurrentMillis - 60000;
                StopwatchStopWithReset();
                stopWatch.Start();
            }
            ShowTime();
        }

        /// <summary>
        /// Before the first start there is nothing to stop or lap, so Stop is disabled and the lap
        /// button hidden.
        /// </summary>
        private void PELNOVOStopwatchControl_Load(object sender, EventArgs e)
        {
            ResetPreviousValues();
            ButtonStop.Enabled = false;
            ButtonDelta.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the timer display, the lap, start and stop buttons with their left-to-right
        /// positions that the EnableDeltaButton setter recomputes, and the 10 ms timer. It also
        /// subscribes each click and tick handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.LabelTimer = new Label();
            this.ButtonDelta = new Button();
            this.ButtonStart = new Button();
            this.ButtonStop = new Button();
            this.TimerStopwatch = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // LabelTimer
            //
            this.LabelTimer.AutoSize = true;
            this.LabelTimer.Font = new Font("Impact", 27.75F);
            this.LabelTimer.Location = new Point(3, 0);
            this.LabelTimer.Name = "LabelTimer";
            this.LabelTimer.Size = new Size(154, 45);
            this.LabelTimer.TabIndex = 0;
            this.LabelTimer.Text = "00:00.00";
            //
            // ButtonDelta
            //
            this.ButtonDelta.Font = new Font("Arial", 14.25F);
            this.ButtonDelta.Location = new Point(163, 3);
            this.ButtonDelta.Name = "ButtonDelta";
            this.ButtonDelta.Size = new Size(35, 39);
            this.ButtonDelta.TabIndex = 1;
            this.ButtonDelta.Text = "∆";
            this.ButtonDelta.UseVisualStyleBackColor = true;
            this.ButtonDelta.Click += new EventHandler(this.ButtonDelta_Click);
            //
            // ButtonStart
            //
            this.ButtonStart.Font = new Font("Arial", 14.25F);
            this.ButtonStart.Location = new Point(204, 3);
            this.ButtonStart.Name = "ButtonStart";
            this.ButtonStart.Size = new Size(35, 39);
            this.ButtonStart.TabIndex = 2;
            this.ButtonStart.Text = "►";
            this.ButtonStart.UseVisualStyleBackColor = true;
            this.ButtonStart.Click += new EventHandler(this.ButtonStart_Click);
            //
            // ButtonStop
            //
            this.ButtonStop.Font = new Font("Arial", 14.25F);
            this.ButtonStop.Location = new Point(245, 3);
            this.ButtonStop.Name = "ButtonStop";
            this.ButtonStop.Size = new Size(35, 39);
            this.ButtonStop.TabIndex = 3;
            this.ButtonStop.Text = "■";
            this.ButtonStop.UseVisualStyleBackColor = true;
            this.ButtonStop.Click += new EventHandler(this.ButtonStop_Click);
            //
            // TimerStopwatch
            //
            this.TimerStopwatch.Interval = 10;
            this.TimerStopwatch.Tick += new EventHandler(this.TimerStopwatch_Tick);
            //
            // PELNOVOStopwatchControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ButtonStop);
            this.Controls.Add(this.ButtonStart);
            this.Controls.Add(this.ButtonDelta);
            this.Controls.Add(this.LabelTimer);
            this.Name = "PELNOVOStopwatchControl";
            this.Size = new Size(286, 47);
            this.Load += new EventHandler(this.PELNOVOStopwatchControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
