/*
 * Holds the result of cutting a map image: the chosen cut format and two parallel lists of file
 * names and their scales. AddFile fills both lists together, so index i in File matches index i in
 * Scale.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace garveRo
{
    public class ImageMapFile
    {
        //форманая растра: 0-A4 (18x17), 2-A3 (26x29), 4-не резать.
        private int format;
        private List<string> file;
        private List<string> scale;
        public ImageMapFile()
        {
            // DivBitmap replaces this starting value with 0, 2 or 4.
            format = 1;
            file = new List<string>();
            file.Clear();
            scale = new List<string>();
            scale.Clear();
        }
        public void AddFile(string filename, string scalef)
        {
            file.Add(filename);
            scale.Add(scalef);
        }
        /// <summary>
        /// Empties both lists together to keep them aligned, but leaves Format as it is.
        /// </summary>
        public void Clear()
        {
            file.Clear();
            scale.Clear();
        }

        public int Format
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
            }
        }

        /// <summary>
        /// File and Scale return the live lists, so a caller that adds or removes entries directly
        /// can break the pairing with the other list.
        /// </summary>
        public List<string> File
        {
            get
            {
                return file;
            }
        }
        public List<string> Scale
        {
            get
            {
                return scale;
            }
        }
    }
}
