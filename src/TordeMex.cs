/*
 * Draws a grouping frame entirely by itself from a set of appearance properties that the form
 * designer can edit. Each paint measures the title in TextFont and lowers the frame's top edge by
 * half the title height. It then fills the interior with a gradient, a solid colour or nothing,
 * and strokes the border with the chosen width and dash style. Last come the title's background
 * box, its optional outline, the text and the optional image. The properties are plain stored
 * values that are read only during painting. The other partial declarations of the class add the
 * dash-style enum, the components container and a Dispose override that releases that container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DormeLor
{
    /// <summary>
    /// Собственный элемент управления групповым полем.
    /// <para>EN:</para>
    /// Own GroupBox controller.
    /// </summary>
    [ToolboxBitmap(typeof(TordeMex), "TordeMex.bmp")]
    public partial class TordeMex : GroupBox
    {
        /// <summary>
        /// <para>RU:</para>
        /// Внутреннее смещение для для отрисовки текста заголовка элемента (свойства Text).
        /// Определяет отступ текста от левой границы прямоугольника, являющегося рамкой для заголовка.
        /// <para>EN:</para>
        /// The internal offset for drawing the text of the element's title (Text properties).
        /// Determines the indentation of text from the left border of the rectangle that is the frame for the title.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Внутреннее смещение для для отрисовки текста заголовка элемента (свойства Text). Определяет отступ текста от левой границы прямоугольника, являющегося рамкой для заголовка.\r\n[EN] The internal offset for drawing the text of the element's title (Text properties). Determines the indentation of text from the left border of the rectangle that is the frame for the title.")]
        [DisplayName("TextInternalLeftOffset")]
        [DefaultValue(0)]
        [Browsable(true)]
        public int TextInternalLeftOffset { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Смещение слева для отрисовки текста заголовка (свойства Text).
        /// <para>EN:</para>
        /// Left offset for drawing title text (Text properties).
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение слева для отрисовки текста заголовка (свойства Text).\r\n[EN] Left offset for drawing title text (Text properties).")]
        [DisplayName("TextLeftOffset")]
        [DefaultValue(10)]
        [Browsable(true)]
        public int TextLeftOffset { get; set; } = 10;
        /// <summary>
        /// <para>RU:</para>
        /// Стиль штриха для отрисовки границы элемента управления.
        /// <para>EN:</para>
        /// The stroke style for drawing the control's border.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Стиль штриха для отрисовки границы элемента управления.\r\n[EN] The stroke style for drawing the control's border.")]
        [DisplayName("BorderDashStyle")]
        [DefaultValue(typeof(TordeMexBorderDashStyle), "Solid")]
        [Browsable(true)]
        public TordeMexBorderDashStyle BorderDashStyle { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Начальный цвет градиентной заливки для фона заголовка.
        /// <para>EN:</para>
        /// The start gradient fill color for the header background.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Начальный цвет градиентной заливки для фона заголовка.\r\n[EN] The start gradient fill color for the header background.")]
        [DisplayName("HeaderGradientStartColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color HeaderGradientStartColor { get; set; } = SystemColors.Control;
        /// <summary>
        /// <para>RU:</para>
        /// Конечный цвет градиентной заливки для фона заголовка.
        /// <para>EN:</para>
        /// The end gradient fill color for the header background.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Начальный цвет градиентной заливки для фона заголовка.\r\n[EN] The end gradient fill color for the header background.")]
        [DisplayName("HeaderGradientEndColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color HeaderGradientEndColor { get; set; } = SystemColors.Control;
        /// <summary>
        /// <para>RU:</para>
        /// Начальный цвет градиентной заливки для внутренней области элемента управления.
        /// <para>EN:</para>
        /// The start gradient fill color for the control's internal area.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Начальный цвет градиентной заливки для внутренней области элемента управления.\r\n[EN] The start gradient fill color for the control's internal area.")]
        [DisplayName("InternalGradientStartColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color InternalGradientStartColor { get; set; } = SystemColors.Control;
        /// <summary>
        /// <para>RU:</para>
        /// Конечный цвет градиентной заливки для внутренней области элемента управления.
        /// <para>EN:</para>
        /// The end gradient fill color for the control's internal area.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Конечный цвет градиентной заливки для внутренней области элемента управления.\r\n[EN] The end gradient fill color for the control's internal area.")]
        [DisplayName("InternalGradientEndColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color InternalGradientEndColor { get; set; } = SystemColors.Control;
        /// <summary>
        /// <para>RU:</para>
        /// Цвет шрифта для заголовка.
        /// <para>EN:</para>
        /// Font color for title.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет шрифта для заголовка.\r\n[EN] Font color for title.")]
        [DisplayName("HeaderTextForeColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color HeaderTextForeColor { get; set; } = SystemColors.ControlText;
        /// <summary>
        /// <para>RU:</para>
        /// Цвет границы элемента управления.
        /// <para>EN:</para>
        /// The control's border color.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет границы элемента управления.\r\n[EN] The control's border color.")]
        [DisplayName("BorderColor")]
        [DefaultValue(typeof(Color), "Black")]
        [Browsable(true)]
        public Color BorderColor { get; set; } = Color.Black;
        /// <summary>
        /// <para>RU:</para>
        /// Цвет заливки внутренней области элемента управления, если не используется градиентная заливка внутренней области.
        /// <para>EN:</para>
        /// The fill color of the control's interior area if the internal area is not filled with a gradient.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет заливки внутренней области элемента управления, если не используется градиентная заливка внутренней области.\r\n[EN] The fill color of the control's interior area if the internal area is not filled with a gradient.")]
        [DisplayName("InternalBackColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color InternalBackColor { get; set; } = SystemColors.Control;
        /// <summary>
        /// <para>RU:</para>
        /// Цвет заливки фона для заголовка элемента управления.
        /// <para>EN:</para>
        /// The background fill color for the control's header.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет заливки фона для заголовка элемента управления.\r\n[EN] The background fill color for the control's header.")]
        [DisplayName("TextBackColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color TextBackColor { get; set; } = SystemColors.Control;
        /// <summary>
        /// <para>RU:</para>
        /// Цвет границы для заголовка элемента управления.
        /// <para>EN:</para>
        /// The border color for the control's title.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет границы для заголовка элемента управления.\r\n[EN] The border color for the control's title.")]
        [DisplayName("TextBorderColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color TextBorderColor { get; set; } = SystemColors.Control;
        /// <summary>
        /// <para>RU:</para>
        /// Ширина границы в пикселях.
        /// <para>EN:</para>
        /// Border width in pixels.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Ширина границы в пикселях.\r\n[EN] Border width in pixels.")]
        [DisplayName("BorderWidth")]
        [DefaultValue(1)]
        [Browsable(true)]
        public int BorderWidth { get; set; } = 1;
        /// <summary>
        /// <para>RU:</para>
        /// Определяет необходимость отрисовки границы элемента управления.
        /// <para>EN:</para>
        /// Determines whether the control's border should be drawn.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Определяет необходимость отрисовки границы элемента управления.\r\n[EN] Determines whether the control's border should be drawn.")]
        [DisplayName("HasBorder")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool HasBorder { get; set; } = true;
        /// <summary>
        /// <para>RU:</para>
        /// Задаёт необходимость отрисовки границы для заголовка элемента управления.
        /// <para>EN:</para>
        /// Specifies whether a border should be drawn for the control's title.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Задаёт необходимость отрисовки границы для заголовка элемента управления.\r\n[EN] Specifies whether a border should be drawn for the control's title.")]
        [DisplayName("HasTextBorder")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool HasTextBorder { get; set; } = true;
        /// <summary>
        /// <para>RU:</para>
        /// Использовать ли для отрисовзки внутренней части элемента управления градиентную заливку.
        /// <para>EN:</para>
        /// Whether to use a gradient fill to draw the inner part of the control.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство определяет, следует ли использовать ли градиентную заливку для внутренней области элемента управления.\r\n[EN] The property determines whether a gradient fill should be used for the interior area of the control.")]
        [DisplayName("UseInternalGradientFill")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UseInternalGradientFill { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Свойство определяет, использовать ли градиентную заливку для фона заголовка.
        /// <para>EN:</para>
        /// The property determines whether to use a gradient fill for the header background.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство определяет, использовать ли градиентную заливку для фона заголовка.\r\n[EN] The property determines whether to use a gradient fill for the header background.")]
        [DisplayName("UseHeaderGradientFill")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UseHeaderGradientFill { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Угол градиента для заливки фона заголовка.
        /// <para>EN:</para>
        /// Gradient angle for header background fill.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Угол градиента для заливки фона заголовка.\r\n[EN] Gradient angle for header background fill.")]
        [DisplayName("HeaderGradientAngle")]
        [DefaultValue(0f)]
        [Browsable(true)]
        public float HeaderGradientAngle { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Является ли угол градиента для заливки фона заголовка масштабируемым.
        /// <para>EN:</para>
        /// Whether the gradient angle for the header background fill is scalable.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Является ли угол градиента для заливки фона заголовка масштабируемым.\r\n[EN] Whether the gradient angle for the header background fill is scalable.")]
        [DisplayName("IsHeaderGradientAngleScalable")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool IsHeaderGradientAngleScalable { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Угол градиента для заливки внутренней области.
        /// <para>EN:</para>
        /// The gradient angle to fill the internal area.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Угол градиента для заливки внутренней области.\r\n[EN] The gradient angle to fill the internal area.")]
        [DisplayName("InternalGradientAngle")]
        [DefaultValue(0f)]
        [Browsable(true)]
        public float InternalGradientAngle { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Является ли угол градиента для заливки внутренней области масштабируемым.
        /// <para>EN:</para>
        /// Whether the gradient angle for filling the interior area is scalable.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Является ли угол градиента для заливки внутренней области масштабируемым.\r\n[EN] Whether the gradient angle for filling the interior area is scalable.")]
        [DisplayName("IsInternalGradientAngleScalable")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool IsInternalGradientAngleScalable { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Шрифт заголовка элемента управления.
        /// <para>EN:</para>
        /// The control's title font.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Шрифт заголовка элемента управления.\r\n[EN] The control's title font.")]
        [DisplayName("TextFont")]
        [DefaultValue(typeof(Font), "Microsoft Sans Serif; 8,25pt")]
        [Browsable(true)]
        public Font TextFont { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Изображение для заголовка.
        /// <para>EN:</para>
        /// Header image.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Изображение для заголовка.\r\n[EN] Header image.")]
        [DisplayName("HeaderImage")]
        [Browsable(true)]
        public Image HeaderImage { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Отступ изображения для заголовка по оси X.
        /// <para>EN:</para>
        /// X-axis image offset for title.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Отступ изображения для заголовка по оси X.\r\n[EN] X-axis image offset for title.")]
        [DisplayName("HeaderImageOffsetX")]
        [DefaultValue(0)]
        [Browsable(true)]
        public int HeaderImageOffsetX { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Отступ изображения для заголовка по оси Y.
        /// <para>EN:</para>
        /// Y-axis image offset for title.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Отступ изображения для заголовка по оси Y.\r\n[EN] Y-axis image offset for title.")]
        [DisplayName("HeaderImageOffsetY")]
        [DefaultValue(0)]
        [Browsable(true)]
        public int HeaderImageOffsetY { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Задаёт дополнительную ширину для заголовка элемента управления.
        /// <para>EN:</para>
        /// Sets additional width for the control's title.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Задаёт дополнительную ширину для заголовка элемента управления.\r\n[EN] Sets additional width for the control's title.")]
        [DisplayName("TextExtraWidth")]
        [DefaultValue(0)]
        [Browsable(true)]
        public int TextExtraWidth { get; set; }
        /// <summary>
        /// <para>RU:</para>
        /// Конструктор.
        /// <para>EN:</para>
        /// Constructor.
        /// </summary>
        public TordeMex()
        {
            // Creates the components container, which the Dispose override releases when the
            // control is disposed with disposing set to true.
            InitializeComponent();

            // TextFont starts as the same Font object the control holds at construction. Only that
            // reference is stored, so later changes to the Font property leave the title font as
            // it was, and OnPaint reads TextFont, never Font, for both measuring and drawing the
            // title.
            TextFont = this.Font;
        }

        /// <summary>
        /// Every paint redraws the whole look from the current property values in a fixed
        /// back-to-front order: interior fill, outer border, title background, title outline, title
        /// text, image. The base OnPaint is not called here. The property setters only store
        /// values, so a change made at run time shows only at the next repaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The graphics object belongs to the paint event, so it is used here but not disposed.
            Graphics graphics = pe.Graphics;
            // The title is measured in TextFont, the same font later passed to DrawString, so the
            // background box and the drawn text agree. Both the title box size and the frame's
            // vertical position depend on this measurement.
            SizeF textSize = graphics.MeasureString(this.Text, TextFont);
            // The title box is the measured text widened by TextExtraWidth, with the height
            // unchanged. For example, text measuring 60 x 13 with TextExtraWidth 20 gives an 80 x
            // 13 box. The header image is not part of this size.
            SizeF textRectSize = new SizeF(textSize.Width + TextExtraWidth, textSize.Height);
            // Half the title height, truncated to whole pixels, pushes the frame's top edge down
            // so it runs through the middle of the title. In the rectangle built next, the left
            // edge moves right by BorderWidth minus half of it (integer division), and width and
            // height shrink to match, because a pen stroke is centred on the edge. Example: client
            // 200 x 100, title height 13, BorderWidth 3 gives offset 6 and rectangle (2, 6, 196,
            // 92), so the 3-pixel stroke stays inside the client area.
            int textHeightOffset = (int)(textSize.Height / 2);

            // Установка размера области элемента управления
            Rectangle rect = new Rectangle(this.ClientRectangle.X + BorderWidth - (BorderWidth / 2), this.ClientRectangle.Y + textHeightOffset, this.ClientRectangle.Width - 1 - BorderWidth, this.ClientRectangle.Height - 1 - textHeightOffset - (BorderWidth / 2));

            // Заливка внутренней области
            if (UseInternalGradientFill)
            {
                // The gradient is built over exactly the rectangle it fills, so the start and end
                // colours reach the frame's own edges. With an angle of 0 the start colour is at
                // the left side and the end colour at the right.
                Brush brush = new LinearGradientBrush(
                    new RectangleF(rect.X, rect.Y, rect.Width, rect.Height),
                    InternalGradientStartColor,
                    InternalGradientEndColor,
                    InternalGradientAngle,
                    IsInternalGradientAngleScalable);
                // This also fills the strip under the title, but the title background painted
                // later covers that part.
                graphics.FillRectangle(brush, rect);
                // A new brush is made on every paint, so it is disposed as soon as the fill is
                // done.
                brush.Dispose();
            }
            else if (InternalBackColor != SystemColors.Control)
            {
                // This branch runs only when gradient fill is off and InternalBackColor differs
                // from SystemColors.Control. At its default of Control, no fill is drawn and the
                // interior keeps whatever was painted before OnPaint. Colour equality in
                // System.Drawing also compares whether a colour is a named system colour, so an
                // ARGB value identical to Control still counts as different and gets filled.
                Brush brush = new SolidBrush(InternalBackColor);
                graphics.FillRectangle(brush, rect);
                // Released right after the fill, as in the gradient branch.
                brush.Dispose();
            }

            // Отрисовка границы
            if (HasBorder)
            {
                // The border colour reaches the pen through a solid brush. The pen width is
                // BorderWidth, the same value used above to inset the rectangle.
                Brush borderBrush = new SolidBrush(BorderColor);
                Pen borderPen = new Pen(borderBrush, BorderWidth);
                // Each member of TordeMexBorderDashStyle maps to the DashStyle of the same name. A
                // value outside these five members matches no case, and the pen keeps its default
                // solid style.
                switch (BorderDashStyle)
                {
                    case TordeMexBorderDashStyle.Solid:
                        borderPen.DashStyle = DashStyle.Solid;
                        break;
                    case TordeMexBorderDashStyle.Dash:
                        borderPen.DashStyle = DashStyle.Dash;
                        break;
                    case TordeMexBorderDashStyle.Dot:
                        borderPen.DashStyle = DashStyle.Dot;
                        break;
                    case TordeMexBorderDashStyle.DashDot:
                        borderPen.DashStyle = DashStyle.DashDot;
                        break;
                    case TordeMexBorderDashStyle.DashDotDot:
                        borderPen.DashStyle = DashStyle.DashDotDot;
                        break;
                }
                // The border is stroked after the interior fill so it lies on top of the fill's
                // edges. Its top edge crosses the area where the title box is painted next, which
                // hides that stretch of the line.
                graphics.DrawRectangle(borderPen, rect);
                borderBrush.Dispose();
                // Both the pen and the brush it was built from are released once the rectangle is
                // drawn.
                borderPen.Dispose();
            }

            // Смещение влево для текста
            int textRectLeft = this.ClientRectangle.X + TextLeftOffset + BorderWidth - 1 - 2;

            // Отрисовка заголовка
            Brush textBrush = new SolidBrush(HeaderTextForeColor);
            // The title box's left edge, textRectLeft, is TextLeftOffset + BorderWidth - 3 from the
            // client's left; the defaults 10 and 1 give 8. The box's top is the client top, so the
            // lowered border line crosses its middle. It is painted after the border, which hides
            // that part of the line. The text is later drawn at textRectLeft + 2 +
            // TextInternalLeftOffset, so with defaults it starts at 10, two pixels inside the box.
            // A gradient brush cannot be built on a box with no area, as with an empty title and
            // TextExtraWidth 0, so such a box goes to the solid branch, which fills nothing.
            if (UseHeaderGradientFill && textRectSize.Width > 0 && textRectSize.Height > 0)
            {
                // The header gradient uses its own colours, angle and scalable flag, independent
                // of the interior ones. Its rectangle is the same one that is filled.
                Brush textRectBrush = new LinearGradientBrush(
                    new RectangleF(textRectLeft, this.ClientRectangle.Y, textRectSize.Width, textRectSize.Height),
                    HeaderGradientStartColor,
                    HeaderGradientEndColor,
                    HeaderGradientAngle,
                    IsHeaderGradientAngleScalable);

                // Unlike the interior, the title background is always filled: with this gradient,
                // or in the other branch with TextBackColor even when that equals Control. So the
                // border line beneath the title is always covered.
                graphics.FillRectangle(textRectBrush, new RectangleF(textRectLeft, this.ClientRectangle.Y, textRectSize.Width, textRectSize.Height)); // Заливка фона под текстом
                // The header brush is released right after its single use.
                textRectBrush.Dispose();
            }
            else
            {
                // Устанавливаем кисти для цвета значений заголовка и фона заголовка
                Brush textRectBrush = new SolidBrush(TextBackColor);
                // Фон под текстом
                graphics.FillRectangle(textRectBrush, new RectangleF(textRectLeft, this.ClientRectangle.Y, textRectSize.Width, textRectSize.Height));
                // The text brush stays alive here because it is needed for DrawString below.
                textRectBrush.Dispose();
            }
            // Границы заголовка
            if (HasTextBorder)
            {
                // The title outline uses TextBorderColor and a fixed one-pixel pen, regardless of
                // BorderWidth or BorderDashStyle. With the default TextBorderColor of Control, the
                // outline is drawn but has the same colour as the default title background.
                SolidBrush borderBrush = new SolidBrush(TextBorderColor);
                Pen borderPen = new Pen(borderBrush, 1);
                // The outline uses the same box as the fill, with width and height truncated to
                // whole pixels; for example, 80.6 becomes 80. A rectangle drawn this way spans
                // width + 1 and height + 1 pixels, so it reaches one pixel past the truncated size
                // on the right and bottom.
                graphics.DrawRectangle(borderPen, new Rectangle(textRectLeft, this.ClientRectangle.Y, (int)textRectSize.Width, (int)textRectSize.Height));
                borderBrush.Dispose();
                borderPen.Dispose();
            }
            // Сам текст
            graphics.DrawString(this.Text, TextFont, textBrush, new PointF(this.ClientRectangle.X + TextInternalLeftOffset + BorderWidth - 1 + TextLeftOffset, this.ClientRectangle.Y));

            // Изображение для заголовка
            if (HeaderImage != null)
            {
                // The image's X is the same expression as the title box's left edge plus
                // HeaderImageOffsetX, and its Y is HeaderImageOffsetY from the top. Since
                // ClientRectangle starts at 0,0, zero offsets put the image's top-left corner on
                // the box's corner. The image is drawn last, over the text and background. Because
                // the box width ignores the image, TextInternalLeftOffset and TextExtraWidth are
                // what move the text aside and widen the box to make room for it.
                graphics.DrawImage(HeaderImage, new Point(TextLeftOffset + (BorderWidth - 1) - 2 + HeaderImageOffsetX, HeaderImageOffsetY));
            }

            // The title text brush is made before the header branches, used only for the text, and
            // released at the very end of the paint.
            textBrush.Dispose();
        }
    }
}
