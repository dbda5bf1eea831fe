/*
 * Draws a selectable list of text rows with optional icons, keeping each item in a wrapper that
 * holds its row index, selection flag and a cached rectangle. Items come from AddItem or, at load,
 * from StringItems, and each change requests a repaint. The Paint handler draws every row, laying
 * out any row whose rectangle is empty, then uses those rectangles to decide whether the vertical
 * scroll bar is needed. Scrolling, resizing, showing or hiding the bar and removing rows clear
 * the rectangles first. Mouse moves store the cursor for hover colours, and left presses toggle
 * selection and raise ItemSelected or ItemDeselected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DormeLor
{
    /// <summary>
    /// Пользовательский элемент управления списком.
    /// </summary>
    [ToolboxBitmap(typeof(RalvoVia), "RalvoVia.bmp")]
    public partial class RalvoVia : UserControl
    {
        /// <summary>
        /// Pairs a list item with its drawing state. Index is the item's row and must equal its
        /// position in WrappedItems, because Draw derives the vertical offset from it.
        /// ItemRectangle stays Rectangle.Empty until the first Draw after creation or a reset, and
        /// an empty rectangle means the row has not been laid out.
        /// </summary>
        private class RalvoViaWrappedItem
        {
            public RalvoViaItem Item { get; set; }
            public int Index { get; set; }
            public int OffsetY { get; set; }
            public bool Selected { get; set; }
            public Rectangle ItemRectangle { get; set; } = Rectangle.Empty;
            public RalvoViaWrappedItem(RalvoViaItem item, int index)
            {
                Item = item;
                Index = index;
            }
            /// <summary>
            /// Hit test for mouse presses. A row with an empty rectangle never counts as hit, so a
            /// press before the first paint selects nothing.
            /// </summary>
            public bool IsMouseClickInItemRectangle(Point mouseCursorLocation)
            {
                if (ItemRectangle == Rectangle.Empty)
                    return false;
                if (ItemRectangle.Contains(mouseCursorLocation))
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Paints one row in four steps: it lays out the rectangle if that is empty, fills the
            /// background by hover and selection, optionally outlines the row, then draws the icon
            /// and text. The itemBackColor brush belongs to the caller and is not disposed here,
            /// while every brush and pen created inside is disposed before returning.
            /// </summary>
            public void Draw(
                Graphics g, 
                RalvoVia listBox,
                Point mouseCursorLocation,
                Rectangle rectangle, 
                Font font, 
                Brush itemBackColor)
            {
                var stringSize = g.MeasureString(Item.ReadableName, font);
                // Layout runs only when the cached rectangle is empty, and afterwards the stored
                // rectangle is reused. Changes of font, border setting or extra height therefore
                // take effect only after the rectangles are reset, as a resize does.
                if (ItemRectangle == Rectangle.Empty)
                {
                    int borderOffset = listBox.UseItemBorder ? 6 : 4;
                    int borderThickness = listBox.UseItemBorder ? 1 : 0;
                    if (listBox.isVScrollbarShown)
                    {
                        // With the scroll bar shown, rows shift up by the scroll position. Example
                        // with a measured text height of 13, item borders on and no extra height:
                        // each row step is 13 + 6 = 19, so Index 3 at scroll Value 1 gives 3 * 19
                        // + 2 - (1 * 19 + 1) = 39.
                        OffsetY = Index * (int)(stringSize.Height + borderOffset + listBox.ItemExtraHeight) + 2 -
                            (listBox.verticalScrollBar.Value * (int)(stringSize.Height + borderOffset + listBox.ItemExtraHeight) + borderThickness);

                        // The row starts 2 pixels in and is narrowed by the scroll bar width so it
                        // does not run under the bar. Its height is the text height plus
                        // ItemExtraHeight plus 4, e.g. 13 + 0 + 4 = 17.
                        ItemRectangle = new Rectangle(2, OffsetY,
                            rectangle.Width - (4 + borderThickness) - listBox.verticalScrollBar.Width, (int)stringSize.Height
                            + listBox.ItemExtraHeight + 4);
                    }
                    else
                    {
                        // Without the scroll bar the offset is the row step times Index plus a
                        // 2-pixel top margin. With the numbers above, Index 3 gives 3 * 19 + 2 =
                        // 59.
                        OffsetY = Index * (int)(stringSize.Height + borderOffset + listBox.ItemExtraHeight) + 2;
                        ItemRectangle = new Rectangle(2, OffsetY,
                            rectangle.Width - (4 + borderThickness), (int)stringSize.Height + listBox.ItemExtraHeight + 4);
                    }
                }
                bool isMouseOverItem = false;
                // Hover uses the cursor position stored by the MouseMove handler. A selected row
                // keeps its selected background even under the cursor.
                if (ItemRectangle.Contains(mouseCursorLocation))
                {
                    isMouseOverItem = true;
                    if (Selected)
                    {
                        Brush b = new SolidBrush(listBox.SelectedItemBackColor);
                        g.FillRectangle(b, ItemRectangle);
                        b.Dispose();
                    }
                    else
                    {
                        // Without mouse-over effects, a hovered unselected row gets the same
                        // background as a plain row.
                        Brush b = listBox.UseMouseOverEffects ? new SolidBrush(listBox.MouseOverItemBackColor)
                            : new SolidBrush(listBox.ItemBackColor);
                        g.FillRectangle(b, ItemRectangle);
                        b.Dispose();
                    }
                }
                else
                {
                    if (Selected)
                    {
                        Brush b = new SolidBrush(listBox.SelectedItemBackColor);
                        g.FillRectangle(b, ItemRectangle);
                        b.Dispose();
                    }
                    else
                    {
                        // The shared background brush from DrawItems is used only for unselected
                        // rows away from the cursor.
                        g.FillRectangle(itemBackColor, ItemRectangle);
                    }
                }
                // The outline uses the same rectangle as the fill. With borders on, the row width
                // above is 1 pixel narrower and the row step 2 pixels larger.
                if (listBox.UseItemBorder)
                {
                    Brush b;
                    Pen p;
                    if (Selected)
                    {
                        b = new SolidBrush(listBox.SelectedItemBorderColor);
                        p = new Pen(b, 1f);
                    }
                    else
                    {
                        b = new SolidBrush(listBox.ItemBorderColor);
                        p = new Pen(b, 1f);
                    }
                    g.DrawRectangle(p, ItemRectangle);
                    p.Dispose();
                    b.Dispose();
                }
                Brush textBrush;
                // For the text colour, selection always wins. Otherwise the mouse-over colour
                // applies only when the row is hovered and effects are enabled.
                if (isMouseOverItem && listBox.UseMouseOverEffects)
                {
                    textBrush = Selected ? new SolidBrush(listBox.SelectedItemForeColor) :
                        new SolidBrush(listBox.MouseOverItemForeColor);
                }
                else
                {
                    textBrush = Selected ? new SolidBrush(listBox.SelectedItemForeColor) :
                        new SolidBrush(listBox.ItemForeColor);
                }
                // A selected row takes the item's own selected image first, then the control's
                // default selected image, then the default unselected image, and otherwise draws
                // text only; the item's ItemImage is not consulted here. Text starts right after
                // the chosen image's width, and image and text share the same top, OffsetY +
                // ImageOffsetY.
                if (Selected)
                {
                    if (Item.SelectedItemImage != null)
                    {
                        g.DrawImage(Item.SelectedItemImage, new Point(listBox.ImageOffsetX, OffsetY + listBox.ImageOffsetY));
                        g.DrawString(Item.ReadableName,
                            font, textBrush, new PointF(listBox.ImageOffsetX + Item.SelectedItemImage.Width,
                            OffsetY + listBox.ImageOffsetY));
                    }
                    else
                    {
                        if (listBox.DefaultSelectedItemsImage != null)
                        {
                            g.DrawImage(listBox.DefaultSelectedItemsImage, new Point(listBox.ImageOffsetX, OffsetY + listBox.ImageOffsetY));
                            g.DrawString(Item.ReadableName,
                                font, textBrush, new PointF(listBox.ImageOffsetX + listBox.DefaultSelectedItemsImage.Width,
                                OffsetY + listBox.ImageOffsetY));
                        }
                        else
                        {
                            if (listBox.DefaultItemsImage != null)
                            {
                                g.DrawImage(listBox.DefaultItemsImage, new Point(listBox.ImageOffsetX, OffsetY + listBox.ImageOffsetY));
                                g.DrawString(Item.ReadableName,
                                    font, textBrush, new PointF(listBox.ImageOffsetX + listBox.DefaultItemsImage.Width,
                                    OffsetY + listBox.ImageOffsetY));
                            }
                            else
                            {
                                g.DrawString(Item.ReadableName, font, textBrush, new PointF(listBox.ImageOffsetX,
                                OffsetY + listBox.ImageOffsetY));
                            }
                        }
                    }
                }
                else
                {
                    // An unselected row takes the item's ItemImage first, then DefaultItemsImage,
                    // and otherwise draws the text alone starting at ImageOffsetX.
                    if (Item.ItemImage != null)
                    {
                        g.DrawImage(Item.ItemImage, new Point(listBox.ImageOffsetX, OffsetY + listBox.ImageOffsetY));
                        g.DrawString(Item.ReadableName,
                            font, textBrush, new PointF(listBox.ImageOffsetX + Item.ItemImage.Width,
                            OffsetY + listBox.ImageOffsetY));
                    }
                    else
                    {
                        if (listBox.DefaultItemsImage != null)
                        {
                            g.DrawImage(listBox.DefaultItemsImage, new Point(listBox.ImageOffsetX, OffsetY + listBox.ImageOffsetY));
                            g.DrawString(Item.ReadableName,
                                font, textBrush, new PointF(listBox.ImageOffsetX + listBox.DefaultItemsImage.Width,
                                OffsetY + listBox.ImageOffsetY));
                        }
                        else
                        {
                            g.DrawString(Item.ReadableName, font, textBrush, new PointF(listBox.ImageOffsetX,
                            OffsetY + listBox.ImageOffsetY));
                        }
                    }
                }
                textBrush.Dispose();
            }
        }
        /// <summary>
        /// Holds the rows in display order, and each entry's Index must match its position here.
        /// All selection queries and all drawing walk this list in order.
        /// </summary>
        private List<RalvoViaWrappedItem> WrappedItems { get; set; } = new List<RalvoViaWrappedItem>();

        /// <summary>
        /// Read once, when the control loads: InitItems adds each string as a row. Assigning the
        /// array after the Load event does not change the shown rows.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Элементы списка, представляющие собой строки.\r\n" +
            "[EN] List elements that are represented as strings.")]
        [DisplayName("StringItems")]
        [Browsable(true)]
        public string[] StringItems { get; set; } = null;
        [Category("Appearance")]
        [Description("[RU] Цвет фона для элемента списка.\r\n" +
            "[EN] The background color for the list item.")]
        [DisplayName("ItemBackColor")]
        [DefaultValue(typeof(Color), "Window")]
        [Browsable(true)]
        public Color ItemBackColor { get; set; } = SystemColors.Window;

        [Category("Appearance")]
        [Description("[RU] Цвет шрифта для элемента списка.\r\n" +
            "[EN] The font color for the list item.")]
        [DisplayName("ItemForeColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color ItemForeColor { get; set; } = SystemColors.ControlText;

        [Category("Appearance")]
        [Description("[RU] Свойство определяет, следует ли использовать дополнительные эффекты " +
            "при наведении курсора мыши на элементы списка.\r\n" +
            "[EN] The property determines whether additional effects should be used when hovering the mouse over list items.")]
        [DisplayName("UseMouseOverEffects")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UseMouseOverEffects { get; set; } = false;

        /// <summary>
        /// Used by DrawBorder only when UseCustomBorderStyle is true. The outline is drawn after
        /// the rows, so it lies on top of them.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Пользовательский цвет границы для списка.\r\n" +
            "[EN] Custom border color for list.")]
        [DisplayName("CustomBorderColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color CustomBorderColor { get; set; } = SystemColors.ControlText;

        [Category("Appearance")]
        [Description("[RU] Свойство определяет, следует ли использовать собственный стиль границы для элемента управления.\r\n" +
            "[EN] The property determines whether the control should use a custom border style.")]
        [DisplayName("UseCustomBorderStyle")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UseCustomBorderStyle { get; set; } = false;

        /// <summary>
        /// The setter repaints at once, which updates fill and outline. Row spacing and width,
        /// however, come from the cached rectangles and change only after those are reset, e.g. by
        /// RefreshItems.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство определяет, следует ли использовать отрисовку границы для элементов списка.\r\n" +
            "[EN] The property determines whether border drawing should be used for list items.")]
        [DisplayName("UseItemBorder")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool UseItemBorder
        {
            get => useItemBorder;
            set
            {
                useItemBorder = value;
                Invalidate();
            }
        }
        private bool useItemBorder = true;

        [Category("Appearance")]
        [Description("[RU] Цвет границы для элемента списка.\r\n" +
            "[EN] The border color for the list item.")]
        [DisplayName("ItemBorderColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color ItemBorderColor { get; set; } = SystemColors.ControlText;

        [Category("Appearance")]
        [Description("[RU] Цвет фона для элемента списка при наведении мышью, если включено свойство UseMouseOverEffects.\r\n" +
            "[EN] The background color for a list item on mouseover when the UseMouseOverEffects property is enabled.")]
        [DisplayName("MouseOverItemBackColor")]
        [DefaultValue(typeof(Color), "Window")]
        [Browsable(true)]
        public Color MouseOverItemBackColor { get; set; } = SystemColors.Window;

        [Category("Appearance")]
        [Description("[RU] Цвет шрифта для элемента списка при наведении мышью, если включено свойство UseMouseOverEffects.\r\n" +
            "[EN] Font color for a list item on mouseover when UseMouseOverEffects is enabled.")]
        [DisplayName("MouseOverItemForeColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color MouseOverItemForeColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// With all defaults, selected and unselected rows share the same background, text and
        /// border colours, so only icons can tell them apart until a colour is changed.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Цвет фона для выбранного элемента списка.\r\n" +
            "[EN] The background color for the selected list item.")]
        [DisplayName("SelectedItemBackColor")]
        [DefaultValue(typeof(Color), "Window")]
        [Browsable(true)]
        public Color SelectedItemBackColor { get; set; } = SystemColors.Window;

        [Category("Appearance")]
        [Description("[RU] Цвет шрифта для выбранного элемента списка.\r\n" +
            "[EN] The font color for the selected list item.")]
        [DisplayName("SelectedItemForeColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color SelectedItemForeColor { get; set; } = SystemColors.ControlText;

        [Category("Appearance")]
        [Description("[RU] Цвет границы для выбранного элемента списка.\r\n" +
            "[EN] The border color for the selected list item.")]
        [DisplayName("SelectedItemBorderColor")]
        [DefaultValue(typeof(Color), "ControlText")]
        [Browsable(true)]
        public Color SelectedItemBorderColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// Fallback icon for rows whose item has no image of the matching kind. It is also the last
        /// fallback for selected rows.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Изображение, используемое по умолчанию для всех элементов списка.\r\n" +
            "[EN] The default image for all list items.")]
        [DisplayName("DefaultItemsImage")]
        [DefaultValue(null)]
        [Browsable(true)]
        public Image DefaultItemsImage { get; set; } = null;

        /// <summary>
        /// Fallback for selected rows whose item has no SelectedItemImage, and it takes precedence
        /// over DefaultItemsImage.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Изображение, используемое по умолчанию для всех выбранных элементов списка.\r\n" +
            "[EN] The default image for all selected list items.")]
        [DisplayName("DefaultSelectedItemsImage")]
        [DefaultValue(null)]
        [Browsable(true)]
        public Image DefaultSelectedItemsImage { get; set; } = null;

        /// <summary>
        /// When false, a press on an unselected row is ignored while any row is selected.
        /// SelectAllItems then marks just the first unselected row.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Свойство определяет, можно ли выбрать несколько элементов списка.\r\n" +
            "[EN] The property determines whether multiple list items can be selected.")]
        [DisplayName("MultiSelect")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool MultiSelect { get; set; } = true;

        /// <summary>
        /// Added to every row's height and to the row step. As with UseItemBorder, the setter only
        /// repaints, so rows already laid out keep their old size until their rectangles are reset.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Дополнительная высота для каждого элемента списка.\r\n" +
            "[EN] The extra height for each list item.")]
        [DisplayName("ItemExtraHeight")]
        [DefaultValue(0)]
        [Browsable(true)]
        public int ItemExtraHeight 
        {
            get => itemExtraHeight;
            set
            {
                itemExtraHeight = value;
                Invalidate();
            }
        }
        private int itemExtraHeight = 0;

        /// <summary>
        /// Left edge of the icon, or of the text when no icon is drawn. Text next to an icon starts
        /// at this value plus the icon width.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задает смещение для изображения для элемента списка по оси X.\r\n" +
            "[EN] Returns or sets the image offset for the list item along the X axis.")]
        [DisplayName("ImageOffsetX")]
        [DefaultValue(4)]
        [Browsable(true)]
        public int ImageOffsetX { get; set; } = 4;
        /// <summary>
        /// Vertical offset from the row's top, used for both icon and text.
        /// </summary>
        [Category("Appearance")]
        [Description("[RU] Возвращает или задает смещение для изображения для элемента списка по оси Y.\r\n" +
            "[EN] Returns or sets the image offset for the list item along the Y axis.")]
        [DisplayName("ImageOffsetY")]
        [DefaultValue(2)]
        [Browsable(true)]
        public int ImageOffsetY { get; set; } = 2;
        /// <summary>
        /// Created in the constructor but added to Controls only when Paint finds the rows taller
        /// than the client area. Its Value feeds the row offsets in Draw.
        /// </summary>
        internal VScrollBar verticalScrollBar;
        internal HScrollBar horizontalScrollBar;

        /// <summary>
        /// True while the vertical bar is in Controls. Draw reads it to choose between the scrolled
        /// and the unscrolled layout, and Paint uses it to configure the bar only when it goes from
        /// hidden to shown.
        /// </summary>
        internal bool isVScrollbarShown;
        
        /// <summary>
        /// Last cursor position in client coordinates, written by MouseMove and read by Draw for
        /// hover colours.
        /// </summary>
        internal Point currentMouseCursorLocation;

        /// <summary>
        /// Raised from the mouse-down handler after a row becomes selected. SelectAllItems does not
        /// raise it.
        /// </summary>
        [Category("Action")]
        [Browsable(true)]
        public event ItemSelectedDelegate ItemSelected;
        public delegate void ItemSelectedDelegate(object sender, RalvoViaItem item);

        /// <summary>
        /// Raised after a press clears a row's selection. DeselectAllItems and RemoveSelectedItems
        /// do not raise it.
        /// </summary>
        [Category("Action")]
        [Browsable(true)]
        public event ItemDeselectedDelegate ItemDeselected;
        public delegate void ItemDeselectedDelegate(object sender, RalvoViaItem item);
        /// <summary>
        /// The scroll bar's Scroll handler is attached once here, so showing and hiding the bar
        /// later needs no resubscription.
        /// </summary>
        public RalvoVia()
        {
            InitializeComponent();
            verticalScrollBar = new VScrollBar();
            verticalScrollBar.Scroll += VerticalScrollBar_Scroll;
            horizontalScrollBar = new HScrollBar();
        }

        /// <summary>
        /// Scrolling changes the row offsets, so the cached rectangles are cleared before
        /// repainting. Otherwise the rows would be drawn and hit-tested at their old positions.
        /// </summary>
        private void VerticalScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            ResetItemsRectangle();
            Invalidate();
        }

        /// <summary>
        /// Outlines the client area. Width and height are reduced by 1 because a 1-pixel
        /// DrawRectangle reaches one pixel past the given size, and that pixel would fall outside
        /// the visible area.
        /// </summary>
        private void DrawBorder(Graphics g)
        {
            var rectangle = new Rectangle(ClientRectangle.X, ClientRectangle.Y,
                ClientRectangle.Width - 1, ClientRectangle.Height - 1);
            var brush = new SolidBrush(CustomBorderColor);
            var pen = new Pen(brush, 1f);
            g.DrawRectangle(pen, rectangle);
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Draws every row, visible or not, and rows scrolled above the top get negative offsets
        /// that land outside the drawing surface. A fresh ItemBackColor brush is made and disposed
        /// for each row.
        /// </summary>
        private void DrawItems(Graphics g)
        {
            foreach (var wrappedItem in WrappedItems)
            {
                var brush = new SolidBrush(ItemBackColor);
                wrappedItem.Draw(g, this, currentMouseCursorLocation, ClientRectangle, Font, brush);
                brush.Dispose();
            }
        }
        /// <summary>
        /// Возвращает значение, указывающее, выбран ли только один элемент.
        /// </summary>
        /// <returns></returns>
        public bool IsOnlyOneItemSelected()
        {
            // Counts over the whole list on each call. It returns false both when no row and when
            // several rows are selected.
            return WrappedItems.Count(wrappedItem => wrappedItem.Selected) == 1;
        }
        /// <summary>
        /// Возвращает значение, указывающее, выбрано ли несколько элементов.
        /// </summary>
        /// <returns></returns>
        public bool AreMultipleItemsSelected()
        {
            return WrappedItems.Count(wrappedItem => wrappedItem.Selected) > 1;
        }
        /// <summary>
        /// Возвращает значение, указывающее, выбран ли строгий счет элементов.
        /// </summary>
        /// <param name="strictCountOfSelectedItems">Строгое количество элементов</param>
        /// <returns></returns>
        public bool IsStrictCountItemsSelected(int strictCountOfSelectedItems)
        {
            // Passing zero asks whether nothing is selected, and a negative count never matches.
            return WrappedItems.Count(wrappedItem => wrappedItem.Selected) == strictCountOfSelectedItems;
        }
        /// <summary>
        /// Возвращает список выбранных элементов.
        /// </summary>
        /// <returns></returns>
        public List<RalvoViaItem> GetSelectedItems()
        {
            // Returns a new list in display order. The items in it are the same objects the
            // control holds, so they are shared with it.
            return WrappedItems.Where(wrappedItem => wrappedItem.Selected).Select(wrappedItem => wrappedItem.Item).ToList();
        }
        /// <summary>
        /// Возвращает список индексов выбранных элементов.
        /// </summary>
        /// <returns></returns>
        public List<int> GetSelectedItemsIndices()
        {
            // Indices are current list positions, which shift after RemoveSelectedItems renumbers
            // the rows.
            return WrappedItems.Where(wrappedItem => wrappedItem.Selected).Select(wrappedItem => wrappedItem.Index).ToList();
        }
        /// <summary>
        /// Выделить все элементы.
        /// </summary>
        public void SelectAllItems()
        {
            // With MultiSelect off, only the first unselected row is marked and rows already
            // selected stay selected. No ItemSelected events are raised here.
            if (MultiSelect)
            {
                WrappedItems.ForEach(wrappedItem => wrappedItem.Selected = true);
                Invalidate();
            }
            else
            {
                if (WrappedItems.Any(wrappedItem => wrappedItem.Selected == false))
                {
                    WrappedItems.First(wrappedItem => wrappedItem.Selected == false).Selected = true;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Снять выделения со всех элементов.
        /// </summary>
        public void DeselectAllItems()
        {
            // Clears every flag without raising ItemDeselected. Row rectangles stay valid because
            // positions do not change.
            WrappedItems.ForEach(wrappedItem => wrappedItem.Selected = false);
            Invalidate();
        }
        /// <summary>
        /// Удалить все элементы.
        /// </summary>
        public void RemoveAllItems()
        {
            // Clears the list. On the next paint the scroll bar check finds zero height and
            // removes the bar.
            WrappedItems.Clear();
            Invalidate();
        }
        /// <summary>
        /// Удалить выделенные элементы.
        /// </summary>
        public void RemoveSelectedItems()
        {
            // After removal the remaining rows are renumbered from 0 and their rectangles cleared,
            // because Draw places each row by its Index. Without this, gaps would remain where
            // removed rows were. Example: removing selected row 1 of rows 0, 1, 2 turns old row 2
            // into Index 1.
            WrappedItems.RemoveAll(wrappedItem => wrappedItem.Selected);
            int index = 0;
            foreach (var wrappedItem in WrappedItems)
            {
                wrappedItem.Index = index++;
                wrappedItem.ItemRectangle = Rectangle.Empty;
            }
            Invalidate();
        }

        private bool IsNeedToShowVerticalScrollBar()
        {
            // Estimates the total list height from the cached rectangles plus 2 pixels per row and
            // compares it with the client height. Rows without a rectangle add nothing, which is
            // why Paint calls this after DrawItems. Example: 13 rows of height 17 give 221 + 26 =
            // 247, which exceeds 214, so the bar is needed.
            int listEntireHeight = 0;
            int borderOffset = 0;
            foreach (var wrappedItem in WrappedItems)
            {
                listEntireHeight += wrappedItem.ItemRectangle.Height;
                borderOffset += 2;
            }

            if (listEntireHeight + borderOffset > ClientRectangle.Height)
                return true;
            return false;
        }

        /// <summary>
        /// Makes every row recompute its layout on its next Draw.
        /// </summary>
        private void ResetItemsRectangle()
        {
            foreach (var wrappedItem in WrappedItems)
            {
                wrappedItem.ItemRectangle = Rectangle.Empty;
            }
        }
        /// <summary>
        /// Public way to apply layout changes such as border, extra height, font or size: it clears
        /// the cached rectangles and repaints.
        /// </summary>
        public void RefreshItems()
        {
            ResetItemsRectangle();
            Invalidate();
        }
        /// <summary>
        /// Draws first so every row has a rectangle, then decides on the scroll bar. When the bar
        /// must appear, it is placed inside the 1-pixel border at the right with one scroll step
        /// per row. The rows are then cleared and a second paint requested, so they are laid out
        /// narrower and with scroll offsets. When no bar is needed, the rectangles are reset and
        /// the rows redrawn within this same paint.
        /// </summary>
        private void RalvoVia_Paint(object sender, PaintEventArgs e)
        {
            var graphics = e.Graphics;

            DrawItems(graphics);
            if (IsNeedToShowVerticalScrollBar())
            {
                // Maximum and the bar's place follow the item count and the size on every paint,
                // so rows added, or a resize, while the bar is shown are taken into account.
                verticalScrollBar.Maximum = WrappedItems.Count;
                verticalScrollBar.Left = ClientRectangle.Width - verticalScrollBar.Width - 1;
                verticalScrollBar.Top = 1;
                verticalScrollBar.Height = ClientRectangle.Height - 2;
                if (!isVScrollbarShown)
                {
                    // These settings are applied only when the bar goes from hidden to shown.
                    verticalScrollBar.Minimum = 0;
                    verticalScrollBar.LargeChange = 2;
                    verticalScrollBar.SmallChange = 1;
                    Controls.Add(verticalScrollBar);
                    isVScrollbarShown = true;

                    ResetItemsRectangle();
                    Invalidate();
                }
            }
            else
            {
                Controls.Remove(verticalScrollBar);
                isVScrollbarShown = false;

                ResetItemsRectangle();
                DrawItems(graphics);
            }

            // The border is drawn last so it is painted over the edges of the rows.
            if (UseCustomBorderStyle)
            {
                DrawBorder(graphics);
            }
        }
        /// <summary>
        /// Добавляет элемент с указанным видимым именем в список.
        /// </summary>
        /// <param name="readableName"></param>
        public void AddItem(string readableName)
        {
            // The new row's Index is the count before adding, which equals its position. Its
            // rectangle is computed on the next paint.
            var wrappedItem = new RalvoViaWrappedItem(new RalvoViaItem(readableName), WrappedItems.Count);
            WrappedItems.Add(wrappedItem);
            Invalidate();
        }
        /// <summary>
        /// Добавляет элемент списка в этот список.
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(RalvoViaItem item)
        {
            var wrappedItem = new RalvoViaWrappedItem(item, WrappedItems.Count);
            WrappedItems.Add(wrappedItem);
            Invalidate();
        }
        /// <summary>
        /// Возвращает ссылку на элемент списка.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public RalvoViaItem GetItem(int index)
        {
            // An out-of-range index returns null rather than throwing, so callers must check the
            // result.
            if (index >= 0 && index < WrappedItems.Count)
                return WrappedItems[index].Item;
            return null;
        }

        private void InitItems()
        {
            // A null or empty array adds nothing. Otherwise each string becomes a row through
            // AddItem, and each one requests a repaint.
            if (StringItems == null || StringItems.Length == 0)
                return;
            foreach (var item in StringItems)
            {
                AddItem(item);
            }
        }

        private void RalvoVia_Load(object sender, EventArgs e)
        {
            // Double buffering avoids flicker from the full repaint that every mouse move
            // triggers.
            DoubleBuffered = true;
            InitItems();
        }

        private void RalvoVia_MouseMove(object sender, MouseEventArgs e)
        {
            // Every move repaints the whole control so the hover colour follows the cursor.
            currentMouseCursorLocation = e.Location;
            Invalidate();
        }

        private void RalvoVia_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button changes selection, and every row's rectangle is tested against
            // the press point.
            if (e.Button == MouseButtons.Left)
            {
                foreach (var wrappedItem in WrappedItems)
                {
                    if (wrappedItem.IsMouseClickInItemRectangle(e.Location))
                    {
                        // In single-select mode a press on an unselected row is ignored while
                        // another row is selected, so the user must first click the selected row
                        // to clear it. The return also ends the loop.
                        if (GetSelectedItems().Count > 0)
                        {
                            if (!MultiSelect && !wrappedItem.Selected)
                                return;
                        }

                        // The flag is toggled, the row repainted and the matching event raised.
                        wrappedItem.Selected = !wrappedItem.Selected;
                        Invalidate();
                        if (wrappedItem.Selected)
                            ItemSelected?.Invoke(this, wrappedItem.Item);
                        else
                            ItemDeselected?.Invoke(this, wrappedItem.Item);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the cached rectangles so the rows take the new width, and repaints, which also
        /// places the scroll bar at the new size.
        /// </summary>
        private void RalvoVia_SizeChanged(object sender, EventArgs e)
        {
            ResetItemsRectangle();
            Invalidate();
        }
    }
}
