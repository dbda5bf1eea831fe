/*
 * Draws a button entirely in OnPaint: a background fill, optional edge highlight and shadow lines,
 * centred text, then an image placed by alignment. Two private flags, isMouseOver and
 * isMousePress, carry pointer state from the mouse handlers to the drawing methods. The drawing
 * methods combine them with Enabled to pick the normal, hover, pressed or disabled colours, fonts,
 * gradients and image. A left press moves the whole control by the press offsets, and a left
 * release moves it back and raises ButtonClick; a right press raises ButtonRightClick. The five
 * properties with explicit setters repaint at once, while the auto-implemented ones show only on
 * the next repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace DormeLor
{
    /// <summary>
    /// Кастомная кнопка: UserControl.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CyviFen), "CyviFen.bmp")]
    [DefaultEvent("ButtonClick")]
    public partial class CyviFen : UserControl
    {
        /// <summary>
        /// Происходит ли наведение указателя мыши на кнопку? True - да, False - нет.
        /// </summary>
        private bool isMouseOver;

        /// <summary>
        /// Свойство: специальный шрифт, который будет использоваться при наведении указателя мыши на кнопку.
        /// </summary>
        [Category("Appearance"), Description("[RU] Шрифт, используемый для текста кнопки при наведении курсора мыши.\r\n" +
                                             "[EN] The font used for the text of the button when hovering the mouse cursor."),
        DisplayName("HoverFont"), Browsable(true)]
        public Font HoverFont { get; set; }

        /// <summary>
        /// Свойство: смещение кнопки и её текста по оси X при нажатии.
        /// </summary>
        [Category("Appearance"), Description("[RU] Смещение кнопки и её текста в пикселях по оси X при нажатии.\r\n" +
                                             "[EN] Offset of the button and its text in pixels along the X axis when pressed."),
        DisplayName("PressOffsetX"), DefaultValue(0), Browsable(true)]
        public int PressOffsetX { get; set; }

        /// <summary>
        /// Свойство: смещение кнопки и её текста по оси Y при нажатии.
        /// </summary>
        [Category("Appearance"), Description("[RU] Смещение кнопки и её текста в пикселях по оси Y при нажатии.\r\n" +
                                             "[EN] Offset of the button and its text in pixels along the Y axis when pressed."),
        DisplayName("PressOffsetY"), DefaultValue(0), Browsable(true)]
        public int PressOffsetY { get; set; }

        /// <summary>
        /// Флаг нажатия на кнопку.
        /// </summary>
        private bool isMousePress;

        /// <summary>
        /// Свойство: изображение для включённой кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Изображение для отрисовки на включённой кнопке.\r\n" +
                                             "[EN] Image to be drawn on the enabled button."),
        DisplayName("Image"), Browsable(true)]
        public Image Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                // Invalidate schedules a repaint, so a new image shows without any other call.
                // Null is accepted and makes DrawButtonTargetImage draw nothing for the enabled
                // state.
                Invalidate();
            }
        }

        /// <summary>
        /// Свойство: изображение для выключенной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Изображение для отрисовки на выключенной кнопке.\r\n" +
                                             "[EN] Image to be drawn on the disabled button."),
        DisplayName("DisabledImage"), Browsable(true)]
        public Image DisabledImage
        {
            get
            {               
                return disabledImage;
            }
            set
            {                
                disabledImage = value;
                // Read only while Enabled is false. While this stays null, DrawButtonImage falls
                // back to Image, so a disabled button shows the same picture as an enabled one.
                Invalidate();
            }
        }

        /// <summary>
        /// Свойство: выравнивание изображения.
        /// </summary>
        [Category("Appearance"), Description("[RU] Задаёт выравнивание изображения на кнопке.\r\n" +
                                             "[EN] Sets the alignment of the image on the button."),
        DisplayName("ImageAlign"), Browsable(true)]
        public ContentAlignment ImageAlign
        {
            get
            {
                return imageAlign;
            }
            set
            {
                imageAlign = value;
                // The value selects one of the nine branches in DrawButtonTargetImage. The field
                // starts at MiddleLeft, which places the image at the left edge, vertically
                // centred.
                Invalidate();
            }
        }

        /// <summary>
        /// Свойство: использовать ли для кнопки рисование тени и подсветки границ.
        /// </summary>
        [Category("Appearance"), Description("[RU] Следует ли использовать отрисовку границ кнопки: левую и верхнюю " +
                                             "(подсветка кнопки) и правую и нижнюю (тени кнопки).\r\n" +
                                             "[EN] Whether to use button border drawing: left and top (button highlight) and right and bottom " +
                                             "(button shadows).")
        , DisplayName("UseBorderHighlightAndShadows"), DefaultValue(true), Browsable(true)]
        public bool UseBorderHighlightAndShadows
        {
            get
            {
                return useBorderHighlightAndShadows;
            }
            set
            {
                useBorderHighlightAndShadows = value;
                // The repaint is needed because OnPaint checks this flag on every paint. Turning
                // it off leaves only background, text and image, with no edge lines.
                Invalidate();
            }
        }

        /// <summary>
        /// Свойство: использовать ли для кнопки градиентную заливку фона при наведении курсора мыши на кнопку.
        /// </summary>
        [Category("Appearance"), Description("[RU] Использовать ли градиентную заливку при наведении курсора мыши.\r\n" +
                                             "[EN] Whether to use a gradient fill on mouseover.")
        , DisplayName("UseHoverGradientFill"), DefaultValue(false), Browsable(true)]
        public bool UseHoverGradientFill { get; set; }

        /// <summary>
        /// Свойство: смещение для изображенияе кнопки по оси X, в пикселях.
        /// </summary>
        [Category("Appearance"), Description("[RU] Дополнительное смещение изображения для кнопки, по оси X, в пикселях.\r\n" +
                                             "[EN] Additional image offset for the button, along the X axis, in pixels.")
        , DisplayName("ImageExtraOffsetX"), DefaultValue(0), Browsable(true)]
        public int ImageExtraOffsetX { get; set; }

        /// <summary>
        /// Свойство: смещение для изображенияе кнопки по оси Y, в пикселях.
        /// </summary>
        [Category("Appearance"), Description("[RU] Дополнительное смещение изображения для кнопки, по оси Y, в пикселях.\r\n" +
                                             "[EN] Additional image offset for the button, along the Y axis, in pixels.")
        , DisplayName("ImageExtraOffsetY"), DefaultValue(0), Browsable(true)]
        public int ImageExtraOffsetY { get; set; }

        /// <summary>
        /// Свойство: текст кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Текст, выводимый на кнопке.\r\n" +
                                             "[EN] Text displayed on the button."),
        DisplayName("ButtonText"), DefaultValue(0), Browsable(true)]
        public string ButtonText
        {
            get
            {
                return buttonText;
            }
            set
            {
                buttonText = value;
                // The value is not checked here; it goes straight to MeasureString and DrawString
                // in DrawButtonText on the repaint requested next.
                Invalidate();
            }
        }

        /// <summary>
        /// Событие: клик на кнопку левой клавишей.
        /// </summary>
        [Category("Action"), Description("[RU] Событие клика левой кнопкой мыши по кнопке.\r\n" +
                                         "[EN] Left mouse click event on a button.")
        , DisplayName("ButtonClick"), Browsable(true)]
        public event EventHandler ButtonClick;

        /// <summary>
        /// Событие: клик на кнопку правой клавишей.
        /// </summary>
        [Category("Action"), Description("[RU] Событие клика правой кнопкой мыши по кнопке.\r\n" +
                                         "[EN] Right-click event on a button.")
        , DisplayName("ButtonRightClick"), Browsable(true)]
        public event EventHandler ButtonRightClick;

        /// <summary>
        /// Параметр, задающий выравнивание изображения на кнопке.
        /// </summary>
        private ContentAlignment imageAlign = ContentAlignment.MiddleLeft;

        /// <summary>
        /// Текст кнопки.
        /// </summary>
        private string buttonText;

        /// <summary>
        /// Изображение кнопки.
        /// </summary>
        private Image image;

        /// <summary>
        /// Изображение недоступной кнопки.
        /// </summary>
        private Image disabledImage;

        /// <summary>
        /// Следует ли использовать режим рисования границ кнопки (тени и подсветки). Если этот параметр равен True, вокруг кнопки будут нарисованы линии 
        /// подсветки и тени.
        /// </summary>
        private bool useBorderHighlightAndShadows = true;

        /// <summary>
        /// Свойство: цвет подсветки верхней границы.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет подсветки верхней границы для включённой кнопки.\r\n" +
                                             "[EN] The highlight color of the top border for an enabled button.")
        , DisplayName("TopBorderHighlightColor"), DefaultValue(typeof(Color), "Black") , Browsable(true)]
        public Color TopBorderHighlightColor { get; set; } = Color.Black;

        /// <summary>
        /// Свойство: цвет подсветки верхней границы при наведении курсора.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет подсветки верхней границы кнопки при наведении курсора мыши.\r\n" +
                                             "[EN] The highlight color for the top border of the button when hovering the mouse cursor.")
        , DisplayName("HoverTopBorderHighlightColor"), DefaultValue(typeof(Color), "Black"), Browsable(true)]
        public Color HoverTopBorderHighlightColor { get; set; } = Color.Black;

        /// <summary>
        /// Свойство: цвет подсветки верхней границы для недоступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет подсветки верхней границы выключенной кнопки.\r\n" +
                                             "[EN] The highlight color of the top border of a disabled button.")
        , DisplayName("DisabledTopBorderHighlightColor"), DefaultValue(typeof(Color), "ControlLightLight"), Browsable(true)]
        public Color DisabledTopBorderHighlightColor { get; set; } = SystemColors.ControlLightLight;

        /// <summary>
        /// Свойство: цвет подсветки левой границы.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет подсветки левой границы для включённой кнопки.\r\n" +
                                             "[EN] The highlight color of the left border for an enabled button.")
        , DisplayName("LeftBorderHighlightColor"), DefaultValue(typeof(Color), "Black"), Browsable(true)]
        public Color LeftBorderHighlightColor { get; set; } = Color.Black;

        /// <summary>
        /// Свойство: цвет подсветки левой границы при наведении курсора.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет подсветки левой границы кнопки при наведении курсора мыши.\r\n" +
                                             "[EN] The highlight color for the left border of the button when hovering the mouse cursor.")
        , DisplayName("HoverLeftBorderHighlightColor"), DefaultValue(typeof(Color), "Black"), Browsable(true)]
        public Color HoverLeftBorderHighlightColor { get; set; } = Color.Black;

        /// <summary>
        /// Свойство: цвет подсветки левой границы для недоступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет подсветки левой границы выключенной кнопки.\r\n" +
                                             "[EN] The highlight color of the left border of a disabled button.")
        , DisplayName("DisabledLeftBorderHighlightColor"), DefaultValue(typeof(Color), "ControlLightLight"), Browsable(true)]
        public Color DisabledLeftBorderHighlightColor { get; set; } = SystemColors.ControlLightLight;


        /// <summary>
        /// Свойство: цвет тени для нижней границы.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет тени для нижней границы включённой кнопки.\r\n" +
                                             "[EN] The shadow color for the bottom border of an enabled button.")
        , DisplayName("BottomBorderShadowColor"), DefaultValue(typeof(Color), "Black"), Browsable(true)]
        public Color BottomBorderShadowColor { get; set; } = Color.Black;

        /// <summary>
        /// Свойство: цвет тени для нижней границы при наведении курсора.
        /// </summary>
        [Category("Appearance"), Description("")
        , DisplayName("HoverBottomBorderShadowColor"), DefaultValue(typeof(Color), "Black"), Browsable(true)]
        public Color HoverBottomBorderShadowColor { get; set; } = Color.Black;

        /// <summary>
        /// Свойство: цвет тени для нижней границы для недоступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет тени для нижней границы недоступной кнопки.\r\n" +
                                             "[EN] The shadow color for the bottom border of an disabled button.")
        , DisplayName("DisabledBottomBorderShadowColor"), DefaultValue(typeof(Color), "ControlDarkDark"), Browsable(true)]
        public Color DisabledBottomBorderShadowColor { get; set; } = SystemColors.ControlDarkDark;

        /// <summary>
        /// Свойство: цвет тени для правой границы.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет тени для правой границы кнопки.\r\n" +
                                             "[EN] The shadow color for the right border of the button.")
        , DisplayName("RightBorderShadowColor"), DefaultValue(typeof(Color), "Black"), Browsable(true)]
        public Color RightBorderShadowColor { get; set; } = Color.Black;

        /// <summary>
        /// Свойство: цвет тени для правой границы при наведении.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет тени для правой границы кнопки при наведении курсора мыши.\r\n" +
                                             "[EN] The shadow color for the right border of the button on mouseover.")
        , DisplayName("HoverRightBorderShadowColor"), DefaultValue(typeof(Color), "Black"), Browsable(true)]
        public Color HoverRightBorderShadowColor { get; set; } = Color.Black;

        /// <summary>
        /// Свойство: цвет тени для правой границы для недоступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет тени для нижней границы недоступной кнопки.\r\n" +
                                             "[EN] The shadow color for the bottom border of an disabled button.")
        , DisplayName("DisabledRightBorderShadowColor"), DefaultValue(typeof(Color), "ControlDarkDark"), Browsable(true)]
        public Color DisabledRightBorderShadowColor { get; set; } = SystemColors.ControlDarkDark;

        /// <summary>
        /// Свойство: цвет фона при наведении указателя мыши на кнопку (если не используется режим градиентной заливки, т.е. UseGradientFill равно False).
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет фона кнопки при наведении курсора мыши, если не используется режим градиентной заливки, т.е. " +
                                             "свойство UseGradientFill равно False.\r\n" +
                                             "[EN] The color of the background of the button when hovering the mouse cursor, " +
                                             "if the gradient filling mode is not used, i.e. UsegradientFill property is False.")
        , DisplayName("HoverColor"), DefaultValue(typeof(Color), "Control"), Browsable(true)]
        public Color HoverColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Свойство: цвет текста при наведении указателя мыши на кнопку.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет текста на кнопке при наведении курсора мыши.\r\n" +
                                             "[EN] The color of the text on the button when hovering the mouse cursor.")
        , DisplayName("HoverForeColor"), DefaultValue(typeof(Color), "ControlText"), Browsable(true)]
        public Color HoverForeColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Свойство: цвет фона при нажатии указателя мыши на кнопку (если не используется режим градиентной заливки, т.е. UseGradientFill равно False).
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет фона кнопки при нажатии, если не используется режим градиентной заливки, т.е. " +
                                             "свойство UseGradientFill равно False.\r\n" +
                                             "[EN] The color of the background of the button when pressing, " +
                                             "if the gradient filling mode is not used, i.e. UsegradientFill property is False.")
        , DisplayName("PressBackColor"), DefaultValue(typeof(Color), "Control"), Browsable(true)]
        public Color PressBackColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Свойство: цвет текста при нажатии указателя мыши на кнопку.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет текста на кнопке при нажатии.\r\n" +
                                             "[EN] The color of the text on the button when pressing.")
        , DisplayName("PressForeColor"), DefaultValue(typeof(Color), "ControlText"), Browsable(true)]
        public Color PressForeColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Свойство: использовать ли градиентную заливку фона для кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Следует ли использовать градиентную заливку фона для включённой кнопки.\r\n" +
                                             "[EN] Whether to use a gradient background fill for an enabled button.")
        , DisplayName("UseGradientFill"), DefaultValue(true), Browsable(true)]
        public bool UseGradientFill { get; set; } = true;

        /// <summary>
        /// Свойство: начальный цвет градиентной заливки для включённой кнопки. Используется если для свойства UseGradientFill указано True.
        /// </summary>
        [Category("Appearance"), Description("[RU] Начальный цвет градиентной заливки фона для включённой кнопки, когда курсор мыши не находится " +
                                             "над кнопкой. Используется, если свойство UseGradientFill выставлено в True.\r\n" +
                                             "[EN] The initial color of the gradient pouring of the background for the button on when the mouse cursor is not above the button." +
                                             " Used if the UseGradientFill property is set to True.")
        , DisplayName("GradientFillStartColor"), DefaultValue(typeof(Color), "Control"), Browsable(true)]
        public Color GradientFillStartColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Свойство: конечный цвет градиентной заливки для включённой кнопки, когда курсор мыши не находится над кнопкой. Используется, если свойство 
        /// UseGradientFill выставлено в True.
        /// </summary>
        [Category("Appearance"), Description("[RU] Конечный цвет градиентной заливки фона для включённой кнопки, когда курсор мыши не находится над кнопкой. Используется, если свойство UseGradientFill выставлено в True.\r\n" +
                                             "[EN] The end color of the gradient pouring of the background for the enabled button when the mouse cursor is not above the button. Used if the UseGradientFill property is set to True.")
        , DisplayName("GradientFillEndColor"), DefaultValue(typeof(Color), "ControlDarkDark"), Browsable(true)]
        public Color GradientFillEndColor { get; set; } = SystemColors.ControlDarkDark;

        /// <summary>
        /// Свойство: угол градиентной заливки для доступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Угол градиентной заливки фона для включённой кнопки. Используется, если свойство UseGradientFill выставлено в True.\r\n" +
                                             "[EN] Background gradient fill angle for the enabled button when the mouse cursor is not above the button. Used if the UseGradientFill property is set to True.")
        , DisplayName("GradientFillAngle"), DefaultValue(100.0f), Browsable(true)]
        public float GradientFillAngle { get; set; } = 100.0f;

        /// <summary>
        /// Свойство: является ли угол градиентной заливки масштабируемым для доступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Является ли угол градиентной заливки фона для кнопки масштабируемым. " +
                                             "Используется, если свойство UseGradientFill выставлено в True.\r\n" +
                                             "[EN] Whether the button's background gradient fill angle is scalable. " +
                                             "Used if the UseGradientFill property is set to True.")
        , DisplayName("IsGradientFillAngleScalable"), DefaultValue(true), Browsable(true)]
        public bool IsGradientFillAngleScalable { get; set; } = true;

        /// <summary>
        /// Свойство: начальный цвет градиентной заливки при наведении курсора на кнопку.
        /// </summary>
        [Category("Appearance"), Description("[RU] Начальный цвет градиентной заливки при наведении курсора мыши. Используется, когда свойства UseGradientFill " +
                                             "и UseHoverGradientFill выставлены в True.\r\n" +
                                             "[EN] The start color of the gradient fill on mouseover. Used when the UseGradientFill and UseHoverGradientFill properties are set to True.")
        , DisplayName("HoverGradientFillStartColor"), DefaultValue(typeof(Color), "Control"), Browsable(true)]
        public Color HoverGradientFillStartColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Свойство: цвет конечной градиентной заливки при наведении курсора на кнопку.
        /// </summary>
        [Category("Appearance"), Description("[RU] Конечный цвет градиентной заливки при наведении курсора мыши. Используется, когда свойства UseGradientFill " +
                                             "и UseHoverGradientFill выставлены в True.\r\n" +
                                             "[EN] The end color of the gradient fill on mouseover. Used when the UseGradientFill and UseHoverGradientFill properties are set to True.")
        , DisplayName("HoverGradientFillEndColor"), DefaultValue(typeof(Color), "Control"), Browsable(true)]
        public Color HoverGradientFillEndColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Свойство: цвет фона для недоступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет фона для недоступной кнопки.\r\n" +
                                             "[EN] Background color for the disabled button.")
        , DisplayName("DisabledBackColor"), DefaultValue(typeof(Color), "ControlDark"), Browsable(true)]
        public Color DisabledBackColor { get; set; } = SystemColors.ControlDark;

        /// <summary>
        /// Свойство: цвет текста для недоступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Цвет шрифта для недоступной кнопки.\r\n" +
                                             "[EN] Font color for the disabled button.")
        , DisplayName("DisabledForeColor"), DefaultValue(typeof(Color), "ControlDarkDark"), Browsable(true)]
        public Color DisabledForeColor { get; set; } = SystemColors.ControlDarkDark;

        /// <summary>
        /// Свойство: угол градиентной заливки для недоступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Угол градиентной заливки для недоступной кнопки.\r\n" +
                                             "[EN] Gradient fill angle for an disabled button.")
        , DisplayName("DisabledGradientFillAngle"), DefaultValue(100.0f), Browsable(true)]
        public float DisabledGradientFillAngle { get; set; } = 100.0f;

        /// <summary>
        /// Свойство: является ли масштабируемым угол градиентной заливки для недоступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Является ли масштабируемым угол градиентной заливки при недоступной кнопке.\r\n" +
                                             "[EN] Is the angle for gradient fill scalable when the button is disabled.")
        , DisplayName("IsDisabledGradientFillAngleScalable"), DefaultValue(true), Browsable(true)]
        public bool IsDisabledGradientFillAngleScalable { get; set; } = true;

        /// <summary>
        /// Свойство: начальный цвет градиентной заливки для недоступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Начальный цвет градиентной заливки для недоступной кнопки.\r\n" +
                                             "[EN] The start gradient fill color for an disabled button.")
        , DisplayName("DisabledGradientFillStartColor"), DefaultValue(typeof(Color), "Control"), Browsable(true)]
        public Color DisabledGradientFillStartColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Свойство: конечный цвет градиентной заливки для недоступной кнопки.
        /// </summary>
        [Category("Appearance"), Description("[RU] Конечный цвет градиентной заливки для недоступной кнопки.\r\n" +
                                             "[EN] The end gradient fill color for an disabled button.")
        , DisplayName("DisabledGradientFillEndColor"), DefaultValue(typeof(Color), "ControlDarkDark"), Browsable(true)]
        public Color DisabledGradientFillEndColor { get; set; } = SystemColors.ControlDarkDark;

        /// <summary>
        /// Свойство: начальный угол градиентной заливки при наведении курсора мыши.
        /// </summary>
        [Category("Appearance"), Description("[RU] Угол для градиентной заливки при наведении указателя мыши на кнопку.\r\n" +
                                             "[EN] The angle for the gradient fill when hovering the mouse over the button.")
        , DisplayName("HoverGradientFillAngle"), DefaultValue(100.0f), Browsable(true)]
        public float HoverGradientFillAngle { get; set; } = 100.0f;

        /// <summary>
        /// Свойство: является ли масштабируемым угол градиентной заливки при наведении курсора мыши.
        /// </summary>
        [Category("Appearance"), Description("[RU] Является ли масштабируемым угол для градиентной заливки при наведении указателя мыши на кнопку.\r\n" +
                                             "[EN] Whether the angle for the gradient fill when hovering over the button is scalable.")
        , DisplayName("IsHoverGradientFillAngleScalable"), DefaultValue(true), Browsable(true)]
        public bool IsHoverGradientFillAngleScalable { get; set; } = true;

        /// <summary>
        /// Конструктор класса CyviFen.
        /// </summary>
        public CyviFen()
        {
            // InitializeComponent must run first: it sets Name and the default size of 135 by 23,
            // and it hooks the Load, Click and mouse handlers that drive isMouseOver and
            // isMousePress.
            InitializeComponent();
            // HoverFont receives the Font value held at this moment. A later assignment to Font
            // does not carry over to HoverFont, so both must be set when a different font is
            // wanted in both states.
            HoverFont = Font;
            // The caption starts as the current Name, which InitializeComponent has just set.
            // Renaming the control later does not change ButtonText.
            ButtonText = Name;
        }

        /// <summary>
        /// Метод рисования определённого изображения для кнопки.
        /// </summary>
        /// <param name="g">Графический объект для рисования</param>
        /// <param name="targetImage">Изображение для рисования</param>
        private void DrawButtonTargetImage(Graphics g, Image targetImage)
        {
            // A null image is skipped entirely, so a button with no usable image draws text only.
            // Unlike the text, the image position ignores the press offsets; it moves only with
            // the control itself when MouseDown shifts Left and Top.
            if (targetImage != null)
            {
                // Рисуем изображения
                switch (ImageAlign)
                {
                    // Bottom row: x is centred using integer division, and y puts the image's
                    // lower edge on the control's lower edge. For example, width 135, height 23
                    // and a 16 by 16 image give x = 67 - 8 = 59 and y = 23 - 16 = 7, before
                    // ImageExtraOffsetX and ImageExtraOffsetY are added.
                    case ContentAlignment.BottomCenter:
                        g.DrawImage(targetImage, new Point((ClientRectangle.Width / 2) - (targetImage.Width / 2) + ImageExtraOffsetX, 
                            ClientRectangle.Height - targetImage.Height + ImageExtraOffsetY));            
                        break;

                    // The left column uses x = 0 plus the extra offset. A negative
                    // ImageExtraOffsetX therefore pushes part of the image past the left edge of
                    // the painted area.
                    case ContentAlignment.BottomLeft:
                        g.DrawImage(targetImage, new Point(ImageExtraOffsetX, ClientRectangle.Height - targetImage.Height + ImageExtraOffsetY));
                        break;

                    // Right column: x = Width - image width. With 135 and 16 the image starts at
                    // 119, so its right edge meets the control's right edge.
                    case ContentAlignment.BottomRight:
                        g.DrawImage(targetImage, new Point(ClientRectangle.Width - targetImage.Width + ImageExtraOffsetX, 
                            ClientRectangle.Height - targetImage.Height + ImageExtraOffsetY));
                        break;

                    // Centre: both axes use halves rounded down by integer division. With a 135 by
                    // 23 control and a 16 by 16 image, the image lands at (59, 3), since 23 / 2 =
                    // 11 and 16 / 2 = 8.
                    case ContentAlignment.MiddleCenter:
                        g.DrawImage(targetImage, new Point((ClientRectangle.Width / 2) - (targetImage.Width / 2) + ImageExtraOffsetX, 
                            (ClientRectangle.Height / 2) - (targetImage.Height / 2) + ImageExtraOffsetY));
                        break;

                    // Default alignment: the left edge, vertically centred. With height 23 and a
                    // 16-pixel-high image, y = 11 - 8 = 3.
                    case ContentAlignment.MiddleLeft:
                        g.DrawImage(targetImage, new Point(ImageExtraOffsetX, (ClientRectangle.Height / 2) - (targetImage.Height / 2) + ImageExtraOffsetY));
                        break;

                    // Same vertical centring as MiddleLeft, with x taken from the right edge as in
                    // BottomRight.
                    case ContentAlignment.MiddleRight:
                        g.DrawImage(targetImage, new Point(ClientRectangle.Width - targetImage.Width + ImageExtraOffsetX, 
                            (ClientRectangle.Height / 2) - (targetImage.Height / 2) + ImageExtraOffsetY));
                        break;

                    // The top row uses y = 0 plus ImageExtraOffsetY, so the image's top meets the
                    // control's top edge, while x is centred as in MiddleCenter.
                    case ContentAlignment.TopCenter:
                        g.DrawImage(targetImage, new Point((ClientRectangle.Width / 2) - (targetImage.Width / 2) + ImageExtraOffsetX, ImageExtraOffsetY));
                        break;

                    // Top-left needs no size arithmetic; the image is drawn directly at the two
                    // extra offsets.
                    case ContentAlignment.TopLeft:
                        g.DrawImage(targetImage, new Point(ImageExtraOffsetX, ImageExtraOffsetY));
                        break;

                    // x is taken from the right edge as in the other right-aligned cases, and y
                    // from the top as in TopLeft.
                    case ContentAlignment.TopRight:
                        g.DrawImage(targetImage, new Point(ClientRectangle.Width - targetImage.Width + ImageExtraOffsetX, ImageExtraOffsetY));
                        break;
                }
            }
        }

        /// <summary>
        /// Метод: рисует изображение на кнопке.
        /// </summary>
        /// <param name="g">Графический объект</param>
        private void DrawButtonImage(Graphics g)
        {
            // Выбираем изображение в зависимости от доступности кнопки
            if (Enabled)
            {
                // An enabled button always uses Image, even when DisabledImage is set; a null
                // Image means no image is drawn.
                DrawButtonTargetImage(g, Image);
            }
            else
            {
                // When disabled, DisabledImage is used if present; otherwise the normal Image is
                // reused.
                if (DisabledImage != null)
                {  
                    DrawButtonTargetImage(g, DisabledImage);                  
                }
                else
                {
                    // Fallback path. Image itself may also be null, in which case
                    // DrawButtonTargetImage draws nothing.
                    DrawButtonTargetImage(g, Image);                   
                }
            } 
        }

        /// <summary>
        /// Метод: рисует подсвечивание и тень кнопки.
        /// </summary>
        /// <param name="g">Графический объект</param>
        private void DrawBorderHighlightAndShadows(Graphics g)
        {
            // Each edge first picks its hover or normal colour from isMouseOver. For example, with
            // the pointer over the button the top line uses HoverTopBorderHighlightColor.
            Color topBorderHighlightColor = isMouseOver ? HoverTopBorderHighlightColor : TopBorderHighlightColor;
            Color leftBorderHighlightColor = isMouseOver ? HoverLeftBorderHighlightColor : LeftBorderHighlightColor;
            Color bottomBorderShadowColor = isMouseOver ? HoverBottomBorderShadowColor : BottomBorderShadowColor;
            Color rightBorderShadowColor = isMouseOver ? HoverRightBorderShadowColor : RightBorderShadowColor;

            // Enabled is checked after the hover choice, so a disabled button uses its Disabled
            // colours even if isMouseOver is still true.
            Brush topHighlightBrush = new SolidBrush(Enabled ? topBorderHighlightColor : DisabledTopBorderHighlightColor);
            Brush leftHighlightBrush = new SolidBrush(Enabled ? leftBorderHighlightColor : DisabledLeftBorderHighlightColor);
            Brush bottomShadowBrush = new SolidBrush(Enabled ? bottomBorderShadowColor : DisabledBottomBorderShadowColor);
            // The four brushes exist only to build the pens below, and they are disposed together
            // with them at the end of the method.
            SolidBrush rightShadowBrush = new SolidBrush(Enabled ? rightBorderShadowColor : DisabledRightBorderShadowColor);

            // Highlight pens are one pixel wide and shadow pens two. GDI+ centres a pen on its
            // line, which is why the shadow lines below sit one pixel in from the edge in the
            // pressed state.
            Pen topHighlightPen = new Pen(topHighlightBrush, 1.0f);
            Pen leftHighlightPen = new Pen(leftHighlightBrush, 1.0f);
            Pen bottomShadowPen = new Pen(bottomShadowBrush, 2.0f);
            Pen rightShadowPen = new Pen(rightShadowBrush, 2.0f);
          
            // Pressed: the roles swap to give a sunken look. The shadow pens run along the top and
            // left, and the highlight pens along the right and bottom.
            if (isMousePress)
            {
                // Top edge in the bottom-shadow colour. It sits at y = 1 rather than 0, so the
                // two-pixel pen centred on it covers rows 0 and 1 inside the control.
                g.DrawLine(bottomShadowPen, new Point(0, 1), new Point(ClientRectangle.Width, 1));
                // Left edge in the right-shadow colour, placed at x = 1 for the same reason as the
                // top line.
                g.DrawLine(rightShadowPen, new Point(1, 1), new Point(1, ClientRectangle.Height));

                // The right edge uses the left highlight pen and starts at y = 2, below the two
                // shadow rows at the top. With height 23 it runs from y = 2 to 21.
                g.DrawLine(leftHighlightPen, new Point(ClientRectangle.Width - 1, 2),
                    new Point(ClientRectangle.Width - 1, ClientRectangle.Height - 2));

                // The bottom edge uses the top highlight pen and starts at x = 2, past the
                // two-pixel left shadow.
                g.DrawLine(topHighlightPen, new Point(2, ClientRectangle.Height - 1),
                    new Point(ClientRectangle.Width, ClientRectangle.Height - 1));
            }
            else
            {
                // Raised state: the top highlight runs from x = 0 to Width - 2, for example 0 to
                // 133 for width 135, stopping short of the right shadow column.
                g.DrawLine(topHighlightPen, new Point(0, 0), new Point(ClientRectangle.Width - 2, 0));
                // The left highlight starts at y = 1, below the top line, and stops at Height - 2,
                // leaving the last row to the bottom shadow.
                g.DrawLine(leftHighlightPen, new Point(0, 1), new Point(0, ClientRectangle.Height - 2));
                // The right shadow runs from the top down to Height - 2, leaving the bottom-right
                // corner to the bottom shadow drawn next.
                g.DrawLine(rightShadowPen, new Point(ClientRectangle.Width - 1, 0),   // Смещение в 1 пиксель, чтобы тень закрывала кнопку
                    new Point(ClientRectangle.Width - 1, ClientRectangle.Height - 2));
                // Drawn last, so the bottom shadow spans the full width, including the corner
                // pixels of both vertical lines.
                g.DrawLine(bottomShadowPen, new Point(0, ClientRectangle.Height - 1), new Point(ClientRectangle.Width, ClientRectangle.Height - 1));               
            }

            // Чтобы освободить память
            topHighlightPen.Dispose();
            leftHighlightPen.Dispose();
            rightShadowPen.Dispose();
            bottomShadowPen.Dispose();
            // Brushes are released after the pens built from them. All eight objects are created
            // on every repaint, so leaving these calls out would keep their GDI+ resources alive
            // until finalization.
            topHighlightBrush.Dispose();
            leftHighlightBrush.Dispose();
            rightShadowBrush.Dispose();
            bottomShadowBrush.Dispose();
        }

        /// <summary>
        /// Метод: рисует фон кнопки.
        /// </summary>
        /// <param name="g">Графический объект</param>
        private void DrawBackground(Graphics g)
        {
            // The colour chosen in this block feeds only the solid fill used when UseGradientFill
            // is false.
            Color backgroundColor;

            if (Enabled)
            {
                // Pressed takes precedence over hover: while the left button is held,
                // PressBackColor is used even though isMouseOver is also true.
                if (isMousePress)
                {
                    backgroundColor = PressBackColor;
                }
                else
                {
                    // When the button is neither pressed nor hovered, the inherited BackColor is
                    // used.
                    backgroundColor = isMouseOver ? HoverColor : BackColor;
                }              
            }
            else
            {
                // A disabled button ignores both pointer flags.
                backgroundColor = DisabledBackColor;
            }

            // Gradient mode replaces all the solid colours above and has no pressed variant. While
            // pressed, an enabled button keeps its hover or normal gradient, and only the border,
            // text colour and position change.
            if (UseGradientFill)
            {
                if (Enabled)
                {
                    // Both conditions are needed. With UseHoverGradientFill false, a hovered
                    // button keeps the normal gradient, so HoverColor has no effect in gradient
                    // mode.
                    if (isMouseOver && UseHoverGradientFill)
                    {
                        // The brush spans ClientRectangle, so the gradient runs across the whole
                        // control. The angle is in degrees, and the last argument is the brush's
                        // isAngleScaleable flag.
                        Brush hoveredBrush = new LinearGradientBrush(ClientRectangle, HoverGradientFillStartColor, HoverGradientFillEndColor, 
                            HoverGradientFillAngle, IsHoverGradientFillAngleScalable);
                        g.FillRectangle(hoveredBrush, ClientRectangle);
                        // Disposed right after the fill, because a new brush is built on every
                        // paint.
                        hoveredBrush.Dispose();
                    }
                    else
                    {
                        // The normal gradient, also used while pressed, and while hovered when
                        // hover gradients are off.
                        Brush b = new LinearGradientBrush(ClientRectangle, GradientFillStartColor, GradientFillEndColor, GradientFillAngle,
                            IsGradientFillAngleScalable);
                        g.FillRectangle(b, ClientRectangle);
                        b.Dispose();
                    }                  
                }
                else
                {
                    // The disabled gradient uses its own colours, angle and scaling flag, whatever
                    // the pointer state.
                    Brush b = new LinearGradientBrush(ClientRectangle, DisabledGradientFillStartColor, DisabledGradientFillEndColor, 
                        DisabledGradientFillAngle, IsDisabledGradientFillAngleScalable);
                    g.FillRectangle(b, ClientRectangle);
                    b.Dispose();
                }
            }
            else
            {
                // Solid path: one brush of the colour picked above covers the whole client area,
                // over anything painted before it.
                Brush b = new SolidBrush(backgroundColor);
                g.FillRectangle(b, ClientRectangle);
                b.Dispose();
            }
        }

        /// <summary>
        /// Метод: написать текст на кнопке.
        /// </summary>
        /// <param name="g">Графический объект</param>
        private void DrawButtonText(Graphics g)
        {
            // The text is measured with the font it is drawn in, HoverFont while hovered and Font
            // otherwise, and this size centres the text in both DrawString branches below.
            SizeF buttonTextSize = g.MeasureString(ButtonText, isMouseOver ? HoverFont : Font);
            Color textColor;

            // Если мы нажали на кнопку мышью
            if (isMousePress && Enabled)
            {
                // The pressed colour applies only while enabled; a disabled control goes to
                // DisabledForeColor instead.
                textColor = PressForeColor;
            }
            else
            {
                if (Enabled)
                {
                    // Hovered text uses HoverForeColor; otherwise the inherited ForeColor is used.
                    textColor = isMouseOver ? HoverForeColor : ForeColor;
                }
                else
                {
                    textColor = DisabledForeColor;
                }                   
            }

            // One brush serves whichever DrawString branch runs, and it is disposed after that
            // branch.
            Brush b = new SolidBrush(textColor);

            // Hover switches only the font, since the colour was already picked above. The press
            // offsets shift the text inside the control, on top of the control's own move in
            // MouseDown. Example: width 135, height 23, measured text 40 by 15, pressed with both
            // offsets 1, gives x = 67 - 20 + 1 = 48 and y = 11 - 7.5 + 1 = 4.5, where Width / 2 is
            // integer division.
            if (isMouseOver)
            {
                // Печатаем текст посередине кнопки
                g.DrawString(ButtonText, HoverFont, b, new PointF((ClientRectangle.Width / 2) - (buttonTextSize.Width / 2) + (isMousePress ? PressOffsetX : 0),
                    (ClientRectangle.Height / 2) - (buttonTextSize.Height / 2) + (isMousePress ? PressOffsetY : 0)));
            }
            else
            {
                // Печатаем текст посередине кнопки
                g.DrawString(ButtonText, Font, b, new PointF((ClientRectangle.Width / 2) - (buttonTextSize.Width / 2) + (isMousePress ? PressOffsetX : 0), 
                    (ClientRectangle.Height / 2) - (buttonTextSize.Height / 2) + (isMousePress ? PressOffsetY : 0)));
            }
            
            // The brush is created per paint, so it is released here.
            b.Dispose();
        }

        /// <summary>
        /// Метод: рисует CyviFen.
        /// </summary>
        /// <param name="pe">Переменная с параметрами</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Drawing order matters, because each step paints over the previous one.
            Graphics g = pe.Graphics;          
            // The background goes first: it fills the whole client rectangle and would cover
            // anything drawn earlier.
            DrawBackground(g);
            if (UseBorderHighlightAndShadows)
            {
                // Edges go over the background but under the text and image.
                DrawBorderHighlightAndShadows(g);
            }        
            // Text comes before the image, so where they overlap the image covers the text. With
            // the default MiddleLeft alignment, the left end of a wide caption can be covered.
            DrawButtonText(g);
            // The image comes last; DrawButtonImage decides from Enabled which picture to use.
            DrawButtonImage(g);
        }

        /// <summary>
        /// Метод, который возникает когда указатель мыши был наведён на CyviFen.
        /// </summary>
        /// <param name="sender">Объект-отправитель события</param>
        /// <param name="e">Аргументы события</param>
        private void CyviFen_MouseEnter(object sender, System.EventArgs e)
        {
            // Set here and cleared in MouseLeave. Every drawing method reads this flag, so the
            // following Invalidate is what makes the hover look appear.
            isMouseOver = true;
            Invalidate();
        }

        /// <summary>
        /// Метод, который возникает, когда указатель мыши теперь не находится над CyviFen.
        /// </summary>
        /// <param name="sender">Объект-отправитель события</param>
        /// <param name="e">Аргументы события</param>
        private void CyviFen_MouseLeave(object sender, System.EventArgs e)
        {          
            // This handler leaves isMousePress untouched; only MouseUp and Click clear that flag.
            isMouseOver = false;
            Invalidate();
        }

        /// <summary>
        /// Метод, который возникает, когда указатель мыши был нажат.
        /// </summary>
        /// <param name="sender">Объект-отправитель события</param>
        /// <param name="e">Аргументы события</param>
        private void CyviFen_MouseDown(object sender, MouseEventArgs e)
        {   
            // Only the left button starts the pressed state. The right button raises its event
            // here, on press, and other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                // Смещаем кнопку CyviFen
                Left += PressOffsetX;
                // Left and Top move the control inside its parent. MouseUp subtracts the same
                // values, so the position returns to its start only if PressOffsetX and
                // PressOffsetY do not change between press and release.
                Top += PressOffsetY;

                // On the next paint, this flag drives the sunken border, PressBackColor,
                // PressForeColor and the text shift.
                isMousePress = true;
                Invalidate();       
            }
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Raised on press with the original sender and fresh empty EventArgs, so
                    // subscribers get no button or position data.
                    ButtonRightClick?.Invoke(sender, new System.EventArgs());
                }
            }               
        }

        /// <summary>
        /// Метод, который возникает, когда указатель мыши был отжат.
        /// </summary>
        /// <param name="sender">Объект-отправитель события</param>
        /// <param name="e">Аргументы события</param>
        private void CyviFen_MouseUp(object sender, MouseEventArgs e)
        {          
            // Right and middle releases do nothing here; only a left release ends the press.
            if (e.Button == MouseButtons.Left)
            {
                // Возвращаем кнопку CyviFen обратно
                Left -= PressOffsetX;
                // Undoes the move made in MouseDown, using the offset values current at this
                // moment.
                Top -= PressOffsetY;

                // Cleared before the event is raised, so any repaint triggered by a subscriber
                // draws the released look.
                isMousePress = false;
                // Raised on each left release, without checking whether the pointer is still over
                // the control.
                ButtonClick?.Invoke(sender, new System.EventArgs());    // Вызываем событие ButtonClick (если есть подписчики)
                // The repaint is requested after subscribers have run.
                Invalidate();          
            }         
        }

        /// <summary>
        /// Метод, вызывающийся при клике на кнопку.
        /// </summary>
        /// <param name="sender">Объект-отправитель события</param>
        /// <param name="e">Аргументы события</param>
        private void CyviFen_Click(object sender, System.EventArgs e)
        {       
            // Resets isMousePress from the Click event as well as from MouseUp, so the pressed
            // look is cleared whichever of the two runs first.
            isMousePress = false;
            Invalidate();
        }

        /// <summary>
        /// Метод: загрузка CyviFen.
        /// </summary>
        /// <param name="sender">Объект-отправитель события</param>
        /// <param name="e">Аргументы события</param>
        private void CyviFen_Load(object sender, System.EventArgs e)
        {
            // Set in Load, so painting is double-buffered from then on. Buffering keeps the
            // full-surface repaint caused by each Invalidate from flickering.
            DoubleBuffered = true;
        }
    }
}
