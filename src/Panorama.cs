using System.Collections.Generic;

namespace VRedit
{
    /// <summary>
    /// One panorama of the tour, as a Panorama element of the project file holds it. Strings are
    /// never null: SaveConfig takes their Length.
    /// </summary>
    public class Panorama
    {
        public string Name = "";
        public string Source = "";
        public string Preview = "";
        public string ButtonSource = "";
        public string Audio = "";
        public int hfov;
        public int Minhfov;
        public int Maxhfov;
        public int Longitude;
        public int Latitude;
        public List<Hotspot> Hotspots = new List<Hotspot>();

        /// <summary>
        /// A new panorama is built with the stored default hfov values.
        /// </summary>
        public Panorama()
        {
            hfov = VRedit.styles.hfov;
            Minhfov = VRedit.styles.Minhfov;
            Maxhfov = VRedit.styles.Maxhfov;
        }

        public Panorama(string name) : this()
        {
            Name = name;
        }
    }

    /// <summary>
    /// A Hotspot element of a panorama. InfoText is written as the Text attribute.
    /// </summary>
    public class Hotspot
    {
        public string Title = "";
        public string Link = "";
        public string LinkAttr = "";
        public string InfoText = "";
        public int Longitude;
        public int Latitude;

        /// <summary>
        /// A hotspot that carries nothing, with no Title, no Link and no Text, is not valid.
        /// </summary>
        public bool valid() { return Title.Length > 0 || Link.Length > 0 || InfoText.Length > 0; }
    }
}
