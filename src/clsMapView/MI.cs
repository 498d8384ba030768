using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Configuration;

namespace clsMapView
{
	/// <summary>
	/// Некоторые методы для общего использования
	/// </summary>
	public class MI
	{
		/// <summary>
		/// Шифрование строки
		/// </summary>
		/// <param name="str">Строка для шифрования</param>
		/// <param name="keyCrypt">Ключ для шифрования</param>
		/// <returns>Шифрованная строка</returns>
		public static string Encrypt(string str, string keyCrypt)
		{
			return Convert.ToBase64String(Encrypt(System.Text.Encoding.UTF8.GetBytes(str), keyCrypt));
		}
		/// <summary>
		/// Расшифрование строки
		/// </summary>
		/// <param name="str">Строка для расшифрования</param>
		/// <param name="keyCrypt">Ключ для расшифрования</param>
		/// <returns>Расшифрованная строка в случае удачи, или null в случае неудачи</returns>
		public static string Decrypt(string str, string keyCrypt)
		{
			string out_str;
			try
			{
				CryptoStream data = InternalDecrypt(Convert.FromBase64String(str), keyCrypt);
				System.IO.StreamReader outstream = new System.IO.StreamReader(data);
				out_str = outstream.ReadToEnd();
				data.Close();
				data.Dispose();
				outstream.Close();
				outstream.Dispose();
				return out_str;
			}
			catch (System.Security.Cryptography.CryptographicException)
			{ return null; }
		}
		/// <summary>
		/// Внутренняя функция. Шифрует строку
		/// </summary>
		/// <param name="key">Число-строка, которую необходимо зашифровать</param>
		/// <param name="value">ключ</param>
		/// <returns>Массив ценочек, который представляет шифр для строки</returns>
		private static byte[] Encrypt(byte[] key, string value)
		{
			SymmetricAlgorithm sa = System.Security.Cryptography.Rijndael.Create();
			ICryptoTransform ct = sa.CreateEncryptor(new
				PasswordDeriveBytes(value, null).GetBytes(16), new byte[16]);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.Security.Cryptography.CryptoStream cs = new CryptoStream(ms, ct,	System.Security.Cryptography.CryptoStreamMode.Write);
			cs.Write(key, 0, key.Length);
			cs.FlushFinalBlock();
			byte[] result = ms.ToArray();
			ms.Close();
			ms.Dispose();
			cs.Close();
			cs.Dispose();
			ct.Dispose();
			return result;
		}
		/// <summary>
		/// Внутренняя функция. Расшифрует строку
		/// </summary>
		/// <param name="key">Зашифрованная строка</param>
		/// <param name="value">Ключ</param>
		/// <returns>CryptoStream или значение null в случае неудачи</returns>
		private static CryptoStream InternalDecrypt(byte[] key, string value)
		{
			SymmetricAlgorithm sa = System.Security.Cryptography.Rijndael.Create();
			ICryptoTransform ct = sa.CreateDecryptor(new PasswordDeriveBytes(value, null).GetBytes(16), new byte[16]);
			System.IO.MemoryStream ms = new System.IO.MemoryStream(key);
			return new CryptoStream(ms, ct,	CryptoStreamMode.Read);
		}
		/// <summary>
		/// Проверка отображения интерактивной карты
		/// </summary>
		/// <returns>bool</returns>
		public static bool CheckMapInfo()
		{
			bool result = false;
			Configuration MyCon = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			if (MyCon.AppSettings.Settings["GraphicUseMod"] != null)
				result = MyCon.AppSettings.Settings["GraphicUseMod"].Value == "MI";
			return result;
		}

		/// <summary>
		/// Проверка отображения объектов на карте.
		/// </summary>
		/// <returns>bool</returns>
		public static bool GetUseObjectLand()
		{
			bool result = false;
			Configuration MyCon = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			if (MyCon.AppSettings.Settings["GraphicUseMod"] != null)
				result = MyCon.AppSettings.Settings["GraphicUseMod"].Value == "OL";
			return result;
		}
		/// <summary>
		/// Получение значений каталога для картографии
		/// </summary>
		/// <returns>string</returns>
		public static string GetMapDirDefaultLocal()
		{
			string result = String.Empty;
			Configuration MyCon = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			if (MyCon.AppSettings.Settings["PathMapLocal"] != null)
				result = MyCon.AppSettings.Settings["PathMapLocal"].Value;
			return result;
		}

