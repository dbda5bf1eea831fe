/*
 * Scrolls a line of text by moving a label's left edge on each tick of a Windows Forms timer, then
 * wrapping the label to the opposite edge once it has fully left the strip. Paint measures the
 * text into a shared size field that the tick handler reads for this wrap test, and can fill the
 * background with a gradient. Load starts the timer outside the designer, hooks the parent's
 * MouseMove and sets the URL tooltip. The tick handler stops the timer while the cursor is inside
 * the control. The parent's MouseMove or the control's MouseLeave restart it, and a click opens
 * the configured URL.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace DormeLor
{
    /// <summary>
    /// A custom ticker (marquee) control implemented in C#.
    /// </summary>
    [ToolboxBitmap(typeof(EvlaBex), "EvlaBex.bmp")]
    public class EvlaBex : UserControl
    {
        /// <summary>
        /// [RU] Перечисление для возможных направлений текста в бегущей строке.
        /// [EN] Enumeration for possible text directions in a marquee.
        /// </summary>
        public enum TickerDirection
        {
            /// <summary>
            /// Each tick adds TickerStep to the label's left edge. When the edge passes the
            /// control's width, the label jumps to minus the measured text width, truncated to an
            /// int.
            /// </summary>
            Right,
            /// <summary>
            /// Each tick subtracts TickerStep from the label's left edge. This is the default
            /// Direction.
            /// </summary>
            Left
        }

        /// <summary>
        /// Set from MeasureString on every Paint and read by the tick handler for the wrap test.
        /// For example, with Left direction, a width of 100 and a control width of 288, the label
        /// keeps moving until its left edge is -101, which is below -100, and then jumps to 288.
        /// Until the first Paint the size is zero, so the label wraps as soon as its edge passes
        /// the boundary itself.
        /// </summary>
        private SizeF tickerTextSize;

        /// <summary>
        /// Owns the timer and tooltip created in InitializeComponent, so Dispose releases both
        /// through it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// AutoSize label that holds the text. Its font, text and position back several public
        /// properties, and moving it is what scrolls the text.
        /// </summary>
        private Label LabelTickerText;
        /// <summary>
        /// Each Tick moves the label one step. The text pauses simply because the timer is stopped.
        /// </summary>
        private Timer TimerTicker;
        private ToolTip ToolTipForURL;

        #region Properties

        /// <summary>
        /// Reads and writes the label's font directly. The wrap width only follows a new font after
        /// the next Paint re-measures the text.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Шрифт, используемый для бегущей строки.\r\n[EN] The font used for the ticker.")]
        [DisplayName("TickerFont")]
        [Browsable(true)]
        public Font TickerFont
        {
            get { return LabelTickerText.Font; }
            set { LabelTickerText.Font = value; }
        }

        /// <summary>
        /// Stored in the label, which resizes itself. The wrap distance follows only after the next
        /// Paint measures the new text.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Текст для отображения в бегущей строке.\r\n[EN] Text to display in the ticker.")]
        [DisplayName("TickerText")]
        [Browsable(true)]
        public string TickerText
        {
            get { return LabelTickerText.Text; }
            set { LabelTickerText.Text = value; }
        }

        /// <summary>
        /// Vertical position of the label inside the control. Scrolling never changes it.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Отступ сверху для текста, отображаемого в бегущей строке.\r\n[EN] Top margin for text displayed in the ticker.")]
        [DisplayName("TickerTextTop")]
        [Browsable(true)]
        public int TickerTextTop
        {
            get { return LabelTickerText.Top; }
            set { LabelTickerText.Top = value; }
        }

        /// <summary>
        /// Sets the label's current left edge, which the timer then keeps changing, so it only acts
        /// as a starting point. With Left direction and step 1, a label at 14 is at 13 after the
        /// next tick.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Отступ слева для текста, отображаемого в бегущей строке.\r\n[EN] Left margin for text displayed in the ticker.")]
        [DisplayName("TickerTextLeft")]
        [Browsable(true)]
        public int TickerTextLeft
        {
            get { return LabelTickerText.Left; }
            set { LabelTickerText.Left = value; }
        }

        /// <summary>
        /// Maps to the timer interval in milliseconds, so speed is TickerStep pixels per interval:
        /// a delay of 20 with a step of 2 gives 100 pixels per second. Timer.Interval throws for
        /// values below 1. When no value is set, the Windows Forms timer default of 100 applies.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Задержка для бегущей строки. Чем меньше значение, тем быстрее двигается текст. Чем больше значение, тем медленнее двигается текст.\r\n[EN] Delay for the ticker. The lower the value, the faster the text moves. The higher the value, the slower the text moves.")]
        [DisplayName("TickerDelay")]
        [Browsable(true)]
        public int TickerDelay
        {
            get { return TimerTicker.Interval; }
            set { TimerTicker.Interval = value; }
        }

        /// <summary>
        /// Checked on each tick rather than through mouse events. When true and the cursor lies
        /// inside the client rectangle, the tick stops the timer. It also shows a hand cursor if a
        /// URL is set. The move on that same tick still happens.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Следует ли останавливать текст бегущей строки при наведении курсора мыши на бегущую строку.\r\n[EN] Whether to stop the ticker text when you hover the mouse over the ticker.")]
        [DisplayName("StopOnMouseOver")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool StopOnMouseOver { get; set; }

        [Category("Appearance")]
        [Description("[RU] Следует ли использовать градиентную заливку фона для бегущей строки.\r\n[EN] Whether to use a gradient background fill for the ticker.")]
        [DisplayName("UseBackgroundGradient")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UseBackgroundGradient { get; set; }

        /// <summary>
        /// Pixels moved per tick. With step 3 and Left direction, a label at 14 goes to 11, then 8,
        /// and so on. A step of 0 leaves the text still.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Сдвиг, в пикселях, текста бегущей строки за одну итерацию. Чем больше значение, тем быстрее будет двигаться текст.\r\n[EN] Shift, in pixels, of the ticker text in one iteration. The higher the value, the faster the text will move.")]
        [DisplayName("TickerStep")]
        [DefaultValue(1)]
        [Browsable(true)]
        public int TickerStep { get; set; } = 1;

        /// <summary>
        /// Selects which branch of the tick handler runs. Each direction has its own wrap test.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Направление движения текста бегущей строки: Left - текст двигается влево, Right - текст двигается вправо.\r\n[EN] Direction of movement of the ticker text: Left - text is moving to the left, Right - text is moving to the right.")]
        [DisplayName("Direction")]
        [DefaultValue(typeof(TickerDirection), "Left")]
        [Browsable(true)]
        public TickerDirection Direction { get; set; } = TickerDirection.Left;
        

        /// <summary>
        /// Null or empty turns off both the hand cursor during a pause and the click action. Any
        /// other string goes to Process.Start unchanged.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] URL, по которому будет производиться переход в браузере по умолчанию при клике на бегущую строку. Оставьте значение пустым, если переход по клику не требуется, либо укажите валидный URL.\r\n[EN] URL to which the browser will go by default when clicking on the ticker. Leave the value blank if click-through is not required, or provide a valid URL.")]
        [DisplayName("URLToOpenOnClick")]
        [DefaultValue("")]
        [Browsable(true)]
        public string URLToOpenOnClick { get; set; } = string.Empty;

        /// <summary>
        /// Read only during Load, so changing it afterwards does not add or remove the tooltip.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Нужно ли показывать всплывающую подсказку с указанным URL при наведении курсора.\r\n[EN] Whether to show a tooltip with the specified URL on hover.")]
        [DisplayName("ShowTooltipWithURL")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool ShowTooltipWithURL { get; set; } = true;

        [Category("Appearance")]
        [Description("[RU] Начальный цвет для градиентной заливки фона бегущей строки. Используется, если свойство UseBackgroundGradient выставлено в True.\r\n[EN] The start color for the gradient fill of the ticker background. Used if the UseBackgroundGradient property is set to True.")]
        [DisplayName("BackgroundGradientStartColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color BackgroundGradientStartColor { get; set; } = SystemColors.Control;

        [Category("Appearance")]
        [Description("[RU] Конечный цвет для градиентной заливки фона бегущей строки. Используется, если свойство UseBackgroundGradient выставлено в True.\r\n[EN] The end color for the gradient fill of the ticker background. Used if the UseBackgroundGradient property is set to True.")]
        [DisplayName("BackgroundGradientEndColor")]
        [DefaultValue(typeof(Color), "ControlDark")]
        [Browsable(true)]
        public Color BackgroundGradientEndColor { get; set; } = SystemColors.ControlDark;

        /// <summary>
        /// Angle in degrees handed to LinearGradientBrush, measured clockwise from the x-axis.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Угол для градиентной заливки фона бегущей строки. Используется, если свойство UseBackgroundGradient выставлено в True.\r\n[EN] Angle for gradient fill of the ticker background. Used if the UseBackgroundGradient property is set to True.")]
        [DisplayName("BackgroundGradientAngle")]
        [DefaultValue(100F)]
        [Browsable(true)]
        public float BackgroundGradientAngle { get; set; } = 100F;

        /// <summary>
        /// Passed as the brush's angle-scaling flag. When true, the angle is adjusted to the
        /// proportions of the client rectangle.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Является ли угол градиента для заливки фона бегущей строки масштабируемым. Используется, если свойство UseBackgroundGradient выставлено в True.\r\n[EN] Is the gradient angle for the ticker background fill scalable. Used if the UseBackgroundGradient property is set to True.")]
        [DisplayName("IsBackgroundGradientAngleScalable")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool IsBackgroundGradientAngleScalable { get; set; } = true;

        /// <summary>
        /// Copied onto the tooltip once during Load.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Заголовок для всплывающей подсказки при наведении курсора мыши на бегущую строку. Используется, если свойство ShowTooltipWithURL выставлено в True.\r\n[EN] Title for the tooltip when hovering the mouse over the ticker. Used if the ShowTooltipWithURL property is set to True.")]
        [DisplayName("ToolTipTitle")]
        [DefaultValue("Перейти по ссылке:")]
        [Browsable(true)]
        public string ToolTipTitle { get; set; } = "Перейти по ссылке:";

        [Category("Appearance")]
        [Description("[RU] Иконка, которую нужно использовать для всплывающей подсказки при наведении курсора мыши на бегущую строку. Используется, если свойство ShowTooltipWithURL выставлено в True.\r\n[EN] The icon to be used for a tooltip when hovering the mouse over the ticker. Used if the ShowTooltipWithURL property is set to True.")]
        [DisplayName("ToolTipIcon")]
        [DefaultValue(typeof(ToolTipIcon), "Info")]
        [Browsable(true)]
        public ToolTipIcon ToolTipIcon { get; set; } = ToolTipIcon.Info;

        #endregion

        /// <summary>
        /// Only builds the child controls. The timer does not run until Load.
        /// </summary>
        public EvlaBex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tick-событие по которому будет происходит перемещение текста на панели бегущей строки.
        /// </summary>
        private void TimerTicker_Tick(object sender, EventArgs e)
        {
            // если бегущая строка настроена так, чтобы останавливать бегущий текст по наведению курсора
            if (StopOnMouseOver)
            {
                // получаем текущие координаты курсора мыши
                Point absoluteCursorPosition = Cursor.Position;
                // конвертируем координаты мыши из абсолютных экранных в относительные для данного контрола
                Point mouseInsideTickerLocation = PointToClient(absoluteCursorPosition);
                // если указатель мыши находится внутри области отображения бегущей строки
                if (this.ClientRectangle.Contains(mouseInsideTickerLocation))
                {
                    // останавливаем таймер, останавливая по этому бегущую строку
                    TimerTicker.Stop();
                    // если указана ссылка для перехода по нажатию
                    if (!string.IsNullOrEmpty(URLToOpenOnClick))
                    {
                        // меняем внешний вид курсора
                        Cursor = Cursors.Hand;
                    }
                }
            }

            // если текст должен бежать справа налево
            if (Direction == TickerDirection.Left)
            {
                // смещаем текст на указанный в TickerStep шаг
                LabelTickerText.Left = LabelTickerText.Left - TickerStep;
                // если правый край текста ушёл левее левого края бегущей строки
                if (LabelTickerText.Left < -tickerTextSize.Width)
                {
                    // перемещаем левый край в право, начиная движение заново с правой стороны бегущей строки
                    LabelTickerText.Left = this.Width;
                }
            }
            // иначе текст бежит слева направо
            else if (Direction == TickerDirection.Right)
            {
                // смещаем текст на указанный в TickerStep шаг
                LabelTickerText.Left = LabelTickerText.Left + TickerStep;
                // если левый край текста ушёл правее правого края бегущей строки
                if (LabelTickerText.Left > this.Width)
                {
                    // перемещаем левый край в лево, на ширину, выводимого в бегущей строке текста, начиная движение заново с левой стороны бегущей строки
                    LabelTickerText.Left = -(int)tickerTextSize.Width;
                }
            }
        }

        /// <summary>
        /// Перерисовка фона бегущей строки.
        /// </summary>
        private void EvlaBex_Paint(object sender, PaintEventArgs e)
        {
            // получаем графическую поверхность для перерисовки, из PaintEventArgs
            Graphics gfx = e.Graphics;
            // определяем размер бегущей строки в пикселях в зависимости от размера шрифта и количества отображаемых в ней символов
            tickerTextSize = gfx.MeasureString(TickerText, TickerFont);
            // если нужно заливать фон градиентной заливкой
            if (UseBackgroundGradient == true)
            {
                // получаем кисть для такой заливки
                Brush brushToFillBackground = new LinearGradientBrush(this.ClientRectangle, BackgroundGradientStartColor, BackgroundGradientEndColor, BackgroundGradientAngle, IsBackgroundGradientAngleScalable);
                // заливаем фон, получаемый из свойства ClientRectangle
                gfx.FillRectangle(brushToFillBackground, this.ClientRectangle);
                // освобождаем ресурсы, для предотвращения утечек памяти
                brushToFillBackground.Dispose();
            }
        }

        /// <summary>
        /// Runs once when the control is first shown. The timer starts only at run time, so the
        /// designer shows still text. The parent hook is attached only if a parent exists at this
        /// moment. The tooltip takes URLToOpenOnClick as it is now, so later changes to either are
        /// not picked up.
        /// </summary>
        private void EvlaBex_Load(object sender, EventArgs e)
        {
            // используем двойную буферизацию, для улучшения внешнего вида
            this.DoubleBuffered = true;

            // если бегущая строка не в дизайнере
            if (this.DesignMode == false)
            {
                // запускаем таймер отрисовки бегущей строки
                TimerTicker.Start();

                // если у бегущей строки есть родительский контрол
                if (this.Parent != null)
                {
                    // добавляем обработчик на движение курсора в области родителя
                    this.Parent.MouseMove += Parent_MouseMove;
                }

                // если нужно отображать подсказку со ссылкой для перехода
                if (ShowTooltipWithURL == true)
                {
                    // добавляем в эту всплывающую подсказку ссылку
                    ToolTipForURL.SetToolTip(this.LabelTickerText, URLToOpenOnClick);
                    // The label covers part of the control and receives its own mouse events. The
                    // tooltip is therefore registered on both, so it appears anywhere over the
                    // strip.
                    ToolTipForURL.SetToolTip(this, URLToOpenOnClick);
                    // указываем всплывающей подсказке заголовок
                    ToolTipForURL.ToolTipTitle = this.ToolTipTitle;
                    // указываем для всплывающей подсказки иконку
                    ToolTipForURL.ToolTipIcon = this.ToolTipIcon;
                }

            }
        }

        /// <summary>
        /// Курсор движется над родителем, значит он вне бегущей строки: запускаем таймер, если он был остановлен.
        /// </summary>
        private void Parent_MouseMove(object sender, MouseEventArgs e)
        {
            // The parent raises MouseMove only while the cursor is over its own area, which means
            // the cursor is outside this control. The timer is restarted whether or not
            // StopOnMouseOver is set, but not once this control is disposed.
            if (TimerTicker.Enabled == false && !IsDisposed)
            {
                TimerTicker.Start();
            }
        }

        /// <summary>
        /// После схода курсора с бегущей строки, запускаем таймер, который, в свою очередь, запустит бегущую строку, если она была остановлена.
        /// </summary>
        private void EvlaBex_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave fires however the cursor leaves, including straight onto another control
            // or off the window, where the parent's MouseMove is not raised.
            if ((StopOnMouseOver == true) && (TimerTicker.Enabled == false))
            {
                TimerTicker.Start();
            }
        }

        #region Click

        /// <summary>
        /// Обработка клика по контролу.
        /// </summary>
        private void EvlaBex_Click(object sender, EventArgs e)
        {
            // Clicks on the control's own surface, outside the label.
            HandleOpenUrlOnClick();
        }

        /// <summary>
        /// Открываем ссылку по клику, если таковая была указана.
        /// </summary>
        private void HandleOpenUrlOnClick()
        {
            // Null or empty means no link, so the click does nothing.
            if (!String.IsNullOrEmpty(URLToOpenOnClick))
            {
                // On .NET Framework, Process.Start hands the string to the shell, which opens a
                // URL with its registered handler, such as the default browser. A string the shell
                // cannot resolve makes the call throw.
                Process.Start(URLToOpenOnClick);
            }
        }

        /// <summary>
        /// Обработка клика по тексту бегущей строки.
        /// </summary>
        private void LabelTickerText_Click(object sender, EventArgs e)
        {
            // The label sits over the control and receives its own clicks, so it needs this
            // handler to open the same link.
            HandleOpenUrlOnClick();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Detaches the handler that Load attached to the parent, then disposes the container
        /// holding the timer and tooltip. The label, as a child control, is released by the base
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.Parent != null)
            {
                this.Parent.MouseMove -= Parent_MouseMove;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the label, timer and tooltip, and subscribes every handler the control relies
        /// on. The timer and tooltip are added to components so that Dispose reaches them, and no
        /// timer interval is set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LabelTickerText = new System.Windows.Forms.Label();
            this.TimerTicker = new System.Windows.Forms.Timer(this.components);
            this.ToolTipForURL = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // LabelTickerText
            // 
            this.LabelTickerText.AutoSize = true;
            this.LabelTickerText.Location = new System.Drawing.Point(14, 10);
            this.LabelTickerText.Name = "LabelTickerText";
            this.LabelTickerText.Size = new System.Drawing.Size(55, 13);
            this.LabelTickerText.TabIndex = 0;
            this.LabelTickerText.Text = "EvlaBex";
            this.LabelTickerText.Click += new System.EventHandler(this.LabelTickerText_Click);
            // 
            // TimerTicker
            // 
            this.TimerTicker.Tick += new System.EventHandler(this.TimerTicker_Tick);
            // 
            // ToolTipForURL
            // 
            this.ToolTipForURL.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // EvlaBex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LabelTickerText);
            this.Name = "EvlaBex";
            this.Size = new System.Drawing.Size(288, 34);
            this.Load += new System.EventHandler(this.EvlaBex_Load);
            this.Click += new System.EventHandler(this.EvlaBex_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EvlaBex_Paint);
            this.MouseLeave += new System.EventHandler(this.EvlaBex_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
