/*
 * Example program: one form holding each DormeLor control, with every event the controls raise
 * reported in the status line at the bottom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DormeLor.Example
{
    /// <summary>
    /// Main builds one form with every DormeLor control and routes each event to the status label,
    /// so the form doubles as a manual test bench.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// STAThread is needed because Windows Forms runs its message loop, and COM-based features
        /// such as the clipboard and drag-and-drop, on a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles are enabled before any control is created, so the controls use the
            // themed look.
            Application.EnableVisualStyles();
            var form = new Form { Text = "DormeLor controls", ClientSize = new Size(650, 430) };
            // The status label is created before the controls so that every handler below can
            // capture it, and it is added to the form last, at the end of the AddRange call.
            var status = new Label { Location = new Point(12, 400), Size = new Size(626, 20), Text = "Ready", BorderStyle = BorderStyle.Fixed3D };
            // report returns a new EventHandler that writes a fixed message, so one line wires an
            // event to its own text. It only fits events of type EventHandler; the handlers below
            // that read e or item are written as their own lambdas.
            EventHandler report(string what) => (s, e) => status.Text = what;

            var button = new CyviFen { Location = new Point(12, 12), ButtonText = "CyviFen" };
            button.ButtonClick += report("CyviFen: ButtonClick");
            button.ButtonRightClick += report("CyviFen: ButtonRightClick");

            var label = new PELNOVOShadowedLabel { Location = new Point(160, 12), LabelText = "Shadowed label", UseMouseOverEffects = true, ForeColorHover = Color.DarkRed };
            label.LabelClick += report("PELNOVOShadowedLabel: LabelClick");

            // LimitMinutes 0 and LimitSeconds 30 give a 30-second limit, and LimitReached reports
            // when the count reaches it.
            var stopwatch = new PELNOVOStopwatchControl { Location = new Point(12, 45), LimitMinutes = 0, LimitSeconds = 30 };
            stopwatch.StartStopwatch += report("Stopwatch: StartStopwatch");
            stopwatch.PauseStopwatch += report("Stopwatch: PauseStopwatch");
            stopwatch.StopStopwatch += report("Stopwatch: StopStopwatch");
            stopwatch.LimitReached += report("Stopwatch: LimitReached");
            // The lap handler reads the lap number and the milliseconds since the previous lap
            // from the PELNOVOStopwatchDeltaEventArgs.
            stopwatch.DeltaStopwatch += (s, e) => status.Text = $"Stopwatch: DeltaStopwatch #{e.DeltaNumber}, {e.MillisDelta} ms since the last lap";

            var group = new TordeMex { Location = new Point(12, 100), Size = new Size(300, 80), Text = "TordeMex" };
            // The first radio button starts checked, so the group opens with one choice made.
            var first = new DorneTra { Location = new Point(10, 22), RadioButtonText = "DorneTra one", Checked = true };
            var second = new DorneTra { Location = new Point(10, 48), RadioButtonText = "DorneTra two" };
            first.CheckedChanged += report("DorneTra one: CheckedChanged");
            second.CheckedChanged += report("DorneTra two: CheckedChanged");
            // Both DorneTra controls go into the same TordeMex, which makes them one group:
            // pressing one unchecks the other, as DorneTraTests checks for siblings in one
            // container.
            group.Controls.AddRange(new Control[] { first, second });

            // StopOnMouseOver pauses the scrolling while the pointer is over the ticker, and a
            // click starts URLToOpenOnClick.
            var ticker = new EvlaBex { Location = new Point(12, 190), TickerText = "EvlaBex ticker: click to open the link", URLToOpenOnClick = "https://example.org/", StopOnMouseOver = true, TickerDelay = 30 };

            var menu = new ContextMenuStrip();
            // Each menu item reports its own name when clicked; the menu is attached to NortaVan
            // at 48 and opens from its dropdown part.
            menu.Items.Add("First item", null, report("NortaVan menu: First item"));
            menu.Items.Add("Second item", null, report("NortaVan menu: Second item"));
            var split = new NortaVan { Location = new Point(12, 235), MainButtonText = "NortaVan", DropdownContextMenu = menu };
            split.MainButtonClick += report("NortaVan: MainButtonClick");
            split.DropdownButtonClick += report("NortaVan: DropdownButtonClick");
            split.BeforeShowDropdownMenu += report("NortaVan: BeforeShowDropdownMenu");
            split.AfterShowDropdownMenu += report("NortaVan: AfterShowDropdownMenu");

            // With UsePlaceholderText on, the placeholder shows while the box is empty and goes
            // away when the user enters the box.
            var textBox = new ObvoDex { Location = new Point(12, 275), UsePlaceholderText = true, PlaceholderText = "ObvoDex: type here" };
            textBox.InnerTextChanged += report("ObvoDex: InnerTextChanged");
            textBox.TextBoxClick += report("ObvoDex: TextBoxClick");
            textBox.TextBoxDoubleClick += report("ObvoDex: TextBoxDoubleClick");
            textBox.TextBoxMouseClick += (s, e) => status.Text = "ObvoDex: TextBoxMouseClick";
            textBox.TextBoxMouseDoubleClick += (s, e) => status.Text = "ObvoDex: TextBoxMouseDoubleClick";
            textBox.TextBoxKeyDown += (s, e) => status.Text = "ObvoDex: TextBoxKeyDown " + e.KeyCode;
            textBox.TextBoxKeyUp += (s, e) => status.Text = "ObvoDex: TextBoxKeyUp " + e.KeyCode;
            textBox.TextBoxKeyPress += (s, e) => status.Text = "ObvoDex: TextBoxKeyPress " + e.KeyChar;
            textBox.TextBoxMouseDown += (s, e) => status.Text = "ObvoDex: TextBoxMouseDown";
            textBox.TextBoxMouseUp += (s, e) => status.Text = "ObvoDex: TextBoxMouseUp";
            textBox.TextBoxMouseMove += (s, e) => status.Text = "ObvoDex: TextBoxMouseMove";
            textBox.TextBoxMouseEnter += report("ObvoDex: TextBoxMouseEnter");
            textBox.TextBoxMouseHover += report("ObvoDex: TextBoxMouseHover");
            textBox.TextBoxMouseLeave += report("ObvoDex: TextBoxMouseLeave");

            var checkBox = new ZensaNo { Location = new Point(12, 315), CheckBoxText = "ZensaNo" };
            // The handler reads checkBox.Checked after the change, so the status line shows the
            // new state.
            checkBox.CheckedChanged += (s, e) => status.Text = "ZensaNo: CheckedChanged, Checked = " + checkBox.Checked;

            // StringItems turns each string into a row, and ReadableName is the text that the
            // selection handlers report.
            var list = new RalvoVia { Location = new Point(390, 12), StringItems = new[] { "Alpha", "Beta", "Gamma", "Delta", "Epsilon" } };
            list.ItemSelected += (s, item) => status.Text = "RalvoVia: ItemSelected " + item.ReadableName;
            list.ItemDeselected += (s, item) => status.Text = "RalvoVia: ItemDeselected " + item.ReadableName;

            // Application.Run shows the form and runs its message loop until the form closes, so
            // Main returns only then.
            form.Controls.AddRange(new Control[] { button, label, stopwatch, group, ticker, split, textBox, checkBox, list, status });
            Application.Run(form);
        }
    }
}
