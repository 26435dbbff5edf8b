using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// The form keeps its project in static fields and reads VRedit.config from the working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VRedit.Tests
{
    /// <summary>
    /// Each test works in a folder of its own, which is also the working directory.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        protected static readonly string Ns = (string)typeof(VRedit).GetField("xmlns", All).GetValue(null);
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "vredit-" + Guid.NewGuid().ToString("N"));
        private readonly string cwd = Environment.CurrentDirectory;

        /// <summary>
        /// A Map-layout tour: two panoramas with a hotspot each, one map point and every section.
        /// </summary>
        protected const string Tour =
            "<TitleStyle FontSize='24' Color='#ff0000' Background='#00ff00' Opacity='50'/>" +
            "<PageStyle Background='#112233' HotspotColor='#445566'/>" +
            "<Layout Type='Map'><Map Name='Town' Source='map.jpg' Size='60' Opacity='70'/><Point Source='a.jpg' X='50' Y='60'/></Layout>" +
            "<Panorama Name='A' Source='a.jpg' hfov='90' Longitude='2.59212' Latitude='10'><Hotspot Title='Go' Link='B' Longitude='30' Latitude='-5'/></Panorama>" +
            "<Panorama Name='B' Source='b.jpg' Audio='s.mp3'><Hotspot Text='Info'/></Panorama>" +
            "<Misc DataDisplay='%FPS%' HideButtons='Up,ZoomIn'/>" +
            "<Audio Name='s.mp3' Start='on' Volume='40'/>" +
            "<AutoRotate Start='On' Level='Off' Speed='20'/>";

        protected FormTest()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = cwd;
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// A project folder holding the named JPEG pictures, 100 x 80 pixels each.
        /// </summary>
        protected string Folder(params string[] pictures)
        {
            string folder = Path.Combine(Dir, "tour");
            Directory.CreateDirectory(folder);
            foreach (string picture in pictures)
            {
                using (Bitmap bm = new Bitmap(100, 80))
                {
                    bm.Save(Path.Combine(folder, picture), ImageFormat.Jpeg);
                }
            }
            return folder;
        }

        protected string Project(string settings)
        {
            string file = Path.Combine(Folder("a.jpg", "b.jpg", "map.jpg"), "tour.ClientConfig");
            File.WriteAllText(file, "<Config xmlns='" + Ns + "'><Settings>" + settings + "</Settings></Config>");
            return file;
        }

        /// <summary>
        /// Creates and shows the main form, as Application.Run does, which runs its Load handler.
        /// </summary>
        protected static VRedit Start(params string[] args)
        {
            VRedit form = new VRedit(args);
            form.Show();
            return form;
        }

        /// <summary>
        /// Shows the Pictures tab and selects a row of its list, as a click does.
        /// </summary>
        protected static ListView SelectRow(VRedit form, int row)
        {
            Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabPagePictures");
            ListView list = Get<ListView>(form, "PictureListCtrl");
            list.Items[row].Selected = true;
            return list;
        }

        protected static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, All).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        protected static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        protected static List<Panorama> Panoramas
        {
            get { return (List<Panorama>)typeof(VRedit).GetField("Panoramas", All).GetValue(null); }
        }

        protected static IList MapPoints(VRedit form)
        {
            return Get<IList>(form, "MapPoints");
        }

        protected static string Point(object point)
        {
            return string.Format("{0} {1},{2}", Get<string>(point, "Source"), Get<int>(point, "X"), Get<int>(point, "Y"));
        }

        /// <summary>
        /// Runs action while a timer answers each window that opens over the main form, in turn. A
        /// window with no answer left is closed, as a message box is with OK. The answer runs after
        /// the window's own Load and Shown handlers. Returns how many windows opened.
        /// </summary>
        protected static int Answer(Action action, params Action<Form>[] answers)
        {
            HashSet<Form> seen = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is VRedit) && !seen.Contains(f));
                    if (form != null)
                    {
                        Action<Form> answer = seen.Count < answers.Length ? answers[seen.Count] : f => f.Close();
                        seen.Add(form);
                        form.BeginInvoke(answer, form);
                    }
                };
                timer.Start();
                action();
            }
            return seen.Count;
        }

        /// <summary>
        /// Presses the button of a message box that shows text.
        /// </summary>
        protected static void Press(Control form, string text)
        {
            Button button = Buttons(form).First(b => b.Text.Replace("&", "") == text);
            button.PerformClick();
        }

        private static IEnumerable<Button> Buttons(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => c is Button ? new[] { (Button)c } : Buttons(c));
        }
    }
}
