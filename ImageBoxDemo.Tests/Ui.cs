using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's WinForms is not safe across threads: one test at a time, each form on its own thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImageBoxDemo.Tests
{
    /// <summary>
    /// Reaches the designer's fields, makes image files, and answers modal dialogs as a user would.
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Calls a protected member, such as OnMouseWheel, as the window system would.</summary>
        public static void Raise(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// A new folder holding the given files: "a.png:30x20" is a PNG of that size, any other
        /// name holds text.
        /// </summary>
        public static string Folder(params string[] files)
        {
            string folder = Path.Combine(Path.GetTempPath(), "imagebox-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in files)
            {
                string[] parts = file.Split(':');
                string path = Path.Combine(folder, parts[0]);
                if (parts.Length == 1)
                {
                    File.WriteAllText(path, "not an image");
                    continue;
                }
                int[] size = parts[1].Split('x').Select(int.Parse).ToArray();
                using (var bitmap = new Bitmap(size[0], size[1]))
                    bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return folder;
        }

        public static Form1 Show(string path)
        {
            var form = new Form1(path);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs action; the first modal window that opens meanwhile is handed to answer and then
        /// closed. Returns all the text the window showed, or null where none was to show.
        /// </summary>
        public static string Dialog(Action action, Action<Form> answer = null, bool shows = true)
        {
            string shown = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                shown = TextOf(dialog);
                if (answer != null) answer(dialog);
                if (dialog.Visible) dialog.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
            if (shows) Assert.NotNull(shown);
            return shown;
        }

        /// <summary>The title, the controls' texts, and the text a message box keeps in a field.</summary>
        static string TextOf(Form dialog)
        {
            var texts = dialog.Controls.Cast<Control>().Select(c => c.Text).ToList();
            texts.Add(dialog.Text);
            texts.AddRange(dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(dialog)));
            return string.Join("\n", texts);
        }
    }
}
