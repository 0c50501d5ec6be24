using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace EvneRex.Tests
{
    /// <summary>
    /// Runs each test in a fresh working folder holding a new database made from the shipped
    /// schema, and answers the program's message boxes.
    /// </summary>
    public abstract class FormTest
    {
        private string startFolder;
        private string folder;

        [SetUp]
        public void FreshDatabase()
        {
            startFolder = Environment.CurrentDirectory;
            folder = Path.Combine(Path.GetTempPath(), "EvneRex.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            using (SqliteConnection connection = new SqliteConnection("Data Source=EvneRex.db"))
            {
                connection.Open();
                string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
                new SqliteCommand(schema, connection).ExecuteNonQuery();
            }
        }

        [TearDown]
        public void RemoveFolder()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Close();
            }
            Environment.CurrentDirectory = startFolder;
            Directory.Delete(folder, true);
            Finger1.Image_Form1 = Finger1.Image_Form3 = null;
        }

        /// <summary>
        /// Runs action while a timer, which ticks inside modal loops too, hands every open form to
        /// onTick. Message boxes are closed and their texts returned. Forms still open after 20
        /// seconds are closed, so that a broken job fails its test instead of hanging the run.
        /// </summary>
        protected static List<string> Answering(Action action, Action<Form> onTick = null)
        {
            List<string> shown = new List<string>();
            DateTime deadline = DateTime.Now.AddSeconds(20);
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (DateTime.Now > deadline)
                        {
                            form.Close();
                        }
                        else if (form.GetType().Name == "MessageBoxForm")
                        {
                            shown.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            form.Close();
                        }
                        else if (onTick != null)
                        {
                            onTick(form);
                        }
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>
        /// Stores a person through the program's data class, with finger 1 holding finger1.
        /// </summary>
        protected static void Store(string id, string name, byte[] finger1)
        {
            byte[] none = new byte[0];
            new Main().Insert_Person_Details(id, name, "Dept", "Loc", "Branch", new DateTime(1990, 5, 17), " ", " ", " ",
                finger1, none, none, none, none, none, none, none, none, none, none);
        }

        /// <summary>
        /// A designer field of a form, such as a text box or a button.
        /// </summary>
        protected static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
