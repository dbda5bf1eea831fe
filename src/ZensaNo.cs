/*
 * Draws a checkbox-like control entirely by hand and toggles its state on a left mouse press.
 * Mouse handlers set two private flags, the hover flag and the press flag, and then call
 * Invalidate. The Paint handler reads those flags together with the public appearance properties
 * to choose colours, fonts and offsets. It then draws the background, the shadow and box, the
 * border, the tick glyph and the label text, in that order. Each drawing helper checks Enabled to
 * switch to the Disabled* colours, and the two enabled-change overrides repaint so that switch
 * shows at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace DormeLor
{
    /// <summary>
    /// ZensaNo - простой элемент управления с эффектами при наведении курсора мыши и нажатии левой кнопкой мыши на его область
    /// (если для его свойств это предусмотрено).
    /// Использование класса в конечном приложении:
    /// 1) Добавить ZensaNo.cs в проект и перекомпилировать проект, чтобы управляющий элемент появился в окне Toolbox.
    /// 2) В окне Toolbox выбрать ZensaNo и перетащить его в окно конструктора. 
    /// 3) С помощями свойств окна конструктора ZensaNo настроить по желанию.
    /// 4) На событие CheckedChanged можно реагировать в окне кода.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(ZensaNo), "ZensaNo.bmp")]
    [DefaultEvent("CheckedChanged")]
    public class ZensaNo : UserControl
    {
        #region Private variables.

        /// <summary>
        /// Container for designer-created components. The Dispose override disposes it only when it
        /// is non-null and disposal is explicit.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //Флаг нажатия левой кнопкой мыши на область элемента управления.
        private bool IsMousePressed { get; set; }

        //Флаг указывающий, находится ли курсор мыши над областью элемента управления.
        private bool IsMouseOver { get; set; }
        #endregion

        #region Public variables.

        /// <summary>
        /// Событие возникает, когда изменяется состояние флажка.
        /// The event occurs when the state of a checkbox changes.
        /// </summary>
        [Category("Action"),
        Description("[RU] Событие возникает, когда изменяется состояние флажка.\r\n" +
                    "[EN] The event occurs when the state of a checkbox changes."),
        DisplayName("CheckedChanged"),
        Browsable(true)]
        public event EventHandler CheckedChanged;

        //============================= ОСНОВНЫЕ СВОЙСТВА =============================
        /// <summary>
        /// Смещение основной рамки для флажка по оси X, в пикселях.
        /// X-axis offset of the main frame for the checkbox, in pixels.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Смещение основной рамки для флажка по оси X, в пикселях.\r\n" +
                    "[EN] X-axis offset of the main frame for the checkbox, in pixels."),
        DisplayName("CheckBoxOffsetX"),
        DefaultValue(2),
        Browsable(true)]
        public int CheckBoxOffsetX { get; set; } = 2;

        /// <summary>
        /// Смещение основной рамки для флажка по оси Y, в пикселях.
        /// Y-axis offset of the main frame for the checkbox, in pixels.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Смещение основной рамки для флажка по оси Y, в пикселях.\r\n" +
                    "[EN] Y-axis offset of the main frame for the checkbox, in pixels."),
        DisplayName("CheckBoxOffsetY"),
        DefaultValue(2),
        Browsable(true)]
        public int CheckBoxOffsetY { get; set; } = 2;

        /// <summary>
        /// Ширина тени основной рамки для флажка, в пикселях.
        /// The width of the checkbox's main border shadow, in pixels.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Ширина тени основной рамки для флажка, в пикселях.\r\n" +
                    "[EN] The width of the checkbox's main border shadow, in pixels."),
        DisplayName("ShadowWidth"),
        DefaultValue(1),
        Browsable(true)]
        public int ShadowWidth { get; set; } = 1;

        /// <summary>
        /// Возвращает или задаёт значение, является ли флажок отмеченным или нет.
        /// Gets or sets whether the checkbox is checked or unchecked.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Возвращает или задаёт значение, является ли флажок отмеченным или нет.\r\n" +
                    "[EN] Gets or sets whether the checkbox is checked or unchecked."),
        DisplayName("Checked"),
        DefaultValue(false),
        Browsable(true)]
        public bool Checked { get { return isChecked; } set { isChecked = value; this.Invalidate(); } }

        /// <summary>
        /// Backing store for Checked, whose setter repaints so that a change made from code shows.
        /// </summary>
        private bool isChecked;

        /// <summary>
        /// Строка, задающая символ, который будет использоваться в качестве отмеченного состояния флажка.
        /// A string specifying the character to be used as the checked state of the checkbox.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Строка, задающая символ, который будет использоваться в качестве отмеченного состояния флажка.\r\n" +
                    "[EN] A string specifying the character to be used as the checked state of the checkbox."),
        DisplayName("CheckMarkCustomString"),
        DefaultValue("√"),
        Browsable(true)]
        public string CheckMarkCustomString { get; set; } = "√";

        /// <summary>
        /// Смещение отметки для отмеченного состояния флажка по оси X, в пикселях.
        /// Offset of the marked state of the checkbox along the X axis, in pixels.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Смещение отметки для отмеченного состояния флажка по оси X, в пикселях.\r\n" +
                    "[EN] Offset of the marked state of the checkbox along the X axis, in pixels."),
        DisplayName("CheckMarkCustomStringOffsetX"),
        DefaultValue(0),
        Browsable(true)]
        public int CheckMarkCustomStringOffsetX { get; set; }

        /// <summary>
        /// Смещение отметки для отмеченного состояния флажка по оси Y, в пикселях.
        /// Offset of the marked state of the checkbox along the Y axis, in pixels.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Смещение отметки для отмеченного состояния флажка по оси Y, в пикселях.\r\n" +
                    "[EN] Offset of the marked state of the checkbox along the Y axis, in pixels."),
        DisplayName("CheckMarkCustomStringOffsetY"),
        DefaultValue(-3),
        Browsable(true)]
        public int CheckMarkCustomStringOffsetY { get; set; } = -3;

        /// <summary>
        /// Длина одной стороны основной рамки для флажка, определяет размер квадратной рамки.
        /// The length of one side of the main frame for the flag determines the size of the square frame.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Длина одной стороны основной рамки для флажка, определяет размер квадратной рамки.\r\n" +
                    "[EN] The length of one side of the main frame for the flag determines the size of the square frame."),
        DisplayName("CheckSquareSide"),
        DefaultValue(12),
        Browsable(true)]
        public int CheckSquareSide { get; set; } = 12;

        /// <summary>
        /// Смещение текста по оси X.
        /// Offset text along the X axis.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Смещение текста по оси X.\r\n" +
                    "[EN] Offset text along the X axis."),
        DisplayName("TextOffsetX"),
        DefaultValue(20),
        Browsable(true)]
        public int TextOffsetX { get; set; } = 20;

        /// <summary>
        /// Смещение текста по оси Y.
        /// Offset text along the Y axis.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Смещение текста по оси Y.\r\n" +
                    "[EN] Offset text along the Y axis."),
        DisplayName("TextOffsetY"),
        DefaultValue(2),
        Browsable(true)]
        public int TextOffsetY { get; set; } = 2;

        /// <summary>
        /// Возвращает или задаёт текст, выводимый рядом с флажком.
        /// Gets or sets the text that appears next to the checkbox.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Возвращает или задаёт текст, выводимый рядом с флажком.\r\n" +
                    "[EN] Gets or sets the text that appears next to the checkbox."),
        DisplayName("CheckBoxText"),
        Browsable(true)]
        public string CheckBoxText { get; set; } 
        /// <summary>
        /// Цвет отметки (символа) для отмеченного состояния флажка.
        /// The color of the mark (symbol) for the checked state of the checkbox.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет отметки (символа) для отмеченного состояния флажка.\r\n" +
                    "[EN] The color of the mark (symbol) for the checked state of the checkbox."),
        DisplayName("CheckMarkColor"),
        DefaultValue(typeof(Color), "ControlText"),
        Browsable(true)]
        public System.Drawing.Color CheckMarkColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Цвет фона для отметки.
        /// Background color for the checkmark.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет фона для отметки.\r\n" +
                    "[EN] Background color for the checkmark."),
        DisplayName("CheckMarkBackColor"),
        DefaultValue(typeof(Color), "Window"),
        Browsable(true)]
        public System.Drawing.Color CheckMarkBackColor { get; set; } = SystemColors.Window;

        /// <summary>
        /// Цвет тени для отметки.
        /// Shadow color for the mark.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет тени для отметки.\r\n" +
                    "[EN] Shadow color for the mark."),
        DisplayName("CheckMarkShadowColor"),
        DefaultValue(typeof(Color), "ControlText"),
        Browsable(true)]
        public System.Drawing.Color CheckMarkShadowColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Определяет, следует ли использовать отрисовку границы для отметки.
        /// Determines whether border drawing should be used for the mark.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Определяет, следует ли использовать отрисовку границы для отметки.\r\n" +
                    "[EN] Determines whether border drawing should be used for the mark."),
        DisplayName("UseCheckMarkBorder"),
        DefaultValue(true),
        Browsable(true)]
        public bool UseCheckMarkBorder { get; set; } = true;

        /// <summary>
        /// Цвет границы для отметки.
        /// Border color for the mark.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет границы для отметки.\r\n" +
                    "[EN] Border color for the mark."),
        DisplayName("CheckMarkBorderColor"),
        DefaultValue(typeof(Color), "ControlText"),
        Browsable(true)]
        public System.Drawing.Color CheckMarkBorderColor { get; set; } = SystemColors.ControlText;

        //============================= СВОЙСТВА НАВЕДЕНИЯ КУРСОРА =============================
        /// <summary>
        /// Шрифт, используемый при наведении курсора мыши на область элемента управления.
        /// The font used when the mouse hovers over the control area.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Шрифт, используемый при наведении курсора мыши на область элемента управления.\r\n" +
                    "[EN] The font used when the mouse hovers over the control area."),
        DisplayName("MouseOverFont"),
        DefaultValue(typeof(System.Drawing.Font), "Microsoft Sans Serif; 8,25pt"),
        Browsable(true)]
        public System.Drawing.Font MouseOverFont { get; set; }

        /// <summary>
        /// Цвет фона при наведении курсора мыши на область элемента управления.
        /// The background color when the mouse hovers over the control area.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет фона при наведении курсора мыши на область элемента управления.\r\n" +
                    "[EN] The background color when the mouse hovers over the control area."),
        DisplayName("MouseOverBackColor"),
        DefaultValue(typeof(Color), "Transparent"),
        Browsable(true)]
        public System.Drawing.Color MouseOverBackColor { get; set; } = System.Drawing.Color.Transparent;

        /// <summary>
        /// Цвет текста при наведении курсора мыши на область элемента управления.
        /// The color of the text when the mouse hovers over the control area.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет текста при наведении курсора мыши на область элемента управления.\r\n" +
                    "[EN] The color of the text when the mouse hovers over the control area."),
        DisplayName("MouseOverForeColor"),
        DefaultValue(typeof(Color), "ControlText"),
        Browsable(true)]
        public System.Drawing.Color MouseOverForeColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Следует ли применять специальные эффекты при наведении курсора на элемент управления.
        /// Regulates whether to apply or not special effects when mouse is over the control.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Следует ли применять специальные эффекты при наведении курсора на элемент управления.\r\n" +
                    "[EN] Regulates whether to apply or not special effects when mouse is over the control."),
        DisplayName("UseMouseOverEffects"),
        DefaultValue(false),
        Browsable(true)]
        public bool UseMouseOverEffects { get; set; }

        //============================= СВОЙСТВА НАЖАТИЯ МЫШИ =============================

        /// <summary>
        /// Цвет фона при нажатии левой кнопкой мыши на область элемента управления.
        /// The background color when the left mouse button is clicked on the control area.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет фона при нажатии левой кнопкой мыши на область элемента управления.\r\n" +
                    "[EN] The background color when the left mouse button is clicked on the control area."),
        DisplayName("MousePressBackColor"),
        DefaultValue(typeof(Color), "Control"),
        Browsable(true)]
        public System.Drawing.Color MousePressBackColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Смещение текста по оси X, выводимого рядом с флажком, при нажатии левой кнопкой мыши на область элемента управления.
        /// X-axis offset of the text displayed next to the checkbox when left-clicking on the control area.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Смещение текста по оси X, выводимого рядом с флажком, при нажатии левой кнопкой мыши на область элемента управления.\r\n" +
                    "[EN] X-axis offset of the text displayed next to the checkbox when left-clicking on the control area."),
        DisplayName("PressTextOffsetX"),
        DefaultValue(20),
        Browsable(true)]
        public int PressTextOffsetX { get; set; } = 20;

        /// <summary>
        /// Смещение текста по оси Y, выводимого рядом с флажком, при нажатии левой кнопкой мыши на область элемента управления.
        /// Y-axis offset of the text displayed next to the checkbox when left-clicking on the control area.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Смещение текста по оси Y, выводимого рядом с флажком, при нажатии левой кнопкой мыши на область элемента управления.\r\n" +
                    "[EN] Y-axis offset of the text displayed next to the checkbox when left-clicking on the control area."),
        DisplayName("PressTextOffsetY"),
        DefaultValue(2),
        Browsable(true)]
        public int PressTextOffsetY { get; set; } = 2;

        /// <summary>
        /// Смещение флажка по оси X при нажатии левой кнопки мыши на область элемента управления.
        /// The X-axis offset of the checkbox when the left mouse button is pressed on the control area.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Смещение флажка по оси X при нажатии левой кнопки мыши на область элемента управления.\r\n" +
                    "[EN] The X-axis offset of the checkbox when the left mouse button is pressed on the control area."),
        DisplayName("PressCheckBoxOffsetX"),
        DefaultValue(2),
        Browsable(true)]
        public int PressCheckBoxOffsetX { get; set; } = 2;

        /// <summary>
        /// Смещение флажка по оси Y при нажатии левой кнопки мыши на область элемента управления.
        /// The Y-axis offset of the checkbox when the left mouse button is pressed on the control area.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Смещение флажка по оси Y при нажатии левой кнопки мыши на область элемента управления.\r\n" +
                    "[EN] The Y-axis offset of the checkbox when the left mouse button is pressed on the control area."),
        DisplayName("PressCheckBoxOffsetY"),
        DefaultValue(2),
        Browsable(true)]
        public int PressCheckBoxOffsetY { get; set; } = 2;

        /// <summary>
        /// Следует ли применять специальные эффекты при нажатии на элемент управления.
        /// Regulates whether to apply or not special effects when control is pressed.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Следует ли применять специальные эффекты при нажатии на элемент управления.\r\n" +
                    "[EN] Regulates whether to apply or not special effects when control is pressed."),
        DisplayName("UsePressEffects"),
        DefaultValue(false),
        Browsable(true)]
        public bool UsePressEffects { get; set; } = false;

        //============================= СВОЙСТВА ВЫКЛЮЧЕННОГО СОСТОЯНИЯ flag enabled = false =============================

        /// <summary>
        /// Цвет текста, когда флажок является недоступным.
        /// Text color when the checkbox is disabled.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет текста, когда флажок является недоступным.\r\n" +
                    "[EN] Text color when the checkbox is disabled."),
        DisplayName("DisabledForeColor"),
        DefaultValue(typeof(Color), "ControlDark"),
        Browsable(true)]
        public System.Drawing.Color DisabledForeColor { get; set; } = SystemColors.ControlDark;

        /// <summary>
        /// Цвет фона, когда флажок является недоступным.
        /// The background color when the checkbox is disabled.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет фона, когда флажок является недоступным.\r\n" +
                    "[EN] The background color when the checkbox is disabled."),
        DisplayName("DisabledBackColor"),
        DefaultValue(typeof(Color), "Transparent"),
        Browsable(true)]
        public System.Drawing.Color DisabledBackColor { get; set; } = System.Drawing.Color.Transparent;

        /// <summary>
        /// Цвет рамки для флажка, когда флажок является недоступным.
        /// The border color for the checkbox when the checkbox is disabled.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет рамки для флажка, когда флажок является недоступным.\r\n" +
                    "[EN] The border color for the checkbox when the checkbox is disabled."),
        DisplayName("DisabledCheckMarkBorderColor"),
        DefaultValue(typeof(Color), "ControlDarkDark"),
        Browsable(true)]
        public System.Drawing.Color DisabledCheckMarkBorderColor { get; set; } = SystemColors.ControlDarkDark;

        /// <summary>
        /// Цвет отметки для флажка, когда флажок является недоступным.
        /// The tick color for the checkbox when the checkbox is disabled.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет отметки для флажка, когда флажок является недоступным.\r\n" +
                    "[EN] The tick color for the checkbox when the checkbox is disabled."),
        DisplayName("DisabledCheckMarkColor"),
        DefaultValue(typeof(Color), "ControlDarkDark"),
        Browsable(true)]
        public System.Drawing.Color DisabledCheckMarkColor { get; set; } = SystemColors.ControlDarkDark;

        /// <summary>
        /// Цвет фона для рамки флажка, когда флажок является недоступным.
        /// The background color for the checkbox frame when the checkbox is disabled.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет фона для рамки флажка, когда флажок является недоступным.\r\n" +
                    "[EN] The background color for the checkbox frame when the checkbox is disabled."),
        DisplayName("DisabledCheckMarkBackColor"),
        DefaultValue(typeof(Color), "ControlDark"),
        Browsable(true)]
        public System.Drawing.Color DisabledCheckMarkBackColor { get; set; } = SystemColors.ControlDark;

        /// <summary>
        /// Цвет тени для рамки флажка, когда флажок является недоступным.
        /// The shadow color for the checkbox border when the checkbox is disabled.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Цвет тени для рамки флажка, когда флажок является недоступным.\r\n" +
                    "[EN] The shadow color for the checkbox border when the checkbox is disabled."),
        DisplayName("DisabledCheckMarkShadowColor"),
        DefaultValue(typeof(Color), "ControlDarkDark"),
        Browsable(true)]
        public System.Drawing.Color DisabledCheckMarkShadowColor { get; set; } = SystemColors.ControlDarkDark;

        //============================= РАЗНОЕ =============================

        /// <summary>
        /// Задаёт режим отрисовки текста для флажка.
        /// Sets the text rendering mode for the checkbox.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Задаёт режим отрисовки текста для флажка.\r\n" +
                    "[EN] Sets the text rendering mode for the checkbox."),
        DisplayName("FontTextRenderingHint"),
        DefaultValue(typeof(TextRenderingHint), "SystemDefault"),
        Browsable(true)]
        public TextRenderingHint FontTextRenderingHint { get; set; }

        /// <summary>
        /// Шрифт, используемый для отрисовки отметки для флажка.
        /// The font used to draw the label for the checkbox.
        /// </summary>
        [Category("Appearance"),
        Description("[RU] Шрифт, используемый для отрисовки отметки для флажка.\r\n" +
                    "[EN] The font used to draw the label for the checkbox."),
        DisplayName("CheckMarkFont"),
        Browsable(true)]
        public System.Drawing.Font CheckMarkFont { get; set; }

        #endregion

        #region Public methods.

        /// <summary>
        /// ZensaNo - простой элемент управления с эффектами при наведении курсора мыши и нажатии левой кнопкой мыши на его область.
        /// </summary>
        public ZensaNo()
        {
            // Runs first so the designer settings, including Name and the mouse and paint event
            // wiring, are in place before the properties below read them.
            InitializeComponent();

            // Copies the control's name at construction time, which InitializeComponent has just
            // set, as the initial label. A later change to Name does not update CheckBoxText.
            CheckBoxText = this.Name;
            // Bold font used only by DrawCheckMarkText for the tick glyph. It is separate from the
            // control's Font, so resizing the label text does not resize the tick.
            CheckMarkFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            // Label font used while the cursor is over the control and hover effects are on.
            // Otherwise DrawControlText uses the control's own Font.
            MouseOverFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
        }

        #endregion

        #region Private methods.

        /// <summary>
        /// Метод отрисовывает фон для элемента управления.
        /// The method draws the background for the control.
        /// </summary>
        /// <param name="g">Объект Graphics, реализует графический интерфейс GDI+.</param>
        private void DrawControlBackground(Graphics g)
        {
            // Chosen below from hover and enabled state, then disposed after the single fill.
            System.Drawing.Brush brushBackground;

            // Hover colours apply only when both the hover flag is set and the feature is switched
            // on. With UseMouseOverEffects false, hovering changes nothing here.
            if (IsMouseOver && UseMouseOverEffects == true)
            {
                // A disabled control uses DisabledBackColor in both branches, so hover never
                // overrides the disabled look.
                brushBackground = new System.Drawing.SolidBrush(this.Enabled ? MouseOverBackColor : DisabledBackColor);
            }
            else
            {
                // With the default Transparent for DisabledBackColor, the fill has alpha zero and
                // leaves the pixels already painted underneath unchanged.
                brushBackground = new System.Drawing.SolidBrush(this.Enabled ? BackColor : DisabledBackColor);
            }

            // Covers the whole client area, so it must run before every other drawing step or it
            // would paint over them.
            g.FillRectangle(brushBackground, this.ClientRectangle);

            // Brushes hold GDI+ resources and each paint pass creates a new one, so each is
            // released as soon as it is used.
            brushBackground.Dispose();
        }

        /// <summary>
        /// Метод отрисовывает отметку для флажка.
        /// The method draws the mark for the checkbox.
        /// </summary>
        /// <param name="g">Объект Graphics, реализует графический интерфейс GDI+.</param>
        /// <param name="targetOffsetX">Смещение по оси Х.</param>
        /// <param name="targetOffsetY">Смещение по оси Y.</param>
        private void DrawCheckMark(System.Drawing.Graphics g, int targetOffsetX, int targetOffsetY)
        {
            // Face colour of the square box, switched to DisabledCheckMarkBackColor when the
            // control is disabled.
            System.Drawing.Brush brushBackground = new System.Drawing.SolidBrush(this.Enabled ? 
                                                            CheckMarkBackColor : DisabledCheckMarkBackColor);

            // Shadow colour, drawn as a same-size square displaced down and right behind the box.
            System.Drawing.Brush brushShadow = new System.Drawing.SolidBrush(this.Enabled ? 
                                                            CheckMarkShadowColor : DisabledCheckMarkShadowColor);

            // Shadow square shifted by ShadowWidth on both axes. With the defaults of offset
            // (2,2), ShadowWidth 1 and side 12, it covers (3,3) to (14,14), and the box drawn next
            // at (2,2) hides all of it except a 1-pixel strip on the right and bottom. A
            // ShadowWidth of 0 hides the shadow completely.
            g.FillRectangle(brushShadow, new System.Drawing.Rectangle(targetOffsetX + ShadowWidth, targetOffsetY + ShadowWidth,
                                                            CheckSquareSide, CheckSquareSide));

            // Drawn after the shadow so the face overlaps it. The box always keeps the same
            // CheckSquareSide size in both pressed and unpressed states; only its origin moves.
            g.FillRectangle(brushBackground, new System.Drawing.Rectangle(targetOffsetX, targetOffsetY,
                                                            CheckSquareSide, CheckSquareSide));

            // Both brushes are released once the two fills are done.
            brushBackground.Dispose();
            // The shadow brush is released in the same way.
            brushShadow.Dispose();
        }

        /// <summary>
        /// Метод отрисовывает границу отметки для флажка.
        /// The method draws the border of the flag mark.
        /// </summary>
        /// <param name="g">Объект Graphics, реализует графический интерфейс GDI+.</param>
        /// <param name="targetOffsetX">Смещение по оси Х.</param>
        /// <param name="targetOffsetY">Смещение по оси Y.</param>
        private void DrawCheckMarkBorder(System.Drawing.Graphics g, int targetOffsetX, int targetOffsetY)
        {
            // With UseCheckMarkBorder off, no outline is drawn and the filled face alone marks the
            // box.
            if(UseCheckMarkBorder)
            {
                // Border colour follows the enabled state just like the fill colours.
                System.Drawing.SolidBrush solidBrushBorder = new System.Drawing.SolidBrush(this.Enabled ? 
                                                            CheckMarkBorderColor : DisabledCheckMarkBorderColor);

                // The pen is 1 pixel wide, so the outline stays inside the filled square given the
                // size adjustment below.
                System.Drawing.Pen penBorder = new System.Drawing.Pen(solidBrushBorder, 1);

                // DrawRectangle with width w covers w+1 pixels, so passing side-1 makes the
                // outline match the fill exactly. With offset 2 and side 12, the width and height
                // passed are 11, and the outline runs from pixel 2 to pixel 13, which is the same
                // 12 pixels the face fills.
                g.DrawRectangle(penBorder, new Rectangle(targetOffsetX, targetOffsetY,
                                                                CheckSquareSide - 1, CheckSquareSide - 1));

                // The pen is disposed before the brush it was built from.
                penBorder.Dispose();
                // The brush is disposed after the pen that used it.
                solidBrushBorder.Dispose();
            }
        }

        /// <summary>
        /// Метод отрисовывает текст для элемента управления.
        /// The method draws the text for the control.
        /// </summary>
        /// <param name="g">Объект Graphics, реализует графический интерфейс GDI+.</param>
        private void DrawControlText(Graphics g)
        {
            // The label brush and font are both picked from the hover state below.
            System.Drawing.Brush brushForeground;
            // This only refers to an existing Font, either MouseOverFont or Font. It is not
            // created here, so it is not disposed at the end of this method.
            System.Drawing.Font font;

            // Uses the same hover condition as DrawControlBackground, so the background and text
            // switch together.
            if (IsMouseOver && UseMouseOverEffects == true)
            {
                // DisabledForeColor wins over the hover colour whenever the control is disabled.
                brushForeground = new System.Drawing.SolidBrush(this.Enabled ? MouseOverForeColor : DisabledForeColor);
                // Swapping fonts on hover can change the text's size, because the label is drawn
                // from a fixed point with no layout adjustment.
                font = MouseOverFont;
            }
            else
            {
                // Uses the inherited ForeColor when not hovering or when hover effects are off.
                brushForeground = new System.Drawing.SolidBrush(this.Enabled ? ForeColor : DisabledForeColor);
                // Uses the inherited Font property of the control in the normal state.
                font = Font;
            }

            // This condition matches the one Paint uses for the box offsets, so the label and the
            // box shift together while the button is held.
            bool isPressEffectsUsed = (IsMousePressed && UsePressEffects);

            // Draws from a single top-left point with no layout rectangle, so long text is simply
            // cut off at the control's edge. With the defaults, the text starts at (20,2), which
            // is 5 pixels right of the box and shadow that end at x = 15.
            g.DrawString(CheckBoxText, font, brushForeground, new System.Drawing.Point(isPressEffectsUsed ? 
                                            PressTextOffsetX : TextOffsetX, isPressEffectsUsed ? 
                                            PressTextOffsetY : TextOffsetY));

            // Only the brush is disposed, because the font belongs to a property.
            brushForeground.Dispose();
        }

        /// <summary>
        /// Метод отрисовывает текст отметки для флажка.
        /// The method draws the text of the check mark for the checkbox.
        /// </summary>
        /// <param name="g">Объект Graphics, реализует графический интерфейс GDI+.</param>
        /// <param name="targetOffsetX">Смещение по оси Х.</param>
        /// <param name="targetOffsetY">Смещение по оси Y.</param>
        private void DrawCheckMarkText(System.Drawing.Graphics g, int targetOffsetX, int targetOffsetY)
        {
            // The tick is drawn only in the checked state. When unchecked, the box shows just its
            // face colour.
            if (Checked == true)
            {
                // Tick colour, switched to DisabledCheckMarkColor when the control is disabled.
                System.Drawing.Brush brush = new System.Drawing.SolidBrush(this.Enabled ? CheckMarkColor : DisabledCheckMarkColor);

                // The glyph is placed relative to the box origin plus its own offsets. With the
                // defaults, that is (2+0, 2-3) = (2,-1); the negative Y raises the glyph to allow
                // for space above the character in the font. Because it uses the box origin, the
                // tick moves with the box under press effects.
                g.DrawString(CheckMarkCustomString, CheckMarkFont, brush,
                    new System.Drawing.Point(targetOffsetX + CheckMarkCustomStringOffsetX, targetOffsetY + CheckMarkCustomStringOffsetY));

                // The per-paint brush is released once the glyph is drawn.
                brush.Dispose();
            }
        }

        /// <summary>
        /// Метод перерисовывает элемент управления при изменении его доступности.
        /// The method redraws the control when its enabled state changes.
        /// </summary>
        /// <param name="e">Объект EventArgs,
        /// содержащий данные события.
        /// containing event data.</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The base call raises EnabledChanged for any subscribers before the repaint is
            // requested.
            base.OnEnabledChanged(e);

            // MouseUp and MouseLeave ignore a disabled control, so a press or hover under way
            // when it is disabled ends here.
            if (this.Enabled == false)
            {
                IsMousePressed = false;
                IsMouseOver = false;
            }

            // Every drawing helper chooses between normal and Disabled* colours from Enabled, so a
            // repaint is needed for the change to show.
            this.Invalidate();
        }

        /// <summary>
        /// Метод обновляет состояние окна при изменении состояния родительского окна.
        /// The method updates the state of the window when the state of the parent window changes.
        /// </summary>
        /// <param name="e">Объект EventArgs,
        /// содержащий данные события.
        /// containing event data.</param>
        protected override void OnParentEnabledChanged(EventArgs e)
        {
            // The base call runs the standard parent-enabled handling first.
            base.OnParentEnabledChanged(e);

            // Enabling or disabling a parent changes this control's effective Enabled value, so
            // the same repaint as OnEnabledChanged is needed.
            this.Invalidate();
        }

        /// <summary>
        /// Метод отрисовывает элемент управления.
        /// The method renders the control.
        /// </summary>
        /// <param name="sender">Объект, инициировавший событие, Paint.
        /// Object that initiated the event Paint.</param>
        /// <param name="e">Объект PaintEventArgs,
        /// содержящий данные события.
        /// containing event data.</param>
        private void ZensaNo_Paint(object sender, PaintEventArgs e)
        {
            // The same Graphics object is passed to every helper, so the rendering hint set next
            // applies to all text drawn in this pass.
            System.Drawing.Graphics g = e.Graphics;
            // This applies to both DrawString calls, the tick glyph and the label, and must be set
            // before either of them runs.
            g.TextRenderingHint = FontTextRenderingHint;

            // Origin of the box, shared by the shadow, the face, the border and the tick so they
            // move as one unit.
            int targetOffsetX, targetOffsetY;

            //Подготовить смещения по оси X и Y.
            if (IsMousePressed && UsePressEffects)
            {
                // While the left button is held and press effects are on, the box moves to the
                // pressed origin. With both default pairs equal to (2,2), nothing moves until the
                // Press values are changed.
                targetOffsetX = PressCheckBoxOffsetX;
                // The Y coordinate of the pressed origin.
                targetOffsetY = PressCheckBoxOffsetY;
            }
            else
            {
                // The resting origin is used whenever the button is not held or press effects are
                // off.
                targetOffsetX = CheckBoxOffsetX;
                // The Y coordinate of the resting origin.
                targetOffsetY = CheckBoxOffsetY;
            }

            // Layering order matters. The background fill covers the whole area and goes first.
            // The shadow and face come next, then the outline on top of the face, then the glyph
            // on top of the outline, and the label last.
            DrawControlBackground(g);
            // Draws the shadow and face at the chosen origin.
            DrawCheckMark(g, targetOffsetX, targetOffsetY);
            // Draws the outline after the fill so it is not covered by it.
            DrawCheckMarkBorder(g, targetOffsetX, targetOffsetY);
            // Draws the tick last among the box parts so the glyph sits above both the face and
            // the border.
            DrawCheckMarkText(g, targetOffsetX, targetOffsetY);
            // Text does not take the box origin. It picks its own normal or pressed offsets
            // internally.
            DrawControlText(g);
        }

        /// <summary>
        /// Метод подготавливает элемент управления перед его загрузкой.
        /// The method prepares the control before it loads.
        /// </summary>
        /// <param name="sender">Объект, инициировавший событие, Load.
        /// Object that initiated the event, Load.</param>
        /// <param name="e">Объект EventArgs, содержащий данные события.
        /// containing event data.</param>
        private void ZensaNo_Load(object sender, EventArgs e)
        {
            //Инициализация двойной буферизации формы.
            //Form double buffering initialization.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Метод изменяет внутренние состояния элемента управления в случае нажатия левой кнопкой мыши на его область.
        /// The method changes the internal states of the control in the event of left-clicking on the control.
        /// </summary>
        /// <param name="sender">Объект, инициировавший событие, MouseDown.
        /// Object that initiated the event, MouseDown.</param>
        /// <param name="e">Объект MouseEventArgs, содержит данные события MouseDown.
        /// Тy параметр Button указывает, какая кнопка мыши была нажата.
        /// The Object contains MouseDown event data.
        /// The Button parameter indicates which mouse button was pressed.</param>
        private void ZensaNo_MouseDown(object sender, MouseEventArgs e)
        {
            // A disabled control ignores presses: neither Checked, the press flag nor the event
            // changes.
            if (this.Enabled == false)
            {
                // Returns before any state change.
                return;
            }

            // Only the left button toggles. Other buttons leave the state and the visuals
            // unchanged.
            if (e.Button == MouseButtons.Left)
            {
                // The toggle happens on press, not on release or click, so each left-button down
                // flips the state once. This is the only place shown that raises CheckedChanged,
                // so setting Checked from code does not raise the event.
                Checked = !Checked;
                // The press flag makes Paint and DrawControlText use the Press* offsets until
                // MouseUp clears it.
                IsMousePressed = true;

                // The repaint request is queued before the event runs, so handlers already see the
                // new Checked value, and the redraw happens afterwards on the message loop.
                this.Invalidate();

                // Raised only if someone subscribed. The sender is the control itself, because
                // this handler is wired to its own MouseDown.
                CheckedChanged?.Invoke(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Метод изменяет внутренние состояния элемента управления в случае отпускания левой кнопки мыши от его области.
        /// The method changes the internal states of the control if the left mouse button is released from its region.
        /// </summary>
        /// <param name="sender">Объект, инициировавший событие, MouseUp.
        /// Object that initiated the event, MouseUp.</param>
        /// <param name="e">Объект MouseEventArgs, содержит данные события MouseUp. 
        /// Тy параметр Button указывает, какая кнопка мыши была нажата.
        /// The Object contains MouseUp event data.
        /// The Button parameter indicates which mouse button was pressed.</param>
        private void ZensaNo_MouseUp(object sender, MouseEventArgs e)
        {
            // Ignored while disabled, in the same way as MouseDown.
            if (this.Enabled == false)
            {
                // Returns without clearing the press flag.
                return;
            }

            // Only the left button's release ends the press visuals, which matches the only button
            // that sets them.
            if (e.Button == MouseButtons.Left)
            {
                // Clearing the flag returns the box and text to their resting offsets on the next
                // paint.
                IsMousePressed = false;
                // Repaints to show the resting offsets.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Метод изменяет внутреннюю переменную для одноимённого события.
        /// The method changes the internal variable for the event of the same name.
        /// </summary>
        /// <param name="sender">Объект, инициировавший событие, MouseEnter. 
        /// Object that initiated the event, MouseEnter.</param>
        /// <param name="e">Объект EventArgs, содержащий данные события.
        /// containing event data.</param>
        private void ZensaNo_MouseEnter(object sender, EventArgs e)
        {
            // Hover state only changes while enabled.
            if (this.Enabled == false)
            {
                // Returns without setting the hover flag.
                return;
            }

            // The flag is read by both DrawControlBackground and DrawControlText. It has a visible
            // effect only when UseMouseOverEffects is on.
            IsMouseOver = true;
            // The repaint happens even when hover effects are off, and it then draws the same
            // image as before.
            this.Invalidate();
        }

        /// <summary>
        /// Метод изменяет внутреннюю переменную для одноимённого события.
        /// The method changes the internal variable for the event of the same name.
        /// </summary>
        /// <param name="sender">Объект, инициировавший событие, MouseLeave.
        /// Object that initiated the event, MouseLeave.</param>
        /// <param name="e">Объект EventArgs,
        /// содержащий данные события.
        /// containing event data.</param>
        private void ZensaNo_MouseLeave(object sender, EventArgs e)
        {
            // Hover state only changes while enabled, matching MouseEnter.
            if (this.Enabled == false)
            {
                // Returns without clearing the hover flag.
                return;
            }

            // Clearing the flag restores the normal background, colour and font on the next paint.
            IsMouseOver = false;
            // Repaints to show the normal look.
            this.Invalidate();
        }

        /// <summary>
        /// Standard disposal pattern: disposing is true for an explicit Dispose call and false from
        /// the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on explicit disposal, and only when the
            // container was created.
            if (disposing && (components != null))
            {
                // Disposes every component held by the container.
                components.Dispose();
            }
            // Always runs, so the base UserControl cleanup happens in both the explicit and the
            // finalizer path.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZensaNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;                    
            this.Name = "ZensaNo";
            this.Size = new System.Drawing.Size(174, 20);
            this.Load += new System.EventHandler(this.ZensaNo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ZensaNo_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZensaNo_MouseDown);
            this.MouseEnter += new System.EventHandler(this.ZensaNo_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ZensaNo_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZensaNo_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #endregion
    }
}
