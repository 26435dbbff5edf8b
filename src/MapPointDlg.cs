using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VRedit
{
    /// <summary>
    /// Chooses the panorama of a map point. OK hands back the chosen panorama's Source, Delete
    /// closes with DialogResult.Yes and Cancel changes nothing.
    /// </summary>
    public partial class MapPointDlg : Form
    {
        public List<Panorama> Panoramas = new List<Panorama>();
        public string clientbin = "";
        public string Source = "";

        public MapPointDlg()
        {
            InitializeComponent();
        }

        private void MapPointDlg_Load(object sender, EventArgs e)
        {
            foreach (Panorama panorama in Panoramas)
            {
                listBoxPanoramas.Items.Add(panorama.Name);
            }
            listBoxPanoramas.SelectedIndex = Panoramas.FindIndex(p => p.Source == Source);
        }

        /// <summary>
        /// OK is enabled only while a panorama is chosen, since a point without a Source is
        /// dropped on load.
        /// </summary>
        private void listBoxPanoramas_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = listBoxPanoramas.SelectedIndex;
            buttonOK.Enabled = index >= 0;
            pictureBoxPanorama.Image = null;
            string file = index >= 0 ? Path.Combine(clientbin, Panoramas[index].Source) : "";
            if (File.Exists(file))
            {
                // Mono draws a 32-bit copy of the picture, not the 24-bit JPEG itself.
                using (Image im = Image.FromFile(file))
                {
                    pictureBoxPanorama.Image = new Bitmap(im);
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Source = Panoramas[listBoxPanoramas.SelectedIndex].Source;
            DialogResult = DialogResult.OK;
        }
    }
}