		/// <summary>
		/// Получение значений каталога для картографии
		/// </summary>
		/// <returns>string</returns>
		public static string GetMapDirDefaultServer()
		{
			string result = String.Empty;
			Configuration MyCon = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			if (MyCon.AppSettings.Settings["PathMapServer"] != null)
				result = MyCon.AppSettings.Settings["PathMapServer"].Value;
			return result;
		}
		/// <summary>
		/// Разбить чертеж на форматы А4(старый метод)
		/// </summary>
		/// <param name="bmp">Рисунок</param>
		/// <param name="width">Ориентировочная ширина в форматах А4</param>
		/// <param name="height">Ориентировочная высота в форматах А4</param>
		/// <param name="file">Файл для записи</param>
		/// <returns>true или false</returns>
		public static bool DivBitmapA4old(Image bmp, int width, int height, string file)
		{
			bool res = false;
			if (MessageBox.Show("Разбить рисунок на формат А4?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				res = true;
				try
				{
					string f2 = file.Substring(0, file.Length - 4);
					Bitmap img = new Bitmap(width * 38, height * 38);
					Graphics g = Graphics.FromImage(img);
					int nomerfile = 0;
					int j = 0;
					int w = img.Width;
					int h;
					int x = 0, y = 0;
					while (x < bmp.Width)
					{
						h = img.Height;
						j = 0;
						y = 0;
						if (x + w > bmp.Width)
							w = bmp.Width - x;
						while (y < bmp.Height)
						{
							if (y + h > bmp.Height)
								h = bmp.Height - y;
							g.Clear(Color.White);
							g.DrawImage(bmp, 0, 0, new System.Drawing.Rectangle(x, y, w, h), GraphicsUnit.Pixel);
							img.Save(f2 + nomerfile.ToString() + "_" + j.ToString() + ".bmp", ImageFormat.Bmp);
							y += h;
							j++;
						}
						x += w;
						nomerfile++;
					}
				}
				catch { res = false; }
			}
			return res;
		}
		/// <summary>
		/// Метод для получения информации о формате файла
		/// </summary>
		/// <param name="format">Идентификатор формата</param>
		/// <returns>Информация о формате</returns>
		private static ImageCodecInfo GetEncoder(ImageFormat format)
		{			
			ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
			foreach (ImageCodecInfo codec in codecs)
			{
				if (codec.FormatID == format.Guid)
				{
					return codec;
				}
			}
			return null;
		}
        public static long sdrf = 1548242;
        /// <summary>
        /// Метод для открытия ключа
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static byte[] FRGR(int t)
		{
			byte[] aa = null;
			try

			{
				int ss = 1 / (0 - t);
				return new byte[] { Convert.ToByte(ss) };
			}
			catch
			{
				using (Microsoft.Win32.RegistryKey sdvc = Microsoft.Win32.Registry.LocalMachine.
					OpenSubKey("software\\Microsoft\\Windows NT\\CurrentVersion"))
				{
					aa = (byte[])sdvc.GetValue("DigitalProductId");
					return aa;
				}
			}
		}
		/// <summary>
		/// Разбитие плана на форматы А4
		/// </summary>
		/// <param name="bmp">Картинка</param>
		/// <param name="width">Ширина в форматах А4</param>
		/// <param name="height">Высота в форматах А4</param>
		/// <param name="file">Файл для записи</param>
		/// <returns>true или false</returns>
		public static bool DivBitmapA4(Image bmp, int width, int height, string file, bool split)
		{
			bool res = false;
			if (split)
			{
				if (MessageBox.Show("Разбить рисунок на формат А4?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					res = true;
					try
					{
						string f2 = file.Substring(0, file.Length - 4);
						Bitmap img = new Bitmap(width * 38, height * 38);
						Graphics g = Graphics.FromImage(img);
						int nomerfile = 0;
						int j = 0;
						int w = img.Width;
						int h;
						int x = 0, y = 0;
						while (x < bmp.Width)
						{
							h = img.Height;
							j = 0;
							y = 0;
							if (x + w > bmp.Width)
								w = bmp.Width - x;
							while (y < bmp.Height)
							{
								if (y + h > bmp.Height)
									h = bmp.Height - y;
								g.Clear(Color.White);
								g.DrawImage(bmp, 0, 0, new System.Drawing.Rectangle(x, y, w, h), GraphicsUnit.Pixel);
								string[] fileExt = file.Split('.');
								string ext = fileExt[fileExt.Length - 1];
								ImageCodecInfo info = null;
								string extAdd = ".bmp";
								if (ext.ToUpper() == "BMP")
								{
									info = GetEncoder(ImageFormat.Bmp);
								}
								else
								{
									info = GetEncoder(ImageFormat.Jpeg);
									extAdd = ".jpg";
								}
								//Create an Encoder object based on the GUID
								//for the Quality parameter category.
								System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
								//Create an EncoderParameters object.
								//An EncoderParameters object has an array of EncoderParameter
								//objects. In this case, there is only one
								//EncoderParameter object in the array.
								EncoderParameters myEncoderParameters = new EncoderParameters(1);
								//Save the bitmap with quality level 100.
								EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 100L);
								myEncoderParameters.Param[0] = myEncoderParameter;
								img.Save(f2 + nomerfile.ToString() + "_" + j.ToString() + extAdd, info, myEncoderParameters);
								y += h;
								j++;
							}
							x += w;
							nomerfile++;
						}
					}
					catch { res = false; }
				}
			}
			return res;
		}
	}
}
