/*
 * Runs a MainForm through Application.Run on the test thread and calls the test's action once the
 * form is first shown. A 100 ms WinForms timer on the same message loop scans
 * Application.OpenForms on every tick. Forms with a non-public msgbox_text field have that text
 * recorded and are closed, and any other extra form goes to the optional dialog callback. An
 * exception from the action, or a one-minute deadline, closes the form and is rethrown after the
 * loop ends, so a test fails instead of hanging.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace GetAmazonOrder.Tests
{
    /// <summary>
    /// Runs a MainForm as Program does, calls the test's action once it is shown, and answers every
    /// message box that opens meanwhile, keeping its text.
    /// </summary>
    static class FormRunner
    {
        /// <summary>
        /// The settings file MainForm writes when it closes and reads when it opens; tests delete
        /// it to get a first run and read it to check what was saved.
        /// </summary>
        public static readonly string SettingsPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "GetAmazonOrder", "GetAmazonOrder", "GetAmazonOrder.settings");

        /// <summary>
        /// Returns the message-box texts in the order the timer found them; pOnDialog receives
        /// every other extra form.
        /// </summary>
        public static List<string> Run(MainForm pForm, Action<MainForm> pOnShown, Action<Form> pOnDialog = null)
        {
            List<string> tMessages = new List<string>();
            Exception tFailure = null;
            // Checked only on each tick, so the timeout can land up to one 100 ms interval late.
            DateTime tDeadline = DateTime.Now.AddMinutes(1);
            Timer tTimer = new Timer { Interval = 100 };
            tTimer.Tick += (s, e) =>
            {
                // The null check keeps an earlier exception from the action from being replaced,
                // and keeps the timeout from firing twice.
                if (DateTime.Now > tDeadline && tFailure == null)
                {
                    tFailure = new TimeoutException("The form was still open after a minute");
                    pForm.Close();
                }
                // Copied first so that closing forms inside the loop does not change the
                // collection being enumerated.
                foreach (Form tOpen in new ArrayList(Application.OpenForms))
                {
                    if (tOpen == pForm)
                    {
                        continue;
                    }
                    FieldInfo tText = tOpen.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (tText != null)
                    {
                        tMessages.Add((string)tText.GetValue(tOpen));
                        tOpen.Close();
                    }
                    else if (pOnDialog != null)
                    {
                        // Called again on every tick while the dialog stays open, so the callback
                        // has to close it or tolerate repeated calls.
                        pOnDialog(tOpen);
                    }
                }
            };
            pForm.Shown += (s, e) =>
            {
                try
                {
                    // Modal dialogs opened here run nested message loops, and the timer keeps
                    // ticking in them, which is how their boxes get answered.
                    pOnShown(pForm);
                }
                catch (Exception tException)
                {
                    // Stored rather than rethrown, because an exception escaping this handler
                    // would leave through Application.Run.
                    tFailure = tException;
                    pForm.Close();
                }
            };
            tTimer.Start();
            Application.Run(pForm);
            tTimer.Dispose();
            if (tFailure != null)
            {
                // The action's exception becomes the InnerException.
                throw new Exception("The form's action failed", tFailure);
            }
            return tMessages;
        }

        public static T Find<T>(Control pParent, string pName) where T : Control
        {
            // Searches all descendants; [0] throws IndexOutOfRangeException when nothing has the
            // name, and takes the first match when several do.
            return (T)pParent.Controls.Find(pName, true)[0];
        }

        public static void Click(Control pParent, string pName)
        {
            // The cast throws if the named control is not a Button; PerformClick runs its Click
            // handlers before returning.
            Find<Button>(pParent, pName).PerformClick();
        }
    }
}
