/*
 * Exercises the panorama dialog opened from the Pictures tab. Adding builds a new panorama with a
 * hotspot, modifying changes the selected one, and cancelling discards every edit. An empty name
 * or a missing source file keeps the dialog open. Each test fills the dialog's controls inside the
 * Answer callback while the dialog is shown. It then checks the panorama list, the row in
 * PictureListCtrl and, where the project is saved, the file written back to disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VRedit.Tests
{
    /// <summary>
    /// Add and Modify on the Pictures tab, with the panorama dialog answered while it is shown.
    /// </summary>
    public class PanoramaEditTests : FormTest
    {
        private static T Control<T>(Form dlg, string name)
        {
            return Get<T>(dlg, name);
        }

        private static void OK(Form dlg)
        {
            Control<Button>(dlg, "buttonOK").PerformClick();
        }

        [Fact]
        public void AddMakesAPanoramaWithAHotspot()
        {
            string file = Project(Tour);
            // c.jpg is placed beside the project so that the source list can offer it to the new
            // panorama.
            Folder("c.jpg");
            using (VRedit form = Start(file))
            {
                Answer(() => Call(form, "toolStripButtonAdd_Click", form, EventArgs.Empty), dlg =>
                {
                    // The link list offers the existing A and B, and the field of view starts at
                    // 80.
                    Assert.Equal(new[] { "A", "B" }, Control<ComboBox>(dlg, "comboBoxLink").Items.Cast<string>());
                    Assert.Equal(80, Control<NumericUpDown>(dlg, "numericUpDownHfov").Value);
                    Control<TextBox>(dlg, "textBoxName").Text = "C";
                    Control<ComboBox>(dlg, "comboBoxSource").SelectedItem = "c.jpg";
                    // The project file itself is accepted as audio and is stored as C's Audio.
                    Control<ComboBox>(dlg, "comboBoxAudio").SelectedItem = "tour.ClientConfig";
                    Control<Button>(dlg, "buttonAddHotspot").PerformClick();
                    // Two presses still leave C with a single hotspot, the one titled Back.
                    Control<Button>(dlg, "buttonAddHotspot").PerformClick();
                    Control<TextBox>(dlg, "textBoxTitle").Text = "Back";
                    Control<ComboBox>(dlg, "comboBoxLink").Text = "A";
                    Control<NumericUpDown>(dlg, "numericUpDownHotspotLatitude").Value = -20;
                    // The form keeps the dialog's width at the moment of OK as PanoramaEditSize,
                    // so 700 is expected there.
                    dlg.Size = new System.Drawing.Size(700, 500);
                    OK(dlg);
                });
                // C is appended after A and B.
                Panorama c = Panoramas[2];
                Assert.Equal("C c.jpg tour.ClientConfig 80", string.Join(" ", c.Name, c.Source, c.Audio, c.hfov));
                Assert.Equal(new[] { "Back A -20" }, c.Hotspots.Select(h => h.Title + " " + h.Link + " " + h.Latitude));
                ListView list = Get<ListView>(form, "PictureListCtrl");
                // Rows show the name padded with three spaces on each side.
                Assert.Equal("   C   ", list.Items[2].Text);
                // One thumbnail per panorama, so three in all.
                Assert.Equal(3, list.SmallImageList.Images.Count);
                Assert.Equal(700, Get<System.Drawing.Size>(form, "PanoramaEditSize").Width);
                Answer(() => Call(form, "SaveConfig"));
            }
            Assert.Contains("<Hotspot Title=\"Back\" Link=\"A\"", File.ReadAllText(file));
        }

        [Fact]
        public void ModifyChangesThePanoramaAndItsHotspot()
        {
            string file = Project(Tour);
            using (VRedit form = Start(file))
            {
                // Modify acts on the selected row, so row 0, which is A, is selected first.
                ListView list = SelectRow(form, 0);
                Answer(() => Call(form, "Modify"), dlg =>
                {
                    Assert.Equal("A", Control<TextBox>(dlg, "textBoxName").Text);
                    // A's only hotspot links to B.
                    Assert.Equal("B", Control<ComboBox>(dlg, "comboBoxLink").Text);
                    Control<TextBox>(dlg, "textBoxName").Text = "A2";
                    // Source and preview may be any picture of the project, the map image
                    // included.
                    Control<ComboBox>(dlg, "comboBoxSource").SelectedItem = "map.jpg";
                    Control<ComboBox>(dlg, "comboBoxPreview").SelectedItem = "b.jpg";
                    Control<NumericUpDown>(dlg, "numericUpDownMaxhfov").Value = 150;
                    Control<TextBox>(dlg, "textBoxTitle").Text = "Go2";
                    OK(dlg);
                });
                Panorama a = Panoramas[0];
                Assert.Equal("A2 map.jpg b.jpg 150 Go2", string.Join(" ", a.Name, a.Source, a.Preview, a.Maxhfov, a.Hotspots.Single().Title));
                Assert.Equal("   A2   ", list.Items[0].Text);
                // The row's second column shows the source file.
                Assert.Equal("map.jpg", list.Items[0].SubItems[1].Text);
                Answer(() => Call(form, "SaveConfig"));
            }
            string saved = File.ReadAllText(file);
            // Name, Source and Preview are written next to each other in that order.
            Assert.Contains("Name=\"A2\" Source=\"map.jpg\" Preview=\"b.jpg\"", saved);
            Assert.Contains("Maxhfov=\"150\"", saved);
            Assert.Contains("Title=\"Go2\"", saved);
        }

        [Fact]
        public void CancelLeavesThePanoramaAsItWas()
        {
            using (VRedit form = Start(Project(Tour)))
            {
                SelectRow(form, 0);
                Answer(() => Call(form, "Modify"), dlg =>
                {
                    Control<TextBox>(dlg, "textBoxName").Text = "X";
                    Control<TextBox>(dlg, "textBoxTitle").Text = "Y";
                    Control<Button>(dlg, "buttonRemoveHotspot").PerformClick();
                    // Cancel undoes the rename, the new title and the removed hotspot alike.
                    Control<Button>(dlg, "buttonCancel").PerformClick();
                });
                Panorama a = Panoramas[0];
                Assert.Equal("A Go", a.Name + " " + a.Hotspots.Single().Title);
                Assert.Equal("   A   ", Get<ListView>(form, "PictureListCtrl").Items[0].Text);
            }
        }

        [Fact]
        public void EmptyNameOrMissingSourceKeepsTheDialogOpen()
        {
            string file = Project(Tour);
            using (VRedit form = Start(file))
            {
                // a.jpg is deleted after loading, so A is still listed but its source file is
                // gone.
                File.Delete(Path.Combine(Path.GetDirectoryName(file), "a.jpg"));
                SelectRow(form, 0);
                int windows = Answer(() => Call(form, "Modify"), dlg =>
                {
                    Control<TextBox>(dlg, "textBoxName").Text = " ";
                    // A name of only a space counts as empty, and OK leaves the dialog open.
                    OK(dlg);
                    Assert.True(dlg.Visible);
                    Control<TextBox>(dlg, "textBoxName").Text = "A3";
                    // A real name is not enough while a.jpg is missing, and OK sets no
                    // DialogResult.
                    OK(dlg);
                    Assert.Equal(DialogResult.None, dlg.DialogResult);
                    Control<Button>(dlg, "buttonCancel").PerformClick();
                });
                Assert.Equal(3, windows);
                // After Cancel, A keeps its original name.
                Assert.Equal("A", Panoramas[0].Name);
            }
        }
    }
}
