/*
 * Wraps a wide main button and a narrow drop-down button, laid side by side, in one user control.
 * Most designer properties store their value in a private field and copy it onto one of the two
 * inner buttons. RecalculateSize and the Resize handler keep the layout in step: the control's
 * width is the sum of both button widths, the drop-down button sits at the main button's right
 * edge, and the control's height follows the main button. A click on the drop-down button raises
 * its own event. When a context menu is assigned and a parent form is found, that click also
 * places the menu under the control in screen coordinates and raises events before and after
 * showing it. The Load handler fills the font and height fields that have no initializer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DormeLor
{
    [ToolboxBitmap(typeof(NortaVan), "NortaVan.bmp")]
    public partial class NortaVan : UserControl
    {
        /// <summary>
        /// Backing fields for the colour, alignment and flat-style properties. Their initial values
        /// match each property's DefaultValue attribute, so the designer treats an untouched
        /// control as default and does not write these values into the hosting form's code.
        /// </summary>
        private Color mainButtonBackColor = SystemColors.Control;
        private Color dropdownButtonBackColor = SystemColors.Control;

        private Color mainButtonForeColor = SystemColors.ControlText;
        private Color dropdownButtonForeColor = SystemColors.ControlText;

        private ContentAlignment mainButtonImageAlign = ContentAlignment.MiddleCenter;
        private ContentAlignment dropdownButtonImageAlign = ContentAlignment.MiddleCenter;

        private ContentAlignment mainButtonTextAlign = ContentAlignment.MiddleCenter;
        private ContentAlignment dropdownButtonTextAlign = ContentAlignment.MiddleCenter;

        private FlatStyle mainButtonFlatStyle = FlatStyle.Standard;
        private FlatStyle dropdownButtonFlatStyle = FlatStyle.Standard;

        /// <summary>
        /// [RU] Смещение выпадающего контекстного меню по оси X.\r\n[EN] Offset of the drop-down context menu along the X axis.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение выпадающего контекстного меню по оси X.\r\n[EN] Offset of the drop-down context menu along the X axis.")]
        [DisplayName("DropdownMenuOffsetX")]
        [DefaultValue(9)]
        [Browsable(true)]
        public int DropdownMenuOffsetX { get; set; } = 9;

        /// <summary>
        /// [RU] Смещение выпадающего контекстного меню по оси Y.\r\n[EN] Offset of the drop-down context menu along the Y axis.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Смещение выпадающего контекстного меню по оси Y.\r\n[EN] Offset of the drop-down context menu along the Y axis.")]
        [DisplayName("DropdownMenuOffsetY")]
        [DefaultValue(32)]
        [Browsable(true)]
        public int DropdownMenuOffsetY { get; set; } = 32;

        /// <summary>
        /// [RU] Ширина выпадающей кнопки.\r\n[EN] Dropdown button width.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Ширина выпадающей кнопки.\r\n[EN] Dropdown button width.")]
        [DisplayName("DropdownButtonWidth")]
        [Browsable(true)]
        public int DropdownButtonWidth
        {
            // No backing field: the width lives on the inner button itself, so reading it returns
            // the button's current width.
            get => ButtonDropdown.Width;
            set
            {
                ButtonDropdown.Width = value;

                // Re-runs the layout so the control widens or narrows by the same amount and the
                // drop-down button stays flush with the main button. With a 119-pixel main button,
                // setting 40 here gives a control width of 159. That width change raises Resize,
                // whose handler recomputes the main width as 159 - 40 = 119, leaving it unchanged.
                RecalculateSize();
            }
        }

        /// <summary>
        /// [RU] Внутреннее значение для кнопки. Может быть любым объектом, связанным с кнопкой.\r\n[EN] Internal value for the button. Can be any object associated with a button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Внутреннее значение для кнопки. Может быть любым объектом, связанным с кнопкой.\r\n[EN] Internal value for the button. Can be any object associated with a button.")]
        [DisplayName("Value")]
        [Browsable(true)]
        public Object Value { get; set; }

        /// <summary>
        /// Holds the last height applied through ButtonsHeight; it stays 0 until that setter runs
        /// or the Load handler copies the main button's height into it.
        /// </summary>
        private int buttonsHeight;

        /// <summary>
        /// [RU] Высота основной и выпадающей кнопок.\r\n[EN] The height of the main and drop-down buttons.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Высота основной и выпадающей кнопок.\r\n[EN] The height of the main and drop-down buttons.")]
        [DisplayName("ButtonsHeight")]
        [Browsable(true)]
        public int ButtonsHeight
        {
            get => buttonsHeight;
            set
            {
                buttonsHeight = value;

                // Both buttons get the same height before the layout pass, because RecalculateSize
                // takes the control's height from the main button only; for example, ButtonsHeight
                // = 30 makes the whole control 30 pixels high.
                ButtonMain.Height = buttonsHeight;
                ButtonDropdown.Height = buttonsHeight;

                // Setting Height inside RecalculateSize raises Resize, whose handler copies the
                // control's height back onto both buttons, which by then already match it.
                RecalculateSize();
            }
        }

        /// <summary>
        /// The flag is kept apart from ButtonMain.Enabled, so the getter returns what was last
        /// assigned through this property rather than the button's own state.
        /// </summary>
        private bool mainButtonEnabled = true;

        /// <summary>
        /// [RU] Свойство определят, доступна ли основная кнопка.\r\n[EN] The property will determine whether the primary button is available.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство определят, доступна ли основная кнопка.\r\n[EN] The property will determine whether the primary button is available.")]
        [DisplayName("MainButtonEnabled")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool MainButtonEnabled
        {
            get => mainButtonEnabled;
            set
            {
                mainButtonEnabled = value;

                ButtonMain.Enabled = mainButtonEnabled;
            }
        }

        private bool dropdownButtonEnabled = true;

        /// <summary>
        /// [RU] Свойство определят, доступна ли выпадающая кнопка.\r\n[EN] The property will determine whether the dropdown button is available.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство определят, доступна ли выпадающая кнопка.\r\n[EN] The property will determine whether the dropdown button is available.")]
        [DisplayName("DropdownButtonEnabled")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool DropdownButtonEnabled
        {
            get => dropdownButtonEnabled;
            set
            {
                dropdownButtonEnabled = value;

                ButtonDropdown.Enabled = dropdownButtonEnabled;
            }
        }

        /// <summary>
        /// As with the enabled flags, the getter returns this field. Hiding a button does not move
        /// the other one or shrink the control, because this setter does not call RecalculateSize
        /// and that method reads widths, not visibility.
        /// </summary>
        private bool mainButtonVisible = true;

        /// <summary>
        /// [RU] Свойство определят, видима ли основная кнопка.\r\n[EN] The property will determine whether the main button is visible.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство определят, видима ли основная кнопка.\r\n[EN] The property will determine whether the main button is visible.")]
        [DisplayName("MainButtonVisible")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool MainButtonVisible
        {
            get => mainButtonVisible;
            set
            {
                mainButtonVisible = value;

                ButtonMain.Visible = mainButtonVisible;
            }
        }

        private bool dropdownButtonVisible = true;

        /// <summary>
        /// [RU] Свойство определят, видима ли выпадающая кнопка.\r\n[EN] The property will determine whether the dropdown button is visible.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство определят, видима ли выпадающая кнопка.\r\n[EN] The property will determine whether the dropdown button is visible.")]
        [DisplayName("DropdownButtonVisible")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool DropdownButtonVisible
        {
            get => dropdownButtonVisible;
            set
            {
                dropdownButtonVisible = value;

                ButtonDropdown.Visible = dropdownButtonVisible;
            }
        }

        #region Свойства выравнивания/Alignment properties

        /// <summary>
        /// No initializer: the field starts at the enum's zero value, RightToLeft.No, which matches
        /// the DefaultValue attribute; the button itself is not touched until the setter runs.
        /// </summary>
        private System.Windows.Forms.RightToLeft mainButtonRightToLeft;

        /// <summary>
        /// [RU] Возвращает или задаёт значение, указывающее, выровнены ли компоненты основной кнопки для поддержки языков, использующих шрифты с написанием справа налево.\r\n[EN] Gets or sets a value indicating whether the main button components are aligned to support languages that use right-to-left fonts.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт значение, указывающее, выровнены ли компоненты основной кнопки для поддержки языков, использующих шрифты с написанием справа налево.\r\n[EN] Gets or sets a value indicating whether the main button components are aligned to support languages that use right-to-left fonts.")]
        [DisplayName("MainButtonRightToLeft")]
        [DefaultValue(RightToLeft.No)]
        [Browsable(true)]
        public RightToLeft MainButtonRightToLeft
        {
            get => mainButtonRightToLeft;
            set
            {
                mainButtonRightToLeft = value;

                ButtonMain.RightToLeft = mainButtonRightToLeft;
            }
        }

        private RightToLeft dropdownButtonRightToLeft;

        /// <summary>
        /// [RU] Возвращает или задаёт значение, указывающее, выровнены ли компоненты выпадающей кнопки для поддержки языков, использующих шрифты с написанием справа налево.\r\n[EN] Gets or sets a value indicating whether the dropdown button components are aligned to support languages that use right-to-left fonts.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт значение, указывающее, выровнены ли компоненты выпадающей кнопки для поддержки языков, использующих шрифты с написанием справа налево.\r\n[EN] Gets or sets a value indicating whether the dropdown button components are aligned to support languages that use right-to-left fonts.")]
        [DisplayName("DropdownButtonRightToLeft")]
        [DefaultValue(RightToLeft.No)]
        [Browsable(true)]
        public RightToLeft DropdownButtonRightToLeft
        {
            get => dropdownButtonRightToLeft;
            set
            {
                dropdownButtonRightToLeft = value;

                ButtonDropdown.RightToLeft = dropdownButtonRightToLeft;
            }
        }

        /// <summary>
        /// Starts at the enum's zero value, TextImageRelation.Overlay, matching the DefaultValue
        /// attribute; the same holds for the drop-down field below.
        /// </summary>
        private TextImageRelation mainButtonTextImageRelation;

        /// <summary>
        /// [RU] Возвращает или задаёт расположение текста и изображения для основной кнопки относительно друг друга.\r\n[EN] Gets or sets the relative position of the text and image for the main button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт расположение текста и изображения для основной кнопки относительно друг друга.\r\n[EN] Gets or sets the relative position of the text and image for the main button.")]
        [DisplayName("MainButtonTextImageRelation")]
        [DefaultValue(TextImageRelation.Overlay)]
        [Browsable(true)]
        public TextImageRelation MainButtonTextImageRelation
        {
            get => mainButtonTextImageRelation;
            set
            {
                mainButtonTextImageRelation = value;

                ButtonMain.TextImageRelation = mainButtonTextImageRelation;
            }
        }

        private TextImageRelation dropdownButtonTextImageRelation;

        /// <summary>
        /// [RU] Возвращает или задаёт расположение текста и изображения для выпадающей кнопки относительно друг друга.\r\n[EN] Gets or sets the relative position of the text and image for the dropdown button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт расположение текста и изображения для выпадающей кнопки относительно друг друга.\r\n[EN] Gets or sets the relative position of the text and image for the dropdown button.")]
        [DisplayName("DropdownButtonTextImageRelation")]
        [DefaultValue(TextImageRelation.Overlay)]
        [Browsable(true)]
        public TextImageRelation DropdownButtonTextImageRelation
        {
            get => dropdownButtonTextImageRelation;
            set
            {
                dropdownButtonTextImageRelation = value;

                ButtonDropdown.TextImageRelation = dropdownButtonTextImageRelation;
            }
        }

        #endregion

        #region Свойства внешнего вида/Appearance properties

        /// <summary>
        /// Null until the Load handler copies the control's font into it or the setter runs, so
        /// code reading MainButtonFont before the control loads gets null.
        /// </summary>
        private Font mainButtonFont;

        /// <summary>
        /// [RU] Возвращает или задаёт шрифт, используемый для основной кнопки.\r\n[EN] Gets or sets the font used for the main button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт шрифт, используемый для основной кнопки.\r\n[EN] Gets or sets the font used for the main button.")]
        [DisplayName("MainButtonFont")]
        [DefaultValue(typeof(Font), "Microsoft Sans Serif; 8,25pt")]
        [Browsable(true)]
        public Font MainButtonFont
        {
            get => mainButtonFont;
            set
            {
                mainButtonFont = value;

                ButtonMain.Font = mainButtonFont;
            }
        }

        private Font dropdownButtonFont;

        /// <summary>
        /// [RU] Возвращает или задаёт шрифт, используемый для выпадающей кнопки.\r\n[EN] Gets or sets the font used for the dropdown button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт шрифт, используемый для выпадающей кнопки.\r\n[EN] Gets or sets the font used for the dropdown button.")]
        [DisplayName("DropdownButtonFont")]
        [DefaultValue(typeof(Font), "Microsoft Sans Serif; 8,25pt")]
        [Browsable(true)]
        public Font DropdownButtonFont
        {
            get => dropdownButtonFont;
            set
            {
                dropdownButtonFont = value;

                ButtonDropdown.Font = dropdownButtonFont;
            }
        }


        /// <summary>
        /// [RU] Возвращает или задаёт плоский внешний вид для основной кнопки.\r\n[EN] Returns or sets the flat appearance for the main button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт плоский внешний вид для основной кнопки.\r\n[EN] Returns or sets the flat appearance for the main button.")]
        [DisplayName("MainButtonFlatStyle")]
        [DefaultValue(typeof(FlatStyle), "Standard")]
        [Browsable(true)]
        public FlatStyle MainButtonFlatStyle
        {
            get => mainButtonFlatStyle;
            set
            {
                mainButtonFlatStyle = value;

                ButtonMain.FlatStyle = mainButtonFlatStyle;
            }
        }

        /// <summary>
        /// [RU] Возвращает или задаёт плоский внешний вид для выпадающей кнопки.\r\n[EN] Returns or sets the flat appearance for the dropdown button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт плоский внешний вид для выпадающей кнопки.\r\n[EN] Returns or sets the flat appearance for the dropdown button.")]
        [DisplayName("DropdownButtonFlatStyle")]
        [DefaultValue(typeof(FlatStyle), "Standard")]
        [Browsable(true)]
        public FlatStyle DropdownButtonFlatStyle
        {
            get => dropdownButtonFlatStyle;
            set
            {
                dropdownButtonFlatStyle = value;

                ButtonDropdown.FlatStyle = dropdownButtonFlatStyle;
            }
        }

        /// <summary>
        /// [RU] Возвращает или задаёт цвет фона для основной кнопки.\r\n[EN] Gets or sets the background color for the main button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт цвет фона для основной кнопки.\r\n[EN] Gets or sets the background color for the main button.")]
        [DisplayName("MainButtonBackColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color MainButtonBackColor
        {
            get => mainButtonBackColor;
            set
            {
                mainButtonBackColor = value;

                ButtonMain.BackColor = mainButtonBackColor;

                // Requests a repaint of the main button so the new background colour is drawn.
                ButtonMain.Invalidate();
            }
        }

        /// <summary>
        /// [RU] Возвращает или задаёт цвет фона для выпадающей кнопки.\r\n[EN] Gets or sets the background color for the dropdown button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт цвет фона для выпадающей кнопки.\r\n[EN] Gets or sets the background color for the dropdown button.")]
        [DisplayName("DropdownButtonBackColor")]
        [DefaultValue(typeof(Color), "Control")]
        [Browsable(true)]
        public Color DropdownButtonBackColor
        {
            get => dropdownButtonBackColor;
            set
            {
                dropdownButtonBackColor = value;

                ButtonDropdown.BackColor = dropdownButtonBackColor;
            }
        }

        /// <summary>
        /// [RU] Возвращает или задаёт цвет шрифта для основной кнопки.\r\n[EN] Gets or sets the font color for the main button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт цвет шрифта для основной кнопки.\r\n[EN] Gets or sets the font color for the main button.")]
        [DisplayName("MainButtonForeColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color MainButtonForeColor
        {
            get => mainButtonForeColor;
            set
            {
                mainButtonForeColor = value;

                ButtonMain.ForeColor = mainButtonForeColor;
            }
        }

        /// <summary>
        /// [RU] Возвращает или задаёт цвет шрифта для выпадающей кнопки.\r\n[EN] Gets or sets the font color for the dropdown button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт цвет шрифта для выпадающей кнопки.\r\n[EN] Gets or sets the font color for the dropdown button.")]
        [DisplayName("DropdownButtonForeColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color DropdownButtonForeColor
        {
            get => dropdownButtonForeColor;
            set
            {
                dropdownButtonForeColor = value;

                ButtonDropdown.ForeColor = dropdownButtonForeColor;
            }
        }

        /// <summary>
        /// [RU] Возвращает или задаёт способ выравнивания текста на основной кнопке.\r\n[EN] Gets or sets how the text on the main button is aligned.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт способ выравнивания текста на основной кнопке.\r\n[EN] Gets or sets how the text on the main button is aligned.")]
        [DisplayName("MainButtonTextAlign")]
        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        [Browsable(true)]
        public ContentAlignment MainButtonTextAlign
        {
            get => mainButtonTextAlign;
            set
            {
                mainButtonTextAlign = value;

                ButtonMain.TextAlign = mainButtonTextAlign;
            }
        }

        /// <summary>
        /// [RU] Возвращает или задаёт способ выравнивания текста на выпадающей кнопке.\r\n[EN] Gets or sets how the text on the dropdown button is aligned.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт способ выравнивания текста на выпадающей кнопке.\r\n[EN] Gets or sets how the text on the dropdown button is aligned.")]
        [DisplayName("DropdownButtonTextAlign")]
        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        [Browsable(true)]
        public ContentAlignment DropdownButtonTextAlign
        {
            get => dropdownButtonTextAlign;
            set
            {
                dropdownButtonTextAlign = value;

                ButtonDropdown.TextAlign = dropdownButtonTextAlign;
            }
        }

        /// <summary>
        /// [RU] Возвращает или задаёт способ выравнивания изображения на основной кнопке.\r\n[EN] Gets or sets how the image on the main button is aligned.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт способ выравнивания изображения на основной кнопке.\r\n[EN] Gets or sets how the image on the main button is aligned.")]
        [DisplayName("MainButtonImageAlign")]
        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        [Browsable(true)]
        public ContentAlignment MainButtonImageAlign
        {
            get => mainButtonImageAlign;
            set
            {
                mainButtonImageAlign = value;

                ButtonMain.ImageAlign = mainButtonImageAlign;
            }
        }

        /// <summary>
        /// [RU] Возвращает или задаёт способ выравнивания изображения на выпадающей кнопке.\r\n[EN] Gets or sets how the image on the dropdown button is aligned.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт способ выравнивания изображения на выпадающей кнопке.\r\n[EN] Gets or sets how the image on the dropdown button is aligned.")]
        [DisplayName("DropdownButtonImageAlign")]
        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        [Browsable(true)]
        public ContentAlignment DropdownButtonImageAlign
        {
            get => dropdownButtonImageAlign;
            set
            {
                dropdownButtonImageAlign = value;

                ButtonDropdown.ImageAlign = dropdownButtonImageAlign;
            }
        }

        /// <summary>
        /// Null until the setter runs; like the other image properties, the getter returns this
        /// field, not the button's current image.
        /// </summary>
        private System.Drawing.Image mainButtonBackgroundImage;

        /// <summary>
        /// [RU] Возвращает или задаёт фоновое изображение, отображаемое на основной кнопке.\r\n[EN] Gets or sets the background image displayed on the main button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт фоновое изображение, отображаемое на основной кнопке.\r\n[EN] Gets or sets the background image displayed on the main button.")]
        [DisplayName("MainButtonBackgroundImage")]
        [Browsable(true)]
        public System.Drawing.Image MainButtonBackgroundImage
        {
            get => mainButtonBackgroundImage;
            set
            {
                mainButtonBackgroundImage = value;

                ButtonMain.BackgroundImage = mainButtonBackgroundImage;
            }
        }

        private System.Drawing.Image dropdownButtonBackgroundImage;

        /// <summary>
        /// [RU] Возвращает или задаёт фоновое изображение, отображаемое на выпадающей кнопке.\r\n[EN] Gets or sets the background image displayed on the dropdown button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт фоновое изображение, отображаемое на выпадающей кнопке.\r\n[EN] Gets or sets the background image displayed on the dropdown button.")]
        [DisplayName("DropdownButtonBackgroundImage")]
        [Browsable(true)]
        public System.Drawing.Image DropdownButtonBackgroundImage
        {
            get => dropdownButtonBackgroundImage;
            set
            {
                dropdownButtonBackgroundImage = value;

                ButtonDropdown.BackgroundImage = dropdownButtonBackgroundImage;
            }
        }

        private System.Drawing.Image mainButtonImage;

        /// <summary>
        /// [RU] Возвращает или задаёт изображение, отображаемое на основной кнопке.\r\n[EN] Gets or sets the image displayed on the main button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт изображение, отображаемое на основной кнопке.\r\n[EN] Gets or sets the image displayed on the main button.")]
        [DisplayName("MainButtonImage")]
        [Browsable(true)]
        public System.Drawing.Image MainButtonImage
        {
            get => mainButtonImage;
            set
            {
                mainButtonImage = value;

                ButtonMain.Image = mainButtonImage;
            }
        }

        private System.Drawing.Image dropdownButtonImage;

        /// <summary>
        /// [RU] Возвращает или задаёт изображение, отображаемое на выпадающей кнопке.\r\n[EN] Gets or sets the image displayed on the dropdown button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт изображение, отображаемое на выпадающей кнопке.\r\n[EN] Gets or sets the image displayed on the dropdown button.")]
        [DisplayName("DropdownButtonImage")]
        [Browsable(true)]
        public System.Drawing.Image DropdownButtonImage
        {
            get => dropdownButtonImage;
            set
            {
                dropdownButtonImage = value;

                ButtonDropdown.Image = dropdownButtonImage;
            }
        }

        #endregion

        #region Свойства/События/Методы/Properties/Events/Methods

        /// <summary>
        /// The menu shown by the drop-down button. It is only stored here and read when the
        /// drop-down button is clicked. While it is null, a click raises DropdownButtonClick alone,
        /// without the before and after menu events.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;

        /// <summary>
        /// [RU] Возвращает или задаёт контекстное меню, используемое при нажатии на выпадающую кнопку.\r\n[EN] Gets or sets the context menu used when clicking the dropdown button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт контекстное меню, используемое при нажатии на выпадающую кнопку.\r\n[EN] Gets or sets the context menu used when clicking the dropdown button.")]
        [DisplayName("DropdownContextMenu")]
        [Browsable(true)]
        public ContextMenuStrip DropdownContextMenu
        {
            get => contextMenuStrip;
            set
            {
                contextMenuStrip = value;
            }
        }

        /// <summary>
        /// [RU] Текст для выпадающей кнопки.\r\n[EN] Text for the dropdown button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Текст для выпадающей кнопки.\r\n[EN] Text for the dropdown button.")]
        [DisplayName("DropdownButtonText")]
        [Browsable(true)]
        public string DropdownButtonText
        {
            // Reads and writes go straight to the inner button; its initial text is the down-arrow
            // character set in InitializeComponent.
            get => ButtonDropdown.Text;
            set
            {
                ButtonDropdown.Text = value;
            }
        }

        /// <summary>
        /// [RU] Событие клика по выпадающей кнопке.\r\n[EN] Click event on the dropdown button.
        /// </summary>
        [Category("Action")]
        [Description("[RU] Событие клика по выпадающей кнопке.\r\n[EN] Click event on the dropdown button.")]
        [DisplayName("DropdownButtonClick")]
        [Browsable(true)]
        public event EventHandler DropdownButtonClick;

        /// <summary>
        /// [RU] Событие возникает до момента отображения выпадающего меню при клике на выпадающую кнопку.\r\n[EN] The event occurs before the drop-down menu is displayed when the drop-down button is clicked.
        /// </summary>
        [Category("Action")]
        [Description("[RU] Событие возникает до момента отображения выпадающего меню при клике на выпадающую кнопку.\r\n[EN] The event occurs before the drop-down menu is displayed when the drop-down button is clicked.")]
        [DisplayName("BeforeShowDropdownMenu")]
        [Browsable(true)]
        public event EventHandler BeforeShowDropdownMenu;

        /// <summary>
        /// [RU] Событие возникает после момента отображения выпадающего меню при клике на выпадающую кнопку.\r\n[EN] The event occurs after the drop-down menu is displayed when the drop-down button is clicked.
        /// </summary>
        [Category("Action")]
        [Description("[RU] Событие возникает после момента отображения выпадающего меню при клике на выпадающую кнопку.\r\n[EN] The event occurs after the drop-down menu is displayed when the drop-down button is clicked.")]
        [DisplayName("AfterShowDropdownMenu")]
        [Browsable(true)]
        public event EventHandler AfterShowDropdownMenu;

        /// <summary>
        /// [RU] Ширина для основной кнопки, в пикселях.\r\n[EN] Returns or sets the width of the main button, in pixels.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт ширину для основной кнопки, в пикселях.\r\n[EN] Returns or sets the width of the main button, in pixels.")]
        [DisplayName("MainButtonWidth")]
        [Browsable(true)]
        public int MainButtonWidth
        {
            // Read straight from the main button, so the Resize handler can overwrite it: after
            // any resize, the main button takes whatever width the drop-down button leaves.
            get => ButtonMain.Width;
            set
            {
                ButtonMain.Width = value;

                // Besides this explicit call, the setter also runs from the Resize handler. There
                // RecalculateSize sets the same width the control already has, so Resize does not
                // fire again for the width.
                RecalculateSize();
            }
        }

        /// <summary>
        /// [RU] Текст для основной кнопки.\r\n[EN] Text for the main button.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Текст для основной кнопки.\r\n[EN] Text for the main button.")]
        [DisplayName("MainButtonText")]
        [Browsable(true)]
        public string MainButtonText
        {
            // Like the drop-down text, this passes through to the inner button and has no backing
            // field.
            get => ButtonMain.Text;
            set
            {
                ButtonMain.Text = value;
            }
        }

        /// <summary>
        /// [RU] Событие клика по главной кнопке.\r\n[EN] Click event on the main button.
        /// </summary>
        [Category("Action")]
        [Description("[RU] Событие клика по главной кнопке.\r\n[EN] Click event on the main button.")]
        [DisplayName("MainButtonClick")]
        [Browsable(true)]
        public event EventHandler MainButtonClick;

        #endregion

        public NortaVan()
        {
            InitializeComponent();

            // InitializeComponent creates both buttons at their designer sizes and attaches the
            // Load and Resize handlers after the control's Size is set. This call then makes the
            // control fit the buttons: with the designer widths 119 + 31, the width becomes 150
            // and the height becomes the main button's 23, turning the 151 × 24 designer size into
            // 150 × 23.
            RecalculateSize();
        }

        /// <summary>
        /// Lays out the control from its buttons. It must run after any change to a button's width
        /// or height, since neither button moves itself when the other changes size.
        /// </summary>
        private void RecalculateSize()
        {
            // Setting Width raises Resize when the value changes, and that handler calls back into
            // this method through MainButtonWidth. The nested calls find the width already equal
            // to the sum and leave it as is, so the recursion ends.
            Width = MainButtonWidth + DropdownButtonWidth;

            // Without this, the drop-down button would keep its old Left after a width change and
            // either overlap the main button or leave a gap beside it.
            ButtonDropdown.Left = ButtonMain.Right;

            // Height follows the main button only; ButtonsHeight and the Resize handler keep the
            // drop-down button at the same height.
            Height = ButtonMain.Height;
        }

        /// <summary>
        /// Runs on every size change of the control, whether from form layout, anchoring, the
        /// designer or RecalculateSize. The drop-down button keeps its width and the main button
        /// absorbs the difference: resizing the control to 200 with a 31-pixel drop-down button
        /// gives a 169-pixel main button.
        /// </summary>
        private void NortaVan_Resize(object sender, EventArgs e)
        {
            // This setter also calls RecalculateSize, which sets the control's Height from the
            // main button's height before the two lines below read Height.
            MainButtonWidth = Width - DropdownButtonWidth;

            // Copies the control's height to both buttons so they fill the control vertically; the
            // value read here is the one left by the RecalculateSize call just above.
            ButtonMain.Height = Height;
            ButtonDropdown.Height = Height;
        }

        /// <summary>
        /// Walks up the Parent chain to the first enclosing Form; the drop-down click uses that
        /// form's position as the screen reference for the menu.
        /// </summary>
        private Form GetParentFormOrNull()
        {
            Control parent = Parent;

            while (parent != null && !(parent is Form))
            {
                parent = parent.Parent;
            }

            // The loop ends either on a Form or on null when the chain reaches a control with no
            // parent. This check returns null in the second case, for example when the control has
            // not been added to a form.
            if (!(parent is Form))
            {
                return null;
            }

            return (Form)parent;
        }

        /// <summary>
        /// [RU] Метод возвращает общее смещение по оси X, начиная с родителей этого контрола, до первой формы.\r\n[EN] The method returns the total offset along the X axis, starting from the parents of this control, to the first form.
        /// </summary>
        private int GetTotalLeftOffsetWithAllParents()
        {
            // Each ancestor strictly between this control and the first Form adds its Left; the
            // form's own position is excluded because the caller adds form.Location separately. A
            // control placed directly on a form gives 0; inside a panel at Left 10 that sits in a
            // group box at Left 6, it gives 16.
            Control parent = Parent;

            int total = 0;

            // The stop condition matches GetParentFormOrNull, so the sum is relative to the same
            // form the caller uses.
            while (parent != null && !(parent is Form))
            {
                total += parent.Left;
                parent = parent.Parent;
            }

            return total;
        }

        /// <summary>
        /// [RU] Метод возвращает общее смещение по оси Y, начиная с родителей этого контрола, до первой формы.\r\n[EN] The method returns the total offset along the Y axis, starting from the parents of this control, to the first form.
        /// </summary>
        private int GetTotalTopOffsetWithAllParents()
        {
            // Same walk as the X version, summing Top instead of Left; both must stop at the same
            // ancestor so the two coordinates refer to one form.
            Control parent = Parent;

            int total = 0;

            while (parent != null && !(parent is Form))
            {
                total += parent.Top;
                parent = parent.Parent;
            }

            return total;
        }

        /// <summary>
        /// Raises DropdownButtonClick first, on every click, then handles the menu. Handlers of all
        /// three events receive the inner button as sender, not this control.
        /// </summary>
        private void ButtonDropdown_Click(object sender, EventArgs e)
        {
            DropdownButtonClick?.Invoke(sender, e);

            // With no menu assigned nothing else happens, so the before and after events fire only
            // for clicks that try to show a menu.
            if (contextMenuStrip != null)
            {
                // Fires before the form lookup, so handlers run before the menu is shown and can
                // adjust it. If no parent form is found below, this event has fired, but the menu
                // is not shown and AfterShowDropdownMenu is not raised.
                BeforeShowDropdownMenu?.Invoke(sender, e);

                Form form = GetParentFormOrNull();

                // Without a form there is no screen reference point from which to place the menu.
                if (form == null)
                {
                    return;
                }

                // form.Location is the top-left of the form's whole window in screen coordinates.
                // Each parent's Left and Top, and this control's Location, are relative to their
                // container's client area, so the sum leaves out the form's border and title bar.
                // The two DropdownMenuOffset values are added on top of it.
                Point formPos = form.Location;

                int totalOffsetXFromParents = GetTotalLeftOffsetWithAllParents();
                int totalOffsetYFromParents = GetTotalTopOffsetWithAllParents();

                // With the form at (100, 200), one panel at (10, 20), this control at (5, 5) and a
                // height of 23, the default offsets give X = 100 + 10 + 5 + 9 = 124 and Y = 200 +
                // 20 + 5 + 23 + 32 = 280, so the menu opens below the control's left end.
                Point dropdownContextMenuPos = new Point(
                    formPos.X + totalOffsetXFromParents + Location.X + DropdownMenuOffsetX,

                    formPos.Y + totalOffsetYFromParents + Location.Y + Height + DropdownMenuOffsetY);

                // ContextMenuStrip.Show with a Point takes screen coordinates, which is why the
                // form's location is part of the sum above.
                contextMenuStrip.Show(dropdownContextMenuPos);

                AfterShowDropdownMenu?.Invoke(sender, e);
            }
        }

        private void ButtonMain_Click(object sender, EventArgs e)
        {
            // Re-raises the inner button's click, passing the inner button as sender.
            MainButtonClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Fills the backing fields that have no initializer: both font fields take the control's
        /// font and buttonsHeight takes the main button's current height. After this, the
        /// MainButtonFont, DropdownButtonFont and ButtonsHeight getters return these values instead
        /// of null or 0.
        /// </summary>
        private void NortaVan_Load(object sender, EventArgs e)
        {
            // Only the fields change here; the buttons' own Font properties are not assigned.
            mainButtonFont = this.Font;
            dropdownButtonFont = this.Font;

            buttonsHeight = ButtonMain.Height;
        }
    }
}
