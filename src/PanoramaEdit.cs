using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace VRedit
{
    /// <summary>
    /// Edits one panorama and its hotspots. The values reach panorama only on OK, so Cancel leaves
    /// it as it was.
    /// </summary>
    public partial class PanoramaEdit : Form
    {
        public string clientbin = "";
        public List<Panorama> Panoramas = new List<Panorama>();
        public Panorama panorama = new Panorama();
        /// <summary>
        /// Copies of the panorama's hotspots, in the order of the list. hotspot is the one shown
        /// in the fields, or null while they are filled.
        /// </summary>
        private List<Hotspot> hotspots = new List<Hotspot>();
        private Hotspot hotspot;

        public PanoramaEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pictures are chosen from the JPEG files directly in clientbin, Audio from the other files
        /// there. Link offers the names of the tour's panoramas.
        /// </summary>
        private void PanoramaEdit_Shown(object sender, EventArgs e)
        {
            if (Directory.Exists(clientbin))
            {
                foreach (string file in Directory.GetFiles(clientbin))
                {
                    string name = Path.GetFileName(file);
                    string ext = Path.GetExtension(file).ToLower();
                    if (ext == ".jpg" || ext == ".jpeg")
                    {
                        comboBoxSource.Items.Add(name);
                        comboBoxPreview.Items.Add(name);
                        comboBoxButtonSource.Items.Add(name);
                    }
                    else
                    {
                        comboBoxAudio.Items.Add(name);
                    }
                }
            }
            foreach (Panorama p in Panoramas)
            {
                comboBoxLink.Items.Add(p.Name);
            }
            textBoxName.Text = panorama.Name;
            SetFile(comboBoxSource, panorama.Source);
            SetFile(comboBoxPreview, panorama.Preview);
            SetFile(comboBoxButtonSource, panorama.ButtonSource);
            SetFile(comboBoxAudio, panorama.Audio);
            SetValue(numericUpDownHfov, panorama.hfov);
            SetValue(numericUpDownMinhfov, panorama.Minhfov);
            SetValue(numericUpDownMaxhfov, panorama.Maxhfov);
            SetValue(numericUpDownLongitude, panorama.Longitude);
            SetValue(numericUpDownLatitude, panorama.Latitude);
            foreach (Hotspot h in panorama.Hotspots)
            {
                AddHotspot(new Hotspot { Title = h.Title, Link = h.Link, LinkAttr = h.LinkAttr, InfoText = h.InfoText, Longitude = h.Longitude, Latitude = h.Latitude });
            }
            if (listViewHotspots.Items.Count > 0)
            {
                listViewHotspots.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// A value that is not among the files found is kept as a choice of its own.
        /// </summary>
        private static void SetFile(ComboBox comboBox, string file)
        {
            if (!comboBox.Items.Contains(file))
            {
                comboBox.Items.Add(file);
            }
            comboBox.SelectedItem = file;
        }

        private static void SetValue(NumericUpDown numericUpDown, int value)
        {
            numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(numericUpDown.Maximum, value));
        }

        private void AddHotspot(Hotspot h)
        {
            hotspots.Add(h);
            listViewHotspots.Items.Add(h.Title).SubItems.Add(h.Link);
        }

        private void listViewHotspots_SelectedIndexChanged(object sender, EventArgs e)
        {
            hotspot = null;
            Hotspot h = listViewHotspots.SelectedIndices.Count > 0 ? hotspots[listViewHotspots.SelectedIndices[0]] : null;
            tableLayoutPanelHotspot.Enabled = h != null;
            if (h != null)
            {
                textBoxTitle.Text = h.Title;
                comboBoxLink.Text = h.Link;
                textBoxLinkAttr.Text = h.LinkAttr;
                textBoxText.Text = h.InfoText;
                SetValue(numericUpDownHotspotLongitude, h.Longitude);
                SetValue(numericUpDownHotspotLatitude, h.Latitude);
            }
            hotspot = h;
        }

        /// <summary>
        /// Any change in the hotspot fields goes into the selected hotspot and its row.
        /// </summary>
        private void Hotspot_Changed(object sender, EventArgs e)
        {
            if (hotspot != null)
            {
                hotspot.Title = textBoxTitle.Text;
                hotspot.Link = comboBoxLink.Text;
                hotspot.LinkAttr = textBoxLinkAttr.Text;
                hotspot.InfoText = textBoxText.Text;
                hotspot.Longitude = (int)numericUpDownHotspotLongitude.Value;
                hotspot.Latitude = (int)numericUpDownHotspotLatitude.Value;
                ListViewItem item = listViewHotspots.SelectedItems[0];
                item.Text = hotspot.Title;
                item.SubItems[1].Text = hotspot.Link;
            }
        }

        private void buttonAddHotspot_Click(object sender, EventArgs e)
        {
            AddHotspot(new Hotspot());
            ListViewItem item = listViewHotspots.Items[listViewHotspots.Items.Count - 1];
            item.Selected = true;
            item.EnsureVisible();
            textBoxTitle.Focus();
        }

        private void buttonRemoveHotspot_Click(object sender, EventArgs e)
        {
            if (listViewHotspots.SelectedIndices.Count > 0)
            {
                int index = listViewHotspots.SelectedIndices[0];
                hotspot = null;
                hotspots.RemoveAt(index);
                listViewHotspots.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// An empty Name, or a Source that is not a file in clientbin, keeps the dialog open.
        /// Hotspots that fail valid() are not kept, as on load.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Enter a name for the panorama.", VRedit.AppTitle);
                return;
            }
            if (comboBoxSource.Text.Length == 0 || !File.Exists(Path.Combine(clientbin, comboBoxSource.Text)))
            {
                MessageBox.Show(string.Format("Choose a panorama picture in the folder '{0}'.", clientbin), VRedit.AppTitle);
                return;
            }
            panorama.Name = textBoxName.Text;
            panorama.Source = comboBoxSource.Text;
            panorama.Preview = comboBoxPreview.Text;
            panorama.ButtonSource = comboBoxButtonSource.Text;
            panorama.Audio = comboBoxAudio.Text;
            panorama.hfov = (int)numericUpDownHfov.Value;
            panorama.Minhfov = (int)numericUpDownMinhfov.Value;
            panorama.Maxhfov = (int)numericUpDownMaxhfov.Value;
            panorama.Longitude = (int)numericUpDownLongitude.Value;
            panorama.Latitude = (int)numericUpDownLatitude.Value;
            panorama.Hotspots = hotspots.FindAll(h => h.valid());
            DialogResult = DialogResult.OK;
        }
    }
}
