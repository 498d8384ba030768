/*
 * Collects static helpers for the map-graphics side of the program: reading the graphic mode from
 * the application config, resolving map directories from kiCommonType.kiParamItem, cutting a
 * raster image into fixed-size sheet tiles saved as files, and reading region features of a
 * MapInfo .tab layer into an actListRegion. The cutting methods share one pattern. A white sheet
 * bitmap of width×37 by height×37 pixels is reused, each source fragment is drawn into its
 * top-left corner and saved, walking columns left to right and, within each column, rows top to
 * bottom. Both DivBitmap overloads record every saved tile with its scale in an ImageMapFile,
 * which callers read back through File and Scale.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using allCommonTypeObmen;
using MapInfo;

namespace garveRo
{
    /// <summary>
    /// Класс параметров для MapInfo
    /// </summary>
    public class MI
    {
        /// <summary>
        /// Returns true only when the appSettings key GraphicUseMod exists and equals "MI" exactly,
        /// with case mattering; a missing key gives false. The configuration is opened anew on
        /// every call.
        /// </summary>
        public static bool CheckMapInfo()
        {
            bool result = false;
            System.Configuration.Configuration rConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (rConfig.AppSettings.Settings["GraphicUseMod"] != null)
                result = rConfig.AppSettings.Settings["GraphicUseMod"].Value =="MI";
            return result;
        }
        /// <summary>
        /// Same check as CheckMapInfo but for the value "OL", so for one config the two can never
        /// both be true.
        /// </summary>
        public static bool GetUseObjectLand()
        {
            bool result = false;
            System.Configuration.Configuration rConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (rConfig.AppSettings.Settings["GraphicUseMod"] != null)
                result = rConfig.AppSettings.Settings["GraphicUseMod"].Value == "OL";
            return result;
        }
        /// <summary>
        /// Каталог карт по умолчанию локальный
        /// </summary>
        /// <returns></returns>
        public static string GetMapDirDefaultLocal()
        {
            string _dirmap = string.Empty;
            _dirmap = kiCommonType.kiParamItem.param_PathMapLocal;
            if (_dirmap != string.Empty)
                if (!System.IO.Directory.Exists(_dirmap))
                    System.IO.Directory.CreateDirectory(_dirmap);

            return _dirmap;
        }
        /// <summary>
        /// Каталог карт по умолчанию сетевой
        /// </summary>
        /// <returns></returns>
        public static string GetMapDirDefaultServer()
        {
            string _dirmap = string.Empty;
            _dirmap = kiCommonType.kiParamItem.param_PathMapServer;

            return _dirmap;
        }


        /// <summary>
        /// Разбиваем картинку на А4 старый способ
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool DivBitmapA4old(System.Drawing.Image bmp, int width, int height, string file)
        {
            bool result = false;

            if (System.Windows.Forms.MessageBox.Show("Разбить рисунок на формат А4?", "Выбор", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                result = true;

                try
                {
                    // Drops the last four characters, expecting a three-letter extension:
                    // "C:\maps\plan.bmp" gives "C:\maps\plan", and tiles become "plan0_0.bmp",
                    // "plan0_1.bmp" and so on (column, then row). A name shorter than four
                    // characters throws here and the method returns false.
                    string file2 = file.Substring(0, file.Length - 4);
                    //путь к файлу выбираем каталог разбитого рисунка
                    Bitmap bmp2 = new Bitmap(width * 37, height * 37);//размер картинки
                    Graphics g = Graphics.FromImage(bmp2);
                    int n = 0;
                    int m = 0;

                    int wi = bmp2.Width;//ширина обрезаемого фрагмента
                    int he;//высота обрезаемого фрагмента
                    // Worked example with width 18 (666 px) on a 1500 px wide image: x takes 0,
                    // 666 and 1332; at 1332 the fragment is trimmed to 168 px, then x reaches 1500
                    // and the loop ends.
                    for (int x = 0; x < bmp.Width; x += wi)
                    {
                        // The inner loop may have shortened he for the last row, so it is restored
                        // to the full sheet height at the start of every column.
                        he = bmp2.Height;
                        m = 0;
                        if (x + wi > bmp.Width) wi = bmp.Width - x;
                        for (int y = 0; y < bmp.Height; y += he)
                        {
                            if (y + he > bmp.Height) he = bmp.Height - y;

                            // The sheet bitmap is reused for every tile, so clearing keeps the
                            // previous fragment from showing around a smaller edge fragment. Edge
                            // tiles keep the full sheet size with white padding.
                            g.Clear(Color.White);
                            g.DrawImage(bmp, 0, 0, new Rectangle(x, y, wi, he), GraphicsUnit.Pixel);

                            bmp2.Save(file2 + Convert.ToString(n) + "_" + Convert.ToString(m) + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                            m += 1;
                        }
                        n += 1;
                    }
                }
                catch
                {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// Получить описание кодека
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        private static System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
        /// <summary>
        /// Разбиваем картинку на А4 новый способ
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="file"></param>
        /// <param name="split"></param>
        /// <returns></returns>
        public static bool DivBitmapA4(System.Drawing.Image bmp, int width, int height, string file, bool split)
        {
            bool result = false;
            if (split)
            {
                if (System.Windows.Forms.MessageBox.Show("Разбить рисунок на формат А4?", "Выбор", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    result = true;

                    try
                    {
                        string file2 = file.Substring(0, file.Length - 4);
                        //путь к файлу выбираем каталог разбитого рисунка
                        Bitmap bmp2 = new Bitmap(width * 37, height * 37);//размер картинки
                        Graphics g = Graphics.FromImage(bmp2);

                        int wi = bmp2.Width;//ширина обрезаемого фрагмента
                        int n = 0;
                        int he = 0;
                        int m = 0;
                        for (int x = 0; x < bmp.Width; x += wi)
                        {
                            he = bmp2.Height;
                            m = 0;
                            if (x + wi > bmp.Width) wi = bmp.Width - x;
                            for (int y = 0; y < bmp.Height; y += he)
                            {
                                if (y + he > bmp.Height) he = bmp.Height - y;

                                g.Clear(Color.White);

                                g.DrawImage(bmp, 0, 0, new Rectangle(x, y, wi, he), GraphicsUnit.Pixel);

                                #region Сохранение графического объектов
                                // The text after the last dot decides the codec. "plan.bmp" or
                                // "plan.BMP" keeps BMP, and any other extension such as "png" is
                                // written as JPEG under a .jpg name. This is worked out again for
                                // every tile although it does not change inside the loop.
                                string[] name = file.Split('.');
                                string ext = name[name.Length - 1];
                                System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo = null;
                                string ext2 = ".bmp";
                                if (ext.ToUpper() == "BMP")
                                {
                                    myImageCodecInfo = GetEncoder(System.Drawing.Imaging.ImageFormat.Bmp);
                                }
                                else
                                {
                                    myImageCodecInfo = GetEncoder(System.Drawing.Imaging.ImageFormat.Jpeg);
                                    ext2 = ".jpg";
                                }
                                System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                                System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                                // Quality 100 is the top of the encoder's 0–100 scale; it matters
                                // for the JPEG output.
                                System.Drawing.Imaging.EncoderParameter myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, 100L);
                                myEncoderParameters.Param[0] = myEncoderParameter;
                                bmp2.Save(file2 + Convert.ToString(n) + "_" + Convert.ToString(m) + ext2, myImageCodecInfo, myEncoderParameters);
                                #endregion

                                m += 1;
                            }
                            n += 1;
                        }
                    }
                    catch
                    {
                        result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Разбить картинку на форматы
        /// file - имя исходного файла, mapscale - масштаб
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="file"></param>
        /// <param name="mapscale"></param>
        /// <returns></returns>
        public static ImageMapFile DivBitmap(Image bmp, string file, string mapscale)
        {
            ImageMapFile result = new ImageMapFile();
            result.Clear();

            #region Выбор формата карты для разрезки
            //вызов формы для выбора формата на который разбикаем картинку
            _formDivDlg pa = new _formDivDlg();
            //формат на который разбиваем картинку 0-А4 2-А3, 4-не резать.
            int format = 4;
            //формат А4
            int wid_a4 = 18;
            int hei_a4 = 17;
            // Closing the dialog with anything but OK leaves format at 4, so the image is saved
            // uncut rather than the operation being cancelled.
            if (pa.ShowDialog() == DialogResult.OK)
            {
                if (pa.rbA4.Checked)
                {
                    format = 0;//А4
                    wid_a4 = 18;
                    hei_a4 = 17;
                }
                // The checks are independent ifs, not else-if, so if more than one radio button
                // were checked the last matching one would decide.
                if (pa.rbA3.Checked)
                {
                    format = 2;//A3
                    wid_a4 = 26;
                    hei_a4 = 29;
                }
                if (pa.rbNo.Checked)
                {
                    format = 4;//не режем
                }
            }
            pa.Dispose();
            #endregion

            result.Format = format;
            if (format != 4)//если режем
            {
                try
                {
                    // An exception during cutting is passed on, so no partial sheet list is
                    // returned.
                    string file2 = file.Substring(0, file.Length - 4);
                    //размер картинки  который должен быть
                    Bitmap bmp2 = new Bitmap(wid_a4 * 37, hei_a4 * 37);
                    Graphics g = Graphics.FromImage(bmp2);
                    int m = 0;
                    // Here m counts columns and n rows, so "plan2_1.wmf" is the third column,
                    // second row. Files are added to the result in the same column-by-column
                    // order.
                    int n = 0;
                    int wi = bmp2.Width;//ширина обрезаемого фрагмента
                    int he;//высота обрезаемого фрагмента
                    //разбиваем исходный рисунок на листы формата А4
                    for (int x = 0; x < bmp.Width; x += wi)
                    {
                        he = bmp2.Height;
                        n = 0;
                        // On the last column wi shrinks to the remaining width; x then reaches
                        // bmp.Width and the loop ends, so the shrunk value is not used for another
                        // column.
                        if (x + wi > bmp.Width) wi = bmp.Width - x;
                        for (int y = 0; y < bmp.Height; y += he)
                        {
                            if (y + he > bmp.Height) he = bmp.Height - y;
                            g.Clear(System.Drawing.Color.White);
                            g.DrawImage(bmp, 0, 0, new Rectangle(x, y, wi, he), GraphicsUnit.Pixel);
                            //сохраняем фрагмент в формате wmf
                            bmp2.Save(file2 + Convert.ToString(m) + "_" + Convert.ToString(n) + ".wmf", System.Drawing.Imaging.ImageFormat.Bmp);
                            result.AddFile(file2 + Convert.ToString(m) + "_" + Convert.ToString(n) + ".wmf", mapscale);
                            n += 1;
                        }
                        m += 1;
                    }
                }
                catch
                {
                    throw;
                }
            }
            else
            {
                // Uncut case: the whole image goes to one file, "plan.bmp" becoming "plan.wmf",
                // and the result holds a single entry.
                string file2 = file.Substring(0, file.Length - 4);
                bmp.Save(file2 + ".wmf", System.Drawing.Imaging.ImageFormat.Bmp);
                result.AddFile(file2 + ".wmf", mapscale);
            }
            return result;
        }
        ////разбить картинку на форматы
        //для оранжевого MapInfo
        //file - имя исходного файла, mapscale - масштаб
        public static void DivBitmap(ImageMapFile res, Image bmp, string file, string mapscale)
        {
            #region Выбор формата карты для разрезки
            //вызов формы для выбора формата на который разбикаем картинку
            _formDivDlg pa = new _formDivDlg();
            //формат на который разбиваем картинку 0-А4 2-А3, 4-не резать.
            int format = 4;
            //формат А4
            int wid_a4 = 18;
            int hei_a4 = 17;
            if (pa.ShowDialog() == DialogResult.OK)
            {
                if (pa.rbA4.Checked)
                {
                    format = 0;//А4
                    wid_a4 = 18;
                    hei_a4 = 17;
                }
                if (pa.rbA3.Checked)
                {
                    format = 2;//A3
                    wid_a4 = 26;
                    hei_a4 = 29;
                }
                if (pa.rbNo.Checked)
                {
                    format = 4;//не режем
                }
            }
            pa.Dispose();
            #endregion

            res.Format = format;
            if (format != 4)//если режем
            {
                try
                {
                    string file2 = file.Substring(0, file.Length - 4);
                    //размер картинки  который должен быть
                    Bitmap bmp2 = new Bitmap(wid_a4 * 37, hei_a4 * 37);
                    Graphics g = Graphics.FromImage(bmp2);
                    int m = 0;
                    int n = 0;
                    int wi = bmp2.Width;//ширина обрезаемого фрагмента
                    int he;//высота обрезаемого фрагмента
                    //разбиваем исходный рисунок на листы формата А4
                    for (int x = 0; x < bmp.Width; x += wi)
                    {
                        he = bmp2.Height;
                        n = 0;
                        if (x + wi > bmp.Width) wi = bmp.Width - x;
                        for (int y = 0; y < bmp.Height; y += he)
                        {
                            if (y + he > bmp.Height) he = bmp.Height - y;
                            g.Clear(Color.White);
                            g.DrawImage(bmp, 0, 0, new Rectangle(x, y, wi, he), GraphicsUnit.Pixel);
                            //сохраняем фрагмент в формате wmf
                            bmp2.Save(file2 + Convert.ToString(m) + "_" + Convert.ToString(n) + ".wmf", System.Drawing.Imaging.ImageFormat.Bmp);
                            res.AddFile(file2 + Convert.ToString(m) + "_" + Convert.ToString(n) + ".wmf", mapscale);
                            n += 1;
                        }
                        m += 1;
                    }
                }
                catch
                {
                    throw;
                }
            }
            else
            {
                string file2 = file.Substring(0, file.Length - 4);
                bmp.Save(file2 + ".wmf", System.Drawing.Imaging.ImageFormat.Bmp);
                res.AddFile(file2 + ".wmf", mapscale);
            }
        }
        /// <summary>
        /// Получить MapInfo объекты
        /// </summary>
        /// <param name="_name"></param>
        /// <returns></returns>
        public static actListRegion GetLayerMapInfoTab(string _name)
        {
            actListRegion res = new actListRegion();
            Layer lay = Layer.GetByName(_name + ".tab");

            foreach (Feature feat in lay.Features)
            {
                actObjRegion obj = new actObjRegion(feat.GetValueField("KN"), -1L);
                // Each part of a region feature becomes one contour. For a feature of any other
                // type its parts are skipped, so the region is still added but has no contours.
                foreach (Part feat_part in feat.Parts)
                {
                    actObjContur cont = new actObjContur();
                    if (feat.Type == FeatureType.TABFC_Region)
                    {
                        List<PointD> listpoint = new List<PointD>();
                        foreach (Vertex vert in feat_part.Vertices)
                        {
                            // Rounds each coordinate to two decimals by formatting and parsing
                            // back, e.g. 1234.5678 becomes 1234.57. Both steps use the current
                            // culture, so they agree on the decimal separator.
                            double x = Convert.ToDouble(vert.X.ToString("0.00"));
                            double y = Convert.ToDouble(vert.Y.ToString("0.00"));
                            listpoint.Add(new PointD(x, y));
                            cont.X.Add(x);
                            cont.Y.Add(y);
                        }
                        obj.objContur.Add(cont);
                    }
                }
                res.objRegion.Add(obj);
            }


            // The layer is closed only after every feature has been copied into the result lists,
            // then the reference is dropped and a garbage collection forced.
            lay.Close();
            lay = null;
            System.GC.Collect();

            return res;
        }



    }
}
