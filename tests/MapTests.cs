/*
 * Exercises the map page of a project laid out as a map. Each test starts the form on a project
 * built from Tour, where panorama A already has a point at 50,60 and B has none. The tests call
 * the form's handlers by name in place of real mouse input. Where a handler opens the map point
 * dialog, Answer acts on that dialog while it is shown, and results are read back from MapPoints,
 * the not-assigned list or the saved file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VRedit.Tests
{
    /// <summary>
    /// The Map tab of a Map-layout project, with the map point dialog answered while it is shown.
    /// </summary>
    public class MapTests : FormTest
    {
        /// <summary>
        /// OK starts disabled until a panorama is selected, so the index is set before the click.
        /// </summary>
        private static void Choose(Form dlg, int index)
        {
            Get<ListBox>(dlg, "listBoxPanoramas").SelectedIndex = index;
            Get<Button>(dlg, "buttonOK").PerformClick();
        }

        [Fact]
        public void MapTabShowsTheMapAndThePanoramasWithNoPoint()
        {
            using (VRedit form = Start(Project(Tour)))
            {
                Call(form, "tabPageMap_Enter", form, EventArgs.Empty);
                Image map = Get<PictureBox>(form, "pictureBoxMap").Image;
                Assert.Equal(new Size(100, 80), map.Size);
                Assert.Equal(PixelFormat.Format32bppArgb, map.PixelFormat);
                // Only B lacks a point, hence the count of 1 of 2 in the label.
                Assert.Equal(new[] { "B" }, Get<ListBox>(form, "listBoxNotAssigned").Items.Cast<string>());
                Assert.Equal("Not assigned Panoramas (1 of 2):", Get<Label>(form, "labelNotAssignedList").Text);
                Call(form, "SetPreview", "a.jpg");
                Assert.Equal("Name:A\nSource:a.jpg", Get<RichTextBox>(form, "richTextBoxMapInfo").Text);
                Assert.Equal(new Size(200, 100), Get<PictureBox>(form, "pictureBoxPreview").Image.Size);
                // A dragged point follows the mouse and stays on the map past any edge.
                Call(form, "pictureBoxMap_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 50, 60, 0));
                foreach (Point to in new[] { new Point(70, 20), new Point(-5, 30), new Point(40, -3), new Point(100, 30) })
                {
                    Call(form, "pictureBoxMap_MouseMove", form, new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                }
                Call(form, "pictureBoxMap_MouseUp", form, new MouseEventArgs(MouseButtons.Left, 1, 100, 30, 0));
                // The point ends at 70,20, not 100,30. The moves to x -5, y -3 and x 100 fall
                // outside the 100 by 80 map and leave the point where it last was, and so does the
                // release at 100,30.
                Assert.Equal("a.jpg 70,20", Point(MapPoints(form)[0]));
            }
        }

        [Fact]
        public void AddPointIsSaved()
        {
            string file = Project(Tour);
            using (VRedit form = Start(file))
            {
                // x 100 is just off the 100-wide map, so this click adds nothing and opens no
                // dialog.
                Call(form, "AddPoint", 100, 10);
                Answer(() => Call(form, "AddPoint", 30, 40), dlg =>
                {
                    Assert.Equal(-1, Get<ListBox>(dlg, "listBoxPanoramas").SelectedIndex);
                    Assert.False(Get<Button>(dlg, "buttonOK").Enabled);
                    // Index 1 is B, the panorama still without a point.
                    Choose(dlg, 1);
                });
                Assert.Equal(new[] { "a.jpg 50,60", "b.jpg 30,40" }, MapPoints(form).Cast<object>().Select(Point));
                Assert.Empty(Get<ListBox>(form, "listBoxNotAssigned").Items);
                Answer(() => Call(form, "SaveConfig"));
            }
            Assert.Contains("<Point Source=\"b.jpg\" X=\"30\" Y=\"40\" />", File.ReadAllText(file));
        }

        [Fact]
        public void EditPointChangesOrDeletesThePoint()
        {
            using (VRedit form = Start(Project(Tour)))
            {
                // 52,58 lies near A's point, so the dialog opens on that point with A selected.
                Answer(() => Call(form, "EditPoint", 52, 58), dlg =>
                {
                    Assert.Equal(0, Get<ListBox>(dlg, "listBoxPanoramas").SelectedIndex);
                    Assert.NotNull(Get<PictureBox>(dlg, "pictureBoxPanorama").Image);
                    Choose(dlg, 1);
                });
                // Choosing B reassigns the point but keeps its position.
                Assert.Equal("b.jpg 50,60", Point(MapPoints(form)[0]));
                Answer(() => Call(form, "EditPoint", 50, 60), dlg => Get<Button>(dlg, "buttonCancel").PerformClick());
                Assert.Equal("b.jpg 50,60", Point(MapPoints(form)[0]));
                Answer(() => Call(form, "EditPoint", 50, 60), dlg => Get<Button>(dlg, "buttonDelete").PerformClick());
                Assert.Empty(MapPoints(form));
                // Deleting the only point returns both panoramas to the not-assigned list.
                Assert.Equal(2, Get<ListBox>(form, "listBoxNotAssigned").Items.Count);
            }
        }

        [Fact]
        public void PointIsHitInsideItsOpenSquare()
        {
            using (VRedit form = Start(Project(Tour)))
            {
                // Offsets of 4 from 50,60 hit, while 5 on either axis misses, so the square's edge
                // lies outside it.
                Assert.NotNull(Call(form, "GetMapPoint", 54, 64));
                Assert.NotNull(Call(form, "GetMapPoint", 46, 56));
                Assert.Null(Call(form, "GetMapPoint", 55, 60));
                Assert.Null(Call(form, "GetMapPoint", 50, 55));
            }
        }
    }
}
