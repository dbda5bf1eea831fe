/*
 * Builds a bordered text input as a UserControl: an inner TextBox sits in a padded Panel, and four
 * border lines are painted on the control's own surface around them. The visual state is held in a
 * few fields (hasFocus, regularBackColor, regularForeColor) together with Status, ReadOnly and
 * Enabled. The four GetTarget*BorderColor methods and UpdateBackColors turn that state into
 * colours, checking disabled first, then focus, then read-only, then Status. Load records the
 * baseline colours and may insert the placeholder. The inner box's Enter and Leave handlers flip
 * hasFocus, swap the placeholder in and out, and recolour the text and background. Every paint
 * redraws the borders from the current state, and the remaining handlers re-raise the inner box's
 * events through this control's own events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DormeLor
{
    [ToolboxBitmap(typeof(ObvoDex), "ObvoDex.bmp")]
    [DefaultEvent("InnerTextChanged")]
    public partial class ObvoDex : UserControl
    {
        /// <summary>
        /// Pen width in pixels for the left line in DrawBorders. The left line is drawn along x = 0
        /// from the top to the full Height. The panel is docked inside the control's Padding of 3,
        /// so it covers everything more than 3 pixels in from the edge, and only the outer ring
        /// shows the border lines.
        /// </summary>
        private int leftBorderWidth = 1;

        /// <summary>
        /// Pen width for the top line, which is drawn along y = 0 starting at x = 1, so column 0 is
        /// left to the left line.
        /// </summary>
        private int topBorderWidth = 1;

        /// <summary>
        /// Pen width for the right line, drawn along x = Width - 1. A pen is centred on its line,
        /// so part of this default 2-pixel pen lies past the right edge and is clipped.
        /// </summary>
        private int rightBorderWidth = 2;

        /// <summary>
        /// Pen width for the bottom line, drawn along y = Height - 1 across the full Width. It is
        /// drawn last, so it paints over the ends of the left and right lines at the two lower
        /// corners.
        /// </summary>
        private int bottomBorderWidth = 2;

        /// <summary>
        /// Backing value for TextBoxPadding. The constructor pushes it onto the panel through the
        /// property setter, because storing the field alone never reaches the layout.
        /// </summary>
        private int textBoxPadding = 2;

        /// <summary>
        /// Last value given to ErrorText, returned as is, including null. The visible tooltip lives
        /// in ToolTipMain and is never read back from this field.
        /// </summary>
        private string errorText = "";

        /// <summary>
        /// True between the inner box's Enter and Leave. The border-colour methods and
        /// UpdateBackColors read it to choose the focus colours. Both handlers set it before
        /// computing colours, so the same call already sees the new state.
        /// </summary>
        private bool hasFocus;

        /// <summary>
        /// Background used for Status Normal and for a focused box without a focus effect. The
        /// constructor gives it a first value, and Load overwrites it with whatever BackColor is
        /// left after UpdateBackColors(true), so the colour chosen in the designer becomes the
        /// baseline.
        /// </summary>
        private Color regularBackColor;

        /// <summary>
        /// Text colour that Leave restores for Status Normal. It is only assigned in Load, from the
        /// inner box's ForeColor, before any placeholder colour is applied, so it holds the colour
        /// the control was given in the designer.
        /// </summary>
        private Color regularForeColor;

        /// <summary>
        /// Backing flag for UsePlaceholderText, read by Load, Enter, Leave and ResetStatus to
        /// decide whether to insert or remove the placeholder.
        /// </summary>
        private bool usePlaceholderText;

        /// <summary>
        /// Stores the width without any range check and passes it straight to the Pen in
        /// DrawBorders.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Ширина левой границы, в пикселях.\r\n[EN] Left border width, in pixels.")]
        [DisplayName("LeftBorderWidth")]
        [DefaultValue(1)]
        [Browsable(true)]
        public int LeftBorderWidth
        {
            get
            {
                return this.leftBorderWidth;
            }
            set
            {
                this.leftBorderWidth = value;

                // Invalidate makes Paint run DrawBorders again with the new width; without it the
                // old border would stay until something else repaints. The other three width
                // setters follow the same pattern.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Auto-property with no side effects: setting it neither repaints nor recolours. Borders
        /// follow it at the next paint, the background at the next UpdateBackColors call (Load,
        /// Enter, Leave or ResetStatus), and the text colour on Leave. Borders and background use
        /// it only when the control is enabled, not focused and not read-only.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Внутренний статус, ассоциированный с данным текстовым полем и предназначенный для возможностей индикации корректности введённых данных в текстовое поле.\r\n[EN] Internal status associated with this text field and intended to indicate the correctness of the data entered into the text field.")]
        [DisplayName("Status")]
        [DefaultValue(ObvoDexStatus.Normal)]
        [Browsable(true)]
        public ObvoDexStatus Status { set; get; }

        /// <summary>
        /// Shows the value as the inner box's tooltip whenever it is non-empty, whatever Status
        /// holds. Setting it does not change Status or any colour.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Текст с описанием ошибки ввода данных в текстовое поле. Используйте установку значения для свойства, если необходимо отображать пользователю ошибку после валидация данных, введённых в текстовое поле.\r\n[EN] Text describing the error when entering data into the text field. Use setting a value for a property if you want to display an error to the user after validating data entered into a text field.")]
        [DisplayName("ErrorText")]
        [Browsable(true)]
        public string ErrorText
        {
            set
            {
                this.errorText = value;

                if (value != null && value.Length > 0)
                {
                    // SetToolTip replaces any earlier text registered for the same box, so
                    // repeated assignments do not stack.
                    this.ToolTipMain.SetToolTip(this.TextBoxMain, value);
                    // Icon and title are properties of ToolTipMain itself, not of one tooltip. The
                    // title is only replaced when ErrorToolTipTitle is non-empty, so an empty
                    // title leaves whatever title was set before.
                    this.ToolTipMain.ToolTipIcon = ToolTipIcon.Error;
                    if (this.ErrorToolTipTitle != null && this.ErrorToolTipTitle.Length > 0)
                    {
                        this.ToolTipMain.ToolTipTitle = this.ErrorToolTipTitle;
                    }
                }
                else
                {
                    // Both null and "" land here. RemoveAll clears every tooltip ToolTipMain
                    // holds, not only the error text.
                    this.ToolTipMain.RemoveAll();
                }
            }
            get
            {
                return this.errorText;
            }
        }

        /// <summary>
        /// Read only inside the ErrorText setter, so a change to the title shows only after
        /// ErrorText is assigned again.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Заголовок окна для всплывающей подсказки с ошибкой. Используется, если для поля установлено значение свойство Status, равное Error, а также значение свойства ErrorText имеет ненулевую длину.\r\n[EN] Window title for the error tooltip. Used if the field's Status property is set to Error and the ErrorText property has a non-zero length.")]
        [DisplayName("ErrorToolTipTitle")]
        [DefaultValue("Ошибка")]
        [Browsable(true)]
        public string ErrorToolTipTitle { set; get; } = "Ошибка";

        /// <summary>
        /// Applies one value to all four sides of the panel's Padding. With the default 2 and the
        /// control's own Padding of 3, the text box starts 5 pixels in from each outer edge.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство задаёт или возвращает внутренний отступ текстового поля ввода от краёв элемента управления.\r\n[EN] The property sets or returns the padding of the text input field from the edges of the control.")]
        [DisplayName("TextBoxPadding")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int TextBoxPadding
        {
            set
            {
                this.textBoxPadding = value;
                // Padding(int) sets left, top, right and bottom to the same value; for example, 4
                // gives 4 pixels on every side.
                this.PanelTextBoxMainPadding.Padding = new Padding(this.textBoxPadding);

                this.Invalidate();
            }
            get
            {
                return this.textBoxPadding;
            }
        }

        /// <summary>
        /// Writes one colour to the inner box, the control and the panel, so no band of a different
        /// colour shows between the text and the border ring. The getter reads only the inner box.
        /// UpdateBackColors applies every state colour through this setter.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона для текстового поля.\r\n[EN] Background color for the text field.")]
        [DisplayName("TextBoxBackColor")]
        [DefaultValue(typeof(Color), "Window")]
        [Browsable(true)]
        public Color TextBoxBackColor
        {
            set
            {
                this.TextBoxMain.BackColor = value;
                this.BackColor = value;
                this.PanelTextBoxMainPadding.BackColor = value;
            }
            get
            {
                return this.TextBoxMain.BackColor;
            }
        }

        /// <summary>
        /// Read by UpdateBackColors for an enabled, unfocused, read-only box. A change shows at
        /// that method's next call, not immediately.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона элемента управления, когда свойство ReadOnly выставлено в True.\r\n[EN] The background color of the control when the ReadOnly property is set to True.")]
        [DisplayName("ReadOnlyBackColor")]
        [DefaultValue(typeof(Color), "ControlLight")]
        [Browsable(true)]
        public Color ReadOnlyBackColor { get; set; } = SystemColors.ControlLight;

        /// <summary>
        /// UpdateBackColors checks Enabled before anything else, even in design mode, so a disabled
        /// box gets this colour whatever its focus, ReadOnly or Status.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона элемента управления, когда свойство Enabled выставлено в False, т.е. элемент управления недоступен.\r\n[EN] The background color of the control when the Enabled property is set to False, i.e. the control is disabled.")]
        [DisplayName("DisabledBackColor")]
        [DefaultValue(typeof(Color), "ControlLight")]
        [Browsable(true)]
        public Color DisabledBackColor { get; set; } = SystemColors.ControlLight;

        /// <summary>
        /// Used for both the control and the inner box while focused, provided the focus-effect
        /// flag for the current ReadOnly value is true. The DefaultValue "#FFC0FFFF" is the same
        /// fully opaque colour as the initializer, so the designer writes it out only after a
        /// change.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона элемента управления, когда текстовое поле получает фокус. Используется, когда свойство UseFocusEffectWhenNonReadOnly выставлено в True, и ReadOnly свойство имеет значение False, либо когда свойство UseFocusEffectWhenReadOnly выставлено в True, и ReadOnly свойство имеет значение True.\r\n[EN] The background color of the control when the text box receives focus. Used when the UseFocusEffectWhenNonReadOnly property is set to True and the ReadOnly property is set to False, or when the UseFocusEffectWhenReadOnly property is set to True and the ReadOnly property is set to True.")]
        [DisplayName("FocusBackColor")]
        [DefaultValue(typeof(Color), "#FFC0FFFF")]
        [Browsable(true)]
        public Color FocusBackColor { get; set; } = Color.FromArgb(192, 255, 255);

        /// <summary>
        /// Chosen only for an enabled, unfocused, editable box with Status Error. Focus replaces it
        /// until Leave runs UpdateBackColors again.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона элемента управления, когда присутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение Error. Применяется, если свойство ReadOnly имеет значение False. Для текстового поля в режиме \"только для чтения\" не применяется.\r\n[EN] The control's background color when there is a text field input error and the Status property is set to Error. Applies if the ReadOnly property is False. Does not apply to a text field in read-only mode.")]
        [DisplayName("ErrorBackColor")]
        [DefaultValue(typeof(Color), "#FFFFC0C0")]
        [Browsable(true)]
        public Color ErrorBackColor { get; set; } = Color.FromArgb(255, 192, 192);

        /// <summary>
        /// Applied only by Leave, when the box is not getting the placeholder and Status is Error.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет текста в текстовом поле, когда присутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение Error.\r\n[EN] The color of the text in the text field when there is an error when entering data into the text field and the Status property is set to Error.")]
        [DisplayName("ErrorInnerTextColor")]
        [DefaultValue(typeof(Color), "Red")]
        [Browsable(true)]
        public Color ErrorInnerTextColor { get; set; } = Color.Red;

        /// <summary>
        /// Counterpart of ErrorBackColor for Status OK, used under the same conditions.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона элемента управления, когда отсутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение OK.\r\n[EN] The control's background color when there is no input error in the text field and the Status property is set to OK.")]
        [DisplayName("OkBackColor")]
        [DefaultValue(typeof(Color), "#FFC0FFC0")]
        [Browsable(true)]
        public Color OkBackColor { get; set; } = Color.FromArgb(192, 255, 192);

        /// <summary>
        /// Applied by Leave for Status OK, under the same conditions as ErrorInnerTextColor.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет текста в текстовом поле, когда отсутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение OK.\r\n[EN] The color of the text in a text box when there is no data entry error in the text box and the Status property is set to OK.")]
        [DisplayName("OkInnerTextColor")]
        [DefaultValue(typeof(Color), "Green")]
        [Browsable(true)]
        public Color OkInnerTextColor { get; set; } = Color.Green;

        /// <summary>
        /// Reads and writes the inner box's Text directly, so while the placeholder is shown it
        /// returns the placeholder itself; IsContainsNonEmptyPlaceholderText tells the two apart. A
        /// change raises InnerTextChanged through TextBoxMain_TextChanged. The text colour is left
        /// alone, so text assigned while the placeholder colour is active keeps that colour until
        /// Enter or Leave.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Внутренний текст, отображаемый в текстовом поле или вводимый в текстовое поле.\r\n[EN] Inner text displayed in a text box or typed into a text box.")]
        [DisplayName("InnerText")]
        [Browsable(true)]
        public string InnerText
        {
            set
            {
                this.TextBoxMain.Text = value;

                this.Invalidate();
            }
            get
            {
                return this.TextBoxMain.Text;
            }
        }

        /// <summary>
        /// Set by Enter when it clears the placeholder, and again when the focus effect for the
        /// current ReadOnly value is on.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет внутреннего текста, отображаемого в текстовом поле или вводимого в текстовое поле, когда элемент управления получает фокус ввода.\r\n[EN] The color of the inner text that is displayed in a text box or entered into a text box when the control receives input focus.")]
        [DisplayName("InnerTextFocusColor")]
        [DefaultValue(typeof(Color), "Teal")]
        [Browsable(true)]
        public Color InnerTextFocusColor { get; set; } = Color.Teal;

        /// <summary>
        /// Plain pass-through to the inner box's ForeColor. The placeholder, focus, OK and Error
        /// colours all go through this setter, so the getter reports whichever colour was applied
        /// last. Load copies the value found here into regularForeColor.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет внутреннего текста, отображаемого в текстовом поле или вводимого в текстовое поле.\r\n[EN] The color of the inner text displayed in a text field or entered into a text field.")]
        [DisplayName("InnerTextColor")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Browsable(true)]
        public Color InnerTextColor
        {
            set
            {
                this.TextBoxMain.ForeColor = value;
                
                this.Invalidate();
            }
            get
            {
                return this.TextBoxMain.ForeColor;
            }
        }

        /// <summary>
        /// Toggling it only repaints. The placeholder text is inserted by Load, by Leave on an
        /// empty box and by ResetStatus, and it is removed by Enter.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство возвращает или задаёт, следует ли использовать текст-заполнитель (\"плейсхолдер\") для данного текстового поля.\r\n[EN] The property returns or sets whether placeholder text should be used for this text field.")]
        [DisplayName("UsePlaceholderText")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UsePlaceholderText
        {
            set
            {
                this.usePlaceholderText = value;

                this.Invalidate();
            }
            get
            {
                return this.usePlaceholderText;
            }
        }

        /// <summary>
        /// Stored in the inner box's Text while shown, so it cannot be told apart from the same
        /// words typed by the user. Load skips a null or empty value, while Leave and ResetStatus
        /// assign it without that check.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт текст-заполнитель (\"плейсхолдер\") для данного текстового поля. Свойство применяется, при условии, что UsePlaceholderText имеет значение True.\r\n[EN] Returns or sets the placeholder text for this text field. The property is applied provided that UsePlaceholderText is True.")]
        [DisplayName("PlaceholderText")]
        [Browsable(true)]
        public string PlaceholderText { set; get; }

        /// <summary>
        /// Written to InnerTextColor together with the placeholder text, and kept until Enter or
        /// Leave writes another colour.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт цвет для текста-заполнителя (\"плейсхолдера\") для данного текстового поля. Свойство применяется, при условии, что UsePlaceholderText имеет значение True.\r\n[EN] Gets or sets the color for the placeholder text for this text field. The property is applied provided that UsePlaceholderText is True.")]
        [DisplayName("PlaceholderTextColor")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Browsable(true)]
        public Color PlaceholderTextColor { get; set; } = SystemColors.WindowText;

        /// <summary>
        /// Pass-through to the inner box. Multiline, ScrollBars and WordWrap call Invalidate; the
        /// other pass-throughs below do not.
        /// </summary>
        [Category("Behavior")]
        [Description("[RU] Получает или задаёт значение, показывающее, является ли данный элемент управления многострочным.\r\n[EN] Gets or sets a value indicating whether this control is multiline.")]
        [DisplayName("Multiline")]
        [Browsable(true)]
        public bool Multiline
        {
            set
            {
                this.TextBoxMain.Multiline = value;

                this.Invalidate();
            }
            get
            {
                return this.TextBoxMain.Multiline;
            }
        }

        /// <summary>
        /// Pass-through. The TextBox shows these scroll bars only in multiline mode, so the value
        /// has no visible effect while Multiline is false.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт, какие полосы прокрутки должны присутствовать в многострочном текстовом поле для данного элемента управления.\r\n[EN] Gets or sets which scrollbars should be present in a multiline text field for this control.")]
        [DisplayName("ScrollBars")]
        [DefaultValue(typeof(ScrollBars), "None")]
        [Browsable(true)]
        public ScrollBars ScrollBars
        {
            set
            {
                this.TextBoxMain.ScrollBars = value;

                this.Invalidate();
            }
            get
            {
                return this.TextBoxMain.ScrollBars;
            }
        }

        /// <summary>
        /// Pass-through that only matters when Multiline is true.
        /// </summary>
        [Category("Behavior")]
        [Description("[RU] Возвращает или задаёт, поддерживается ли для многострочного текстового поля автоматический перенос по словам в начало следующей строки.\r\n[EN] Gets or sets whether a multiline text field supports automatic word wrapping to the beginning of the next line.")]
        [DisplayName("WordWrap")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool WordWrap
        {
            set
            {
                this.TextBoxMain.WordWrap = value;

                this.Invalidate();
            }
            get
            {
                return this.TextBoxMain.WordWrap;
            }
        }

        /// <summary>
        /// Pass-through with no repaint; it only changes how the inner box treats the Enter key in
        /// multiline mode.
        /// </summary>
        [Category("Behavior")]
        [Description("[RU] Возвращает или задаёт значение, указывающее, приводит ли нажатие клавиши ВВОД в многострочном текстовом поле к созданию новой строки или активируется кнопка по умолчанию для формы.\r\n[EN] Gets or sets a value indicating whether pressing ENTER in a multiline text box creates a new line or activates the default button for the form.")]
        [DisplayName("AcceptsReturn")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool AcceptsReturn
        {
            set
            {
                this.TextBoxMain.AcceptsReturn = value;
            }
            get
            {
                return this.TextBoxMain.AcceptsReturn;
            }
        }

        [Category("Behavior")]
        [Description("[RU] Возвращает или задаёт значение, указывающее, что происходит при нажатии клавиши TAB в многострочном текстовом поле: вводится знак табуляции, или фокус ввода в форме передаётся следующему элементу управления.\r\n[EN] Gets or sets a value indicating what happens when the TAB key is pressed in a multiline text box: a tab character is entered, or the form's input focus is transferred to the next control.")]
        [DisplayName("AcceptsTab")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool AcceptsTab
        {
            set
            {
                this.TextBoxMain.AcceptsTab = value;
            }
            get
            {
                return this.TextBoxMain.AcceptsTab;
            }
        }

        /// <summary>
        /// Sets AllowDrop on the inner box only, not on this control. None of the events this
        /// control forwards below are drag events.
        /// </summary>
        [Category("Behavior")]
        [Description("")]
        [DisplayName("TextBoxAllowDrop")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool TextBoxAllowDrop
        {
            set
            {
                this.TextBoxMain.AllowDrop = value;
            }
            get
            {
                return this.TextBoxMain.AllowDrop;
            }
        }

        /// <summary>
        /// Pass-through. The inner box applies the casing to text as it is entered, and that
        /// includes the placeholder when it is assigned.
        /// </summary>
        [Category("Behavior")]
        [Description("")]
        [DisplayName("CharacterCasing")]
        [DefaultValue(typeof(CharacterCasing), "Normal")]
        [Browsable(true)]
        public CharacterCasing CharacterCasing
        {
            set
            {
                this.TextBoxMain.CharacterCasing = value;
            }
            get
            {
                return this.TextBoxMain.CharacterCasing;
            }
        }

        /// <summary>
        /// DefaultValue 32767 matches the TextBox's own default, so an unchanged value is not
        /// written by the designer.
        /// </summary>
        [Category("Behavior")]
        [Description("[RU] Возвращает или задаёт максимальное число символов, которое разрешается вводить или вставлять в текстовое поле.\r\n[EN] Returns or sets the maximum number of characters that can be entered or inserted into a text field.")]
        [DisplayName("MaxLength")]
        [DefaultValue(32767)]
        [Browsable(true)]
        public int MaxLength
        {
            set
            {
                this.TextBoxMain.MaxLength = value;
            }
            get
            {
                return this.TextBoxMain.MaxLength;
            }
        }

        /// <summary>
        /// The character '\0' means no mask. Any other character masks the whole Text, and that
        /// includes a shown placeholder, because the placeholder lives in the same Text.
        /// </summary>
        [Category("Behavior")]
        [Description("[RU] Возвращает или задаёт символ, используемый для символов маски пароля в однострочное текстовое поле.\r\n[EN] Returns or sets the character used for password mask characters in a single-line text field.")]
        [DisplayName("PasswordChar")]
        [Browsable(true)]
        public char PasswordChar
        {
            set
            {
                this.TextBoxMain.PasswordChar = value;
            }
            get
            {
                return this.TextBoxMain.PasswordChar;
            }
        }

        /// <summary>
        /// Sets only the inner box. No colour is recomputed and nothing is invalidated, so the
        /// read-only look appears at the next UpdateBackColors call and the next paint, and
        /// regularBackColor keeps its value.
        /// </summary>
        [Category("Behavior")]
        [Description("[RU] Возвращает или задаёт значение, указывающее, является ли текст в текстовом поле доступным только для чтения.\r\n[EN] Gets or sets a value indicating whether the text in the text box is read-only.")]
        [DisplayName("ReadOnly")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool ReadOnly
        {
            set
            {
                this.TextBoxMain.ReadOnly = value;
            }
            get
            {
                return this.TextBoxMain.ReadOnly;
            }
        }

        /// <summary>
        /// Read by the border methods, UpdateBackColors and Enter. When false, a focused read-only
        /// box keeps its ReadOnly border colours, but its background falls back to regularBackColor
        /// rather than ReadOnlyBackColor.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт значение, указывающее, следует ли применять эффекты при получении фокуса ввода элементом управления, когда его свойство ReadOnly установлено в True, т.е. текстовое поле содержит текст только для чтения.\r\n[EN] Gets or sets a value indicating whether effects should be applied when the control gains input focus when its ReadOnly property is set to True, that is, the text box contains read-only text.")]
        [DisplayName("UseFocusEffectWhenReadOnly")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UseFocusEffectWhenReadOnly { set; get; }

        /// <summary>
        /// Same rule for an editable box: when false, the plain border colours and regularBackColor
        /// are kept while focused.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задаёт значение, указывающее, следует ли применять эффекты при получении фокуса ввода элементом управления, когда его свойство ReadOnly установлено в False, т.е. текстовое поле содержит текст, доступный как для чтения, так и для изменения.\r\n[EN] Gets or sets a value indicating whether effects should be applied when the control gains input focus when its ReadOnly property is set to False, that is, The text field contains text that can be read or edited.")]
        [DisplayName("UseFocusEffectWhenNonReadOnly")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool UseFocusEffectWhenNonReadOnly { set; get; } = true;

        /// <summary>
        /// Used for Status Normal and for a focused editable box without the focus effect. This and
        /// the other border-colour auto-properties do not invalidate, so a change appears at the
        /// next paint.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет левой границы текстового поля для ввода.\r\n[EN] The color of the left border of the text input field.")]
        [DisplayName("LeftBorderColor")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Browsable(true)]
        public Color LeftBorderColor { set; get; } =  SystemColors.WindowText;

        /// <summary>
        /// Chosen while focused when the focus-effect flag for the current ReadOnly value is true.
        /// Status is ignored while the box has focus.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет левой границы текстового поля для ввода, когда получен фокус для элемента управления.\r\n[EN] The color of the left border of the text input field when the control receives focus.")]
        [DisplayName("FocusLeftBorderColor")]
        [DefaultValue(typeof(Color), "Cyan")]
        [Browsable(true)]
        public Color FocusLeftBorderColor { set; get; } = Color.Cyan;

        /// <summary>
        /// Used only for an enabled, unfocused, editable box whose Status is OK.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет левой границы текстового поля для ввода, когда отсутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение OK.\r\n[EN] The color of the left border of a text input field when there is no error when entering data into the text field and the Status property is set to OK.")]
        [DisplayName("OkLeftBorderColor")]
        [DefaultValue(typeof(Color), "Lime")]
        [Browsable(true)]
        public Color OkLeftBorderColor { set; get; } =  Color.Lime;

        /// <summary>
        /// Returned for Status Error and, through the switch's default branch, for any Status value
        /// other than Normal and OK.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет левой границы текстового поля для ввода, когда присутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение Error.\r\n[EN] The color of the left border of the text input field when there is an error entering data into the text field and the Status property is set to Error.")]
        [DisplayName("ErrorLeftBorderColor")]
        [DefaultValue(typeof(Color), "Red")]
        [Browsable(true)]
        public Color ErrorLeftBorderColor { set; get; } =  Color.Red;

        /// <summary>
        /// Used for an unfocused read-only box, and also for a focused read-only box when
        /// UseFocusEffectWhenReadOnly is false.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет левой границы текстового поля для ввода, когда свойство ReadOnly выставлено в True.\r\n[EN] The color of the left border of the text input field when the ReadOnly property is set to True.")]
        [DisplayName("ReadOnlyLeftBorderColor")]
        [DefaultValue(typeof(Color), "ControlDark")]
        [Browsable(true)]
        public Color ReadOnlyLeftBorderColor { set; get; } =  SystemColors.ControlDark;

        /// <summary>
        /// Checked before focus and read-only, so a disabled box always shows it.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет левой границы текстового поля для ввода, когда свойство Enabled выставлено в False, т.е. элемент управления недоступен.\r\n[EN] The color of the left border of the text input field when the Enabled property is set to False, i.e. the control is disabled.")]
        [DisplayName("DisabledLeftBorderColor")]
        [DefaultValue(typeof(Color), "ControlDark")]
        [Browsable(true)]
        public Color DisabledLeftBorderColor { set; get; } = SystemColors.ControlDark;

        [Category("Appearance")]
        [Description("[RU] Ширина верхней границы, в пикселях.\r\n[EN] Top border width, in pixels.")]
        [DisplayName("TopBorderWidth")]
        [DefaultValue(1)]
        [Browsable(true)]
        public int TopBorderWidth
        {
            get
            {
                return this.topBorderWidth;
            }
            set
            {
                this.topBorderWidth = value;

                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("[RU] Ширина правой границы, в пикселях.\r\n[EN] Right border width, in pixels.")]
        [DisplayName("RightBorderWidth")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int RightBorderWidth
        {
            get
            {
                return this.rightBorderWidth;
            }
            set
            {
                this.rightBorderWidth = value;

                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("[RU] Ширина нижней границы, в пикселях.\r\n[EN] Bottom border width, in pixels.")]
        [DisplayName("BottomBorderWidth")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int BottomBorderWidth
        {
            get
            {
                return this.bottomBorderWidth;
            }
            set
            {
                this.bottomBorderWidth = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// The top colours follow the same rules as the left set, through GetTargetTopBorderColor.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет верхней границы текстового поля для ввода.\r\n[EN] The color of the top border of the text input field.")]
        [DisplayName("TopBorderColor")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Browsable(true)]
        public Color TopBorderColor { set; get; } = SystemColors.WindowText;

        [Category("Appearance")]
        [Description("[RU] Цвет верхней границы текстового поля для ввода, когда получен фокус для элемента управления.\r\n[EN] The color of the top border of the text input field when the control receives focus.")]
        [DisplayName("FocusTopBorderColor")]
        [DefaultValue(typeof(Color), "Cyan")]
        [Browsable(true)]
        public Color FocusTopBorderColor { set; get; } = Color.Cyan;

        [Category("Appearance")]
        [Description("[RU] Цвет верхней границы текстового поля для ввода, когда отсутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение OK.\r\n[EN] The color of the top border of a text input field when there is no error when entering data into the text field and the Status property is set to OK.")]
        [DisplayName("OkTopBorderColor")]
        [DefaultValue(typeof(Color), "Lime")]
        [Browsable(true)]
        public Color OkTopBorderColor { set; get; } = Color.Lime;

        [Category("Appearance")]
        [Description("[RU] Цвет верхней границы текстового поля для ввода, когда присутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение Error.\r\n[EN] The color of the top border of the text input field when there is an error entering data into the text field and the Status property is set to Error.")]
        [DisplayName("ErrorTopBorderColor")]
        [DefaultValue(typeof(Color), "Red")]
        [Browsable(true)]
        public Color ErrorTopBorderColor { set; get; } = Color.Red;

        [Category("Appearance")]
        [Description("[RU] Цвет верхней границы текстового поля для ввода, когда свойство ReadOnly выставлено в True.\r\n[EN] The color of the top border of the text input field when the ReadOnly property is set to True.")]
        [DisplayName("ReadOnlyTopBorderColor")]
        [DefaultValue(typeof(Color), "ControlDark")]
        [Browsable(true)]
        public Color ReadOnlyTopBorderColor { set; get; } = SystemColors.ControlDark;

        [Category("Appearance")]
        [Description("[RU] Цвет верхней границы текстового поля для ввода, когда свойство Enabled выставлено в False, т.е. элемент управления недоступен.\r\n[EN] The color of the top border of the text input field when the Enabled property is set to False, i.e. the control is disabled.")]
        [DisplayName("DisabledTopBorderColor")]
        [DefaultValue(typeof(Color), "ControlDark")]
        [Browsable(true)]
        public Color DisabledTopBorderColor { set; get; } = SystemColors.ControlDark;

        [Category("Appearance")]
        [Description("[RU] Цвет правой границы текстового поля для ввода.\r\n[EN] The color of the right border of the text input field.")]
        [DisplayName("RightBorderColor")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Browsable(true)]
        public Color RightBorderColor { set; get; } = SystemColors.WindowText;

        /// <summary>
        /// Right and bottom focus colours default to Teal, while left and top default to Cyan, so
        /// the two pairs of edges get different shades.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет правой границы текстового поля для ввода, когда получен фокус для элемента управления.\r\n[EN] The color of the right border of the text input field when the control receives focus.")]
        [DisplayName("FocusRightBorderColor")]
        [DefaultValue(typeof(Color), "Teal")]
        [Browsable(true)]
        public Color FocusRightBorderColor { set; get; } = Color.Teal;

        [Category("Appearance")]
        [Description("[RU] Цвет правой границы текстового поля для ввода, когда отсутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение OK.\r\n[EN] The color of the right border of a text input field when there is no error when entering data into the text field and the Status property is set to OK.")]
        [DisplayName("OkRightBorderColor")]
        [DefaultValue(typeof(Color), "Green")]
        [Browsable(true)]
        public Color OkRightBorderColor { set; get; } =  Color.Green;

        /// <summary>
        /// Returned, like the other Error colours, for Error and for any Status value outside
        /// Normal and OK.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет правой границы текстового поля для ввода, когда присутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение Error.\r\n[EN] The color of the right border of the text input field when there is an error entering data into the text field and the Status property is set to Error.")]
        [DisplayName("ErrorRightBorderColor")]
        [DefaultValue(typeof(Color), "Maroon")]
        [Browsable(true)]
        public Color ErrorRightBorderColor { set; get; } =  Color.Maroon;

        [Category("Appearance")]
        [Description("[RU] Цвет правой границы текстового поля для ввода, когда свойство ReadOnly выставлено в True.\r\n[EN] The color of the right border of the text input field when the ReadOnly property is set to True.")]
        [DisplayName("ReadOnlyRightBorderColor")]
        [DefaultValue(typeof(Color), "ControlDarkDark")]
        [Browsable(true)]
        public Color ReadOnlyRightBorderColor { set; get; } =  SystemColors.ControlDarkDark;

        [Category("Appearance")]
        [Description("[RU] Цвет правой границы текстового поля для ввода, когда свойство Enabled выставлено в False, т.е. элемент управления недоступен.\r\n[EN] The color of the right border of the text input field when the Enabled property is set to False, i.e. the control is disabled.")]
        [DisplayName("DisabledRightBorderColor")]
        [DefaultValue(typeof(Color), "ControlDarkDark")]
        [Browsable(true)]
        public Color DisabledRightBorderColor { set; get; } =  SystemColors.ControlDarkDark;

        [Category("Appearance")]
        [Description("[RU] Цвет нижней границы текстового поля для ввода.\r\n[EN] The color of the bottom border of the text input field.")]
        [DisplayName("BottomBorderColor")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Browsable(true)]
        public Color BottomBorderColor { set; get; } =  SystemColors.WindowText;

        [Category("Appearance")]
        [Description("")]
        [DisplayName("FocusBottomBorderColor")]
        [DefaultValue(typeof(Color), "Teal")]
        [Browsable(true)]
        public Color FocusBottomBorderColor { set; get; } =  Color.Teal;

        [Category("Appearance")]
        [Description("[RU] Цвет нижней границы текстового поля для ввода, когда отсутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение OK.\r\n[EN] The color of the bottom border of a text input field when there is no error when entering data into the text field and the Status property is set to OK.")]
        [DisplayName("OkBottomBorderColor")]
        [DefaultValue(typeof(Color), "Green")]
        [Browsable(true)]
        public Color OkBottomBorderColor { set; get; } =  Color.Green;

        [Category("Appearance")]
        [Description("[RU] Цвет нижней границы текстового поля для ввода, когда присутствует ошибка ввода данных в текстовое поле, и свойство Status имеет значение Error.\r\n[EN] The color of the bottom border of the text input field when there is an error entering data into the text field and the Status property is set to Error.")]
        [DisplayName("ErrorBottomBorderColor")]
        [DefaultValue(typeof(Color), "Maroon")]
        [Browsable(true)]
        public Color ErrorBottomBorderColor { set; get; } =  Color.Maroon;

        [Category("Appearance")]
        [Description("[RU] Цвет нижней границы текстового поля для ввода, когда свойство ReadOnly выставлено в True.\r\n[EN] The color of the bottom border of the text input field when the ReadOnly property is set to True.")]
        [DisplayName("ReadOnlyBottomBorderColor")]
        [DefaultValue(typeof(Color), "ControlDarkDark")]
        [Browsable(true)]
        public Color ReadOnlyBottomBorderColor { set; get; } =  SystemColors.ControlDarkDark;

        [Category("Appearance")]
        [Description("[RU] Цвет нижней границы текстового поля для ввода, когда свойство Enabled выставлено в False, т.е. элемент управления недоступен.\r\n[EN] The color of the bottom border of the text input field when the Enabled property is set to False, i.e. the control is disabled.")]
        [DisplayName("DisabledBottomBorderColor")]
        [DefaultValue(typeof(Color), "ControlDarkDark")]
        [Browsable(true)]
        public Color DisabledBottomBorderColor { set; get; } =  SystemColors.ControlDarkDark;

        /// <summary>
        /// Raised for every change of the inner box's Text, including changes this control makes
        /// when it inserts or removes the placeholder. Handlers should check
        /// IsContainsNonEmptyPlaceholderText before treating the text as user input. The
        /// DefaultEvent attribute on the class names this event.
        /// </summary>
        [Category("Action")]
        [Description("[RU] Событие возникает, когда внутренний текст в текстовом поле был изменён.\r\n[EN] The event occurs when the inner text in a text field has been changed.")]
        [DisplayName("InnerTextChanged")]
        [Browsable(true)]
        public event EventHandler InnerTextChanged;

        /// <summary>
        /// This and the following events are re-raised from the inner box's handlers with the inner
        /// box's own sender, so sender is the TextBox, not this control.
        /// </summary>
        [Category("Action")]
        [Description("[RU] Событие возникает, когда был произведён щелчок по элементу управления.\r\n[EN] The event occurs when a control is clicked.")]
        [DisplayName("TextBoxClick")]
        [Browsable(true)]
        public event EventHandler TextBoxClick;

        [Category("Action")]
        [Description("[RU] Событие возникает, когда был произведён двойной щелчок по элементу управления.\r\n[EN] The event occurs when a control is double-clicked.")]
        [DisplayName("TextBoxDoubleClick")]
        [Browsable(true)]
        public event EventHandler TextBoxDoubleClick;

        /// <summary>
        /// The MouseEventArgs come from the inner box, so their coordinates are relative to it, not
        /// to this control.
        /// </summary>
        [Category("Action")]
        [Description("[RU] Событие возникает при щелчке мышью по элементу управления.\r\n[EN] The event occurs when the mouse clicks on a control.")]
        [DisplayName("TextBoxMouseClick")]
        [Browsable(true)]
        public event MouseEventHandler TextBoxMouseClick;

        [Category("Action")]
        [Description("[RU] Событие возникает при двойном щелчке мышью по элементу управления.\r\n[EN] The event occurs when the mouse double-clicks on a control.")]
        [DisplayName("TextBoxMouseDoubleClick")]
        [Browsable(true)]
        public event MouseEventHandler TextBoxMouseDoubleClick;

        /// <summary>
        /// The same KeyEventArgs object is passed on, so Handled or SuppressKeyPress set by a
        /// subscriber reaches the inner box.
        /// </summary>
        [Category("Key")]
        [Description("[RU] Событие происходит в момент первого нажатия клавиши в текстовом поле.\r\n[EN] The event occurs the first time a key is pressed in a text field.")]
        [DisplayName("TextBoxKeyDown")]
        [Browsable(true)]
        public event KeyEventHandler TextBoxKeyDown;

        [Category("Key")]
        [Description("[RU] Событие происходит в момент отпускания клавиши в текстовом поле.\r\n[EN] The event occurs when a key is released in a text field.")]
        [DisplayName("TextBoxKeyUp")]
        [Browsable(true)]
        public event KeyEventHandler TextBoxKeyUp;

        /// <summary>
        /// The same KeyPressEventArgs object is passed on, so setting Handled in a subscriber keeps
        /// the character out of the text.
        /// </summary>
        [Category("Key")]
        [Description("[RU] Событие возникает, когда текстовое поле находится в фокусе и пользователь нажимает и отпускает клавишу.\r\n[EN] The event occurs when the text field has focus and the user presses and releases a key.")]
        [DisplayName("TextBoxKeyPress")]
        [Browsable(true)]
        public event KeyPressEventHandler TextBoxKeyPress;

        [Category("Mouse")]
        [Description("[RU] Событие возникает в момент нажатия кнопки мыши, когда указатель мыши находится над текстовым полем для ввода.\r\n[EN] The event occurs when a mouse button is pressed while the mouse pointer is over a text input field.")]
        [DisplayName("TextBoxMouseDown")]
        [Browsable(true)]
        public event MouseEventHandler TextBoxMouseDown;

        [Category("Mouse")]
        [Description("[RU] Событие возникает в момент отпускания кнопки мыши, когда указатель мыши находится над текстовым полем для ввода.\r\n[EN] The event occurs when the mouse button is released while the mouse pointer is over the text input field.")]
        [DisplayName("TextBoxMouseUp")]
        [Browsable(true)]
        public event MouseEventHandler TextBoxMouseUp;

        [Category("Mouse")]
        [Description("[RU] Событие возникает при наведении указателя мыши на текстовое поле для ввода.\r\n[EN] The event occurs when the mouse pointer hovers over a text input field.")]
        [DisplayName("TextBoxMouseMove")]
        [Browsable(true)]
        public event MouseEventHandler TextBoxMouseMove;

        /// <summary>
        /// Fires only for the inner box. The pointer entering the border ring or the panel's
        /// padding does not raise it.
        /// </summary>
        [Category("Mouse")]
        [Description("[RU] Событие возникает, когда указатель мыши входит в видимую часть текстового поля для ввода.\r\n[EN] The event occurs when the mouse pointer enters the visible part of the text input field.")]
        [DisplayName("TextBoxMouseEnter")]
        [Browsable(true)]
        public event EventHandler TextBoxMouseEnter;

        [Category("Mouse")]
        [Description("[RU] Событие возникает, когда указатель мыши остаётся неподвижным некоторое время в пределах текстового поля для ввода.\r\n[EN] The event occurs when the mouse pointer remains stationary for some time within a text input field.")]
        [DisplayName("TextBoxMouseHover")]
        [Browsable(true)]
        public event EventHandler TextBoxMouseHover;

        [Category("Mouse")]
        [Description("[RU] Событие возникает, когда указатель мыши выходит за пределы видимой части текстового поля для ввода.\r\n[EN] The event occurs when the mouse pointer moves beyond the visible portion of the text input field.")]
        [DisplayName("TextBoxMouseLeave")]
        [Browsable(true)]
        public event EventHandler TextBoxMouseLeave;

        /// <summary>
        /// BackColor is set before InitializeComponent, so the rest of setup starts from the window
        /// colour that the constructor later records.
        /// </summary>
        public ObvoDex()
        {
            this.BackColor = SystemColors.Window;

            // Creates TextBoxMain, the panel and ToolTipMain, and wires their handlers. Every
            // member access below needs them.
            InitializeComponent();

            // Goes through the property so the panel actually gets its Padding; the designer setup
            // gives the panel none.
            this.TextBoxPadding = 2;

            if (!this.DesignMode)
            {
                if (this.ReadOnly)
                {
                    this.regularBackColor = this.ReadOnlyBackColor;
                }
                else
                {
                    this.regularBackColor = this.BackColor;
                }
            }
        }

        /// <summary>
        /// [RU] Метод возвращает цвет левой границы текстового поля для ввода, который соответствует текущим данным.
        /// [EN] The method returns the color of the left border of the text box that corresponds to the current data.
        /// </summary>
        private Color GetTargetLeftBorderColor()
        {
            // Checks in a fixed order: disabled, then focus (outside design mode only, so the
            // designer shows resting colours), then read-only, then Status. Example: an enabled,
            // unfocused, editable box with Status OK gets OkLeftBorderColor. The same box, focused
            // with UseFocusEffectWhenNonReadOnly true, gets FocusLeftBorderColor whatever its
            // Status.
            if (this.Enabled == false)
            {
                return this.DisabledLeftBorderColor;
            }
            else if (this.hasFocus && this.DesignMode == false)
            {
                if (ReadOnly)
                {
                    return this.UseFocusEffectWhenReadOnly ? this.FocusLeftBorderColor : this.ReadOnlyLeftBorderColor;
                }
                else
                {
                    return this.UseFocusEffectWhenNonReadOnly ? this.FocusLeftBorderColor : this.LeftBorderColor;
                }
            }
            else if (this.ReadOnly)
            {
                return this.ReadOnlyLeftBorderColor;
            }
            else
            {
                switch (this.Status)
                {
                    case ObvoDexStatus.Normal:
                        return this.LeftBorderColor;
                    case ObvoDexStatus.OK:
                        return this.OkLeftBorderColor;
                    // Covers Error and any value outside Normal and OK.
                    default:
                        return this.ErrorLeftBorderColor;
                }
            }
        }

        /// <summary>
        /// [RU] Метод возвращает цвет верхней границы текстового поля для ввода, который соответствует текущим данным.
        /// [EN] The method returns the color of the top border of the text box that corresponds to the current data.
        /// </summary>
        private Color GetTargetTopBorderColor()
        {
            // Same decision order as GetTargetLeftBorderColor, applied to the top colours.
            if (this.Enabled == false)
            {
                return this.DisabledTopBorderColor;
            }
            else if (this.hasFocus && this.DesignMode == false)
            {
                if (ReadOnly)
                {
                    return this.UseFocusEffectWhenReadOnly ? this.FocusTopBorderColor : this.ReadOnlyTopBorderColor;
                }
                else
                {
                    return this.UseFocusEffectWhenNonReadOnly ? this.FocusTopBorderColor : this.TopBorderColor;
                }
            }
            else if (this.ReadOnly)
            {
                return this.ReadOnlyTopBorderColor;
            }
            else
            {
                switch (this.Status)
                {
                    case ObvoDexStatus.Normal:
                        return this.TopBorderColor;
                    case ObvoDexStatus.OK:
                        return this.OkTopBorderColor;
                    default:
                        return this.ErrorTopBorderColor;
                }
            }
        }

        /// <summary>
        /// [RU] Метод возвращает цвет правой границы текстового поля для ввода, который соответствует текущим данным.
        /// [EN] The method returns the color of the right border of the text box that corresponds to the current data.
        /// </summary>
        private Color GetTargetRightBorderColor()
        {
            // Same decision order, applied to the right colours. The right set's defaults differ
            // from left and top for focus, Error and read-only.
            if (this.Enabled == false)
            {
                return this.DisabledRightBorderColor;
            }
            else if (this.hasFocus && this.DesignMode == false)
            {
                if (ReadOnly)
                {
                    return this.UseFocusEffectWhenReadOnly ? this.FocusRightBorderColor : this.ReadOnlyRightBorderColor;
                }
                else
                {
                    return this.UseFocusEffectWhenNonReadOnly ? this.FocusRightBorderColor : this.RightBorderColor;
                }
            }
            else if (this.ReadOnly)
            {
                return this.ReadOnlyRightBorderColor;
            }
            else
            {
                switch (this.Status)
                {
                    case ObvoDexStatus.Normal:
                        return this.RightBorderColor;
                    case ObvoDexStatus.OK:
                        return this.OkRightBorderColor;
                    default:
                        return this.ErrorRightBorderColor;
                }
            }
        }

        /// <summary>
        /// [RU] Метод возвращает цвет нижней границы текстового поля для ввода, который соответствует текущим данным.
        /// [EN] The method returns the color of the bottom border of the text box that corresponds to the current data.
        /// </summary>
        private Color GetTargetBottomBorderColor()
        {
            // Same decision order, applied to the bottom colours. The bottom line is drawn last,
            // so at the two lower corners this colour wins.
            if (this.Enabled == false)
            {
                return this.DisabledBottomBorderColor;
            }
            else if (this.hasFocus && this.DesignMode == false)
            {
                if (ReadOnly)
                {
                    return this.UseFocusEffectWhenReadOnly ? this.FocusBottomBorderColor : this.ReadOnlyBottomBorderColor;
                }
                else
                {
                    return this.UseFocusEffectWhenNonReadOnly ? this.FocusBottomBorderColor : this.BottomBorderColor;
                }
            }
            else if (this.ReadOnly)
            {
                return this.ReadOnlyBottomBorderColor;
            }
            else
            {
                switch (this.Status)
                {
                    case ObvoDexStatus.Normal:
                        return this.BottomBorderColor;
                    case ObvoDexStatus.OK:
                        return this.OkBottomBorderColor;
                    default:
                        return this.ErrorBottomBorderColor;
                }
            }
        }

        /// <summary>
        /// [RU] Метод отрисовывает границы текстового поля ввода в компоненте.
        /// [EN] The method draws the boundaries of the input text field in the component.
        /// </summary>
        /// <param name="g">[EN] The graphics context for drawing.</param>
        private void DrawBorders(Graphics g)
        {
            // Builds one brush and pen per edge from the current state on every call, draws the
            // four lines, then releases the pens before the brushes they were made from.
            Brush leftBrush = new SolidBrush(this.GetTargetLeftBorderColor());

            Brush topBrush = new SolidBrush(this.GetTargetTopBorderColor());

            Brush rightBrush = new SolidBrush(this.GetTargetRightBorderColor());

            Brush bottomBrush = new SolidBrush(this.GetTargetBottomBorderColor());

            Pen leftPen = new Pen(leftBrush, this.LeftBorderWidth);

            Pen topPen = new Pen(topBrush, this.TopBorderWidth);

            Pen rightPen = new Pen(rightBrush, this.RightBorderWidth);

            Pen bottomPen = new Pen(bottomBrush, this.BottomBorderWidth);

            // End points run to Width and Height, one past the last pixel, and the paint clip
            // keeps them inside. For the default 256 by 24 size: left runs along x = 0 from y = 0
            // to 24, top along y = 0 from x = 1 to 256, right along x = 255, bottom along y = 23.
            g.DrawLine(leftPen, new Point(0, 0), new Point(0, this.Height));

            g.DrawLine(topPen, new Point(1, 0), new Point(this.Width, 0));

            // Draw order decides the corners: right is drawn after top, so the top-right corner
            // takes the right colour.
            g.DrawLine(rightPen, new Point(this.Width - 1, 0), new Point(this.Width - 1, this.Height));

            g.DrawLine(bottomPen, new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));

            // Pens are released first, then the brushes they were built from.
            leftPen.Dispose();

            topPen.Dispose();

            rightPen.Dispose();

            bottomPen.Dispose();

            leftBrush.Dispose();

            topBrush.Dispose();

            rightBrush.Dispose();

            bottomBrush.Dispose();
        }

        /// <summary>
        /// [RU] Событие происходит при перерисовывании компонента.
        /// [EN] The event occurs when a component is redrawn.
        /// </summary>
        private void ObvoDex_Paint(object sender, PaintEventArgs e)
        {
            // The designer setup wires Paint to this handler. Borders are recomputed on every
            // paint, so any state change needs only an Invalidate to show.
            this.DrawBorders(e.Graphics);
        }

        /// <summary>
        /// [RU] Метод обновляет цвет фона текстового поля, соответствующего текущему состоянию компонента.
        /// [EN] The method updates the background color of the text field corresponding to the current state of the component.
        /// </summary>
        /// <param name="isInitialLoad">[RU] true - если обновление вызвано в момент инициализации формы. false - в остальных случаях.
        /// [EN] true - if the update was called at the time of form initialization. false - otherwise.</param>
        private void UpdateBackColors(bool isInitialLoad)
        {
            // Applies a background through both BackColor and TextBoxBackColor, using the same
            // order of checks as the border methods. In design mode only the disabled colour can
            // be applied, and an enabled control keeps its designed colours. isInitialLoad matters
            // only for Status Normal.
            if (this.Enabled == false)
            {
                this.BackColor = this.DisabledBackColor;

                this.TextBoxBackColor = this.DisabledBackColor;
            }
            else if (this.DesignMode == false)
            {
                if (this.hasFocus)
                {
                    if (this.ReadOnly)
                    {
                        if (this.UseFocusEffectWhenReadOnly)
                        {
                            this.BackColor = this.FocusBackColor;
                            this.TextBoxBackColor = this.FocusBackColor;
                        }
                        else
                        {
                            // Without the focus effect, a focused read-only box falls back to
                            // regularBackColor. That colour equals ReadOnlyBackColor only if the
                            // box was enabled and read-only when Load ran.
                            this.BackColor = this.regularBackColor;
                            this.TextBoxBackColor = this.regularBackColor;
                        }
                    }
                    else
                    {
                        if (this.UseFocusEffectWhenNonReadOnly)
                        {
                            this.BackColor = this.FocusBackColor;
                            this.TextBoxBackColor = this.FocusBackColor;
                        }
                        else
                        {
                            this.BackColor = this.regularBackColor;
                            this.TextBoxBackColor = this.regularBackColor;
                        }
                    }
                }
                else if (this.ReadOnly)
                {
                    this.BackColor = this.ReadOnlyBackColor;
                    this.TextBoxBackColor = this.ReadOnlyBackColor;
                }
                else
                {
                    // Values other than Normal, OK and Error match no case and leave the colours
                    // as they were.
                    switch (this.Status)
                    {
                        case ObvoDexStatus.Normal:
                            // Example: with BackColor set to yellow in the designer, passing true
                            // here leaves it yellow, so Load stores yellow in regularBackColor.
                            // With false it would become the constructor's window colour before
                            // being recorded.
                            if (isInitialLoad)
                            {
                                break;
                            }
                            else
                            {
                                this.BackColor = this.regularBackColor;
                                this.TextBoxBackColor = this.regularBackColor;
                            }
                            break;
                        case ObvoDexStatus.OK:
                            this.BackColor = this.OkBackColor;
                            this.TextBoxBackColor = this.OkBackColor;
                            break;
                        case ObvoDexStatus.Error:
                            this.BackColor = this.ErrorBackColor;
                            this.TextBoxBackColor = this.ErrorBackColor;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// [RU] Метод сбрасывает состояние компонента к значениям по умолчанию.
        /// [EN] The method resets the state of the component to the default values.
        /// </summary>
        public void ResetStatus()
        {
            // Returns the box to Status Normal, clears every tooltip, recomputes the background
            // and, if the placeholder is in use and the box is empty, shows it again. Status must
            // be Normal before UpdateBackColors, or an Error or OK background would be kept. The
            // placeholder step ignores focus, so it also fills a focused empty box. Outside that
            // step the text keeps the colour Leave gave it for OK or Error.
            this.Status = ObvoDexStatus.Normal;

            this.ErrorText = "";

            this.UpdateBackColors(false);

            if (this.UsePlaceholderText && this.InnerText.Length == 0)
            {
                // Assigning Text raises InnerTextChanged with the placeholder as the new text.
                this.TextBoxMain.Text = this.PlaceholderText;

                this.InnerTextColor = this.PlaceholderTextColor;
            }

            this.Invalidate();
        }

        /// <summary>
        /// [RU] Метод проверяет, является ли значение внутреннего текста текстового поля для ввода значением текста-заполнителя.
        /// [EN] The method checks whether the inner text of the text field for input contains a placeholder text value.
        /// </summary>
        public bool IsContainsNonEmptyPlaceholderText()
        {
            // True only for non-empty text equal to PlaceholderText under an ordinal,
            // case-sensitive comparison. Examples: with PlaceholderText "Name", text "Name" gives
            // true and "name" gives false; empty text gives false even when PlaceholderText is
            // also empty. Text the user typed that happens to match the placeholder also gives
            // true.
            return InnerText != null && InnerText.Length > 0 && InnerText.Equals(PlaceholderText);
        }

        /// <summary>
        /// [RU] Событие происходит в момент получения фокуса.
        /// [EN] The event occurs when the focus is received.
        /// </summary>
        private void TextBoxMain_Enter(object sender, EventArgs e)
        {
            // hasFocus is set before UpdateBackColors so the focus branch is taken. Outside design
            // mode, the handler then removes the placeholder and applies the focus text colour
            // when the effect for the current ReadOnly value is on.
            this.hasFocus = true;

            UpdateBackColors(false);

            if (this.DesignMode == false)
            {
                if (this.UsePlaceholderText)
                {
                    // Any text equal to PlaceholderText is cleared, including the same words typed
                    // earlier by the user. The clearing raises InnerTextChanged with empty text.
                    if (this.TextBoxMain.Text.Equals(this.PlaceholderText))
                    {
                        this.TextBoxMain.Text = "";

                        // Set even when both focus-effect flags are false, so text typed after the
                        // placeholder is removed starts in InnerTextFocusColor.
                        this.InnerTextColor = this.InnerTextFocusColor;
                    }
                }

                // Without the matching effect flag, the text keeps its current colour, for example
                // the OK or Error colour from the last Leave.
                if (this.ReadOnly)
                {
                    if (this.UseFocusEffectWhenReadOnly)
                    {
                        this.InnerTextColor = this.InnerTextFocusColor;
                    }
                }
                else
                {
                    if (this.UseFocusEffectWhenNonReadOnly)
                    {
                        this.InnerTextColor = this.InnerTextFocusColor;
                    }
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// [RU] Событие происходит в момент потери фокуса.
        /// [EN] The event occurs when the focus is lost.
        /// </summary>
        private void TextBoxMain_Leave(object sender, EventArgs e)
        {
            // Cleared first so UpdateBackColors at the end takes the unfocused branch.
            this.hasFocus = false;

            if (this.DesignMode == false)
            {
                // An empty box with the placeholder in use is forced to Status Normal before
                // UpdateBackColors runs, so it gets the regular background rather than OK or
                // Error. Assigning the placeholder raises InnerTextChanged.
                if (this.UsePlaceholderText && this.TextBoxMain.Text.Length == 0)
                {
                    this.Status = ObvoDexStatus.Normal;

                    this.TextBoxMain.Text = this.PlaceholderText;

                    this.InnerTextColor = this.PlaceholderTextColor;
                }
                else
                {
                    // Otherwise the text colour follows Status. Normal and any other unlisted
                    // value restore the regularForeColor recorded by Load.
                    switch (this.Status)
                    {
                        case ObvoDexStatus.Normal:
                            this.InnerTextColor = this.regularForeColor;
                            break;
                        case ObvoDexStatus.OK:
                            this.InnerTextColor = this.OkInnerTextColor;
                            break;
                        case ObvoDexStatus.Error:
                            this.InnerTextColor = this.ErrorInnerTextColor;
                            break;
                        default:
                            this.InnerTextColor = this.regularForeColor;
                            break;
                    }
                }
            }

            // Runs in design mode too, where it can only apply the disabled colour.
            this.UpdateBackColors(false);

            this.Invalidate();
        }

        /// <summary>
        /// [RU] Событие происходит при загрузке компонента.
        /// [EN] The event occurs when the component is loaded.
        /// </summary>
        private void ObvoDex_Load(object sender, EventArgs e)
        {
            // Order matters here: UpdateBackColors(true) runs first, then the baseline text and
            // back colours are recorded from the result, and only then is the placeholder applied,
            // so the placeholder colour never becomes regularForeColor.
            this.DoubleBuffered = true;

            UpdateBackColors(true);

            // Recorded after UpdateBackColors and before the placeholder colour, so it holds the
            // text colour the control was given.
            this.regularForeColor = this.TextBoxMain.ForeColor;

            // Takes whatever BackColor the call above left: the designed colour for Normal, or
            // ReadOnlyBackColor, OkBackColor, ErrorBackColor or DisabledBackColor if one of those
            // states holds at load.
            this.regularBackColor = this.BackColor;

            if (DesignMode == false)
            {
                if (this.UsePlaceholderText)
                {
                    // A null or empty placeholder is skipped, so an empty box keeps its normal
                    // text colour.
                    if (this.PlaceholderText != null && PlaceholderText.Length > 0)
                    {
                        // Text that already equals PlaceholderText is assigned again, so it also
                        // receives the placeholder colour.
                        if (TextBoxMain.Text.Length == 0 ||
                            (TextBoxMain.Text.Length > 0 && TextBoxMain.Text.Equals(PlaceholderText)))
                        {
                            TextBoxMain.Text = PlaceholderText;

                            InnerTextColor = this.PlaceholderTextColor;
                        }
                    }
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// [RU] Событие происходит, когда был изменён внутренний текст компонента (вставка, удаление, ввод и.т.п.).
        /// [EN] The event occurs when the internal text of the component has been changed (insert, delete, input, etc.).
        /// </summary>
        private void TextBoxMain_TextChanged(object sender, EventArgs e)
        {
            // Re-raised with the inner box as sender and a fresh EventArgs. Placeholder insertions
            // and removals reach subscribers through this handler as well.
            this.InnerTextChanged?.Invoke(sender, new EventArgs());
        }

        /// <summary>
        /// [RU] Событие происходит после щелчка мышью по компоненту.
        /// [EN] The event occurs after clicking the mouse on the component.
        /// </summary>
        private void TextBoxMain_Click(object sender, EventArgs e)
        {
            // Each forwarding handler below is wired to the inner box by the designer setup and
            // only re-raises. With no subscriber, the null-conditional call does nothing.
            this.TextBoxClick?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит после двойного щелчка мышью по компоненту.
        /// [EN] The event occurs after double-clicking the mouse on the component.
        /// </summary>
        private void TextBoxMain_DoubleClick(object sender, EventArgs e)
        {
            // Forwards the inner box's DoubleClick with its own sender and arguments.
            this.TextBoxDoubleClick?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит после щелчка мышью по компоненту.
        /// [EN] The event occurs after clicking the mouse on the component.
        /// </summary>
        private void TextBoxMain_MouseClick(object sender, MouseEventArgs e)
        {
            // MouseEventArgs pass through unchanged, so positions stay in the inner box's
            // coordinates.
            this.TextBoxMouseClick?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит после двойного щелчка мышью по компоненту.
        /// [EN] The event occurs after double-clicking the mouse on the component.
        /// </summary>
        private void TextBoxMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Forwards the double-click with unchanged arguments; positions are relative to the
            // inner box.
            this.TextBoxMouseDoubleClick?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит в момент первого нажатия клавиши в компоненте.
        /// [EN] The event occurs the first time a key is pressed in the component.
        /// </summary>
        private void TextBoxMain_KeyDown(object sender, KeyEventArgs e)
        {
            // The same KeyEventArgs are passed on, so Handled or SuppressKeyPress set by a
            // subscriber applies to the inner box.
            this.TextBoxKeyDown?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит в момент нажатия и отпускания клавиши в текстовом поле.
        /// [EN] The event occurs when a key is pressed and released in the text field.
        /// </summary>
        private void TextBoxMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled in a subscriber keeps the character out of the text, because the
            // same arguments object is passed on.
            this.TextBoxKeyPress?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит в момент отпускания клавиши в компоненте.
        /// [EN] The event occurs when the key is released in the component.
        /// </summary>
        private void TextBoxMain_KeyUp(object sender, KeyEventArgs e)
        {
            // Forwards key release with the same KeyEventArgs.
            this.TextBoxKeyUp?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит в момент нажатия кнопки мыши, находящейся над текстовым полем для ввода.
        /// [EN] The event occurs when the mouse button is pressed over the text input field.
        /// </summary>
        private void TextBoxMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Fires only for presses over the inner box; a press on the border ring or the panel
            // padding does not reach it.
            this.TextBoxMouseDown?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит, когда указатель мыши входит в видимую часть текстового поля для ввода.
        /// [EN] The event occurs when the mouse pointer enters the visible part of the text input field.
        /// </summary>
        private void TextBoxMain_MouseEnter(object sender, EventArgs e)
        {
            // Raised when the pointer enters the inner box itself, not when it enters the border
            // ring.
            this.TextBoxMouseEnter?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит, когда указатель мыши остаётся неподвижным некоторое время в пределах текстового поля для ввода.
        /// [EN] The event occurs when the mouse pointer remains stationary for some time within a text input field.
        /// </summary>
        private void TextBoxMain_MouseHover(object sender, EventArgs e)
        {
            // Hover timing is measured over the inner box only.
            this.TextBoxMouseHover?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит, когда указатель мыши выходит за пределы видимой части текстового поля для ввода.
        /// [EN] The event occurs when the mouse pointer moves beyond the visible portion of the text input field.
        /// </summary>
        private void TextBoxMain_MouseLeave(object sender, EventArgs e)
        {
            // Raised when the pointer leaves the inner box, which includes moving onto the
            // surrounding padding while still inside this control.
            this.TextBoxMouseLeave?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит при движении мыши над текстовым полем для ввода.
        /// [EN] The event occurs when the mouse is moved over a text input field.
        /// </summary>
        private void TextBoxMain_MouseMove(object sender, MouseEventArgs e)
        {
            // Coordinates are relative to the inner box: by default, a point at (0, 0) here lies 5
            // pixels right of and below the control's corner (3 from the control's Padding plus 2
            // from the panel's).
            this.TextBoxMouseMove?.Invoke(sender, e);
        }

        /// <summary>
        /// [RU] Событие происходит в момент отпускания кнопки мыши, находящейся над текстовым полем для ввода.
        /// [EN] The event occurs when the mouse button is released over the text box.
        /// </summary>
        private void TextBoxMain_MouseUp(object sender, MouseEventArgs e)
        {
            // Forwards the release with unchanged arguments, so positions stay relative to the
            // inner box.
            this.TextBoxMouseUp?.Invoke(sender, e);
        }
    }
}
