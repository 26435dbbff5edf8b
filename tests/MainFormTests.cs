/*
 * Drives the main VRedit form through its private handlers, using the reflection helpers of
 * FormTest, in a fresh temporary folder that is also the working directory. Each test writes a
 * ClientConfig project from Tour or a smaller snippet and opens it with Start or LoadProject. It
 * then reads the results from the static Panoramas list, from VRedit.styles and from the form's
 * fields. Message boxes and dialogs are answered by Answer, whose count of opened windows is
 * itself asserted. Because the form keeps its project in static fields, each test relies on the
 * previous one's state being replaced by its own load.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace VRedit.Tests
{
    /// <summary>
    /// The jobs of the main window, through its own handlers.
    /// </summary>
    public class MainFormTests : FormTest
    {
        [Fact]
        public void StartOpensTheProjectOnTheCommandLineElseTheLastProject()
        {
            // The command-line path wins, and the title shows only the file name of the project.
            string file = Project(Tour);
            using (VRedit form = Start(file))
            {
                Assert.Equal(new[] { "A", "B" }, Panoramas.Select(p => p.Name));
                Assert.Equal(VRedit.AppTitle + " - tour.ClientConfig", form.Text);
            }
            // VRedit.config lands in the working directory, so the second Start, with no
            // arguments, finds the project it names there.
            File.WriteAllText("VRedit.config", "<Config xmlns='" + Ns + "'><Settings><Project Name='" + file + "'/></Settings></Config>");
            using (VRedit form = Start())
            {
                Assert.Equal(file, Get<TextBox>(form, "textBoxLoadedProject").Text);
                Assert.Equal(2, Panoramas.Count);
                // Opening a project alone leaves bSave false.
                Assert.False(VRedit.bSave);
            }
        }

        [Fact]
        public void OpenReadsEverySectionOfTheProject()
        {
            using (VRedit form = Start())
            {
                // Start with no arguments loads nothing from the command line, so every value
                // checked below comes from this LoadProject call.
                Call(form, "LoadProject", Project(Tour));
                VRedit.Styles styles = VRedit.styles;
                Assert.Equal(24, styles.TitleStyleFontSize);
                // Background '#00ff00' reads back fully opaque (alpha 255), even though the
                // element also sets Opacity='50'.
                Assert.Equal(Color.FromArgb(255, 0, 255, 0), styles.TitleStyleBackground);
                // The page style's HotspotColor attribute is read into HotspotBorderColor.
                Assert.Equal(Color.FromArgb(255, 0x44, 0x55, 0x66), styles.HotspotBorderColor);
                // Tour sets no info background, so White is the value the form falls back to.
                Assert.Equal(Color.White, styles.InfoBackground);
                Assert.Equal(VRedit.PageLayoutEnum.PageLayoutMap, styles.PageLayout);
                Assert.Equal("Town map.jpg 60 70", string.Join(" ", styles.MapName, styles.MapSource, styles.MapSize, styles.MapOpacity));
                // The map box takes the width of map.jpg, which Folder makes 100 pixels wide.
                Assert.Equal(100, Get<PictureBox>(form, "pictureBoxMap").Width);
                Assert.Equal("a.jpg 50,60", Point(MapPoints(form)[0]));
                Panorama a = Panoramas[0];
                // The Longitude attribute '2.59212' is read as 148, and the save test below
                // expects 148 to be written back.
                Assert.Equal("A a.jpg 90 148 10", string.Join(" ", a.Name, a.Source, a.hfov, a.Longitude, a.Latitude));
                Assert.Equal("Go B 30 -5", string.Join(" ", a.Hotspots[0].Title, a.Hotspots[0].Link, a.Hotspots[0].Longitude, a.Hotspots[0].Latitude));
                Assert.Equal("s.mp3 Info", Panoramas[1].Audio + " " + Panoramas[1].Hotspots[0].InfoText);
                ListView list = Get<ListView>(form, "PictureListCtrl");
                // Row text pads each name with three spaces on both sides, and the image list
                // holds one picture per panorama.
                Assert.Equal(new[] { "   A   ", "   B   " }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(2, list.SmallImageList.Images.Count);
                Assert.Equal("%FPS% Up,ZoomIn", styles.DataDisplay + " " + (string)styles.HideButtons);
                // Audio Start='on' turns on bUseAudioVolume, and Volume='40' fills AudioVolume.
                Assert.Equal("s.mp3 True 40", string.Join(" ", styles.AudioName, styles.bUseAudioVolume, styles.AudioVolume));
                Assert.Equal("True False 20", string.Join(" ", styles.bUseAutoRotate, styles.bUseAutoRotateLevel, styles.AutoRotateSpeed));
                // A map picture that is not in the folder leaves the map empty and loads the rest.
                Call(form, "LoadProject", Project("<Layout Type='Map'><Map Source='gone.jpg'/></Layout><Panorama Name='A' Source='a.jpg'/>"));
                // A missing map picture still keeps its name in the styles, so a save would not
                // lose it.
                Assert.Equal("gone.jpg", VRedit.styles.MapSource);
                Assert.Null(Get<PictureBox>(form, "pictureBoxMap").Image);
                Assert.Single(Panoramas);
                // The cursor is restored after the load, even though part of the project could not
                // be found.
                Assert.Equal(Cursors.Default, form.Cursor);
            }
        }

        [Fact]
        public void NewProjectIsTheDefaultProjectFileInTheFolder()
        {
            // A project is open first, so the empty assertions below show that opening a folder
            // clears it.
            using (VRedit form = Start(Project(Tour)))
            {
                string folder = Path.Combine(Dir, "new");
                Directory.CreateDirectory(folder);
                // Passing a folder instead of a file makes a new project file path inside that
                // folder.
                Call(form, "LoadProject", folder);
                string configfile = Get<string>(form, "configfile");
                Assert.Equal(folder, Path.GetDirectoryName(configfile));
                Assert.EndsWith(".ClientConfig", configfile);
                Assert.Equal(configfile, Get<TextBox>(form, "textBoxLoadedProject").Text);
                Assert.Empty(Panoramas);
                Assert.Empty(MapPoints(form));
            }
        }

        [Fact]
        public void SaveWritesBackWhatWasReadAndRepeatsNothing()
        {
            string file = Project(Tour);
            using (VRedit form = Start(file))
            {
                // The first save opens exactly one window. Answer closes it as a message box is
                // closed with OK.
                Assert.Equal(1, Answer(() => Call(form, "SaveConfig")));
                // Saving a second time must not add any section again, which the element order
                // below checks.
                Answer(() => Call(form, "SaveConfig"));
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("m", Ns);
            XmlElement settings = (XmlElement)doc.SelectSingleNode("/m:Config/m:Settings", ns);
            // Each section appears once, in read order, with one comment before and one after the
            // panoramas.
            Assert.Equal("TitleStyle PageStyle Layout #comment Panorama Panorama #comment Misc Audio AutoRotate",
                string.Join(" ", settings.ChildNodes.Cast<XmlNode>().Select(n => n.LocalName == "#comment" ? n.Name : n.LocalName)));
            Assert.Equal("#ff0000", settings["TitleStyle"].GetAttribute("Color"));
            Assert.Equal("Map", settings["Layout"].GetAttribute("Type"));
            Assert.Equal("map.jpg", settings["Layout"]["Map"].GetAttribute("Source"));
            Assert.Equal("50", settings["Layout"]["Point"].GetAttribute("X"));
            XmlElement a = settings["Panorama"];
            // Longitude is written as 148. Minhfov and Preview, absent from the source, are not
            // written at all.
            Assert.Equal("A a.jpg 90 148", string.Join(" ", a.GetAttribute("Name"), a.GetAttribute("Source"), a.GetAttribute("hfov"), a.GetAttribute("Longitude")));
            Assert.False(a.HasAttribute("Minhfov") || a.HasAttribute("Preview"));
            Assert.Equal("Go B", a["Hotspot"].GetAttribute("Title") + " " + a["Hotspot"].GetAttribute("Link"));
            Assert.Equal("Up,ZoomIn", settings["Misc"].GetAttribute("HideButtons"));
            // 'on' from the source is written back as 'On'.
            Assert.Equal("On 40", settings["Audio"].GetAttribute("Start") + " " + settings["Audio"].GetAttribute("Volume"));
            Assert.Equal("Off", settings["AutoRotate"].GetAttribute("Level"));
            // A completed save leaves bSave false.
            Assert.False(VRedit.bSave);
        }

        [Fact]
        public void SavedDefaultsAndProjectReachTheNextStart()
        {
            string file = Project("<Panorama Name='A' Source='a.jpg' hfov='95'/>");
            using (VRedit form = Start(file))
            {
                // The styles are changed directly, and SaveDefaults must carry these changes to
                // the next start.
                VRedit.styles.LayoutNavigationSize = 33;
                VRedit.styles.PageLayout = VRedit.PageLayoutEnum.PageLayoutVertical;
                // With true, SaveDefaults opens one window. With false, it opens none.
                Assert.Equal(1, Answer(() => Call(form, "SaveDefaults", true)));
                Assert.Equal(0, Answer(() => Call(form, "SaveDefaults", false)));
            }
            using (VRedit form = Start())
            {
                Assert.Equal(file, Get<TextBox>(form, "textBoxLoadedProject").Text);
                Assert.Equal(33, VRedit.styles.LayoutNavigationSize);
                Assert.Equal(VRedit.PageLayoutEnum.PageLayoutVertical, VRedit.styles.PageLayout);
                // After restart, a new Panorama starts with hfov 95, the value panorama A had.
                Assert.Equal(95, new Panorama().hfov);
                Call(form, "SaveDefaults", false);
            }
            XmlDocument config = new XmlDocument();
            config.Load("VRedit.config");
            // Three saves leave one Project and one Default with LayoutNavigationSize, so each
            // save replaces the entries instead of adding to them.
            Assert.Equal(1, config.GetElementsByTagName("Project").Count);
            Assert.Equal(1, config.GetElementsByTagName("Default").Cast<XmlElement>().Count(e => e.HasAttribute("LayoutNavigationSize")));
        }

        [Fact]
        public void ResetAfterYesClearsTheProject()
        {
            using (VRedit form = Start(Project(Tour)))
            {
                // Answering No keeps both panoramas. Answering Yes empties the list, the rows, the
                // map points and the map picture.
                Answer(() => Call(form, "resetToolStripMenuItem_Click", form, EventArgs.Empty), box => Press(box, "No"));
                Assert.Equal(2, Panoramas.Count);
                Answer(() => Call(form, "resetToolStripMenuItem_Click", form, EventArgs.Empty), box => Press(box, "Yes"));
                Assert.Empty(Panoramas);
                Assert.Empty(Get<ListView>(form, "PictureListCtrl").Items);
                Assert.Empty(MapPoints(form));
                Assert.Null(Get<PictureBox>(form, "pictureBoxMap").Image);
            }
        }

        [Fact]
        public void DeleteKeepsPanoramasRowsAndImagesOnOneIndex()
        {
            // A third panorama, C, has no picture file. The checks below show that it still gets
            // its own image slot.
            using (VRedit form = Start(Project(Tour + "<Panorama Name='C' Source='missing.jpg'/>")))
            {
                // Row 1 is B, the middle one, so the deletion shifts C down.
                ListView list = SelectRow(form, 1);
                Answer(() => Call(form, "toolStripButtonDelete_Click", form, EventArgs.Empty), box => Press(box, "Yes"));
                Assert.Equal(new[] { "A", "C" }, Panoramas.Select(p => p.Name));
                Assert.Equal(new[] { "   A   ", "   C   " }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // After B is removed, the remaining rows point to images 0 and 1, and the image
                // list shrinks to 2. Panoramas, rows and images stay aligned by index.
                Assert.Equal(new[] { 0, 1 }, list.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
                Assert.Equal(2, list.SmallImageList.Images.Count);
                // The selection moves to the row that now sits at the deleted index, which is C.
                Assert.True(list.Items[1].Selected);
            }
        }

        [Fact]
        public void DroppedFolderOpensItsProjectFile()
        {
            string file = Project(Tour);
            using (VRedit form = Start())
            {
                // The drop carries only the folder, and DragDrop finds the project file inside it.
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { Path.GetDirectoryName(file) });
                DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                Call(form, "VRedit_DragEnter", form, e);
                Assert.Equal(DragDropEffects.Copy, e.Effect);
                Call(form, "VRedit_DragDrop", form, e);
                Assert.Equal(file, Get<string>(form, "configfile"));
                Assert.Equal(2, Panoramas.Count);
            }
        }

        [Fact]
        public void DroppedPicturesBecomePanoramas()
        {
            string folder = Folder("a.jpg", "b.jpg");
            using (VRedit form = Start())
            {
                // Loading the bare folder first gives the dropped pictures a project folder.
                Call(form, "LoadProject", folder);
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(folder, "a.jpg"), Path.Combine(folder, "b.jpg") });
                DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                Call(form, "PictureListCtrl_DragEnter", form, e);
                Assert.Equal(DragDropEffects.Copy, e.Effect);
                Call(form, "PictureListCtrl_DragDrop", form, e);
                // Each new panorama is named after its file name without the extension.
                Assert.Equal(new[] { "a a.jpg", "b b.jpg" }, Panoramas.Select(p => p.Name + " " + p.Source));
                Assert.Equal(2, Get<ListView>(form, "PictureListCtrl").Items.Count);
                // Dropped panoramas mark the project as unsaved.
                Assert.True(VRedit.bSave);
            }
        }

        [Fact]
        public void LeavingTheProjectTabReloadsOrWarns()
        {
            string file = Project(Tour);
            using (VRedit form = Start())
            {
                // The folder gives an empty project. Typing the file path into the text box then
                // names the file to reload on leave.
                Call(form, "LoadProject", Path.GetDirectoryName(file));
                Get<TextBox>(form, "textBoxLoadedProject").Text = file;
                // The file exists, so leaving the tab reloads it quietly, with no window opened.
                Assert.Equal(0, Answer(() => Call(form, "tabPageProject_Leave", form, EventArgs.Empty)));
                Assert.Equal(2, Panoramas.Count);
                Directory.Delete(Path.GetDirectoryName(file), true);
                // Once the folder is gone, leaving the tab shows one message and clears the
                // panoramas.
                Assert.Equal(1, Answer(() => Call(form, "tabPageProject_Leave", form, EventArgs.Empty)));
                Assert.Empty(Panoramas);
            }
        }

        [Fact]
        public void FinishTellsWhereToCopyTheProject()
        {
            string file = Project(Tour);
            using (VRedit form = Start(file))
            {
                Call(form, "tabPageFinish_Enter", form, EventArgs.Empty);
                Assert.Contains("file://" + Path.GetDirectoryName(file), Get<RichTextBox>(form, "richTextBoxFinish").Text);
            }
        }
    }
}
