/*
 * Paints an option button entirely by hand: the Paint handler draws the background, an optional
 * shadow, the circle, its border, a dot when checked and then the text, each layer over the ones
 * before it. Two private flags record whether the pointer is over the control and whether the left
 * button is held. The mouse handlers set these flags and then invalidate, so the next paint picks
 * the hover or press colours, font and offsets from the public properties. Setting Checked to true
 * walks the other controls in the same parent, then unchecks and repaints every other instance of
 * this class. A left press checks the control, repaints it and raises CheckedChanged, which is
 * raised nowhere else.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DormeLor
{
    [ToolboxBitmapAttribute(typeof(DorneTra), "DorneTra.bmp")]
    [DefaultEvent("CheckedChanged")]
    public partial class DorneTra : UserControl
    {
        #region Системное

        // Нажата ли на данный момент?
        private bool IsMousePressed { get; set; }

        // Находится ли указатель мыши над областью элемента управления?
        private bool IsMouseOver { get; set; }

        #endregion

        #region Свойства

        /// <summary>
        /// Текст, выводимый для радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Текст, выводимый для радиокнопки.\r\n[EN] The text displayed for the radio button.")]
        [DisplayName("RadioButtonText")]
        [Browsable(true)]
        public string RadioButtonText { get; set; }

        /// <summary>
        /// Backing store for Checked. Writing through the property repaints this control but does
        /// not raise CheckedChanged. MouseDown raises it itself after setting it, and code that
        /// sets Checked anywhere else does not.
        /// </summary>
        private bool isChecked = false;

        /// <summary>
        /// Возвращает или задаёт значение, выбрана ли радиокнопка.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт значение, выбрана ли радиокнопка.\r\n[EN] Gets or sets whether the radio button is selected.")]
        [DisplayName("Checked")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool Checked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
                Invalidate();

                // Only true starts the sibling walk. Siblings are then set to false through this
                // same setter, which takes no branch for false, so the walk never recurses.
                if (isChecked)
                {
                    // Runs on every true assignment, including when the value was already true;
                    // each run costs one pass over the parent's direct children.
                    ResetCheckedStateForOtherRadioButtons();
                }                
            }
        }

        /// <summary>
        /// Диаметр, в пикселях, круга, который представляет собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Диаметр, в пикселях, круга, который представляет собой переключатель радиокнопки.\r\n[EN] The diameter, in pixels, of the circle that represents the radio button toggle.")]
        [DisplayName("CircleDiameter")]
        [DefaultValue(12)]
        [Browsable(true)]
        public int CircleDiameter { get; set; } = 12;

        /// <summary>
        /// Диаметр, в пикселях, внутренней точки, которая отрисовывается в круге для радиокнопки, когда радиокнопка выбрана.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Диаметр, в пикселях, внутренней точки, которая отрисовывается в круге для радиокнопки, когда радиокнопка выбрана.\r\n[EN] The diameter, in pixels, of the inner point that is drawn within the radio button's circle when the radio button is selected.")]
        [DisplayName("PointDiameter")]
        [DefaultValue(8)]
        [Browsable(true)]
        public int PointDiameter { get; set; } = 8;

        /// <summary>
        /// Смещение, в пикселях, по оси X для круга, который представляет собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение, в пикселях, по оси X для круга, который представляет собой переключатель радиокнопки.\r\n[EN] The offset, in pixels, along the X axis for the circle that represents the radio button toggle.")]
        [DisplayName("CircleOffsetX")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int CircleOffsetX { get; set; } = 2;

        /// <summary>
        /// Смещение, в пикселях, по оси Y для круга, который представляет собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение, в пикселях, по оси Y для круга, который представляет собой переключатель радиокнопки.\r\n[EN] The offset, in pixels, along the Y axis for the circle that represents the radio button toggle.")]
        [DisplayName("CircleOffsetY")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int CircleOffsetY { get; set; } = 2;

        /// <summary>
        /// Цвет фона для круга, который представляет собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона для круга, который представляет собой переключатель радиокнопки.\r\n[EN] The background color for the circle that represents the radio button toggle.")]
        [DisplayName("CircleBackColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color CircleBackColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Цвет тени для круга, который представляет собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет тени для круга, который представляет собой переключатель радиокнопки.\r\n[EN] The shadow color for the circle that represents the radio button toggle.")]
        [DisplayName("CircleShadowColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color CircleShadowColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Цвет границы для круга, который представляет собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет границы для круга, который представляет собой переключатель радиокнопки.\r\n[EN] The border color for the circle that represents the radio button toggle.")]
        [DisplayName("CircleBorderColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color CircleBorderColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Цвет фона для круга, который представляет собой переключатель радиокнопки, когда радиокнопка недоступна, т.е. её свойство Enabled равно False. 
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона для круга, который представляет собой переключатель радиокнопки, когда радиокнопка недоступна, т.е. её свойство Enabled равно False.\r\n[EN] The background color for the circle that represents the radio button's toggle when the radio button is disabled, i.e. its Enabled property is False.")]
        [DisplayName("DisabledCircleBackColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color DisabledCircleBackColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Цвет тени для круга, который представляет собой переключатель радиокнопки, когда радиокнопка недоступна, т.е. её свойство Enabled равно False.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет тени для круга, который представляет собой переключатель радиокнопки, когда радиокнопка недоступна, т.е. её свойство Enabled равно False.\r\n[EN] The shadow color for the circle that represents the radio button toggle when the radio button is disabled, i.e. its Enabled property is False.")]
        [DisplayName("DisabledCircleShadowColor")]
        [DefaultValue(typeof(Color), "ControlDark")]
        [Browsable(true)]
        public Color DisabledCircleShadowColor { get; set; } = SystemColors.ControlDark;

        /// <summary>
        /// Цвет границы для круга, который представляет собой переключатель радиокнопки, когда радиокнопка недоступна, т.е. её свойство Enabled равно False.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет границы для круга, который представляет собой переключатель радиокнопки, когда радиокнопка недоступна, т.е. её свойство Enabled равно False.\r\n[EN] The border color for the circle that represents the radio button toggle when the radio button is disabled, i.e. its Enabled property is False.")]
        [DisplayName("DisabledCircleBorderColor")]
        [DefaultValue(typeof(Color), "ControlDark")]
        [Browsable(true)]
        public Color DisabledCircleBorderColor { get; set; } = SystemColors.ControlDark;

        /// <summary>
        /// Цвет внутренней точки, которая отрисовывается в круге для радиокнопки, когда радиокнопка выбрана.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет внутренней точки, которая отрисовывается в круге для радиокнопки, когда радиокнопка выбрана.\r\n[EN] The color of the inner dot that is drawn in the circle for the radio button when the radio button is selected.")]
        [DisplayName("PointColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color PointColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Цвет внутренней точки, которая отрисовывается в круге для радиокнопки, когда радиокнопка выбрана, но является недоступной, т.е. её свойство Enabled равно False.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет внутренней точки, которая отрисовывается в круге для радиокнопки, когда радиокнопка выбрана, но является недоступной, т.е. её свойство Enabled равно False.\r\n[EN] The color of the inner dot that is drawn in the circle for a radio button when the radio button is selected but is disabled, i.e. its Enabled property is False.")]
        [DisplayName("DisabledPointColor")]
        [DefaultValue(typeof(Color), "ControlDark")]
        [Browsable(true)]
        public Color DisabledPointColor { get; set; } = SystemColors.ControlDark;

        /// <summary>
        /// Смещение текста, выводимого для радиокнопки, относительно оси X, в пикселях.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение текста, выводимого для радиокнопки, относительно оси X, в пикселях.\r\n[EN] The offset of the text displayed for the radio button relative to the X axis, in pixels.")]
        [DisplayName("TextOffsetX")]
        [DefaultValue(20)]
        [Browsable(true)]
        public int TextOffsetX { get; set; } = 20;

        /// <summary>
        /// Смещение текста, выводимого для радиокнопки, относительно оси Y, в пикселях.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение текста, выводимого для радиокнопки, относительно оси Y, в пикселях.\r\n[EN] The offset of the text displayed for the radio button relative to the Y axis, in pixels.")]
        [DisplayName("TextOffsetY")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int TextOffsetY { get; set; } = 2;

        /// <summary>
        /// Цвет фона для радиокнопки при наведении указателя мыши на область элемента управления.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона для радиокнопки при наведении указателя мыши на область элемента управления.\r\n[EN] The background color for the radio button when you hover over the control area.")]
        [DisplayName("MouseOverBackColor")]
        [DefaultValue(typeof(Color), "Transparent")]
        [Browsable(true)]
        public Color MouseOverBackColor { get; set; } = System.Drawing.Color.Transparent;

        /// <summary>
        /// Цвет текста для радиокнопки при наведении указателя мыши на область элемента управления.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет текста для радиокнопки при наведении указателя мыши на область элемента управления.\r\n[EN] The text color for a radio button when the mouse hovers over the control area.")]
        [DisplayName("MouseOverForeColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color MouseOverForeColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Шрифт, используемый для радиокнопки при наведении указателя мыши на область элемента управления.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Шрифт, используемый для радиокнопки при наведении указателя мыши на область элемента управления.\r\n[EN] The font used for the radio button when the mouse hovers over the control area.")]
        [DisplayName("MouseOverFont")]
        [DefaultValue(typeof(Font), "Microsoft Sans Serif; 8,25pt")]
        [Browsable(true)]
        public Font MouseOverFont { get; set; }

        /// <summary>
        /// Цвет фона для радиокнопки во время нажатия мышью на элемент управления.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона для радиокнопки во время нажатия мышью на элемент управления.\r\n[EN] The background color for the radio button when the mouse is clicked on the control.")]
        [DisplayName("MousePressBackColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color MousePressBackColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Цвет текста для радиокнопки, когда она недоступна, т.е. её свойство Enabled равно False.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет текста для радиокнопки, когда она недоступна, т.е. её свойство Enabled равно False.\r\n[EN] The text color for the radio button when it is not available, i.e. its Enabled property is False.")]
        [DisplayName("DisabledForeColor")]
        [DefaultValue(typeof(Color), "ControlDark")]
        [Browsable(true)]
        public Color DisabledForeColor { get; set; } = SystemColors.ControlDark;

        /// <summary>
        /// Цвет фона для радиокнопки, когда она недоступна, т.е. её свойство Enabled равно False.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона для радиокнопки, когда она недоступна, т.е. её свойство Enabled равно False.\r\n[EN] Background color for the radio button when it is not available, i.e. its Enabled property is False.")]
        [DisplayName("DisabledBackColor")]
        [DefaultValue(typeof(Color), "Transparent")]
        [Browsable(true)]
        public Color DisabledBackColor { get; set; } = Color.Transparent;

        /// <summary>
        /// Смещение текста, выводимого для радиокнопки, относительно оси X, в пикселях. Применяется во время нажатия на радиокнопку, если свойство UsePressEffects выставлено в True.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение текста, выводимого для радиокнопки, относительно оси X, в пикселях. Применяется во время нажатия на радиокнопку, если свойство UsePressEffects выставлено в True.\r\n[EN] The offset of the text displayed for the radio button relative to the X axis, in pixels. Applies when a radio button is clicked if the UsePressEffects property is set to True.")]
        [DisplayName("PressTextOffsetX")]
        [DefaultValue(20)]
        [Browsable(true)]
        public int PressTextOffsetX { get; set; } = 20;

        /// <summary>
        /// Смещение текста, выводимого для радиокнопки, относительно оси Y, в пикселях. Применяется во время нажатия на радиокнопку, если свойство UsePressEffects выставлено в True.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение текста, выводимого для радиокнопки, относительно оси Y, в пикселях. Применяется во время нажатия на радиокнопку, если свойство UsePressEffects выставлено в True.\r\n[EN] The offset of the text displayed for the radio button relative to the Y axis, in pixels. Applies when a radio button is clicked if the UsePressEffects property is set to True.")]
        [DisplayName("PressTextOffsetY")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int PressTextOffsetY { get; set; } = 2;

        /// <summary>
        /// Смещение в пикселях по оси X для круга, который представляет собой переключатель радиокнопки. Применяется во время нажатия на радиокнопку, если свойство UsePressEffects выставлено в True.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение в пикселях по оси X для круга, который представляет собой переключатель радиокнопки. Применяется во время нажатия на радиокнопку, если свойство UsePressEffects выставлено в True.\r\n[EN] The X-axis offset in pixels for the circle that represents the radio button toggle. Applies when a radio button is clicked if the UsePressEffects property is set to True.")]
        [DisplayName("PressCircleOffsetX")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int PressCircleOffsetX { get; set; } = 2;

        /// <summary>
        /// Смещение в пикселях по оси Y для круга, который представляет собой переключатель радиокнопки. Применяется во время нажатия на радиокнопку, если свойство UsePressEffects выставлено в True.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение в пикселях по оси Y для круга, который представляет собой переключатель радиокнопки. Применяется во время нажатия на радиокнопку, если свойство UsePressEffects выставлено в True.\r\n[EN] The Y-axis offset in pixels for the circle that represents the radio button toggle. Applies when a radio button is clicked if the UsePressEffects property is set to True.")]
        [DisplayName("PressCircleOffsetY")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int PressCircleOffsetY { get; set; } = 2;

        /// <summary>
        /// Свойство возвращает или задаёт, следует ли использовать градиентную заливку для внутренней точки в основном круге, представляющем собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство возвращает или задаёт, следует ли использовать градиентную заливку для внутренней точки в основном круге, представляющем собой переключатель радиокнопки.\r\n[EN] The property returns or sets whether to use a gradient fill for the inner point in the main circle representing the radio button toggle.")]
        [DisplayName("UsePointGradientFill")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UsePointGradientFill { get; set; } = false;

        /// <summary>
        /// Свойство возвращает или задаёт, следует ли использовать градиентную заливку для основного круга, представляющего собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство возвращает или задаёт, следует ли использовать градиентную заливку для основного круга, представляющего собой переключатель радиокнопки.\r\n[EN] The property returns or sets whether to use a gradient fill for the main circle that represents the radio button toggle.")]
        [DisplayName("UseCircleGradientFill")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UseCircleGradientFill { get; set; } = false;

        /// <summary>
        /// Начальный цвет градиентной заливки для основного круга, представляющего собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Начальный цвет градиентной заливки для основного круга, представляющего собой переключатель радиокнопки.\r\n[EN] The start gradient fill color for the main circle representing the radio button toggle.")]
        [DisplayName("CircleGradientStartColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color CircleGradientStartColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Конечный цвет градиентной заливки для основного круга, представляющего собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Конечный цвет градиентной заливки для основного круга, представляющего собой переключатель радиокнопки.\r\n[EN] The end gradient fill color for the main circle representing the radio button toggle.")]
        [DisplayName("CircleGradientEndColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color CircleGradientEndColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// Начальный цвет градиентной заливки для внутренней точки круга, представляющего собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Начальный цвет градиентной заливки для внутренней точки круга, представляющего собой переключатель радиокнопки.\r\n[EN] The start gradient fill color for the inner point of the circle representing the radio button toggle.")]
        [DisplayName("PointGradientStartColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color PointGradientStartColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Конечный цвет градиентной заливки для внутренней точки круга, представляющего собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Конечный цвет градиентной заливки для внутренней точки круга, представляющего собой переключатель радиокнопки.\r\n[EN] The end gradient fill color for the inner point of the circle representing the radio button toggle.")]
        [DisplayName("PointGradientEndColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color PointGradientEndColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Угол градиента для заливки основного круга радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Угол градиента для заливки основного круга радиокнопки.\r\n[EN] Gradient angle for filling the main circle of the radio button.")]
        [DisplayName("CircleGradientAngle")]
        [DefaultValue(0f)]
        [Browsable(true)]
        public float CircleGradientAngle { get; set; } = 0.0f;

        /// <summary>
        /// Является ли угол градиента для заливки основного круга радиокнопки масштабируемым.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Является ли угол градиента для заливки основного круга радиокнопки масштабируемым.\r\n[EN] Is the gradient angle for the fill of the radio button's main circle scalable.")]
        [DisplayName("IsCircleGradientAngleScalable")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool IsCircleGradientAngleScalable { get; set; } = false;

        /// <summary>
        /// Угол градиента для заливки внутренней точки для круга, который представляет собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Угол градиента для заливки внутренней точки для круга, который представляет собой переключатель радиокнопки.\r\n[EN] The gradient angle to fill the inner point for the circle that is the radio button toggle.")]
        [DisplayName("PointGradientAngle")]
        [DefaultValue(0f)]
        [Browsable(true)]
        public float PointGradientAngle { get; set; } = 0.0f;

        /// <summary>
        /// Является ли угол градиента для заливки внутренней точки для круга, который представляет собой переключатель радиокнопки, масштабируемым.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Является ли угол градиента для заливки внутренней точки для круга, который представляет собой переключатель радиокнопки, масштабируемым.\r\n[EN] Is the gradient angle to fill the inner point for the circle that is the radio button toggle scalable.")]
        [DisplayName("IsPointGradientAngleScalable")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool IsPointGradientAngleScalable { get; set; } = false;

        /// <summary>
        /// Смещение внутренней точки в пикселях по оси X, которая отрисовывается в круге для радиокнопки, когда радиокнопка выбрана.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение внутренней точки в пикселях по оси X, которая отрисовывается в круге для радиокнопки, когда радиокнопка выбрана.\r\n[EN] The X-axis offset of the interior point that is drawn in the circle for the radio button when the radio button is selected.")]
        [DisplayName("PointOffsetX")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int PointOffsetX { get; set; } = 2;

        /// <summary>
        /// Смещение внутренней точки в пикселях по оси Y, которая отрисовывается в круге для радиокнопки, когда радиокнопка выбрана.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение внутренней точки в пикселях по оси Y, которая отрисовывается в круге для радиокнопки, когда радиокнопка выбрана.\r\n[EN] The Y-axis offset of the interior point that is drawn in the circle for the radio button when the radio button is selected.")]
        [DisplayName("PointOffsetY")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int PointOffsetY { get; set; } = 2;

        /// <summary>
        /// Свойство возвращает или задаёт признак, следует ли отображать тень для основного круга, который представляет собой переключатель радиокнопки.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство возвращает или задаёт признак, следует ли отображать тень для основного круга, который представляет собой переключатель радиокнопки.\r\n[EN] Property returns or sets whether to display a shadow for the main circle that represents the radio button toggle.")]
        [DisplayName("UseCircleShadow")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UseCircleShadow { get; set; } = false;

        /// <summary>
        /// Регулирует, следует ли применять специальные эффекты при наведении курсора на элемент управления.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Следует ли применять специальные эффекты при наведении курсора на элемент управления.\r\n[EN] Regulates whether to apply or not special effects when mouse is over the control.")]
        [DisplayName("UseMouseOverEffects")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UseMouseOverEffects { get; set; } = false;

        /// <summary>
        /// Регулирует, следует ли применять специальные эффекты при нажатии на элемент управления.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Следует ли применять специальные эффекты при нажатии на элемент управления.\r\n[EN] Regulates whether to apply or not special effects when control is pressed.")]
        [DisplayName("UsePressEffects")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UsePressEffects { get; set; } = false;

        #endregion

        /// <summary>
        /// Событие возникает, когда изменяется состояние радиокнопки.
        /// </summary>
        [Category("Action")]
        [Description("[RU] Событие возникает, когда изменяется состояние радиокнопки.\r\n[EN] The event occurs when the state of a radio button changes.")]
        [DisplayName("CheckedChanged")]
        [Browsable(true)]
        public event EventHandler CheckedChanged;

        /// <summary>
        /// Sets the two defaults that are assigned in code rather than by initializers: the label
        /// text and the hover font.
        /// </summary>
        public DorneTra()
        {
            // InitializeComponent sets Name to "DorneTra" and the size to 174 by 20, and hooks up
            // the Load, Paint and mouse handlers. Without it the custom painting and mouse
            // handling never run.
            InitializeComponent();

            // Copies the string Name holds at this moment, which InitializeComponent has just set.
            // Later changes to Name do not flow into RadioButtonText.
            RadioButtonText = this.Name;

            // Each instance gets its own Font object matching the DefaultValue attribute, so
            // MouseOverFont is not null unless a caller assigns null. DrawControlText uses it
            // whenever hover effects apply.
            MouseOverFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
        }

        #region Вспомогательные методы

        // Сбрасывает состояние выбранности для других радиокнопок для избежания двойного выбора.
        private void ResetCheckedStateForOtherRadioButtons()
        {
            // Ссылка на родительский объект из которого искать остальные радиокнопки.
            var parentContainer = Parent;

            // Элемент управления радиокнопка без родительского объекта является плохим решением, но по возможности
            // обрабатывается стандартными методами.
            if (parentContainer == null) return;

            // Only the parent's direct children are examined. Instances inside a nested panel or
            // group box form that container's own set and are left alone here.
            foreach (var control in parentContainer.Controls)
            {
                // The as cast yields null for any control that is not this class, including
                // standard RadioButton controls, and the next line skips those.
                var radioButton = control as DorneTra;

                // Skipping this instance keeps it checked; without the second test the loop would
                // uncheck the control that was just checked.
                if (radioButton == null || radioButton == this) continue;

                // Goes through the setter, which stores false and repaints, so the cleared sibling
                // raises no CheckedChanged and starts no walk of its own.
                radioButton.Checked = false;
            }
        }

        // Отрисовывает фон для элемента управления.
        private void DrawControlBackground(Graphics g)
        {
            // Exactly one of the three branches below assigns the brush, so it is always set when
            // it is used and disposed at the end.
            Brush BrushBackColor;

            // Hover and press background colours both require UseMouseOverEffects, and
            // UsePressEffects plays no part here. With UseMouseOverEffects false and
            // UsePressEffects true, a press can move the text and circle while the background
            // stays BackColor.
            if (IsMouseOver && UseMouseOverEffects)
            {
                // The press colour also needs IsMouseOver. If the button is held and the pointer
                // drags off, MouseLeave clears IsMouseOver, so the background falls back to
                // BackColor while IsMousePressed stays true until MouseUp.
                if (IsMousePressed)
                {
                    // Each branch still checks Enabled, because the mouse handlers return early
                    // when disabled and can leave IsMouseOver or IsMousePressed set from before
                    // the control was disabled.
                    BrushBackColor = new SolidBrush(this.Enabled ? MousePressBackColor : DisabledBackColor);
                }
                else
                {
                    BrushBackColor = new SolidBrush(this.Enabled ? MouseOverBackColor : DisabledBackColor);
                }
            }
            else
            {
                BrushBackColor = new SolidBrush(this.Enabled ? this.BackColor : DisabledBackColor);
            }

            // Fills the whole client area, so it must come first in Paint, or it would cover any
            // layer drawn before it. A fully transparent colour, the default for
            // MouseOverBackColor and DisabledBackColor, adds nothing over what is already on the
            // drawing surface.
            g.FillRectangle(BrushBackColor, this.ClientRectangle);

            // Brushes hold GDI+ resources, so each one made per paint is released here rather than
            // left for the finalizer.
            BrushBackColor.Dispose();
        }

        // Отрисовывает текст элемента управления.
        private void DrawControlText(Graphics g)
        {
            // The brush is created and disposed in this method. The font is only borrowed from a
            // property and is not disposed, since it outlives this paint.
            Brush BrushForeColor;
            Font FontText;

            // Colour and font follow UseMouseOverEffects only, while the text position below
            // follows UsePressEffects only, so the two settings work independently.
            if (IsMouseOver && UseMouseOverEffects)
            {
                BrushForeColor = new SolidBrush(this.Enabled ? MouseOverForeColor : DisabledForeColor);

                // Nothing is re-measured when the font changes, so a larger hover font can run
                // past the 20 pixel default height and be clipped at the control's edge.
                FontText = MouseOverFont;                            
            }
            else
            {
                BrushForeColor = new SolidBrush(this.Enabled ? this.ForeColor : DisabledForeColor);

                FontText = this.Font;
            }

            // Press offsets need a held left button and UsePressEffects but not hover, so they
            // stay in force after the pointer drags off, until MouseUp.
            var AllowPress = IsMousePressed && UsePressEffects;

            // The point is the top left of the text layout, not its baseline. With the defaults
            // the circle spans x 2 to 14 and its shadow reaches 15, so TextOffsetX 20 leaves a gap
            // of about five pixels. PressTextOffsetX and PressTextOffsetY default to the same 20
            // and 2, so a press moves nothing until they are changed.
            g.DrawString(RadioButtonText, FontText, BrushForeColor, new Point(AllowPress ? PressTextOffsetX : TextOffsetX, AllowPress ? PressTextOffsetY : TextOffsetY));

            BrushForeColor.Dispose();
        }

        // Отрисовывает тень для круга, который представляет собой переключатель радиокнопки.
        private void DrawRadioButtonShadow(Graphics g, int targetOffsetX, int targetOffsetY)
        {
            // Only Enabled selects the shadow colour; there is no gradient option for the shadow.
            Brush BrushShadow = new SolidBrush(this.Enabled ? CircleShadowColor : DisabledCircleShadowColor);

            // The shadow is the same size as the circle, moved one pixel right and down. With
            // offsets 2,2 and diameter 12, the shadow covers 3 to 15 on each axis and the circle 2
            // to 14. Once the circle is drawn on top, only a thin crescent shows at the lower
            // right.
            g.FillEllipse(BrushShadow, new Rectangle(new Point(targetOffsetX + 1, targetOffsetY + 1), new Size(CircleDiameter, CircleDiameter)));

            BrushShadow.Dispose();
        }

        // Отрисовывает круг, который представляет собой переключатель радиокнопки.
        private void DrawRadioButtonCircle(Graphics g, int targetOffsetX, int targetOffsetY)
        {
            // The gradient applies only while enabled. A disabled control uses the solid
            // DisabledCircleBackColor whatever UseCircleGradientFill says.
            if (UseCircleGradientFill && this.Enabled)
            {
                // The gradient rectangle matches the ellipse bounds, so the start and end colours
                // fall on opposite edges of the circle along the given angle. The angle is in
                // degrees, clockwise from the x axis, and the last argument is the
                // isAngleScaleable flag. With the defaults both colours are Control, so the
                // gradient looks solid until they differ.
                Brush BrushCircleGradient = new LinearGradientBrush(new RectangleF(new Point(targetOffsetX, targetOffsetY), new Size(CircleDiameter, CircleDiameter)), CircleGradientStartColor, CircleGradientEndColor, CircleGradientAngle, IsCircleGradientAngleScalable);

                g.FillEllipse(BrushCircleGradient, new Rectangle(new Point(targetOffsetX, targetOffsetY), new Size(CircleDiameter, CircleDiameter)));

                BrushCircleGradient.Dispose();

                // The return keeps the solid fill below from painting over the gradient.
                return;
            }

            Brush BrushCircleBackColor = new SolidBrush(this.Enabled ? CircleBackColor : DisabledCircleBackColor);

            g.FillEllipse(BrushCircleBackColor, new Rectangle(new Point(targetOffsetX, targetOffsetY), new Size(CircleDiameter, CircleDiameter)));

            BrushCircleBackColor.Dispose();
        }

        // Отрисовывает границу для круга, который представляет собой переключатель радиокнопки.
        private void DrawRadioButtonCircleBorder(Graphics g, int targetOffsetX, int targetOffsetY)
        {
            // Only Enabled selects the border colour; there is no hover or press variant.
            SolidBrush BrushCircleBorderColor = new SolidBrush(this.Enabled ? CircleBorderColor : DisabledCircleBorderColor);

            // The pen is one pixel wide and centred on the ellipse outline, so it straddles the
            // edge of the fill.
            Pen PenCircleBorderColor = new Pen(BrushCircleBorderColor, 1);

            // Uses the same rectangle as the fill. It must be drawn after the fill, since a fill
            // drawn later would cover the inner half of the line.
            g.DrawEllipse(PenCircleBorderColor, new Rectangle(new Point(targetOffsetX, targetOffsetY), new Size(CircleDiameter, CircleDiameter)));

            // Both the brush and the pen hold GDI+ resources and are released once per paint.
            BrushCircleBorderColor.Dispose();
            PenCircleBorderColor.Dispose();
        }

        // Отрисовывает внутреннюю точку для круга, который представляет собой переключатель радиокнопки, если выбрана сама радиокнопка.
        private void DrawRadioButtonPoint(Graphics g, int targetOffsetX, int targetOffsetY)
        {
            // An unchecked control draws no dot and nothing in its place, so the circle fill shows
            // through.
            if (!Checked) return;

            // As with the circle, the gradient is ignored while disabled and DisabledPointColor is
            // used instead.
            if (UsePointGradientFill && this.Enabled)
            {
                // The dot's top left is the circle's top left plus PointOffsetX and PointOffsetY,
                // with no automatic centring, and both branches use the same rectangle. With the
                // defaults the circle sits at 2 with diameter 12 and the dot at 2+2=4 with
                // diameter 8. The dot therefore spans 4 to 12 inside 2 to 14, two pixels each
                // side, because (12-8)/2 is 2. A circle of 16 with a dot of 8 would need offsets
                // of 4 to stay centred.
                Brush BrushPointGradient = new LinearGradientBrush(new RectangleF(new Point(targetOffsetX + PointOffsetX, targetOffsetY + PointOffsetY), new Size(PointDiameter, PointDiameter)), PointGradientStartColor, PointGradientEndColor, PointGradientAngle, IsPointGradientAngleScalable);

                g.FillEllipse(BrushPointGradient, new Rectangle(new Point(targetOffsetX + PointOffsetX, targetOffsetY + PointOffsetY), new Size(PointDiameter, PointDiameter)));

                BrushPointGradient.Dispose();

                // Stops the solid dot below from drawing over the gradient one.
                return;
            }

            // The solid path, taken when the point gradient is off or the control is disabled.
            Brush BrushPointColor = new SolidBrush(this.Enabled ? PointColor : DisabledPointColor);

            g.FillEllipse(BrushPointColor, new Rectangle(new Point(targetOffsetX + PointOffsetX, targetOffsetY + PointOffsetY), new Size(PointDiameter, PointDiameter)));

            BrushPointColor.Dispose();
        }

        #endregion

        /// <summary>
        /// The draw order is fixed because each layer overlaps the earlier ones; drawing the
        /// background later would hide the circle and text. Enabled, Checked and both mouse flags
        /// are read fresh on each paint, so a change to any of them shows only after an Invalidate.
        /// </summary>
        private void DorneTra_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;

            // Antialiases the ellipse edges. Text smoothing is governed separately by
            // TextRenderingHint, which is not changed here.
            g.SmoothingMode = SmoothingMode.HighQuality;

            // Смещение нарисованного круга с радиокнопкой. Смещения могут отличаться в случае нажатия и если используются соответствующие свойства.
            int CircleTargetOffsetX = (IsMousePressed && UsePressEffects) ? PressCircleOffsetX : CircleOffsetX;
            // Both axes switch together on the same condition, and the pair goes to the shadow,
            // circle, border and dot so they move as one. With the defaults both pairs are 2,2, so
            // a press shifts nothing until the press offsets are changed.
            int CircleTargetOffsetY = (IsMousePressed && UsePressEffects) ? PressCircleOffsetY : CircleOffsetY;

            // Задаёт фон для элемента управления.
            DrawControlBackground(g);

            // Отрисовывает тень для круга, который представляет собой переключатель радиокнопки. Это выполняется только если это предусмотрено через соответствующее свойство.
            if (UseCircleShadow) DrawRadioButtonShadow(g, CircleTargetOffsetX, CircleTargetOffsetY);

            // Отрисовывает круг, который представляет собой переключатель радиокнопки, а также его границу и внутреннюю точку.
            DrawRadioButtonCircle(g, CircleTargetOffsetX, CircleTargetOffsetY);
            // The border comes after the fill so the fill cannot cover its inner half.
            DrawRadioButtonCircleBorder(g, CircleTargetOffsetX, CircleTargetOffsetY);
            // The dot comes after the border, so a dot reaching the circle's edge is drawn over
            // the line.
            DrawRadioButtonPoint(g, CircleTargetOffsetX, CircleTargetOffsetY);

            // Отрисовывает текст radiobutton.
            DrawControlText(g);
        }

        #region События

        /// <summary>
        /// Double buffering applies from Load onward. Each frame is composed off screen, so the
        /// full background fill does not flicker when the hover and press handlers invalidate
        /// repeatedly.
        /// </summary>
        private void DorneTra_Load(object sender, EventArgs e)
        {
            this.DoubleBuffered = true;
        }

        private void DorneTra_Click(object sender, EventArgs e)
        {
        }

        private void DorneTra_MouseDown(object sender, MouseEventArgs e)
        {
            // Нельзя нажимать на кнопку если она недоступна.
            if (!this.Enabled) return;

            // Only the left button checks and presses; other buttons leave state and appearance
            // unchanged.
            if (e.Button == MouseButtons.Left)
            {
                // The guard avoids walking the siblings again when the control is already checked.
                if (!Checked) Checked = true;

                // Set before the repaint is requested, so the next Paint uses the press colour and
                // offsets.
                IsMousePressed = true;

                // Invalidate only queues a repaint, so the CheckedChanged handlers below run
                // before the new look reaches the screen.
                this.Invalidate();

                // Raised on every left press that gets here, including when the control was
                // already checked, so a handler cannot assume the state changed. The sender is
                // this control, through the handler hooked up in InitializeComponent. Siblings
                // cleared by the walk raise nothing.
                CheckedChanged?.Invoke(sender, new EventArgs());
            }
        }

        private void DorneTra_MouseUp(object sender, MouseEventArgs e)
        {
            // Нельзя нажимать на кнопку если она недоступна.
            if (!this.Enabled) return;

            // Releasing a different button leaves the press state as it is.
            if (e.Button == MouseButtons.Left)
            {
                // Clearing the flag restores the normal offsets and, if the pointer is still over
                // the control, the hover background.
                IsMousePressed = false;

                this.Invalidate();
            }
        }

        private void DorneTra_MouseEnter(object sender, EventArgs e)
        {
            // Нельзя проводить какие-либо действия с элементом управления если она недоступен.
            if (!this.Enabled) return;

            // Hover is recorded even when UseMouseOverEffects is off; the drawing code checks that
            // setting, so turning it on takes effect at the next paint without needing a new
            // MouseEnter.
            IsMouseOver = true;

            // Repaints so the hover colours and font appear at once.
            this.Invalidate();
        }

        private void DorneTra_MouseLeave(object sender, EventArgs e)
        {
            // Нельзя проводить какие-либо действия с элементом управления если она недоступен.
            if (!this.Enabled) return;

            // Only the hover flag is cleared. A held press keeps IsMousePressed until MouseUp, so
            // the press offsets persist while the background reverts to BackColor.
            IsMouseOver = false;

            this.Invalidate();
        }

        #endregion
    }
}
