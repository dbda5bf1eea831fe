/*
 * Checks the order of NortaVan's events and when its menu shows. Each handler records
 * menu.Visible, which shows that BeforeShowDropdownMenu fires while the menu is hidden and
 * AfterShowDropdownMenu fires once it is open. The second test covers a dropdown with no menu, and
 * a menu on a control that was never put on a form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace DormeLor.Tests
{
    public class NortaVanTests
    {
        [Fact]
        public void MainClickAndDropdownClickRaiseTheirEventsAndShowTheMenu()
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add("One");
            menu.Items.Add("Two");
            var split = new NortaVan { DropdownContextMenu = menu };
            using (UI.Show(split))
            {
                var raised = new List<string>();
                split.MainButtonClick += (s, e) => raised.Add("main");
                split.DropdownButtonClick += (s, e) => raised.Add("dropdown");
                split.BeforeShowDropdownMenu += (s, e) => raised.Add("before:" + menu.Visible);
                split.AfterShowDropdownMenu += (s, e) => raised.Add("after:" + menu.Visible);

                UI.Get<Button>(split, "ButtonMain").PerformClick();
                UI.Get<Button>(split, "ButtonDropdown").PerformClick();
                // Pumping gives the menu time to open before menu.Visible is asserted.
                UI.Pump(50);

                Assert.Equal(new[] { "main", "dropdown", "before:False", "after:True" }, raised);
                Assert.True(menu.Visible);
                // The menu is closed so it does not stay open after the form is disposed.
                menu.Close();
            }
        }

        [Fact]
        public void DropdownWithoutMenuOrFormRaisesOnlyWhatItReaches()
        {
            var split = new NortaVan();
            using (UI.Show(split))
            {
                var raised = new List<string>();
                // Listen appends to the same raised list for each button, so the entries from
                // split stay at the front when loose is checked.
                void Listen(NortaVan button)
                {
                    button.DropdownButtonClick += (s, e) => raised.Add("dropdown");
                    button.BeforeShowDropdownMenu += (s, e) => raised.Add("before");
                    button.AfterShowDropdownMenu += (s, e) => raised.Add("after");
                }
                Listen(split);
                UI.Get<Button>(split, "ButtonDropdown").PerformClick();
                // With no DropdownContextMenu, only DropdownButtonClick is raised.
                Assert.Equal(new[] { "dropdown" }, raised);

                var menu = new ContextMenuStrip();
                menu.Items.Add("One");
                var loose = new NortaVan { DropdownContextMenu = menu };
                Listen(loose);
                // loose is never added to a form, so its click handler is called directly. With a
                // menu but no form, BeforeShowDropdownMenu fires, yet the menu stays hidden and
                // AfterShowDropdownMenu is not raised.
                UI.Call(loose, "ButtonDropdown_Click", loose, System.EventArgs.Empty);
                Assert.Equal(new[] { "dropdown", "dropdown", "before" }, raised);
                Assert.False(menu.Visible);
            }
        }
    }
}
