/*
 * Show puts controls on a visible Form and pumps the loop so they get created and painted; callers
 * dispose the returned form to close it. Call finds a method by name and argument count on the
 * object's class or any base class and invokes it; Press, Release and Render go through Call. Get
 * and Set reach fields the same way, so tests can read inner controls or seed state. Pump and
 * PumpUntil run Application.DoEvents in 5 ms slices, so timers and paints run on the test thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DormeLor.Tests
{
    /// <summary>
    /// Hosts controls on a shown Form and drives them the way the window system would: by raising
    /// their own mouse, paint and click members and by pumping the message loop for timers.
    /// </summary>
    static class UI
    {
        /// <summary>
        /// NonPublic does not return private members declared on base classes, so every lookup
        /// combines this with DeclaredOnly and walks BaseType itself.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static Form Show(params Control[] controls)
        {
            // A manual start position gives the window a fixed place on screen, which EvlaBexTests
            // needs when it moves the real cursor over a control.
            var form = new Form { ClientSize = new Size(640, 480), StartPosition = FormStartPosition.Manual, Location = new Point(20, 20) };
            form.Controls.AddRange(controls);
            form.Show();
            Pump(100);
            return form;
        }

        public static void Pump(int milliseconds)
        {
            // The do-while runs at least one DoEvents, even for a pump of zero.
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < until);
        }

        public static bool PumpUntil(Func<bool> done, int milliseconds = 3000)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // done is checked once more after the loop, so a condition met right at the deadline
            // still returns true.
            return done();
        }

        /// <summary>Runs the action, pumps the loop and returns how many paints the control got.</summary>
        public static int PaintsAfter(Control control, Action action)
        {
            int paints = 0;
            control.Paint += (s, e) => paints++;
            action();
            // The 100 ms pump lets the invalidated areas receive their Paint messages before the
            // count is read.
            Pump(100);
            return paints;
        }

        public static object Call(object target, string method, params object[] args)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                // The most-derived class is searched first. Among methods with the same name and
                // argument count on one class, the first one returned is taken.
                var found = type.GetMethods(All | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
                if (found != null)
                    return found.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static T Get<T>(object target, string name)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                // Each class level is checked for a field first and then for a property, before
                // moving to the base class.
                var field = type.GetField(name, All | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(target);
                var property = type.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (property != null)
                    return (T)property.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static void Set(object target, string name, object value)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                // Set only looks for fields, not properties.
                var field = type.GetField(name, All | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    field.SetValue(target, value);
                    return;
                }
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        /// <summary>
        /// The event says one click and zero wheel delta; the default point (5, 5) falls inside any
        /// control larger than 5 by 5 pixels.
        /// </summary>
        public static void Press(Control control, MouseButtons button, int x = 5, int y = 5) =>
            Call(control, "OnMouseDown", new MouseEventArgs(button, 1, x, y, 0));

        public static void Release(Control control, MouseButtons button, int x = 5, int y = 5) =>
            Call(control, "OnMouseUp", new MouseEventArgs(button, 1, x, y, 0));

        /// <summary>Paints the control through its own OnPaint onto a bitmap.</summary>
        public static Bitmap Render(Control control)
        {
            // The caller owns the bitmap and must dispose it; the Graphics is disposed once
            // OnPaint returns, clipped to the client rectangle.
            var bitmap = new Bitmap(control.Width, control.Height);
            using (var graphics = Graphics.FromImage(bitmap))
                Call(control, "OnPaint", new PaintEventArgs(graphics, control.ClientRectangle));
            return bitmap;
        }
    }
}
