/*
 * Edits a panorama tour project: it reads a project XML file (a .ClientConfig file) from a project
 * folder, lists its panoramas with thumbnails, lets the user edit styles in a property grid and
 * place map points on a map picture, and writes everything back into the same XML document.
 * LoadProject sets the static project state (the folder clientbin, the path configfile, the
 * Panoramas list and the styles object), and most handlers and the nested editors read it from
 * there. A separate VRedit.config in the working directory holds the last project path and the
 * default styles; it is read when the form loads and written on close or by Make Default. Reset
 * runs at the start of every load so that list items, image-list thumbnails and Panoramas start
 * empty and then grow together, keeping one shared index per panorama.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;


namespace VRedit
{
    public partial class VRedit : Form
    {
        /// <summary>
        /// File name of the project file inside clientbin. Opening a folder resets it to this
        /// default name, while opening a file, Save and Save as take it from the chosen path.
        /// SaveConfig also writes it into the Name attribute of a newly built root element.
        /// </summary>
        private string VRlightClientConfig = "VRlight.ClientConfig";
        /// <summary>
        /// The loaded project document. It stays in memory between load and save, so SaveConfig
        /// rewrites only the Settings children it manages and any other content of the file is
        /// carried over into the saved copy.
        /// </summary>
        private XmlDocument configDoc = new XmlDocument();

        /// <summary>
        /// The editor's own settings document. It starts empty, which the Styles conversion turns
        /// into plain constructor defaults, and is replaced by the contents of VRedit.config once
        /// VRedit_Load reads it.
        /// </summary>
        private XmlDocument VReditConfigDoc = new XmlDocument();
        /// <summary>
        /// Binds the prefix "map" to the project namespace for every XPath query. It is replaced
        /// whenever a document is loaded or a new root is built, so RemoveNodes always works with
        /// the manager of the most recently loaded or created document.
        /// </summary>
        private XmlNamespaceManager xmlnsManager;

        /// <summary>
        /// Namespace of every element this form reads or writes. The queries depend on it, so
        /// elements written under another namespace are not found by any of the XPath lookups.
        /// </summary>
        private static string xmlns = "http://schemas.pribebex.net/silverlight/2009/vrlight";
        /// <summary>
        /// Project folder. Empty means no project; every relative file name in the configuration
        /// (pictures, map, audio) is combined with it, and CheckProject treats a folder that does
        /// not exist as an invalid project.
        /// </summary>
        private static string clientbin = "";
        /// <summary>
        /// Full path of the project file; empty until a project is opened or saved. SaveConfig
        /// writes to exactly this path, and SaveDefaults records it as the project to reopen next
        /// time.
        /// </summary>
        private static string configfile = "";
        /// <summary>
        /// Static so that the nested Styles class can read the first panorama's field-of-view
        /// values. Entry i matches list-view item i and image-list image i; every add and delete
        /// keeps the three in step.
        /// </summary>
        private static List<Panorama> Panoramas = new List<Panorama>();
        /// <summary>
        /// Half the size, in pixels, of a drawn map point and of the hit box GetMapPoint uses. With
        /// 5, a point at (100, 50) is hit for x from 96 to 104 and y from 46 to 54.
        /// </summary>
        private int mapradius = 5;
        /// <summary>
        /// Map points placed on the map picture. They are filled by LoadConfig, edited by the mouse
        /// handlers and written back only when the page layout is Map.
        /// </summary>
        private List<MapPoint> MapPoints = new List<MapPoint>();
        /// <summary>
        /// Point grabbed at the last mouse press, or null. MouseDown sets it, MouseUp clears it;
        /// MouseMove moves it while the left button is held, and MouseDoubleClick uses it to choose
        /// between editing and adding.
        /// </summary>
        private MapPoint DragMapPoint;
        /// <summary>
        /// Source of the point whose preview is shown. It stops MouseMove from reloading the
        /// preview on every pixel and tells Paint which point to draw as a highlighted cross.
        /// </summary>
        private string displayedSource = "";
        /// <summary>
        /// Command-line arguments; VRedit_Load opens the first one when it names an existing file.
        /// </summary>
        private string[] Args;

        /// <summary>
        /// Caption for the window and for every message box.
        /// </summary>
        public static string AppTitle = "VRedit 2.0";
        /// <summary>
        /// Set by AddItem and UpdateItem whenever the list changes, cleared after a successful save
        /// and at the end of VRedit_Load, where loading the startup project has just set it.
        /// </summary>
        public static bool bSave = false;

        /// <summary>
        /// Last size of the panorama edit dialog after OK. A height of 0 means no size yet, so the
        /// dialog opens at its own size.
        /// </summary>
        System.Drawing.Size PanoramaEditSize = new Size(0, 0);

        /// <summary>
        /// Keeps the arguments for VRedit_Load, which runs after InitializeComponent has created
        /// the controls it needs.
        /// </summary>
        public VRedit(string[] Args)
        {
            this.Args = Args;
            InitializeComponent();
        }

        /// <summary>
        /// Startup order matters: Reset first, so the list view has an image list and styles exist;
        /// then VRedit.config supplies default styles; then a project is opened from the first
        /// argument or, failing that, from the path saved in VRedit.config.
        /// </summary>
        private void VRedit_Load(object sender, EventArgs e)
        {
            this.Text = AppTitle;

            // VReditConfigDoc is still empty here, so the styles set by Reset are the plain
            // constructor defaults until the config is read below.
            Reset();
            try
            {
                 VReditConfigDoc = new XmlDocument();
                 // A null resolver makes the load ignore external resources such as a referenced
                 // DTD instead of fetching them.
                 VReditConfigDoc.XmlResolver = null;
                 VReditConfigDoc.Load("VRedit.config");
                 xmlnsManager = new XmlNamespaceManager(VReditConfigDoc.NameTable);
                 xmlnsManager.AddNamespace("map", xmlns);

                 XmlElement root = VReditConfigDoc.DocumentElement;
                 // The conversion reads every Default element. A malformed number there throws,
                 // which skips the rest of this block and lands in the catch below with the styles
                 // from Reset still in place.
                 styles = (Styles)VReditConfigDoc; // copy settings as default
                 propertyGridStyles.SelectedObject = styles;

                // Only files are accepted: a folder argument fails File.Exists and falls through
                // to the project saved in VRedit.config.
                if (Args.Count() > 0 && File.Exists(Args[0]))
                {
                    LoadProject(Args[0]);
                }
                else
                {
                    // Exactly one Project element is required; zero or several mean no project is
                    // reopened. SaveDefaults always leaves exactly one.
                    XmlNodeList xl = root.SelectNodes("/*/map:Settings/map:Project", xmlnsManager);
                    if (xl.Count == 1)
                    {
                        XmlNode xn = xl[0];
                        XmlAttribute xa = xn.Attributes["Name"];
                        if (xa != null && File.Exists(xa.Value))
                        { 
                            // The assignment also shows the path in the text box before loading;
                            // LoadProject sets the same text again.
                            LoadProject(textBoxLoadedProject.Text = xa.Value);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Reached when VRedit.config is missing or unreadable. A file argument is still
                // honoured, but there is no saved project to fall back to.
                if ( Args.Count() > 0 && File.Exists(Args[0]))
                {
                    LoadProject(Args[0]);
                }
            }
            // Loading the project calls AddItem for each panorama, which sets bSave; a freshly
            // opened project counts as unchanged.
            bSave = false;
        }

        /// <summary>
        /// Records the current project path, and with bUpdateStyles also the current styles, in
        /// VRedit.config in the working directory. When configfile does not name an existing file
        /// the method does nothing, so neither the path nor the styles are written and no message
        /// appears.
        /// </summary>
        private void SaveDefaults(bool bUpdateStyles)
        {
            if (File.Exists(configfile))
            {
                // VRedit.config was never loaded, so a Config root with SchemaVersion, Name and
                // Desc is built, and a namespace manager for the new document replaces the
                // previous one.
                if (VReditConfigDoc.DocumentElement == null)
                {
                    VReditConfigDoc = new XmlDocument();

                    XmlElement xmlRootElement = VReditConfigDoc.CreateElement("Config", xmlns);
                    XmlAttribute xmlRootAttribute = VReditConfigDoc.CreateAttribute("SchemaVersion");
                    xmlRootAttribute.Value = "1.0";
                    xmlRootElement.Attributes.Append(xmlRootAttribute);

                    xmlRootAttribute = VReditConfigDoc.CreateAttribute("Name");
                    xmlRootAttribute.Value = "VRedit.config";
                    xmlRootElement.Attributes.Append(xmlRootAttribute);

                    xmlRootAttribute = VReditConfigDoc.CreateAttribute("Desc");
                    xmlRootAttribute.Value = "The configuration file for VRedit.";
                    xmlRootElement.Attributes.Append(xmlRootAttribute);

                    VReditConfigDoc.AppendChild(xmlRootElement);

                    xmlnsManager = new XmlNamespaceManager(VReditConfigDoc.NameTable);
                    xmlnsManager.AddNamespace("map", xmlns);
                }

                // InsertAfter with a null reference node inserts at the very start, placing the
                // declaration before the root element.
                if (VReditConfigDoc.FirstChild.NodeType != XmlNodeType.XmlDeclaration)
                {
                    XmlDeclaration xmldecl = VReditConfigDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                    VReditConfigDoc.InsertAfter(xmldecl, null);
                }

                XmlElement root = VReditConfigDoc.DocumentElement;

                // The first Settings element is reused when one exists; otherwise an empty one is
                // appended under the root.
                XmlNodeList ln = root.SelectNodes("/*/map:Settings", xmlnsManager);
                XmlNode xSettings = null;
                if (ln.Count == 0)
                {
                    xSettings = VReditConfigDoc.CreateNode(XmlNodeType.Element, "Settings", xmlns);
                    root.AppendChild(xSettings);
                }
                else 
                {
                    xSettings = ln[0];
                }
                // Project
                RemoveNodes(xSettings, "/*/map:Settings/map:Project");
                // Every old Project element is removed and one new one is inserted as the first
                // child of Settings, so the file always holds the single Project entry that
                // VRedit_Load requires.
                XmlNode xProject = VReditConfigDoc.CreateNode(XmlNodeType.Element, "Project", xmlns);
                XmlAttribute xmlProjectPath = VReditConfigDoc.CreateAttribute("Name");
                xmlProjectPath.Value = configfile;
                xProject.Attributes.Append(xmlProjectPath);

                xSettings.InsertBefore(xProject, xSettings.FirstChild);
                // Default Styles
                if (bUpdateStyles)
                {
                    // Default elements are replaced only when styles are saved on purpose; on
                    // close the previously saved defaults stay untouched.
                    RemoveNodes(xSettings, "/*/map:Settings/map:Default");
                    // Besides writing the values, this call copies the first panorama's hfov,
                    // Minhfov and Maxhfov into the styles object.
                    styles.AddDefaultXmlNodes(VReditConfigDoc, xSettings);
                }
                // save the settings
                try
                {
                    // Saved relative to the working directory, the same place VRedit_Load reads it
                    // from.
                    VReditConfigDoc.Save("VRedit.config");
                    if (bUpdateStyles)
                    {
                        MessageBox.Show("Current styles saved as defaults in VRedit.config.", AppTitle);
                    }
                }
                catch (System.Exception)
                {
                    MessageBox.Show("VRredit.config could not be saved.", AppTitle);
                }
           }
        }

        /// <summary>
        /// Closing records the current project path so the next start reopens it, without changing
        /// the default styles.
        /// </summary>
        private void VRedit_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveDefaults(false);
        }

        /// <summary>
        /// A single dropped folder is replaced by the files directly inside it (not its
        /// subfolders). The first file whose name ends in .clientconfig, in any letter case, is
        /// opened; any further ones are ignored.
        /// </summary>
        private void VRedit_DragDrop(object sender, DragEventArgs e)
        {
            var droppedData = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if ( droppedData.Count() == 1 && Directory.Exists(droppedData[0]) )
            {
                droppedData = Directory.GetFiles(droppedData[0]);
            }
            var configfiles = droppedData.Where(s => s.ToLower().EndsWith(".clientconfig"));
            if (configfiles.Count() > 0)
            {
                LoadProject(configfiles.First());
            }
        }

        private void VRedit_DragEnter(object sender, DragEventArgs e)
        {
            // Uses the same filter as VRedit_DragDrop. The copy cursor appears only when the drop
            // would find a project file. Data that is not a file list counts as no files.
            var droppedData = (string[])e.Data.GetData(DataFormats.FileDrop, false) ?? new string[0];
            // A single folder is listed here on every drag enter, so the copy cursor reflects the
            // folder's contents, matching what VRedit_DragDrop will do.
            if (droppedData.Count() == 1 && Directory.Exists(droppedData[0]))
            {
                droppedData = Directory.GetFiles(droppedData[0]);
            }
            var configfiles = droppedData.Where(s => s.ToLower().EndsWith(".clientconfig"));
            bool bConfigFiles = configfiles.Any();
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && bConfigFiles)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// A project counts as valid when clientbin names an existing folder. On failure the folder
        /// is cleared and Reset empties panoramas, map and list and restores the default styles
        /// before the warning appears.
        /// </summary>
        private bool CheckProject()
        {
            if (!Directory.Exists(clientbin))
            {
                clientbin = "";
                Reset();
                MessageBox.Show(String.Format("Warning:\nThe project is not valid.\nCreate a new project or open an existing project."), AppTitle);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The chosen folder goes to LoadProject, which expects the default project file inside it.
        /// If that file exists it is loaded; otherwise the list stays empty and the file is created
        /// on the first save.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Select a project path containing the pictures, map and audio files.";
            // The dialog starts in the current project folder, or at its own default when
            // clientbin is empty.
            folderBrowserDialog1.SelectedPath = clientbin;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadProject(folderBrowserDialog1.SelectedPath);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenConfig();
        }

        /// <summary>
        /// Asks before saving a project with no panoramas; answering No leaves everything
        /// unchanged.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Panoramas.Count == 0)
            {
                if (MessageBox.Show("The project does not contain any Panoramas.\nDo you want to save this project?", AppTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }
            // The target folder and file name are taken again from the text box, so an edited path
            // there decides where the file is written. An empty path keeps them, and the save then
            // fails with its message.
            configfile = textBoxLoadedProject.Text;
            // For example, the text "C:\tour\my.ClientConfig" gives the folder "C:\tour" and the
            // file name "my.ClientConfig".
            if (configfile.Length > 0)
            {
                clientbin = Path.GetDirectoryName(configfile);
                VRlightClientConfig = Path.GetFileName(configfile);
            }
            // SaveConfig writes into the document loaded earlier, so content it does not manage is
            // kept.
            SaveConfig();
        }

        /// <summary>
        /// Same empty-project check as Save, then a file dialog picks the target.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Panoramas.Count == 0)
            {
                if (MessageBox.Show("The project does not contain any Panoramas.\nDo you want to save this project?", AppTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }
            // Without a project the dialog opens at its own default folder; the suggested name is
            // the current project file name.
            saveFileDialog1.InitialDirectory = configfile.Length > 0 ? Path.GetDirectoryName(configfile) : "";
            saveFileDialog1.FileName = VRlightClientConfig;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen file becomes the current project: text box, folder, file name and
                // window title all follow it before the save.
                textBoxLoadedProject.Text = configfile = saveFileDialog1.FileName;
                clientbin = Path.GetDirectoryName(configfile);
                VRlightClientConfig = Path.GetFileName(configfile);
                this.Text = AppTitle + " - " + VRlightClientConfig;
                SaveConfig();
            }
        }

        /// <summary>
        /// After confirmation Reset empties panoramas, list and map and restores the default
        /// styles. The project folder, path and loaded document are kept, so a later Save writes
        /// the emptied content to the same file.
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(String.Format("Are you sure to reset the content of the project?"),
                AppTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Reset();
            }
        }

        /// <summary>
        /// Saves the current styles as defaults, with a confirmation message when the write
        /// succeeds.
        /// </summary>
        private void saveDefaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDefaults(true);
        }

        /// <summary>
        /// Close raises FormClosing, which records the project path in VRedit.config.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows an enum in the property grid by its Description text and turns the chosen text
        /// back into the value, for example PageLayoutMap shown as "Map Layout". It is attached to
        /// Styles.PageLayout.
        /// </summary>
        private class PageLayoutEnumConverter : EnumConverter
        {
            private Type _enumType;
            public PageLayoutEnumConverter(Type type)
                : base(type)
            {
                _enumType = type;
            }

            /// <summary>
            /// Only string conversions are declared; the drop-down list of values still comes from
            /// EnumConverter, and each entry is shown through ConvertTo.
            /// </summary>
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
            {
                return destType == typeof(string);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
            {
                // The field is found by the value's member name, and its Description wins; a
                // member without one is shown by its name.
                FieldInfo fi = _enumType.GetField(Enum.GetName(_enumType, value));
                DescriptionAttribute dna =
                    (DescriptionAttribute)Attribute.GetCustomAttribute(
                    fi, typeof(DescriptionAttribute));

                if (dna != null)
                {
                    return dna.Description;
                }
                else
                {
                    return value.ToString();
                }
            }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
            {
                return srcType == typeof(string);
            }

            /// <summary>
            /// Descriptions are tried first, then the text is parsed as a member name, so both "Map
            /// Layout" and "PageLayoutMap" give PageLayoutMap. Text matching neither makes
            /// Enum.Parse throw ArgumentException.
            /// </summary>
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                foreach (FieldInfo fi in _enumType.GetFields())
                {
                    DescriptionAttribute dna = (DescriptionAttribute)Attribute.GetCustomAttribute(
                        fi, typeof(DescriptionAttribute));

                    if ((dna != null) && ((string)value == dna.Description))
                        return Enum.Parse(_enumType, fi.Name);
                }
                return Enum.Parse(_enumType, (string)value);
           }
        }
        /// <summary>
        /// The Description texts are what the Styles grid shows. VRedit.config stores the member
        /// names, and the project file stores the short words Horizontal, Vertical, Text and Map
        /// that SaveConfig writes.
        /// </summary>
        public enum PageLayoutEnum
        {
            [Description("Horizontal Layout")]
            PageLayoutHorizontal,
            [Description("Vertical Layout")]
            PageLayoutVertical,
            [Description("Text Layout")]
            PageLayoutText,
            [Description("Map Layout")]
            PageLayoutMap
        };

        /// <summary>
        /// Editor for Styles.MapSource: the button in the grid opens a JPEG picker in the project
        /// folder and returns only the file name without its folder, so the value stays relative to
        /// clientbin. On Cancel the base editor returns the value unchanged.
        /// </summary>
        internal class FilteredFileNameEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                ofd.Multiselect = false;
                ofd.Filter = "JPEG (*.jpg)|*.jpg";
                ofd.InitialDirectory = clientbin;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    return ofd.SafeFileName;
                }
                return base.EditValue(context, provider, value);
            }
            /// <summary>
            /// One dialog per editor instance, so the last choice may be remembered between uses;
            /// the filter and start folder are set again on each edit.
            /// </summary>
            private OpenFileDialog ofd = new OpenFileDialog();
        }

        /// <summary>
        /// Nine flags for the viewer's navigation buttons. They travel as one comma-separated
        /// string in the HideButtons attribute of the Misc element, and the converter shows them in
        /// the grid as an expandable row of check boxes.
        /// </summary>
        [TypeConverter(typeof(HideButtonListConverter))]
        public class HideButtonList
        {
            [DefaultValue(false)]
            [Description("Hide navigation button 'Up'")]
            [DisplayName("Up")]
            public bool Up { get; set; }
            [DefaultValue(false)]
            [Description("Hide navigation button 'Down'")]
            [DisplayName("Down")]
            public bool Down { get; set; }
            [DefaultValue(false)]
            [Description("Hide navigation button 'Left'")]
            [DisplayName("Left")]
            public bool Left { get; set; }
            [DefaultValue(false)]
            [Description("Hide navigation button 'Right'")]
            [DisplayName("Right")]
            public bool Right { get; set; }
            [DefaultValue(false)]
            [Description("Hide navigation button 'Zoom In'")]
            [DisplayName("Zoom In")]
            public bool ZoomIn { get; set; }
            [DefaultValue(false)]
            [Description("Hide navigation button 'Zoom Out'")]
            [DisplayName("Zoom Out")]
            public bool ZoomOut { get; set; }
            [DefaultValue(false)]
            [Description("Hide navigation button 'Auto Rotate'")]
            [DisplayName("Auto Rotate")]
            public bool AutoRotate { get; set; }
            [DefaultValue(false)]
            [Description("Hide navigation button 'Audio'")]
            [DisplayName("Audio")]
            public bool Audio { get; set; }
            [DefaultValue(false)]
            [Description("Hide navigation button 'Fullscreen'")]
            [DisplayName("Fullscreen")]
            public bool Fullscreen { get; set; }

            /// <summary>
            /// Flags are written in a fixed order and the last comma is trimmed: Up and Audio set
            /// give "Up,Audio", no flag set gives "", and SaveConfig then omits the attribute.
            /// AutoRotate is written as "Autorotate".
            /// </summary>
            public static implicit operator string(HideButtonList HideButtons)
            {
                string result = "";
                if (HideButtons.Up) { result += "Up,"; }
                if (HideButtons.Down) { result += "Down,"; }
                if (HideButtons.Left) { result += "Left,"; }
                if (HideButtons.Right) { result += "Right,"; }
                if (HideButtons.ZoomIn) { result += "ZoomIn,"; }
                if (HideButtons.ZoomOut) { result += "ZoomOut,"; }
                if (HideButtons.AutoRotate) { result += "Autorotate,"; }
                if (HideButtons.Audio) { result += "Audio,"; }
                if (HideButtons.Fullscreen) { result += "Fullscreen,"; }
                return result.TrimEnd(",".ToCharArray());
            }
            /// <summary>
            /// Parsing lowercases the text and looks for each word anywhere in it, so order,
            /// separators and case do not matter and unknown words are ignored: "Audio, zoomIn"
            /// sets Audio and ZoomIn.
            /// </summary>
            public static implicit operator HideButtonList(string StrList) 
            {
                string strlist = StrList.ToLower();
                var HideButtons = new HideButtonList();
                if (strlist.Contains("left")) { HideButtons.Left = true; }
                if (strlist.Contains("right")) { HideButtons.Right = true; }
                if (strlist.Contains("up")) { HideButtons.Up = true; }
                if (strlist.Contains("down")) { HideButtons.Down = true; }
                if (strlist.Contains("zoomin")) { HideButtons.ZoomIn = true; }
                if (strlist.Contains("zoomout")) { HideButtons.ZoomOut = true; }
                if (strlist.Contains("autorotate")) { HideButtons.AutoRotate = true; }
                if (strlist.Contains("audio")) { HideButtons.Audio = true; }
                if (strlist.Contains("fullscreen")) { HideButtons.Fullscreen = true; }
                return HideButtons;
            }
        }
        /// <summary>
        /// Expands the flags as sub-properties in the grid. Only the string output is customised,
        /// which gives the collapsed row its "Up,Audio" style summary; the flags themselves are
        /// edited through the expanded check boxes.
        /// </summary>
        public class HideButtonListConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string))
                {
                    return (string)((HideButtonList)value);
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }

        /// <summary>
        /// A marker on the map picture: Source is a panorama picture file name relative to
        /// clientbin, and -1 marks an unset coordinate. valid() requires a source and both
        /// coordinates at zero or above; LoadConfig drops any point that fails it.
        /// </summary>
        private class MapPoint
        {
            public string Source;
            public int X;
            public int Y;
            public MapPoint() { Source = ""; X = Y = -1; }
            public bool valid() { return Source.Length > 0 && X >= 0 && Y >= 0; }
        }

        /// <summary>
        /// Object shown in the Styles property grid, grouped by the Category attributes, with
        /// PageLayout selected first. The public fields below are not properties, so the grid does
        /// not show them.
        /// </summary>
        [DefaultPropertyAttribute("PageLayout")]
        public class Styles
        {
            /// <summary>
            /// Field-of-view defaults exchanged only with VRedit.config: AddDefaultXmlNodes writes
            /// them, taking them from the first panorama when there is one, and the Styles
            /// conversion reads them back.
            /// </summary>
            public int hfov;
            public int Minhfov;
            public int Maxhfov;
            [Category("Title Style")]
            [DisplayName("Font Size")]
            [Description("Font Size")]
            public int TitleStyleFontSize { get; set; }
            [Category("Title Style")]
            [DisplayName("Color")]
            [Description("Color")]
            public System.Drawing.Color TitleStyleColor { get; set; }
            [Category("Title Style")]
            [DisplayName("Background")]
            [Description("Background")]
            public System.Drawing.Color TitleStyleBackground { get; set; }
            [Category("Title Style")]
            [DisplayName("Opacity")]
            [Description("Opacity")]
            public int TitleStyleOpacity { get; set; }
            [Category("Page Style")]
            [DisplayName("Background")]
            [Description("Background")]
            public System.Drawing.Color PageStyleBackground { get; set; }
            [Category("Page Style")]
            [DisplayName("Progressbar Color")]
            [Description("Progressbar Color")]
            public System.Drawing.Color PageStyleProgressbarColor { get; set; }
            [Category("Page Style")]
            [DisplayName("Progressbar Background")]
            [Description("Progressbar Background")]
            public System.Drawing.Color PageStyleProgressbarBackground { get; set; }
            [Category("Page Style")]
            [DisplayName("Hotspot Border Color")]
            [Description("Hotspot Border Color")]
            public System.Drawing.Color HotspotBorderColor { get; set; }
            [Category("Page Style")]
            [DisplayName("Hotspot Link Border Color")]
            [Description("Hotspot Link Border Color")]
            public System.Drawing.Color HotspotLinkBorderColor { get; set; }
            [Category("Page Style")]
            [DisplayName("Hotspot Background")]
            [Description("Hotspot Background")]
            public System.Drawing.Color HotspotBackground { get; set; }
            [Category("Page Style")]
            [DisplayName("Info Text Color")]
            [Description("Info Text Color")]
            public System.Drawing.Color InfoTextColor { get; set; }
            [Category("Page Style")]
            [DisplayName("Info Background")]
            [Description("Info Background")]
            public System.Drawing.Color InfoBackground { get; set; }

            [Category("Layout")]
            [TypeConverter(typeof(PageLayoutEnumConverter))]
            [DisplayName("Page Layout")]
            [Description("Page Layout")]
            public PageLayoutEnum PageLayout { get; set; }
            [Category("Layout")]
            [DisplayName("Selection Image Size")]
            [Description("Selection Image Size")]
            public int LayoutSelectionImageSize { get; set; }
            [Category("Layout")]
            [DisplayName("Navigation Size")]
            [Description("Navigation Size")]
            public int LayoutNavigationSize { get; set; }
            [Category("Layout")]
            [DisplayName("Navigation Opacity")]
            [Description("Navigation Opacity")]
            public int LayoutNavigationOpacity { get; set; }
            [Category("Map")]
            [DisplayName("Map Picture")]
            [Description("Select the picture that is used as the map.\nThis value is only necessary when the 'Map Layout' is selected as the Page Layout.")]
            [Editor(typeof(FilteredFileNameEditor), typeof(UITypeEditor))]
            public string MapSource { get; set; }
            [Category("Map")]
            [DisplayName("Map Name")]
            [Description("Map Name")]
            public string MapName { get; set; }
            [Category("Map")]
            [DisplayName("Map Size")]
            [Description("Map Size")]
            public int MapSize { get; set; }
            [Category("Map")]
            [DisplayName("Map Opacity")]
            [Description("Map Opacity")]
            public int MapOpacity { get; set; }
            [Category("Misc")]
            [DisplayName("Data Display")]
            [Description("%FPS%: Display frame per second (fps) counter\n%HFOV%: Display hfov (horizontal Field Of View)\n%LONG%,%LAT%: Display Longitude and Latitude     \n\nExample: \"%FPS%fps hfov=%HFOV%°\\nLong=%LONG%°\\tLat=%LAT%°\"")]
            public string DataDisplay { get; set; }
            /// <summary>
            /// Getter and setter pass through HideButtonListValue, so the grid's check boxes change
            /// the same object that SaveConfig converts to a string. LoadConfig replaces the whole
            /// object with one parsed from the Misc element.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Always)]
            [Category("Misc")]
            [DisplayName("Hide Buttons")]
            [Description("Select the navigation buttons to hide.")]
            [Browsable(true)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
            public HideButtonList HideButtons {
                get {return HideButtonListValue;}
                set {HideButtonListValue = value;}
            }
            [Category("Misc")]
            [DisplayName("Audio Background file")]
            [Description("Audio Background file")]
            public string AudioName { get; set; }
            [Category("Misc")]
            [DisplayName("Use Audio Volume")]
            [Description("Use Audio Volume")]
            public bool bUseAudioVolume { get; set; }
            [Category("Misc")]
            [DisplayName("Audio Volume")]
            [Description("Choose an audio volume from 1..100")]
            public int AudioVolume
            {
                get { return AudioVolumeValue; }
                set 
                { 
                    // Out-of-range values throw; the grid reports the exception, and while
                    // loading, a Volume or AudioVolume attribute of 0 or 150 makes the load throw
                    // as well.
                    if (value >= 1 && value <= 100)
                    {
                        AudioVolumeValue = value;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Audio Volume", value, "must be from 1..100");
                    }
                }
            }
            [Category("Misc")]
            [DisplayName("Use Auto Rotate")]
            [Description("Use Auto Rotate")]
            public bool bUseAutoRotate { get; set; }
            [Category("Misc")]
            [DisplayName("Use Auto Level")]
            [Description("Use Auto Level")]
            public bool bUseAutoRotateLevel { get; set; }
            [Category("Misc")]
            [DisplayName("Auto Rotate Speed")]
            [Description("Choose a auto rotate speed between 1..100\n1: slowest speed\n100: fastest speed")]
            public int AutoRotateSpeed { get; set; }

            HideButtonList HideButtonListValue = new HideButtonList();
            /// <summary>
            /// This initial 100 is overwritten by the constructor, which sets 10 through the
            /// range-checked property.
            /// </summary>
            int AudioVolumeValue = 100;

            /// <summary>
            /// Defaults for a new object. They stay in effect for every value that neither
            /// VRedit.config nor the project file supplies.
            /// </summary>
            public Styles()
            {
                TitleStyleFontSize = 20;
                TitleStyleColor = Color.Black;
                TitleStyleBackground = Color.White;
                TitleStyleOpacity = 20;
                PageStyleBackground = Color.LightGray;
                PageStyleProgressbarColor = Color.Purple;
                PageStyleProgressbarBackground = Color.White;
                HotspotBorderColor = Color.Blue;
                HotspotLinkBorderColor = Color.Purple;
                HotspotBackground = Color.White;
                InfoTextColor = Color.Black;
                InfoBackground = Color.White;

                LayoutNavigationSize = 12;
                LayoutSelectionImageSize = 100;
                LayoutNavigationOpacity = 40;
                PageLayout = PageLayoutEnum.PageLayoutHorizontal;
                MapSource = "";
                MapSize = 70;
                MapOpacity = 60;
                DataDisplay = "";
                bUseAudioVolume = false;
                // Set through the property, so the 1..100 check applies to the default too.
                AudioVolume = 10;
                bUseAutoRotate = false;
                bUseAutoRotateLevel = true;
                AutoRotateSpeed = 10;
                // 33 and 130 match the Minhfov and Maxhfov values that SaveConfig leaves out of a
                // Panorama element.
                hfov = 80; Minhfov = 33; Maxhfov = 130;
            }

            /// <summary>
            /// Builds styles from VRedit.config: start from constructor defaults, then visit every
            /// Default element under Settings and apply whichever known attributes it carries.
            /// AddDefaultXmlNodes writes one attribute per element, so this loop merges them; for a
            /// repeated attribute the last element wins. A null or empty document gives plain
            /// defaults, and int.Parse or bool.Parse failures throw to the caller.
            /// </summary>
            public static implicit operator Styles(XmlDocument document)
            {
                Styles styles = new Styles();
                if (document != null && document.DocumentElement != null)
                {
                    {
                        XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(document.NameTable);
                        xmlnsManager.AddNamespace("map", xmlns);
                        XmlElement root = document.DocumentElement;
                        XmlNodeList nl = root.SelectNodes("/*/map:Settings/map:Default", xmlnsManager);
                        foreach (XmlNode n in nl)
                        {
                            XmlAttribute a;
                            a = n.Attributes["TitleStyleFontSize"];
                            if (a != null)
                            {
                                styles.TitleStyleFontSize = int.Parse(a.Value);
                            }
                            a = n.Attributes["TitleStyleColor"];
                            if (a != null)
                            {
                                // ParseColor accepts "#rrggbb"; any other length gives
                                // Color.Transparent.
                                styles.TitleStyleColor = ParseColor(a.Value);
                            }
                            a = n.Attributes["TitleStyleBackground"];
                            if (a != null)
                            {
                                styles.TitleStyleBackground = ParseColor(a.Value);
                            }
                            a = n.Attributes["TitleStyleOpacity"];
                            if (a != null)
                            {
                                styles.TitleStyleOpacity = int.Parse(a.Value);
                            }
                            a = n.Attributes["PageStyleBackground"];
                            if (a != null)
                            {
                                styles.PageStyleBackground = ParseColor(a.Value);
                            }
                            a = n.Attributes["PageStyleProgressbarColor"];
                            if (a != null)
                            {
                                styles.PageStyleProgressbarColor = ParseColor(a.Value);
                            }
                            a = n.Attributes["PageStyleProgressbarBackground"];
                            if (a != null)
                            {
                                styles.PageStyleProgressbarBackground = ParseColor(a.Value);
                            }
                            a = n.Attributes["HotspotBorderColor"];
                            if (a != null)
                            {
                                styles.HotspotBorderColor = ParseColor(a.Value);
                            }
                            a = n.Attributes["HotspotLinkBorderColor"];
                            if (a != null)
                            {
                                styles.HotspotLinkBorderColor = ParseColor(a.Value);
                            }
                            a = n.Attributes["HotspotBackground"];
                            if (a != null)
                            {
                                styles.HotspotBackground = ParseColor(a.Value);
                            }
                            a = n.Attributes["InfoTextColor"];
                            if (a != null)
                            {
                                styles.InfoTextColor = ParseColor(a.Value);
                            }
                            a = n.Attributes["InfoBackground"];
                            if (a != null)
                            {
                                styles.InfoBackground = ParseColor(a.Value);
                            }
                            // Member names are compared ignoring case, matching what
                            // AddDefaultXmlNodes writes with PageLayout.ToString(); any other text
                            // selects the horizontal layout.
                            a = n.Attributes["PageLayout"];
                            if (a != null)
                            {
                                if (String.Compare(a.Value, "PageLayoutVertical", true) == 0)
                                {
                                    styles.PageLayout = PageLayoutEnum.PageLayoutVertical;
                                }
                                else if (String.Compare(a.Value, "PageLayoutText", true) == 0)
                                {
                                    styles.PageLayout = PageLayoutEnum.PageLayoutText;
                                }
                                else if (String.Compare(a.Value, "PageLayoutMap", true) == 0)
                                {
                                    styles.PageLayout = PageLayoutEnum.PageLayoutMap;
                                }
                                else
                                {
                                    styles.PageLayout = PageLayoutEnum.PageLayoutHorizontal;
                                }
                            }
                            a = n.Attributes["LayoutNavigationSize"];
                            if (a != null)
                            {
                                styles.LayoutNavigationSize = int.Parse(a.Value);
                            }
                            a = n.Attributes["LayoutSelectionImageSize"];
                            if (a != null)
                            {
                                styles.LayoutSelectionImageSize = int.Parse(a.Value);
                            }
                            a = n.Attributes["LayoutNavigationOpacity"];
                            if (a != null)
                            {
                                styles.LayoutNavigationOpacity = int.Parse(a.Value);
                            }
                            a = n.Attributes["MapSize"];
                            if (a != null)
                            {
                                styles.MapSize = int.Parse(a.Value);
                            }
                            a = n.Attributes["MapOpacity"];
                            if (a != null)
                            {
                                styles.MapOpacity = int.Parse(a.Value);
                            }
                            a = n.Attributes["DataDisplay"];
                            if (a != null)
                            {
                                styles.DataDisplay = a.Value;
                            }
                            // audio
                            a = n.Attributes["UseAudioVolume"];
                            if (a != null)
                            {
                                // bool.Parse accepts "True" or "False" in any letter case, which
                                // is what bool.ToString() writes.
                                styles.bUseAudioVolume = bool.Parse(a.Value);
                            }
                            a = n.Attributes["AudioVolume"];
                            if (a != null)
                            {
                                // Goes through the range-checked setter, so a stored value outside
                                // 1..100 throws here.
                                styles.AudioVolume = int.Parse(a.Value);
                            }
                            // auto rotate
                            a = n.Attributes["UseAutoRotate"];
                            if (a != null)
                            {
                                styles.bUseAutoRotate = bool.Parse(a.Value);
                            }
                            a = n.Attributes["UseAutoRotateLevel"];
                            if (a != null)
                            {
                                styles.bUseAutoRotateLevel = bool.Parse(a.Value);
                            }
                            a = n.Attributes["AutoRotateSpeed"];
                            if (a != null)
                            {
                                styles.AutoRotateSpeed = int.Parse(a.Value);
                            }
                            // hfov
                            a = n.Attributes["hfov"];
                            // No limit is applied here, unlike the check against 180 in
                            // LoadConfig.
                            if (a != null) { styles.hfov = int.Parse(a.Value); }
                            a = n.Attributes["Minhfov"];
                            if (a != null) { styles.Minhfov = int.Parse(a.Value); }
                            a = n.Attributes["Maxhfov"];
                            if (a != null) { styles.Maxhfov = int.Parse(a.Value); }
                        }
                    }
                }
                return styles;
            }
            /// <summary>
            /// Each call appends a separate Default element with one attribute named Name holding
            /// Value and a Type attribute. The Styles conversion does not read Type.
            /// </summary>
            public void AddXmlNode(XmlDocument document, XmlNode rootnode, string Name, string Value, string Type)
            {
                XmlNode x = document.CreateNode(XmlNodeType.Element, "Default", xmlns);
                XmlAttribute a;
                a = document.CreateAttribute(Name);
                a.Value = Value;
                x.Attributes.Append(a);
                a = document.CreateAttribute("Type");
                a.Value = Type;
                x.Attributes.Append(a);
                rootnode.AppendChild(x);
            }
            /// <summary>
            /// Writes every style value in a fixed order, each as its own Default element under
            /// rootnode.
            /// </summary>
            public void AddDefaultXmlNodes(XmlDocument document, XmlNode rootnode)
            {
                AddXmlNode(document, rootnode, "TitleStyleFontSize", TitleStyleFontSize.ToString(), "int");
                AddXmlNode(document, rootnode, "TitleStyleColor", ColorToString(TitleStyleColor), "color");
                AddXmlNode(document, rootnode, "TitleStyleBackground", ColorToString(TitleStyleBackground), "color");
                AddXmlNode(document, rootnode, "TitleStyleOpacity", TitleStyleOpacity.ToString(), "int");
                AddXmlNode(document, rootnode, "PageStyleBackground", ColorToString(PageStyleBackground), "color");
                AddXmlNode(document, rootnode, "PageStyleProgressbarColor", ColorToString(PageStyleProgressbarColor), "color");
                AddXmlNode(document, rootnode, "PageStyleProgressbarBackground", ColorToString(PageStyleProgressbarBackground), "color");
                AddXmlNode(document, rootnode, "HotspotBorderColor", ColorToString(HotspotBorderColor), "color");
                AddXmlNode(document, rootnode, "HotspotLinkBorderColor", ColorToString(HotspotLinkBorderColor), "color");
                AddXmlNode(document, rootnode, "HotspotBackground", ColorToString(HotspotBackground), "color");
                AddXmlNode(document, rootnode, "InfoTextColor", ColorToString(InfoTextColor), "color");
                AddXmlNode(document, rootnode, "InfoBackground", ColorToString(InfoBackground), "color");
                // Stores the member name, such as "PageLayoutMap", which the reader matches
                // ignoring case.
                AddXmlNode(document, rootnode, "PageLayout", PageLayout.ToString(), "int");
                AddXmlNode(document, rootnode, "LayoutNavigationSize", LayoutNavigationSize.ToString(), "int");
                AddXmlNode(document, rootnode, "LayoutSelectionImageSize", LayoutSelectionImageSize.ToString(), "int");
                AddXmlNode(document, rootnode, "LayoutNavigationOpacity", LayoutNavigationOpacity.ToString(), "int");
                AddXmlNode(document, rootnode, "MapSize", MapSize.ToString(), "int");
                AddXmlNode(document, rootnode, "MapOpacity", MapOpacity.ToString(), "int");
                AddXmlNode(document, rootnode, "DataDisplay", DataDisplay, "string");
                AddXmlNode(document, rootnode, "UseAudioVolume", bUseAudioVolume.ToString(), "bool");
                AddXmlNode(document, rootnode, "AudioVolume", AudioVolume.ToString(), "int");
                AddXmlNode(document, rootnode, "UseAutoRotate", bUseAutoRotate.ToString(), "bool");
                AddXmlNode(document, rootnode, "UseAutoRotateLevel", bUseAutoRotateLevel.ToString(), "bool");
                AddXmlNode(document, rootnode, "AutoRotateSpeed", AutoRotateSpeed.ToString(), "int");
                //hfov
                if (Panoramas.Count > 0)
                {
                    // The first panorama's values become the defaults and are also kept in this
                    // object; with no panoramas the current values (80, 33 and 130 unless loaded)
                    // are written.
                    hfov = Panoramas[0].hfov;
                    Minhfov = Panoramas[0].Minhfov;
                    Maxhfov = Panoramas[0].Maxhfov;
                }
                AddXmlNode(document, rootnode, "hfov", hfov.ToString(), "int");
                AddXmlNode(document, rootnode, "Minhfov", Minhfov.ToString(), "int");
                AddXmlNode(document, rootnode, "Maxhfov", Maxhfov.ToString(), "int");
            }
        }

        /// <summary>
        /// Shared style object shown by the property grid. Reset replaces it and re-binds the grid;
        /// LoadConfig then overwrites its properties in place.
        /// </summary>
        public static Styles styles = new Styles();

        /// <summary>
        /// Any leading '#' characters are removed; six hex digits give an opaque colour, for
        /// example "#1a2b3c" gives alpha 255, red 26, green 43, blue 60. Non-hex digits make
        /// Byte.Parse throw FormatException.
        /// </summary>
        private static System.Drawing.Color ParseColor(string color)
        {
            System.Drawing.Color result = System.Drawing.Color.Transparent;
            color = color.TrimStart(new Char[] { '#' });
            if (color.Length == 6)
            {
                result = System.Drawing.Color.FromArgb(255,
                    Byte.Parse(color.Substring(0, 2), System.Globalization.NumberStyles.HexNumber),
                    Byte.Parse(color.Substring(2, 2), System.Globalization.NumberStyles.HexNumber),
                    Byte.Parse(color.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));
            }

            return result;
        }

        /// <summary>
        /// Alpha is not written, so every colour comes back opaque when read; Color.Transparent,
        /// whose RGB is 255,255,255, is written as "#ffffff".
        /// </summary>
        private static string ColorToString(System.Drawing.Color color)
        {
            return String.Format("#{0:x2}{1:x2}{2:x2}", color.R, color.G, color.B);
        }

        /// <summary>
        /// Used for the Longitude and Latitude of panoramas and hotspots. SaveConfig writes plain
        /// integers, so once a project is saved it holds degrees; text that is not a number throws.
        /// </summary>
        private int GetAngleValue(string v)
        {
            // Values written with a decimal point or comma are read as radians and turned into
            // whole degrees, truncated toward zero: 2.59212 / (2π) * 360 ≈ 148.5, which gives 148.
            // Values without a separator are taken as degrees as they stand. Either separator is
            // read as the decimal point, whatever the current culture.
            if (v.Contains('.') || v.Contains(','))
            {
                // old value 2.59212
                return (int)(float.Parse(v.Replace(',', '.'), CultureInfo.InvariantCulture) / (float)(2 * Math.PI) * 360);
            }
            else
            {
                // new value 124
                return int.Parse(v);
            }
        }

        /// <summary>
        /// Returns the form to an empty project: map, points, panoramas, list rows and thumbnails
        /// are cleared, and styles are rebuilt from the VRedit.config defaults. The project folder,
        /// path and loaded document are left as they are.
        /// </summary>
        private void Reset()
        {
            pictureBoxMap.Image = null;
            // A zero-size picture box shows nothing until a map is loaded and the box is resized
            // to it.
            pictureBoxMap.Width = pictureBoxMap.Height = 0;
            MapPoints.Clear();

            Panoramas.Clear();
            PictureListCtrl.Items.Clear();
            // A new image list replaces the old one together with the cleared rows, so the
            // thumbnail index of each new row starts at 0 again. Thumbnails are 128 x 64 at 24-bit
            // colour.
            ImageList il = new ImageList();
            il.ColorDepth = ColorDepth.Depth24Bit;
            il.ImageSize = new System.Drawing.Size(128, 64);
            PictureListCtrl.SmallImageList = il;
            styles = new Styles();
            // Works even when VRedit.config was never loaded: an empty document yields constructor
            // defaults.
            styles = (Styles)VReditConfigDoc;
            // The grid must be pointed at the new object; it would otherwise keep editing the one
            // just replaced.
            propertyGridStyles.SelectedObject = styles;
            UpdateNotAssignedList();
        }

        /// <summary>
        /// Accepts a folder or a file. A folder gives the path folder\VRlight.ClientConfig; a file
        /// is split into folder and file name. A path that is neither leaves folder and path
        /// unchanged, so LoadConfig reloads the previous project file.
        /// </summary>
        private void LoadProject(string project)
        {
            if (Directory.Exists(project))
            {
                textBoxLoadedProject.Text = configfile = System.IO.Path.Combine(clientbin = project, VRlightClientConfig = "VRlight.ClientConfig");
            }
            else if (File.Exists(project))
            {
                textBoxLoadedProject.Text = configfile = project;
                clientbin = Path.GetDirectoryName(configfile);
                VRlightClientConfig = Path.GetFileName(configfile);
            }
            LoadConfig();
            this.Text = AppTitle + " - " + VRlightClientConfig;
            // LoadConfig changes the styles after Reset has bound them to the grid; refreshing
            // makes the visible grid re-read the loaded values.
            if (tabControl1.SelectedTab.Text == "Styles")
            {
                propertyGridStyles.Refresh();
            }
        }

        /// <summary>
        /// Loads the project file: Reset first, so styles start from the VRedit.config defaults and
        /// each element found in the file overrides them. A missing file returns at once, before
        /// configDoc is touched, leaving an empty project that a save will create.
        /// </summary>
        private void LoadConfig()
        {
            Reset();
            if (!File.Exists(configfile))
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // When the file cannot be parsed a message appears and the form stays in its reset
                // state.
                configDoc.XmlResolver = null;
                configDoc.Load(configfile);
            }
            catch (System.Exception)
            {
                MessageBox.Show("The configuration could not be loaded.\nA new configuration will be created.", AppTitle);
                this.Cursor = null;
                return;
            }
            xmlnsManager = new XmlNamespaceManager(configDoc.NameTable);
            xmlnsManager.AddNamespace("map", xmlns);
            XmlElement root = configDoc.DocumentElement;
            XmlNodeList nl;
            // title style
            nl = root.SelectNodes("/*/map:Settings/map:TitleStyle", xmlnsManager);
            if (nl.Count == 1)
            {
                XmlNode xn = nl[0];
                XmlAttribute a;
                a = xn.Attributes["FontSize"];
                if (a != null)
                {
                    styles.TitleStyleFontSize = int.Parse(a.Value);
                }
                a = xn.Attributes["Color"];
                if (a != null)
                {
                    styles.TitleStyleColor = ParseColor(a.Value);
                }
                a = xn.Attributes["Background"];
                if (a != null)
                {
                    styles.TitleStyleBackground = ParseColor(a.Value);
                }
                a = xn.Attributes["Opacity"];
                if (a != null)
                {
                    styles.TitleStyleOpacity = int.Parse(a.Value);
                }
            }
            // page style
            nl = root.SelectNodes("/*/map:Settings/map:PageStyle", xmlnsManager);
            if (nl.Count == 1)
            {
                XmlNode xn = nl[0];
                XmlAttribute a;
                a = xn.Attributes["Background"];
                if (a != null)
                {
                    styles.PageStyleBackground = ParseColor(a.Value);
                }
                a = xn.Attributes["ProgressbarColor"];
                if (a != null)
                {
                    styles.PageStyleProgressbarColor = ParseColor(a.Value);
                }
                a = xn.Attributes["ProgressbarBackground"];
                if (a != null)
                {
                    styles.PageStyleProgressbarBackground = ParseColor(a.Value);
                }
                a = xn.Attributes["HotspotColor"];
                if (a != null)
                {
                    styles.HotspotBorderColor = ParseColor(a.Value);
                }
                a = xn.Attributes["HotspotLinkColor"];
                if (a != null)
                {
                    styles.HotspotLinkBorderColor = ParseColor(a.Value);
                }
                a = xn.Attributes["HotspotBackground"];
                if (a != null)
                {
                    styles.HotspotBackground = ParseColor(a.Value);
                }
                a = xn.Attributes["InfoColor"];
                if (a != null)
                {
                    styles.InfoTextColor = ParseColor(a.Value);
                }
                a = xn.Attributes["InfoBackground"];
                if (a != null)
                {
                    styles.InfoBackground = ParseColor(a.Value);
                }
            }
            // layout info
            nl = root.SelectNodes("/*/map:Settings/map:Layout", xmlnsManager);
            // The first Layout element is used. Its Type is compared with case, unlike the
            // defaults reader; "Map" selects the map layout, any other unknown word the horizontal
            // one, and no Type attribute keeps the default.
            if (nl.Count >= 1)
            {
                XmlNode xn = nl[0];
                XmlAttribute a;
                a = xn.Attributes["Type"];
                if (a != null)
                {
                    if (a.Value == "Vertical")
                    {
                        styles.PageLayout = PageLayoutEnum.PageLayoutVertical;
                    }
                    else if (a.Value == "Text")
                    {
                        styles.PageLayout = PageLayoutEnum.PageLayoutText;
                    }
                    else if (a.Value == "Map")
                    {
                        styles.PageLayout = PageLayoutEnum.PageLayoutMap;
                    }
                    else
                    {
                        styles.PageLayout = PageLayoutEnum.PageLayoutHorizontal;
                    }
                }
            }
            // Navigation size is read only under a Horizontal or Vertical layout; other layouts
            // keep the default.
            nl = root.SelectNodes("/*/map:Settings/map:Layout[@Type='Horizontal' or @Type='Vertical']/map:Navigation", xmlnsManager);
            if (nl.Count >= 1)
            {
                XmlNode xn = nl[0];
                XmlAttribute a;
                a = xn.Attributes["Size"];
                if (a != null)
                {
                    styles.LayoutNavigationSize = int.Parse(a.Value);
                }
            }
            nl = root.SelectNodes("/*/map:Settings/map:Layout[@Type='Horizontal' or @Type='Vertical']/map:Selection", xmlnsManager);
            if (nl.Count >= 1)
            {
                XmlNode xn = nl[0];
                XmlAttribute a;
                a = xn.Attributes["Size"];
                if (a != null)
                {
                    styles.LayoutSelectionImageSize = int.Parse(a.Value);
                }
                // The Selection element's Opacity feeds LayoutNavigationOpacity, which is where
                // SaveConfig writes it.
                a = xn.Attributes["Opacity"];
                if (a != null)
                {
                    styles.LayoutNavigationOpacity = int.Parse(a.Value);
                }
            }
            // Map settings are read only when exactly one Map element sits under a Map layout.
            nl = root.SelectNodes("/*/map:Settings/map:Layout[@Type='Map']/map:Map", xmlnsManager);
            if (nl.Count == 1)
            {
                XmlNode xn = nl[0];
                XmlAttribute a;
                a = xn.Attributes["Source"];
                if (a != null)
                {
                    styles.MapSource = a.Value;
                    // The picture box shows a 32-bit copy of the map, which Mono draws where it
                    // does not draw the 24-bit JPEG itself. The picture box is sized to the image
                    // so the map can scroll inside its panel. A missing map file leaves the map
                    // empty, as the Map tab does.
                    var mapfile = System.IO.Path.Combine(clientbin, styles.MapSource);
                    if (File.Exists(mapfile))
                    {
                        using (Image im = Image.FromFile(mapfile))
                        {
                            pictureBoxMap.Image = new Bitmap(im);
                        }
                        pictureBoxMap.Width = pictureBoxMap.Image.Width;
                        pictureBoxMap.Height = pictureBoxMap.Image.Height;
                    }
                }
                a = xn.Attributes["Name"];
                if (a != null)
                {
                    styles.MapName = a.Value;
                }
                a = xn.Attributes["Size"];
                if (a != null)
                {
                    styles.MapSize = int.Parse(a.Value);
                }
                a = xn.Attributes["Opacity"];
                if (a != null)
                {
                    styles.MapOpacity = int.Parse(a.Value);
                }
            }
            // Every Point under a Map layout is read; a point without a Source or without both
            // coordinates is dropped, and a coordinate that is not an integer throws.
            nl = root.SelectNodes("/*/map:Settings/map:Layout[@Type='Map']/map:Point", xmlnsManager);
            foreach (XmlNode xn in nl)
            {
                MapPoint p = new MapPoint();
                XmlAttribute a;
                a = xn.Attributes["Source"];
                if (a != null)
                {
                    p.Source = a.Value;
                }
                a = xn.Attributes["X"];
                if (a != null)
                {
                    p.X = int.Parse(a.Value);
                }
                a = xn.Attributes["Y"];
                if (a != null)
                {
                    p.Y = int.Parse(a.Value);
                }
                if (p.valid())
                {
                    MapPoints.Add(p);
                }
            }
            //  a list of panoramas
            nl = root.SelectNodes("/*/map:Settings/map:Panorama", xmlnsManager);
            // Panorama elements without a Name attribute are skipped with all their hotspots.
            foreach (XmlNode xn in nl)
            {
                XmlAttribute a;
                a = xn.Attributes["Name"];
                if (a != null)
                {
                    Panorama panorama = new Panorama(a.Value);
                    a = xn.Attributes["Source"];
                    if (a != null)
                    {
                        panorama.Source = a.Value;
                    }
                    a = xn.Attributes["Preview"];
                    if (a != null)
                    {
                        panorama.Preview = a.Value;
                    }
                    a = xn.Attributes["ButtonSource"];
                    if (a != null)
                    {
                        panorama.ButtonSource = a.Value;
                    }
                    a = xn.Attributes["Audio"];
                    if (a != null)
                    {
                        panorama.Audio = a.Value;
                    }
                    a = xn.Attributes["hfov"];
                    if (a != null)
                    {
                        // A value of 180 or more is ignored, keeping the value Panorama set when
                        // it was created; the same rule applies to Minhfov and Maxhfov below.
                        int value = int.Parse(a.Value);
                        if (value < 180) { panorama.hfov = value; }
                    }
                    a = xn.Attributes["Minhfov"];
                    if (a != null)
                    {
                        int value = int.Parse(a.Value);
                        if (value < 180) { panorama.Minhfov = value; }
                    }
                    a = xn.Attributes["Maxhfov"];
                    if (a != null)
                    {
                        int value = int.Parse(a.Value);
                        if (value < 180) { panorama.Maxhfov = value; }
                    }
                    a = xn.Attributes["Longitude"];
                    if (a != null)
                    {
                        // Whole degrees; older radian values with a decimal separator are
                        // converted by GetAngleValue.
                        panorama.Longitude = GetAngleValue(a.Value);
                    }
                    a = xn.Attributes["Latitude"];
                    if (a != null)
                    {
                        panorama.Latitude = GetAngleValue(a.Value);
                    }
                    // hotspots
                    foreach (XmlNode hotspotnode in xn)
                    {
                        // Only children whose name is exactly Hotspot count; SaveConfig writes
                        // them in the default namespace without a prefix.
                        if (hotspotnode.Name == "Hotspot")
                        {
                            Hotspot hotspot = new Hotspot();
                            a = hotspotnode.Attributes["Title"];
                            if (a != null)
                            {
                                hotspot.Title = a.Value;
                            }
                            a = hotspotnode.Attributes["Link"];
                            if (a != null)
                            {
                                hotspot.Link = a.Value;
                            }
                            a = hotspotnode.Attributes["LinkAttr"];
                            if (a != null)
                            {
                                hotspot.LinkAttr = a.Value;
                            }
                            a = hotspotnode.Attributes["Text"];
                            if (a != null)
                            {
                                hotspot.InfoText = a.Value;
                            }
                            a = hotspotnode.Attributes["Longitude"];
                            if (a != null)
                            {
                                hotspot.Longitude = GetAngleValue(a.Value);
                            }
                            a = hotspotnode.Attributes["Latitude"];
                            if (a != null)
                            {
                                hotspot.Latitude = GetAngleValue(a.Value);
                            }
                            // Hotspots that Hotspot.valid rejects are not added.
                            if (hotspot.valid())
                            {
                                panorama.Hotspots.Add(hotspot);
                            }
                        }
                    }
                    // Panoramas keep the order of the file, which is also the order SaveConfig
                    // writes back.
                    Panoramas.Add(panorama);
                }
            }
            // schow list of panoramas
            foreach (Panorama pan in Panoramas)
            {
                // Rows and thumbnails are added in the same order as Panoramas, so the shared
                // index holds.
                AddItem( pan );
            }
            // Selects the first panorama and focuses the list so Enter or double-click edits it at
            // once.
            if (PictureListCtrl.Items.Count > 0)
            {
                PictureListCtrl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                PictureListCtrl.Items[0].Selected = true;
                PictureListCtrl.Select();
            }

            // show misc settings
            nl = root.SelectNodes("/*/map:Settings/map:Misc", xmlnsManager);
            // Misc settings are read only when exactly one Misc element exists.
            if (nl.Count == 1)
            {
                XmlNode xn = nl[0];
                XmlAttribute a;
                a = xn.Attributes["DataDisplay"];
                if (a != null)
                {
                    styles.DataDisplay = a.Value;
                }
                a = xn.Attributes["HideButtons"];
                if (a != null)
                {
                    // The cast uses HideButtonList's implicit string operator to parse the flags.
                    styles.HideButtons = (HideButtonList)a.Value;
                }
            }
            // show audio settings
            nl = root.SelectNodes("/*/map:Settings/map:Audio", xmlnsManager);
            if (nl.Count == 1)
            {
                XmlNode xn = nl[0];
                XmlAttribute a;
                a = xn.Attributes["Name"];
                if (a != null)
                {
                    styles.AudioName = a.Value;
                }
                a = xn.Attributes["Start"];
                if (a != null)
                {
                    // "On" in any letter case turns the setting on; any other value turns it off.
                    // The same rule applies to the auto-rotate Start and Level attributes.
                    styles.bUseAudioVolume = String.Compare(a.Value, "On", true) == 0 ? true : false;
                }
                a = xn.Attributes["Volume"];
                if (a != null)
                {
                    // Range-checked setter: a volume outside 1..100 throws here.
                    styles.AudioVolume = int.Parse(a.Value);
                }
            }
            // show auto rotate settings
            nl = root.SelectNodes("/*/map:Settings/map:AutoRotate", xmlnsManager);
            if (nl.Count == 1)
            {
                XmlNode xn = nl[0];
                XmlAttribute a;
                a = xn.Attributes["Start"];
                if (a != null)
                {
                    styles.bUseAutoRotate = String.Compare(a.Value, "On", true) == 0 ? true : false;
                }
                a = xn.Attributes["Level"];
                if (a != null)
                {
                    styles.bUseAutoRotateLevel = String.Compare(a.Value, "On", true) == 0 ? true : false;
                }
                a = xn.Attributes["Speed"];
                if (a != null)
                {
                    styles.AutoRotateSpeed = int.Parse(a.Value);
                }
            }
            this.Cursor = null;
        }

        /// <summary>
        /// The XPath is absolute and evaluated from the document root, and each match is removed as
        /// a child of parentnode, so every match must be a direct child of parentnode; callers pass
        /// the Settings element with a path below Settings.
        /// </summary>
        private void RemoveNodes(XmlNode parentnode, string xpath)
        {
            XmlNodeList nl = parentnode.SelectNodes(xpath, xmlnsManager);
            if (nl.Count > 0)
            {
                foreach (XmlNode n in nl)
                {
                    parentnode.RemoveChild(n);
                }
            }
        }

        /// <summary>
        /// Rewrites the managed children of the first Settings element from styles, MapPoints and
        /// Panoramas; other children and attributes stay. TitleStyle goes first and PageStyle after
        /// it; a horizontal or vertical Layout follows PageStyle, while all other parts are
        /// appended in turn at the end. bSave is cleared only after a successful write.
        /// </summary>
        private void SaveConfig()
        {
            // No project document yet, so a Config root with SchemaVersion, Name and Desc is built
            // and a new namespace manager is bound to it.
            if (configDoc.DocumentElement == null)
            {
                configDoc = new XmlDocument();

                XmlElement xmlRootElement = configDoc.CreateElement("Config", xmlns);
                XmlAttribute xmlRootAttribute = configDoc.CreateAttribute("SchemaVersion");
                xmlRootAttribute.Value = "1.0";
                xmlRootElement.Attributes.Append(xmlRootAttribute);

                xmlRootAttribute = configDoc.CreateAttribute("Name");
                xmlRootAttribute.Value = VRlightClientConfig;
                xmlRootElement.Attributes.Append(xmlRootAttribute);

                xmlRootAttribute = configDoc.CreateAttribute("Desc");
                xmlRootAttribute.Value = "The configuration file for VRlight.";
                xmlRootElement.Attributes.Append(xmlRootAttribute);

                configDoc.AppendChild(xmlRootElement);

                xmlnsManager = new XmlNamespaceManager(configDoc.NameTable);
                xmlnsManager.AddNamespace("map", xmlns);
            }

            // InsertAfter with a null reference node puts the declaration first in the document.
            if (configDoc.FirstChild.NodeType != XmlNodeType.XmlDeclaration)
            {
                XmlDeclaration xmldecl = configDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                configDoc.InsertAfter(xmldecl, null);
            }

            XmlElement root = configDoc.DocumentElement;
            
            XmlNodeList ln = root.SelectNodes("/*/map:Settings", xmlnsManager);
            XmlNode xSettings = null;
            if (ln.Count == 0)
            {
                xSettings = configDoc.CreateNode(XmlNodeType.Element, "Settings", xmlns);
                root.AppendChild(xSettings);
            }
            else 
            {
                xSettings = ln[0];
            }
            // title style
            RemoveNodes(xSettings, "/*/map:Settings/map:TitleStyle");
            // The attribute names here (FontSize, Color, Background, Opacity) differ from the
            // Styles property names and are the ones LoadConfig reads back.
            XmlNode xTitleStyle = configDoc.CreateNode(XmlNodeType.Element, "TitleStyle", xmlns);
            XmlAttribute xmlStyleAttribute = configDoc.CreateAttribute("FontSize");
            xmlStyleAttribute.Value = styles.TitleStyleFontSize.ToString();
            xTitleStyle.Attributes.Append(xmlStyleAttribute);
            xmlStyleAttribute = configDoc.CreateAttribute("Color");
            xmlStyleAttribute.Value = ColorToString(styles.TitleStyleColor);
            xTitleStyle.Attributes.Append(xmlStyleAttribute);
            xmlStyleAttribute = configDoc.CreateAttribute("Background");
            xmlStyleAttribute.Value = ColorToString(styles.TitleStyleBackground);
            xTitleStyle.Attributes.Append(xmlStyleAttribute);
            xmlStyleAttribute = configDoc.CreateAttribute("Opacity");
            xmlStyleAttribute.Value = styles.TitleStyleOpacity.ToString();
            xTitleStyle.Attributes.Append(xmlStyleAttribute);

            // Inserted as the first child, so the title style always opens the Settings element.
            xSettings.InsertBefore(xTitleStyle, xSettings.FirstChild);

            RemoveNodes(xSettings, "/*/map:Settings/map:PageStyle");
            // HotspotColor carries HotspotBorderColor and InfoColor carries InfoTextColor,
            // mirroring LoadConfig.
            XmlNode xPageStyle = configDoc.CreateNode(XmlNodeType.Element, "PageStyle", xmlns);
            xmlStyleAttribute = configDoc.CreateAttribute("Background");
            xmlStyleAttribute.Value = ColorToString(styles.PageStyleBackground);
            xPageStyle.Attributes.Append(xmlStyleAttribute);
            xmlStyleAttribute = configDoc.CreateAttribute("ProgressbarColor");
            xmlStyleAttribute.Value = ColorToString(styles.PageStyleProgressbarColor);
            xPageStyle.Attributes.Append(xmlStyleAttribute);
            xmlStyleAttribute = configDoc.CreateAttribute("ProgressbarBackground");
            xmlStyleAttribute.Value = ColorToString(styles.PageStyleProgressbarBackground);
            xPageStyle.Attributes.Append(xmlStyleAttribute);
            xmlStyleAttribute = configDoc.CreateAttribute("HotspotColor");
            xmlStyleAttribute.Value = ColorToString(styles.HotspotBorderColor);
            xPageStyle.Attributes.Append(xmlStyleAttribute);
            xmlStyleAttribute = configDoc.CreateAttribute("HotspotLinkColor");
            xmlStyleAttribute.Value = ColorToString(styles.HotspotLinkBorderColor);
            xPageStyle.Attributes.Append(xmlStyleAttribute);
            xmlStyleAttribute = configDoc.CreateAttribute("HotspotBackground");
            xmlStyleAttribute.Value = ColorToString(styles.HotspotBackground);
            xPageStyle.Attributes.Append(xmlStyleAttribute);
            xmlStyleAttribute = configDoc.CreateAttribute("InfoColor");
            xmlStyleAttribute.Value = ColorToString(styles.InfoTextColor);
            xPageStyle.Attributes.Append(xmlStyleAttribute);
            xmlStyleAttribute = configDoc.CreateAttribute("InfoBackground");
            xmlStyleAttribute.Value = ColorToString(styles.InfoBackground);
            xPageStyle.Attributes.Append(xmlStyleAttribute);

            xSettings.InsertAfter(xPageStyle, xTitleStyle);

            // delete comment lines
            XmlNodeList nlcomment = root.SelectNodes("//comment()", xmlnsManager);
            // Comments whose text matches one of these two strings exactly, spaces included, are
            // removed wherever they are and added again at fixed places below, so repeated saves
            // do not pile them up; other comments stay.
            string VRLightPictures = " List of panoramic equirectangular images to display ";
            string VRLightSettings = " Misc settings ";
            foreach (XmlNode xcomment in nlcomment)
            {
                if (xcomment.InnerText == VRLightPictures || xcomment.InnerText == VRLightSettings)
                {
                    xcomment.ParentNode.RemoveChild(xcomment);
                }
            }
            // layout
            RemoveNodes(xSettings, "/*/map:Settings/map:Layout");
            // Horizontal and vertical layouts get Navigation and Selection children and are placed
            // right after PageStyle. The Opacity attribute written under Selection is where
            // LoadConfig reads LayoutNavigationOpacity from.
            if (styles.PageLayout == PageLayoutEnum.PageLayoutHorizontal || styles.PageLayout == PageLayoutEnum.PageLayoutVertical)
            {
                XmlNode xl = configDoc.CreateNode(XmlNodeType.Element, "Layout", xmlns);
                XmlAttribute a = configDoc.CreateAttribute("Type");
                if (styles.PageLayout == PageLayoutEnum.PageLayoutHorizontal)
                {
                    a.Value = "Horizontal";
                }
                else if (styles.PageLayout == PageLayoutEnum.PageLayoutVertical)
                {
                    a.Value = "Vertical";
                }
                xl.Attributes.Append(a);
                XmlNode xn = configDoc.CreateNode(XmlNodeType.Element, "Navigation", xmlns);
                a = configDoc.CreateAttribute("Size");
                a.Value = styles.LayoutNavigationSize.ToString();
                xn.Attributes.Append(a);
                xl.AppendChild(xn);
                XmlNode xs = configDoc.CreateNode(XmlNodeType.Element, "Selection", xmlns);
                a = configDoc.CreateAttribute("Size");
                a.Value = styles.LayoutSelectionImageSize.ToString();
                xs.Attributes.Append(a);
                xl.AppendChild(xs);
                a = configDoc.CreateAttribute("Opacity");
                a.Value = styles.LayoutNavigationOpacity.ToString();
                xs.Attributes.Append(a);
                xl.AppendChild(xs);

                xSettings.InsertAfter(xl, xPageStyle);
            }
            else if (styles.PageLayout == PageLayoutEnum.PageLayoutText)
            {
                XmlNode xl = configDoc.CreateNode(XmlNodeType.Element, "Layout", xmlns);
                // Whitespace content makes the element serialise with separate start and end tags
                // instead of a self-closing tag.
                xl.InnerText = "\r\n    ";
                XmlAttribute a = configDoc.CreateAttribute("Type");
                a.Value = "Text";
                xl.Attributes.Append(a);
                xSettings.AppendChild(xl);
            }
            else if (styles.PageLayout == PageLayoutEnum.PageLayoutMap)
            {
                // The map layout holds a Map element followed by one Point element per map point,
                // all inside the Layout element appended at the end of Settings.
                XmlNode xl = configDoc.CreateNode(XmlNodeType.Element, "Layout", xmlns);
                XmlAttribute a = configDoc.CreateAttribute("Type");
                a.Value = "Map";
                xl.Attributes.Append(a);
                xSettings.AppendChild(xl);

                XmlNode xm = configDoc.CreateNode(XmlNodeType.Element, "Map", xmlns);
                a = configDoc.CreateAttribute("Name");
                a.Value = styles.MapName;
                xm.Attributes.Append(a);
                a = configDoc.CreateAttribute("Source");
                a.Value = styles.MapSource;
                xm.Attributes.Append(a);
                a = configDoc.CreateAttribute("Size");
                a.Value = styles.MapSize.ToString();
                xm.Attributes.Append(a);
                a = configDoc.CreateAttribute("Opacity");
                a.Value = styles.MapOpacity.ToString();
                xm.Attributes.Append(a);
                xl.AppendChild(xm);

                foreach (MapPoint p in MapPoints)
                {
                    XmlNode xp = configDoc.CreateNode(XmlNodeType.Element, "Point", xmlns);
                    a = configDoc.CreateAttribute("Source");
                    // Only the file name is stored, so points refer to pictures in the project
                    // folder.
                    a.Value = System.IO.Path.GetFileName(p.Source);
                    xp.Attributes.Append(a);
                    a = configDoc.CreateAttribute("X");
                    a.Value = p.X.ToString();
                    xp.Attributes.Append(a);
                    a = configDoc.CreateAttribute("Y");
                    a.Value = p.Y.ToString();
                    xp.Attributes.Append(a);
                    xl.AppendChild(xp);
                }
            }
            // All Panorama elements are removed and rewritten from the list, preceded by the
            // picture-list comment.
            RemoveNodes(xSettings, "/*/map:Settings/map:Panorama");

            XmlNode xComment = configDoc.CreateNode(XmlNodeType.Comment, "", xmlns);
            xComment.InnerText = VRLightPictures;
            xSettings.AppendChild(xComment);

            foreach (Panorama panorama in Panoramas)
            {
                XmlNode xn = configDoc.CreateNode(XmlNodeType.Element, "Panorama", xmlns);
                XmlAttribute a;
                a = configDoc.CreateAttribute("Name");
                a.Value = panorama.Name;
                xn.Attributes.Append(a);
                a = configDoc.CreateAttribute("Source");
                // File names only, relative to clientbin; Preview, ButtonSource and Audio are
                // written only when not empty.
                a.Value = System.IO.Path.GetFileName(panorama.Source);
                xn.Attributes.Append(a);
                a = configDoc.CreateAttribute("Preview");
                a.Value = System.IO.Path.GetFileName(panorama.Preview);
                if (a.Value.Length > 0)
                {
                    xn.Attributes.Append(a);
                }
                a = configDoc.CreateAttribute("ButtonSource");
                a.Value = System.IO.Path.GetFileName(panorama.ButtonSource);
                if (a.Value.Length > 0)
                {
                    xn.Attributes.Append(a);
                }
                a = configDoc.CreateAttribute("Audio");
                a.Value = System.IO.Path.GetFileName(panorama.Audio);
                if (a.Value.Length > 0)
                {
                    xn.Attributes.Append(a);
                }
                a = configDoc.CreateAttribute("hfov");
                a.Value = panorama.hfov.ToString();
                xn.Attributes.Append(a);
                // Minhfov 33 and Maxhfov 130 are left out, matching the Styles defaults; for a
                // missing attribute the reader keeps Panorama's own value.
                if (panorama.Minhfov != 33)
                {
                    a = configDoc.CreateAttribute("Minhfov");
                    a.Value = panorama.Minhfov.ToString();
                    xn.Attributes.Append(a);
                }
                if (panorama.Maxhfov != 130)
                {
                    a = configDoc.CreateAttribute("Maxhfov");
                    a.Value = panorama.Maxhfov.ToString();
                    xn.Attributes.Append(a);
                }
                // Angles are written as whole degrees, so radian values from an older file are
                // stored in degrees after the first save.
                a = configDoc.CreateAttribute("Longitude");
                a.Value = panorama.Longitude.ToString();
                xn.Attributes.Append(a);
                a = configDoc.CreateAttribute("Latitude");
                a.Value = panorama.Latitude.ToString();
                xn.Attributes.Append(a);
                // hotspots
                foreach (Hotspot h in panorama.Hotspots)
                {
                    XmlNode xh = configDoc.CreateNode(XmlNodeType.Element, "Hotspot", xmlns);
                    // Empty hotspot texts are left out; Longitude and Latitude are always written.
                    if (h.Title.Length > 0)
                    {
                        a = configDoc.CreateAttribute("Title");
                        a.Value = h.Title;
                        xh.Attributes.Append(a);
                    }
                    if (h.Link.Length > 0)
                    {
                        a = configDoc.CreateAttribute("Link");
                        a.Value = h.Link;
                        xh.Attributes.Append(a);
                    }
                    if (h.LinkAttr.Length > 0)
                    {
                        a = configDoc.CreateAttribute("LinkAttr");
                        a.Value = h.LinkAttr;
                        xh.Attributes.Append(a);
                    }
                    if (h.InfoText.Length > 0)
                    {
                        a = configDoc.CreateAttribute("Text");
                        a.Value = h.InfoText;
                        xh.Attributes.Append(a);
                    }
                    a = configDoc.CreateAttribute("Longitude");
                    a.Value = h.Longitude.ToString();
                    xh.Attributes.Append(a);
                    a = configDoc.CreateAttribute("Latitude");
                    a.Value = h.Latitude.ToString();
                    xh.Attributes.Append(a);

                    xn.AppendChild(xh);
                }
                xSettings.AppendChild(xn);
            }

            // The settings comment separates the panoramas from the Misc, Audio and AutoRotate
            // elements written after it.
            xComment = configDoc.CreateNode(XmlNodeType.Comment, "", xmlns);
            xComment.InnerText = VRLightSettings;
            xSettings.AppendChild(xComment);

            // misc
            RemoveNodes(xSettings, "/*/map:Settings/map:Misc");
            // Misc is written only when it has an attribute: an empty DataDisplay and no hidden
            // buttons give no Misc element, and a later load keeps the defaults.
            XmlNode xMisc = configDoc.CreateNode(XmlNodeType.Element, "Misc", xmlns);
            XmlAttribute xmlmiscAttribute;
            xmlmiscAttribute = configDoc.CreateAttribute("DataDisplay");
            xmlmiscAttribute.Value = styles.DataDisplay;
            if (xmlmiscAttribute.Value.Length > 0)
            {
                xMisc.Attributes.Append(xmlmiscAttribute);
            }
            xmlmiscAttribute = configDoc.CreateAttribute("HideButtons");
            // Converted through HideButtonList's implicit string operator; no flag set gives "",
            // which leaves the attribute out.
            xmlmiscAttribute.Value = styles.HideButtons;
            if (xmlmiscAttribute.Value.Length > 0)
            {
                xMisc.Attributes.Append(xmlmiscAttribute);
            }
            if (xMisc.Attributes.Count > 0)
            {
                xSettings.AppendChild(xMisc);
            }
            // audio
            RemoveNodes(xSettings, "/*/map:Settings/map:Audio");
            // Audio is always written; Start records bUseAudioVolume as "On" or "Off".
            XmlNode xaudio = configDoc.CreateNode(XmlNodeType.Element, "Audio", xmlns);
            XmlAttribute xmlaudioAttribute;
            xmlaudioAttribute = configDoc.CreateAttribute("Name");
            xmlaudioAttribute.Value = styles.AudioName;
            xaudio.Attributes.Append(xmlaudioAttribute);
            xmlaudioAttribute = configDoc.CreateAttribute("Start");
            xmlaudioAttribute.Value = styles.bUseAudioVolume ? "On" : "Off";
            xaudio.Attributes.Append(xmlaudioAttribute);
            xmlaudioAttribute = configDoc.CreateAttribute("Volume");
            xmlaudioAttribute.Value = styles.AudioVolume.ToString();
            xaudio.Attributes.Append(xmlaudioAttribute);
            xSettings.AppendChild(xaudio);
            // Auto rotate
            RemoveNodes(xSettings, "/*/map:Settings/map:AutoRotate");
            // AutoRotate is always written, with Start and Level as "On" or "Off" and the speed as
            // a number.
            XmlNode xAutoRotate = configDoc.CreateNode(XmlNodeType.Element, "AutoRotate", xmlns);
            XmlAttribute xmlAutoRotateAttribute;
            xmlAutoRotateAttribute = configDoc.CreateAttribute("Start");
            xmlAutoRotateAttribute.Value = styles.bUseAutoRotate ? "On" : "Off";
            xAutoRotate.Attributes.Append(xmlAutoRotateAttribute);
            xmlAutoRotateAttribute = configDoc.CreateAttribute("Level");
            xmlAutoRotateAttribute.Value = styles.bUseAutoRotateLevel ? "On" : "Off";
            xAutoRotate.Attributes.Append(xmlAutoRotateAttribute);
            xmlAutoRotateAttribute = configDoc.CreateAttribute("Speed");
            xmlAutoRotateAttribute.Value = styles.AutoRotateSpeed.ToString();
            xAutoRotate.Attributes.Append(xmlAutoRotateAttribute);
            xSettings.AppendChild(xAutoRotate);
            // save the settings
            try
            {
                // An empty or unwritable configfile makes Save throw, which shows the failure
                // message and leaves bSave unchanged.
                configDoc.Save(configfile);
                bSave = false;
            }
            catch (System.Exception)
            {
                MessageBox.Show("Configuration could not be saved.", AppTitle);
                return;
            }
            // Reached only after the file was written.
            System.Windows.Forms.MessageBox.Show(string.Format("Configuration saved as '{0}'.", configfile), AppTitle);
        }

        /// <summary>
        /// Shows only .ClientConfig files, starting in the current project folder with the current
        /// file name filled in; the chosen file goes through LoadProject.
        /// </summary>
        private void OpenConfig()
        {
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = "ClientConfig (*.ClientConfig)|*.ClientConfig";
            openFileDialog1.InitialDirectory = clientbin;
            openFileDialog1.FileName = VRlightClientConfig;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadProject(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Set on every entry to the tab. The RichTextBox marks the address in the text as a link,
        /// and clicking it raises LinkClicked.
        /// </summary>
        private void tabPageProject_Enter(object sender, EventArgs e)
        {
            richTextBoxProject.Text = "Visit http://vrlight.pribebex.net for more information.";
        }
        /// <summary>
        /// Process.Start hands the link text to the shell, which opens it with the default handler.
        /// </summary>
        private void richTextBoxProject_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }
        /// <summary>
        /// A path typed into the text box is picked up when the tab is left: it differs from
        /// configfile, so the project is reloaded from it. CheckProject tests the folder of the
        /// current project, not the typed path, and a failed check resets everything without
        /// loading.
        /// </summary>
        private void tabPageProject_Leave(object sender, EventArgs e)
        {
            bool bReload = (String.Compare(configfile, textBoxLoadedProject.Text) != 0);
            configfile = textBoxLoadedProject.Text;
            if (CheckProject())
            {
                if (bReload)
                {
                    LoadProject(textBoxLoadedProject.Text);
                }
            }
        }

        /// <summary>
        /// Adds one row and one thumbnail for a panorama. The name is padded with three spaces on
        /// each side; the hotspot column stays empty when there are none. bSave is set afterwards.
        /// </summary>
        private void AddItem(Panorama panorama)
        {
            ListViewItem item = new ListViewItem("   " + panorama.Name + "   ");
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, panorama.Source));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, panorama.Audio));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, panorama.hfov.ToString()));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, panorama.Longitude.ToString()));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, panorama.Latitude.ToString()));
            string strHotspots = "";
            if (panorama.Hotspots.Count > 0) { strHotspots = panorama.Hotspots.Count.ToString(); }
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, strHotspots));
            // The image count before the thumbnail is added is the index the thumbnail below
            // receives.
            item.ImageIndex = PictureListCtrl.SmallImageList.Images.Count;
            PictureListCtrl.Items.Add(item);
            // From file
            Image im = null;
            try
            {
                // Any load failure, such as a missing file, is swallowed so the placeholder below
                // is used.
                im = Image.FromFile(System.IO.Path.Combine(clientbin, panorama.Source));
            }
            catch (System.Exception)
            {
            }
            // If the picture cannot be loaded, a placeholder is added instead, so the image list
            // keeps one entry per row. The picture is added as a copy at the ImageList size, so
            // its file is released. The ImageList scales the placeholder to 128 x 64.
            if (im != null)
            {
                PictureListCtrl.SmallImageList.Images.Add(new Bitmap(im, PictureListCtrl.SmallImageList.ImageSize));
                im.Dispose();
            }
            else 
            {
                // Draw a yellow image with a red forbidden symbol
                int iWidth = 200;
                // The placeholder is 200 x 100 with a margin of 10; the symbol is drawn at x =
                // 200/2 - 100/2 = 50 and y = -2 * 10 = -20, with a font 100 pixels high.
                int iHeight = iWidth / 2;
                int margin = iHeight / 10;
                Bitmap bm = new Bitmap(iWidth, iHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics g = System.Drawing.Graphics.FromImage(bm);
                try
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.FillRectangle(Brushes.Yellow, new Rectangle(0, 0, iWidth, iHeight));
                    g.DrawString("Ä", new Font("Symbol", iHeight, FontStyle.Regular, GraphicsUnit.Pixel), Brushes.Red, (iWidth / 2 - iHeight / 2), -2 * margin);
                }
                finally
                {
                    if (g != null) { g.Dispose(); }
                }
                PictureListCtrl.SmallImageList.Images.Add(bm);
            }
            // Columns are sized once for the first row; LoadConfig and the drop handler size them
            // again after adding all rows.
            if (PictureListCtrl.Items.Count == 1)
            {
                PictureListCtrl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
            bSave = true;
        }

        /// <summary>
        /// Refreshes row index from Panoramas[index] after an edit. A new thumbnail is drawn only
        /// when the Source differs from the one shown in the row.
        /// </summary>
        private void UpdateItem( int index )
        {
            // This compares against the old Source column, so it must run before the column text
            // is updated below.
            if (PictureListCtrl.Items[index].SubItems[1].Text != Panoramas[index].Source)
            {
                Bitmap bm = new Bitmap(PictureListCtrl.SmallImageList.ImageSize.Width, PictureListCtrl.SmallImageList.ImageSize.Height);
                Graphics g = System.Drawing.Graphics.FromImage(bm);
                try
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    using (Image im = Image.FromFile(System.IO.Path.Combine(clientbin, Panoramas[index].Source)))
                    {
                        g.DrawImage(im, 0, 0, PictureListCtrl.SmallImageList.ImageSize.Width, PictureListCtrl.SmallImageList.ImageSize.Height);
                    }
                }
                finally
                {
                    if (g != null) { g.Dispose(); }
                }
                // Replacing the image at the same index keeps the row's ImageIndex pointing at the
                // new thumbnail.
                PictureListCtrl.SmallImageList.Images[index] = bm;
            }
            // Same padding as AddItem, so edited and newly added rows look alike.
            PictureListCtrl.Items[index].SubItems[0].Text = "   " + Panoramas[index].Name + "   ";
            PictureListCtrl.Items[index].SubItems[1].Text = Panoramas[index].Source;
            PictureListCtrl.Items[index].SubItems[2].Text = Panoramas[index].Audio;
            PictureListCtrl.Items[index].SubItems[3].Text = Panoramas[index].hfov.ToString();
            PictureListCtrl.Items[index].SubItems[4].Text = Panoramas[index].Longitude.ToString();
            PictureListCtrl.Items[index].SubItems[5].Text = Panoramas[index].Latitude.ToString();
            string strHotspots = "";
            if (Panoramas[index].Hotspots != null && Panoramas[index].Hotspots.Count > 0) { strHotspots = Panoramas[index].Hotspots.Count.ToString(); }
            PictureListCtrl.Items[index].SubItems[6].Text = strHotspots;
            bSave = true;
        }

        /// <summary>
        /// Accepts a drop only when every path is a .jpg or .jpeg file directly inside clientbin,
        /// ignoring case: with clientbin C:\tour, C:\tour\a.jpg is accepted but C:\tour\sub\b.jpg
        /// or C:\tour\a.png refuses the whole drop.
        /// </summary>
        private void PictureListCtrl_DragEnter(object sender, DragEventArgs e)
        {
            var droppedData = (string[])e.Data.GetData(DataFormats.FileDrop, false) ?? new string[0];
            // listview only accepts jpg images from clientbin
            bool bContainsOtherFiles = droppedData.Any(s => (String.Compare(Path.GetDirectoryName(s), clientbin, true) != 0 || !(s.ToLower().EndsWith(".jpg") || s.ToLower().EndsWith(".jpeg"))));
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && !bContainsOtherFiles)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Each dropped picture becomes a new panorama named after its file without extension, with
        /// only the file name as Source, appended to Panoramas and to the list in the same order.
        /// Dropping the same picture twice gives two entries.
        /// </summary>
        private void PictureListCtrl_DragDrop(object sender, DragEventArgs e)
        {
            var droppedData = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            foreach (string f in droppedData)
            {
                Panorama panorama = new Panorama();
                panorama.Name = Path.GetFileNameWithoutExtension(f);
                panorama.Source = Path.GetFileName(f);
                Panoramas.Add(panorama); //create the array of picture
                AddItem(panorama);
            }
            PictureListCtrl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void PictureListCtrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Modify();
        }
        /// <summary>
        /// Enter on the list edits the selected panorama, like a double-click or the Modify button.
        /// </summary>
        private void PictureListCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Modify();
            }
        }
        private void toolStripButtonModify_Click(object sender, EventArgs e)
        {
            Modify();
        }

        /// <summary>
        /// Opens the edit dialog on the selected panorama, giving it the shared list and the
        /// project folder. On OK the returned panorama replaces the entry, the row is refreshed and
        /// the dialog size is remembered; Cancel leaves the list as it is.
        /// </summary>
        private void Modify()
        {
            if (PictureListCtrl.SelectedIndices.Count > 0)
            {
                int index = PictureListCtrl.SelectedIndices[0];
                // Guards against a selection without a matching panorama.
                if (index >= 0 && index < Panoramas.Count)
                {
                    PanoramaEdit dlg = new PanoramaEdit();
                    if (PanoramaEditSize.Height > 0)
                    {
                        dlg.Size = PanoramaEditSize;
                    }
                    dlg.clientbin = clientbin;
                    dlg.Panoramas = Panoramas;
                    dlg.panorama = Panoramas[index];
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Panoramas[index] = dlg.panorama;
                        UpdateItem(index);
                        PanoramaEditSize = dlg.Size;
                    }
                }
            }
        }
        /// <summary>
        /// After confirmation the panorama, its row and its thumbnail are removed at the same
        /// index. Thumbnails after it shift down, so every row's ImageIndex is set again to its
        /// position: deleting index 1 of 3 makes the former row 2 show image 1.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            if (PictureListCtrl.SelectedIndices.Count > 0)
            {
                int index = PictureListCtrl.SelectedIndices[0];
                if (index >= 0 && index < Panoramas.Count)
                {
                    if (System.Windows.Forms.MessageBox.Show(string.Format("Are you sure to delete '{0}'?", Panoramas[index].Name),
                        AppTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Panoramas.RemoveAt(index);
                        PictureListCtrl.Items.RemoveAt(index);
                        PictureListCtrl.SmallImageList.Images.RemoveAt(index);
                        for (int i = 0; i < PictureListCtrl.Items.Count; i++)
                        {
                            ListViewItem item = PictureListCtrl.Items[i];
                            item.ImageIndex = i;
                        }
                        if (PictureListCtrl.Items.Count > 0)
                        {
                            // Deleting the last row moves the selection to the new last row:
                            // deleting index 2 of 3 selects index 1.
                            if (index > PictureListCtrl.Items.Count-1)
                            {
                                index--;
                            }
                            PictureListCtrl.Items[index].Selected = true;
                            PictureListCtrl.Select();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Requires an existing project folder. A new panorama is edited in the dialog; on OK it is
        /// appended, its row added, selected and scrolled into view, and the dialog size
        /// remembered.
        /// </summary>
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            if (!CheckProject()) { return;}
            PanoramaEdit dlg = new PanoramaEdit();
            if (PanoramaEditSize.Height > 0)
            {
                dlg.Size = PanoramaEditSize;
            }
            dlg.clientbin = clientbin;
            dlg.Panoramas = Panoramas;
            dlg.panorama = new Panorama();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Panoramas.Add(dlg.panorama);
                int index = Panoramas.Count-1;
                AddItem(Panoramas[index]);
                PictureListCtrl.Items[index].Selected = true;
                PictureListCtrl.EnsureVisible(index);
                PictureListCtrl.Select();
                PanoramaEditSize = dlg.Size;
            }
        }

        /// <summary>
        /// True when the file's folder equals clientbin, ignoring case: C:\Tour\a.jpg passes for
        /// C:\tour. Otherwise a message names the required folder.
        /// </summary>
        private bool checkPath(String file)
        {
            string pathtest = Path.GetDirectoryName(file);
            if (String.Compare(pathtest, clientbin, true) == 0)
            {
                return true;
            }
            MessageBox.Show(string.Format("The panorama must be in the folder '{0}'.", clientbin), AppTitle); 
            return false;
        }

        /// <summary>
        /// With the map layout the map picture is reloaded on each entry, so a new MapSource chosen
        /// in the Styles tab shows at once. An empty MapSource combines to the folder itself, which
        /// File.Exists rejects, so the message appears.
        /// </summary>
        private void tabPageMap_Enter(object sender, EventArgs e)
        {
            richTextBoxMapInfo.Text = "";
            if (styles.PageLayout == PageLayoutEnum.PageLayoutMap)
            {
                if (File.Exists(System.IO.Path.Combine(clientbin, styles.MapSource)))
                {
                    // The map shown before is released once the new copy is in place.
                    Image old = pictureBoxMap.Image;
                    using (Image im = Image.FromFile(System.IO.Path.Combine(clientbin, styles.MapSource)))
                    {
                        pictureBoxMap.Image = new Bitmap(im);
                    }
                    if (old != null) { old.Dispose(); }
                    pictureBoxMap.Width = pictureBoxMap.Image.Width;
                    pictureBoxMap.Height = pictureBoxMap.Image.Height;
                }
                else
                {
                    // The whole message is selected, the box's font is enlarged and the selection
                    // coloured red. The larger font stays set on the box for later texts.
                    int len = 0;
                    richTextBoxMapInfo.Text = "Select a valid map image in the Styles section.";
                    int newMessageLen = richTextBoxMapInfo.Text.Length;
                    richTextBoxMapInfo.Select(len, newMessageLen - len);
                    richTextBoxMapInfo.Font = new Font(FontFamily.GenericSansSerif, 12);
                    richTextBoxMapInfo.SelectionColor = System.Drawing.Color.Red;
                }
            }
            // Refreshes the list of panoramas without a map point, or hides it outside the map
            // layout.
            UpdateNotAssignedList();
        }

        /// <summary>
        /// Moves a grabbed point while the left button is held, and updates the preview when the
        /// mouse is over a point.
        /// </summary>
        private void pictureBoxMap_MouseMove(object sender, MouseEventArgs e)
        {
            // allow draging points on the map
            if (DragMapPoint != null && e.Button == MouseButtons.Left)
            {
                // Dragging stops at the edges of the image. The coordinates come from the picture
                // box and are relative to the image.
                if (pictureBoxMap.Image != null && e.X >= 0 && e.Y >= 0 && e.X < pictureBoxMap.Image.Width && e.Y < pictureBoxMap.Image.Height)
                {
                    DragMapPoint.X = e.X;
                    DragMapPoint.Y = e.Y;
                    pictureBoxMap.Refresh();
                }
            }
            // over map point
            MapPoint point = GetMapPoint(e.X, e.Y);
            if (point != null)
            {
                pictureBoxMap.Cursor = Cursors.Cross;
                // The preview is reloaded only when the hovered point changes; MouseUp clears
                // displayedSource so the next hover reloads it.
                if (displayedSource != point.Source)
                {
                    displayedSource = point.Source;
                    SetPreview(point.Source);
                }
            }
            else
            {
                pictureBoxMap.Cursor = null;
            }
            pictureBoxPreview.Refresh();
        }

        /// <summary>
        /// A right click edits the point under the cursor; clicking empty map does nothing.
        /// </summary>
        private void pictureBoxMap_MouseClick(object sender, MouseEventArgs e)
        {
            // right click
            if (e.Button == MouseButtons.Right)
            {
                EditPoint(e.X, e.Y);
                pictureBoxMap.Refresh();
            }
        }

        /// <summary>
        /// The second MouseDown of a double-click has already set DragMapPoint, so a double-click
        /// on a point edits it and a double-click elsewhere adds a new one.
        /// </summary>
        private void pictureBoxMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DragMapPoint != null)
            {
                 EditPoint(e.X, e.Y);
            }
            else
            {
                AddPoint(e.X, e.Y);
            }
            pictureBoxMap.Refresh();
        }
        /// <summary>
        /// Ends dragging and drops the highlight, so the next Paint draws every point as a dot.
        /// </summary>
        private void pictureBoxMap_MouseUp(object sender, MouseEventArgs e)
        {
            DragMapPoint = null;
            displayedSource = "";
        }
        /// <summary>
        /// Any button grabs the point under the cursor, or null when there is none.
        /// </summary>
        private void pictureBoxMap_MouseDown(object sender, MouseEventArgs e)
        {
            DragMapPoint = GetMapPoint(e.X, e.Y);
        }

        /// <summary>
        /// Shows the name and source of the first panorama whose Source matches, each appended part
        /// coloured by selecting it: "Name:" is 5 characters, so appending "Hall" selects 5..9 in
        /// blue. A source without a panorama is shown in gray with no name; an empty source clears
        /// preview and text.
        /// </summary>
        private void SetPreview(String Source)
        {
            // Redraws the map first so the point for displayedSource, set by the caller, appears
            // highlighted.
            pictureBoxMap.Refresh();
            bool bShow = false;
            int len, newMessageLen;
            foreach (Panorama panorama in Panoramas)
            {
                if (panorama.Source == Source)
                {
                    richTextBoxMapInfo.Text = "Name:";
                    len = richTextBoxMapInfo.Text.Length;
                    richTextBoxMapInfo.AppendText(panorama.Name);
                    newMessageLen = richTextBoxMapInfo.Text.Length;
                    richTextBoxMapInfo.Select(len, newMessageLen - len);
                    richTextBoxMapInfo.SelectionColor = System.Drawing.Color.Blue;
                    len = richTextBoxMapInfo.Text.Length;
                    richTextBoxMapInfo.AppendText("\nSource:");
                    newMessageLen = richTextBoxMapInfo.Text.Length;
                    richTextBoxMapInfo.Select(len, newMessageLen - len);
                    richTextBoxMapInfo.SelectionColor = System.Drawing.Color.Black;
                    len = richTextBoxMapInfo.Text.Length;
                    richTextBoxMapInfo.AppendText(panorama.Source);
                    newMessageLen = richTextBoxMapInfo.Text.Length;
                    richTextBoxMapInfo.Select(len, newMessageLen - len);
                    richTextBoxMapInfo.SelectionColor = System.Drawing.Color.Blue;
                    richTextBoxMapInfo.Refresh();
                    bShow = true;
                    break;
                }
            }
            if (Source.Length > 0)
            {
                string file = System.IO.Path.Combine(clientbin, Source);
                if (File.Exists(file))
                {
                    // The picture is scaled to 200 x 100 and the file image disposed, so the
                    // preview holds its own copy.
                    Image im = Image.FromFile(file);
                    int imagewidth = 200;
                    int imageheight = 100;
                    Bitmap bmp = new Bitmap(imagewidth, imageheight);
                    Graphics g = System.Drawing.Graphics.FromImage(bmp);
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(im, 0, 0, imagewidth, imageheight);
                    g.Dispose();
                    im.Dispose();
                    pictureBoxPreview.Image = bmp;
                }
                else
                {
                    pictureBoxPreview.Image = null;
                }
                if (!bShow)
                {
                    len = 0;
                    richTextBoxMapInfo.Text = "Source:";
                    newMessageLen = richTextBoxMapInfo.Text.Length;
                    richTextBoxMapInfo.Select(len, newMessageLen - len);
                    richTextBoxMapInfo.SelectionColor = System.Drawing.Color.Black;
                    len = richTextBoxMapInfo.Text.Length;
                    richTextBoxMapInfo.AppendText(Source);
                    newMessageLen = richTextBoxMapInfo.Text.Length;
                    richTextBoxMapInfo.Select(len, newMessageLen - len);
                    richTextBoxMapInfo.SelectionColor = System.Drawing.Color.Gray;
                    richTextBoxMapInfo.Refresh();
                }
            }
            else
            {
                pictureBoxPreview.Image = null;
                richTextBoxMapInfo.Text = "";
                displayedSource = "";
            }
        }

        /// <summary>
        /// Colours per point: file present and highlighted gives a red cross, present and not
        /// highlighted a blue dot; file missing gives a gray dot, or a dark red cross when
        /// highlighted. The cross arms reach mapradius + 2 = 7 pixels with a 2-pixel pen; a dot is
        /// 10 pixels wide with a yellow outline.
        /// </summary>
        private void pictureBoxMap_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            foreach (MapPoint p in MapPoints)
            {
                Color col = System.Drawing.Color.Blue;
                bool bHighLight = displayedSource == p.Source;
                if (File.Exists(System.IO.Path.Combine(clientbin, p.Source)))
                {
                    if (bHighLight)
                    {
                        col = System.Drawing.Color.Red;
                    }
                }
                else
                {
                    if (bHighLight)
                    {
                        col = System.Drawing.Color.DarkRed;
                    }
                    else
                    {
                        col = System.Drawing.Color.Gray;
                    }
                }
                if (bHighLight)
                {
                    int cross = mapradius + 2;
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(col, 2))
                    {
                        g.DrawLine(pen, p.X, p.Y - cross, p.X, p.Y + cross);
                        g.DrawLine(pen, p.X - cross, p.Y, p.X + cross, p.Y);
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(col))
                    {
                        g.FillEllipse(brush, p.X - mapradius, p.Y - mapradius, 2 * mapradius, 2 * mapradius);
                    }
                    g.DrawEllipse(System.Drawing.Pens.Yellow, p.X - mapradius, p.Y - mapradius, 2 * mapradius, 2 * mapradius);
                }
            }
        }

        /// <summary>
        /// Adds a point only inside the map picture's width and height. The dialog starts with an
        /// empty source; only on OK is the point appended with the chosen source and the unassigned
        /// list updated.
        /// </summary>
        private void AddPoint(int X, int Y)
        {
            if (pictureBoxMap.Image != null && X < pictureBoxMap.Image.Width && Y < pictureBoxMap.Image.Height)
            {
                MapPoint point = new MapPoint();
                point.X = X;
                point.Y = Y;
                MapPointDlg dlg = new MapPointDlg();
                dlg.Panoramas = Panoramas;
                dlg.clientbin = clientbin;
                dlg.Source = point.Source;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    point.Source = dlg.Source;
                    MapPoints.Add(point);
                    UpdateNotAssignedList();
                }
            }
        }

        /// <summary>
        /// OK changes the point's source and refreshes the preview; Yes removes the point. The loop
        /// compares object identity, so exactly the clicked point is removed even if another point
        /// has the same position.
        /// </summary>
        private void EditPoint(int X, int Y)
        {
            MapPoint point = GetMapPoint(X, Y);
            if (point != null)
            {
                MapPointDlg dlg = new MapPointDlg();
                dlg.Panoramas = Panoramas;
                dlg.clientbin = clientbin;
                dlg.Source = point.Source;
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    point.Source = dlg.Source;
                    SetPreview(point.Source);
                }
                else if (result == DialogResult.Yes)
                {
                    for (int i = 0; i < MapPoints.Count; i++)
                    {
                        if (point == MapPoints[i])
                        {
                            MapPoints.RemoveAt(i);
                            pictureBoxPreview.Image = null;
                            richTextBoxMapInfo.Text = "";
                            break;
                        }
                    }
                    UpdateNotAssignedList();
                }
            }
        }

        /// <summary>
        /// In the map layout, lists the name of every panorama whose Source no map point uses. With
        /// 5 panoramas and points for 3 of them the label reads "Not assigned Panoramas (2 of 5):";
        /// with none missing the list is hidden and the label counts all panoramas. Other layouts
        /// hide both controls.
        /// </summary>
        private void UpdateNotAssignedList()
        {
            listBoxNotAssigned.Items.Clear();
            if (styles.PageLayout == PageLayoutEnum.PageLayoutMap)
            {     
            	labelNotAssignedList.Show();
                listBoxNotAssigned.Show();
                bool bAssigned;
                foreach(Panorama panorama in Panoramas)
                {
                    bAssigned = false;
                    foreach (MapPoint p in MapPoints)
                    {
                         if (panorama.Source == p.Source)
                         {
                            bAssigned = true;
                            break;
                         }
                    }
                    if (!bAssigned)
                    {
                        listBoxNotAssigned.Items.Add(panorama.Name);
                    }
                }
                if (listBoxNotAssigned.Items.Count > 0)
                {		    
                    labelNotAssignedList.Text = string.Format("Not assigned Panoramas ({0} of {1}):",listBoxNotAssigned.Items.Count,Panoramas.Count);
                    listBoxNotAssigned.Show();
                }
                else
                {
                    labelNotAssignedList.Text = "";
                    listBoxNotAssigned.Hide();
                    if(Panoramas.Count > 0)
                    {
                        labelNotAssignedList.Text = string.Format("All {0} Panoramas are assigned to a map point.", Panoramas.Count);                    
                    }
                    else
                    {
                        labelNotAssignedList.Text = "";
                    }
                }
            }
            else 
            {
                labelNotAssignedList.Hide();
                listBoxNotAssigned.Hide();
            }
        }

        /// <summary>
        /// Returns the first point, in list order, whose square of half-width mapradius contains
        /// the position, bounds excluded: for a point at (100, 50), x 95 misses and x 96 hits.
        /// Overlapping points resolve to the earlier one.
        /// </summary>
        private MapPoint GetMapPoint(int x, int y)
        {
            foreach (MapPoint p in MapPoints)
            {
               if (x > p.X - mapradius && x < p.X + mapradius)
               {
                    if (y > p.Y - mapradius  && y < p.Y + mapradius)
                    {
                        return p;
                    }
               }
            }
            return null; 
        }

        private void tabPageFinish_Enter(object sender, EventArgs e)
        {
            if (Directory.Exists(clientbin))
            {
                richTextBoxFinish.Text = "Save the project and copy all pictures, map and audio files from folder ";
                int len = richTextBoxFinish.Text.Length;
                richTextBoxFinish.AppendText("file://" + clientbin);
                int newMessageLen = richTextBoxFinish.Text.Length;
                richTextBoxFinish.Select(len, newMessageLen - len);
                richTextBoxFinish.SelectionColor = System.Drawing.Color.Blue;
                len = richTextBoxFinish.Text.Length;
                richTextBoxFinish.AppendText("\nto the folder ");
                newMessageLen = richTextBoxFinish.Text.Length;
                richTextBoxFinish.Select(len, newMessageLen - len);
                richTextBoxFinish.SelectionColor = System.Drawing.Color.Black;
                len = richTextBoxFinish.Text.Length;
                richTextBoxFinish.AppendText("clientBin");
                newMessageLen = richTextBoxFinish.Text.Length;
                richTextBoxFinish.Select(len, newMessageLen - len);
                richTextBoxFinish.SelectionColor = System.Drawing.Color.Blue;
                len = richTextBoxFinish.Text.Length;
                richTextBoxFinish.AppendText(" on your webserver.");
                newMessageLen = richTextBoxFinish.Text.Length;
                richTextBoxFinish.Select(len, newMessageLen - len);
                richTextBoxFinish.SelectionColor = System.Drawing.Color.Black;
                // Clears the selection left by the last colouring step and puts the caret at the
                // start.
                richTextBoxFinish.Select(0, 0);
            }
            else
            {
                // Shown whenever clientbin is empty or names a folder that does not exist.
                richTextBoxFinish.Text = "The project folder is not yet set. Go to the Project tab and select a project folder.";
            }
        }


        /// <summary>
        /// Opens the clicked folder link through the shell, which shows the project folder.
        /// </summary>
        private void richTextBoxFinish_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }
    }
}
